namespace PDFReport
{
    /// <summary>
    /// One transceiver row of a report (not the device class). FAT, IRLT and the installation
    /// record store the port zero-based and print it plus one; the TRX statistics store it
    /// one-based and print it as stored.
    /// </summary>
    public class Transceiver
    {
        public Transceiver(int port)
        {
            PortNumber = port;
        }

        public int PortNumber { get; }

        public string HW_ID { get; set; }
        public string SW_ID { get; set; }
        public string Type { get; set; }

        public int FramesSent { get; set; }
        public int ReceivedACKS { get; set; }
        public TestResult Result { get; set; }

        public uint TotalFramesSent { get; set; }
        // Seconds, added to the estimated seconds of the TRX50 statistics.
        public uint TransmissionTime { get; set; }

        public byte CableDelay { get; set; }
        public string HW_Status { get; set; }
        public string SW_Status { get; set; }
        public string IQ_Offset { get; set; }
        public string IRLED_Status { get; set; }
        public string ReceiverThreshold { get; set; }
        public string ThresholdMultipier { get; set; }
        public string SnrMultipier { get; set; }
        public string Noise { get; set; }
        public string OldDmMode { get; set; }
        public string C3Mode { get; set; }
    }
}
