/*
 * Sets up the data and pad packets for a barcode-identified label with protocol byte 0x84.
 * FrameState always answers DataAck, and CreateFrameData does nothing, so the data packet keeps
 * the values set here, with PLLen zero and no PLData assigned.
 */
namespace RENRIREN
{
    public class TestLabel_GenericPingSement : TestLabelBase
    {
        private const int cDataFrameInterval = 100;

        public override int DataFrameInterval
        {
            get { return cDataFrameInterval; }
        }

        public TestLabel_GenericPingSement(string barcode)
        {
            DataPacket.Protocol = 0x84;
            DataPacket.PLCommand = 0x97;
            DataPacket.ID = barcode;
            DataPacket.PLLen = 0;
            DataPacket.set_PLXfield(0, 0);
            DataPacket.set_PLXfield(1, 0);

            PadPacket.Protocol = 0x84;
            PadPacket.PLCommand = 0x17;
        }

        public override TestLabelBase.eFrameState FrameState
        {
            get
            {
                return TestLabelBase.eFrameState.DataAck;
            }
        }

        public override void CreateFrameData(bool showAckStrenght, bool ackFrame)
        {
           
        }
    }
}
