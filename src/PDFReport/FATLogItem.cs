using System;
using System.Collections.Generic;

namespace PDFReport
{
    public enum FATLogItemType
    {
        TestStarted,
        FalseAckObtained,
        TestEnded,
        // The test writes FalseAck and the report reads FalseAckObtained: one event.
        FalseAck = FalseAckObtained
    }

    /// <summary>
    /// One row of the FAT event table. Ports and ACK strengths are stored one-based.
    /// </summary>
    public class FATLogItem
    {
        public FATLogItem(FATLogItemType itemType, DateTime timeStamp)
        {
            ItemType = itemType;
            TimeStamp = timeStamp;
        }

        public FATLogItem(FATLogItemType itemType, DateTime timeStamp, int portNumber, int ackStrength) : this(itemType, timeStamp)
        {
            PortNumber = portNumber;
            AckStrength = ackStrength;
        }

        public FATLogItemType ItemType { get; }
        public DateTime TimeStamp { get; }

        // Filled by the caller for TestStarted.
        public List<int> PortList { get; } = new List<int>();

        public int PortNumber { get; }
        public int AckStrength { get; }
    }
}
