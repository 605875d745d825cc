/*
 * Builds a completion log the way the application fills one, then adds installation, FAT and IRLT
 * sections and saves a PDF. It reads the PDF's text back through the external pdftotext tool, so
 * that tool must be on the path. A second test checks that a blank user or store stops the save
 * before any file is written. Each step reports failure through its out string, which each
 * assertion shows as its message.
 */
using System;
using System.Diagnostics;
using System.IO;
using PDFReport;
using PDFReport.FAT;
using PDFReport.Infra;
using PDFReport.IRLT;
using Xunit;

namespace RENRIREN.Tests
{
    public class ReportTests
    {
        // Filled as src/RENRIREN/Report.cs fills it: settings, base station, transceivers (ports zero-based).
        static FENLEVEL_AutoCompleteLog NewReport(string user, string store)
        {
            var report = new FENLEVEL_AutoCompleteLog { Username = user, Store = store, BaseStation_Name = "BS-North",
                BaseStation_IPAddress = "10.0.0.5:950", BaseStation_HWID = "HW-BS-77", BaseStation_SWID = "SW-BS", BaseStation_Type = "BSE32" };
            // Ports 2 and 4 are zero-based, so the PDF is expected to print them as 3 and 5.
            foreach (int port in new[] { 2, 4 })
                report.Transceivers.Add(new Transceiver(port) { HW_ID = "HWTRX" + port, SW_ID = "SWTRX" + port, Type = "TRX45", CableDelay = 7 });
            return report;
        }

        [Fact]
        public void CombinedReportShowsUserStorePortsAndResults()
        {
            var report = NewReport("Alice Tester", "Store Nine");
            var fat = new FENLEVEL_FATLog { Subcell = 1 };
            // This port has Result Fail with 30 ACKs in 3000 frames, yet the pattern below expects
            // its row to read Warning.
            fat.Transceivers.Add(new Transceiver(2) { HW_ID = "HWTRX2", Type = "TRX45", FramesSent = 3000, ReceivedACKS = 30, Result = TestResult.Fail });
            fat.Transceivers.Add(new Transceiver(4) { HW_ID = "HWTRX4", Type = "TRX45", FramesSent = 3000, Result = TestResult.OK });
            // Written as FalseAckTest.cs writes it, read by the report as FalseAckObtained.
            fat.FATLogItems.Add(new FATLogItem(FATLogItemType.FalseAck, DateTime.Now, 3, 42));
            var irlt = new FENLEVEL_IRLTLog { Subcell = 2, TestLabels = "IRLTU", AckFramesSent = 100, FramesReceived = 40 };
            irlt.Transceivers.Add(new Transceiver(4) { HW_ID = "HWTRX4", Type = "TRX45", ReceivedACKS = 10, Result = TestResult.NotEnoughFrames });

            // A GUID name keeps runs from sharing a file, and the file is deleted once its text
            // has been read.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Assert.True(report.AddInstallationRecord(out string err), err);
            Assert.True(report.AddFATresult(fat, out err), err);
            Assert.True(report.AddIRLTresult(irlt, out err), err);
            Assert.True(report.SaveDocument(file, out err), err);

            // With -layout and "-" as output, pdftotext writes the page text to standard output
            // and keeps each table row on one line, so each pattern can match across columns.
            var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = pdftotext.StandardOutput.ReadToEnd();
            // Output is read to the end before waiting, so a full pipe cannot stall the child
            // process.
            pdftotext.WaitForExit();
            File.Delete(file);
            // One row per line: ports are printed one-based.
            foreach (string expected in new[] { "Alice Tester", "Store Nine", "HW-BS-77", "5 +HWTRX4 +SWTRX4 +TRX45", "FAT report - subcell 1",
                "3 +HWTRX2 .*Warning", "5 +HWTRX4 .*OK", "False ACK on port: 3. ACK strength: 42", "IRLT report - subcell 2", "5 +HWTRX4 .*Not enough ACK's" })
                Assert.Matches(expected, text);
        }

        /// <summary>
        /// An empty user and a whitespace-only store must both be refused, with a message and no
        /// file left behind.
        /// </summary>
        [Theory]
        [InlineData("", "Store Nine")]
        [InlineData("Alice Tester", " ")]
        public void ReportWithoutUserOrStoreIsRefused(string user, string store)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Assert.False(NewReport(user, store).SaveDocument(file, out string err));
            Assert.NotEmpty(err);
            Assert.False(File.Exists(file));
        }
    }
}
