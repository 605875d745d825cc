namespace PDFReport
{
    /// <summary>
    /// Result of one transceiver in a FAT or IRLT run. Unknown (the default) prints as "Not tested".
    /// </summary>
    public enum TestResult
    {
        Unknown,
        OK,
        Fail,
        Canceled,
        Interrupted,
        NotEnoughFrames
    }
}
