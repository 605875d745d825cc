/*
 * Sets up packets for a label whose payload is not built per frame: CreateFrameData does nothing,
 * Layout is never assigned, and FrameState always answers DataAck. One constructor prepares a
 * plain data packet with an empty length; the other gives the data packet a payload of chosen size
 * and also builds a separate wake-up packet for the same barcode.
 */
namespace RENRIREN
{
    public class TestLabel_GenericDmEsl : TestLabelBase
    {
        private const int cDataFrameInterval = 100;

        public override int DataFrameInterval
        {
            get { return cDataFrameInterval; }
        }

        public TestLabel_GenericDmEsl(string barcode)
        {
            DataPacket.Protocol = 0x85;
            DataPacket.PLCommand = 0x97;
            DataPacket.ID = barcode;
            DataPacket.PLLen = 0;
            DataPacket.set_PLXfield(0, 0);
            DataPacket.set_PLXfield(1, 0);

            PadPacket.Protocol = 0x85;
            PadPacket.PLCommand = 0x17;
        }



        public TestLabel_GenericDmEsl(string barcode, int pingMcuPayload)
        {
            DataPacket.Protocol = 0x85;
            DataPacket.PLCommand = 0x34;
            DataPacket.ID = barcode;
            DataPacket.PLLen = 0;
            DataPacket.set_PLXfield(0, 0);
            DataPacket.set_PLXfield(1, 0);

            // pingMcuPayload counts the bytes after the leading 'H', so 10 gives an 11-byte array
            // whose other bytes are zero. It must be at least 0: at -1 the array is empty, and
            // writing its first byte throws.
            byte[] payload = new byte[pingMcuPayload + 1];
            payload[0] = (byte)'H';


            DataPacket.PLData = payload;

            PadPacket.Protocol = 0x85;
            PadPacket.PLCommand = 0x17;

            WakupMcuPacket = new CommPackets.GenericDisplayPacket();
            WakupMcuPacket.Protocol = 0x85;
            WakupMcuPacket.PLCommand = 0x17;
            WakupMcuPacket.ID = barcode;
            WakupMcuPacket.PLLen = 0x01;
            WakupMcuPacket.set_PLXfield(0, 0);
            WakupMcuPacket.set_PLXfield(1, 0);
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
