/*
 * Builds a base-station request from a hex command byte and a string of hex parameter bytes, sends
 * it through Common.mInfra.mBasestation.Commands.SendCommand, and shows the response's exception
 * byte and data in the read-only boxes. The btnSend property setter wires the click handler, and
 * input or send errors end in a critical message box.
 */
using CommPackets;
using InfraStructureCmdRsp;
using InfraStructureUtility;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public partial class frmBsCmd
    {
        public frmBsCmd()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            var request = new CommPackets.BSRequestFrame();
            try
            {
                // The output boxes are cleared first, so a failed attempt never leaves the
                // previous response on screen.
                txtRspEx.Text = "";
                txtRspDataBytes.Text = "";
                txtRspDataAsString.Text = "";
                // The "&H" prefix makes the VB numeric helpers read the text as hexadecimal: "1A"
                // becomes "&H1A", which is 26.
                string hexText = "&H" + txtCmd.Text;
                if (Versioned.IsNumeric(hexText) == false)
                {
                    txtCmd.SelectAll();
                    throw new Exception("Command not valid!");
                }
                // Limiting the value to 0–255 keeps the byte conversion in range, so "100" (256)
                // is rejected.
                if (Conversion.Val(hexText) < 0f || (Conversion.Val(hexText) > 255f))
                {
                    txtCmd.SelectAll();
                    throw new Exception("Command not valid!");
                }
                var value = System.Convert.ToByte(Math.Round(Conversion.Val(hexText)));
                request.Command = value;
                int lastIndex = txtParams.Text.Length - 1;
                // Parameters are read two characters at a time, so "0AFF" gives the bytes 10 and
                // 255.
                for (int index = 0; index <= lastIndex; index += 2)
                {
                    hexText = "&H" + txtParams.Text.Substring(index, 2);
                    if (Versioned.IsNumeric(hexText) == false)
                    {
                        txtParams.SelectAll();
                        throw new Exception("Parameters not valid!");
                    }
                    if (Conversion.Val(hexText) < 0f || (Conversion.Val(hexText) > 255f))
                    {
                        txtCmd.SelectAll();
                        throw new Exception("Parameters not valid!");
                    }
                    value = Conversions.ToByte(hexText);
                    request.AddDataByte(value);
                }
                byte rspException = 0;
                CommPackets.BSResponseFrame response = Common.mInfra.mBasestation.Commands.SendCommand(request, ref rspException);
                txtRspEx.Text = Utility.ToBHex(response.Exception);
                // When the response has no data, the data boxes stay empty from the clearing step.
                if (response.Length > 0)
                {
                    byte[] dataBytes = response.DataBytes;
                    // The array passed by ref is written back to the response before it is shown
                    // as text.
                    string hexString = Utility.ToHexString(ref dataBytes);
                    response.DataBytes = dataBytes;
                    txtRspDataBytes.Text = hexString;
                    txtRspDataAsString.Text = Utility.ByteArrayToString(response.DataBytes, true);
                }
            }

            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
            }
        }
    }
}
