using InfraStructureUtility;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    /// <summary>
    /// Sends one transceiver command, wrapped in a base-station local command, and shows the
    /// answer. Address FF reaches every transceiver.
    /// </summary>
    public partial class frmLocalTrxCmd
    {
        public frmLocalTrxCmd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads one byte written in hex ("1F" is 31); anything else selects the box and throws.
        /// </summary>
        private static byte HexToByte(string text, TextBox box, string error)
        {
            string hexText = "&H" + text;
            if (Versioned.IsNumeric(hexText) == false || Conversion.Val(hexText) < 0f || Conversion.Val(hexText) > 255f)
            {
                box.SelectAll();
                throw new Exception(error);
            }
            return Conversions.ToByte(hexText);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            var packet = new CommPackets.BSRequestFrame();
            var localCmdPkt = new CommPackets.TRXRequestFrame();
            try
            {
                txtRspEx.Text = "";
                txtRspDataBytes.Text = "";
                txtRspDataAsString.Text = "";
                packet.Command = (byte)CommPackets.COMMANDS.LOCAL_COMMAND;
                byte address = HexToByte(txtAddress.Text, txtAddress, "Address not valid!");
                localCmdPkt.Command = HexToByte(txtCmd.Text, txtCmd, "Command not valid!");
                // Two characters per byte, as in frmBsCmd: "0A1F" sends 0x0A then 0x1F.
                for (int index = 0; index <= txtParams.Text.Length - 1; index += 2)
                {
                    localCmdPkt.AddDataByte(HexToByte(txtParams.Text.Substring(index, 2), txtParams, "Parameters not valid!"));
                }
                localCmdPkt.AddChecksum();

                // Encapsulate TRX command in BS command...
                packet.AddDataByte(address); packet.AddDataByte(localCmdPkt.Command);
                for (int i = 0; i <= (localCmdPkt.Length - 1); i++)
                    packet.AddDataByte(localCmdPkt[i]);

                byte rspException = 0;
                CommPackets.BSResponseFrame response = Common.mInfra.mBasestation.Commands.SendCommand(packet, ref rspException);
                txtRspEx.Text = Utility.ToBHex(response.Exception);
                if (response.Length > 0)
                {
                    byte[] dataBytes = response.DataBytes;
                    txtRspDataBytes.Text = Utility.ToHexString(ref dataBytes);
                    txtRspDataAsString.Text = Utility.ByteArrayToString(dataBytes, true);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
            }
        }
    }
}
