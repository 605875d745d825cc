/*
 * Builds the PDF report for an IRLT test run and saves it under a timestamped file name. The flow
 * is the same as the FAT report: validate, styles and page setup, cover page, and base
 * information. It then adds a table of ACKs per transceiver and a table of run-wide values,
 * renders the document, locks editing and saves it. AddIRLTResult and AddIRLTEvents write to
 * document.LastSection and read only this object's properties, so the combined infrastructure
 * report can call them on its own document. The run-wide counters and the start and stop times
 * must be set by the caller before rendering; the per-port counts come from Transceivers.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Security;
using System;
using System.Collections.Generic;

namespace PDFReport.IRLT
{
    public class FENLEVEL_IRLTLog : RENRIREN_ReportBase
    {
        private List<Transceiver> _Transceivers = new List<Transceiver>();
        public List<Transceiver> Transceivers
        {
            get
            {
                return _Transceivers;
            }
            set
            {
                _Transceivers = value;
            }
        }

        /// <summary>
        /// Local times of the run: only their time of day is printed, and their difference gives
        /// the duration row.
        /// </summary>
        public DateTime TestStarted;
        public DateTime TestStopped;

        public TestResult Result
        {
            get;
            set;
        }

        public int DownlinkFramesSent
        {
            get;
            set;
        }

        /// <summary>
        /// Divisor for each port's share of the ACK frames that were sent.
        /// </summary>
        public int AckFramesSent
        {
            get;
            set;
        }

        /// <summary>
        /// Total ACKs received across all ports; it is the divisor for each port's share of
        /// received ACKs.
        /// </summary>
        public int FramesReceived
        {
            get;
            set;
        }
        
        /// <summary>
        /// Read by the combined infrastructure report to title this log's section.
        /// </summary>
        public int Subcell
        {
            get;
            set;
        }

        /// <summary>
        /// Printed as it is in the first row of the events table.
        /// </summary>
        public string TestLabels
        {
            get;
            set;
        }

        public bool CreateDocument(string path, out string filename, out string errorMessage)
        {
            filename = "";

            // On failure the validator has already set errorMessage, filename stays empty and no
            // file is written.
            if (!ValidateDocumentSettings(out errorMessage))
                return false;

            Document document = new Document();
            document.Info.Title = "IRLT - Testreport";
            document.Info.Subject = "Testdocument for RENRIREN";
            document.Info.Author = Username;

            // Define styles
            DefineStyles(document);

            // Define page setup
            DefineContentSection(document);

            if (!ValidateDocumentSettings(out errorMessage))
                return false;

            string heading = "IRLT\nTest report";
            AddCoverPage(document, heading);

            // Check installation record
            if (!ValidateBaseStationInformation(out errorMessage))
                return false;

            // Add report base information
            AddReportBase(document, "Test report");

            // Here the result table comes before the events, the reverse of the standalone FAT
            // report's order.
            AddIRLTResult(document);
            AddIRLTEvents(document);

            // Rendering has to come before the security settings, because RenderDocument produces
            // the PdfDocument they belong to; true selects Unicode text encoding.
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(true);
            pdfRenderer.Document = document;
            pdfRenderer.RenderDocument();

            PdfSecuritySettings securitySettings = pdfRenderer.PdfDocument.SecuritySettings;
            securitySettings.OwnerPassword = CreatePassword(18);
            securitySettings.PermitModifyDocument = false;

            DateTime currentTime = DateTime.Now;
            // Builds yyyyMMdd_HHmmss from local time with a 24-hour clock, so the file names sort
            // in time order.
            string timestamp = "" + currentTime.Year.ToString("0000") + currentTime.Month.ToString("00") + currentTime.Day.ToString("00") + "_" +
                        currentTime.Hour.ToString("00") + currentTime.Minute.ToString("00") + currentTime.Second.ToString("00");

            // path is joined by plain concatenation, so it must end with a directory separator;
            // the "_irlt.pdf" suffix keeps the name apart from a FAT report made in the same
            // second.
            filename = path + timestamp + "_irlt.pdf";

            pdfRenderer.PdfDocument.Save(filename);

            return true;
        }

        /// <summary>
        /// Adds one row per transceiver in list order; the column widths add up to 21 cm, which
        /// matches the events table.
        /// </summary>
        public void AddIRLTResult(Document document)
        {
            Paragraph paragraph = document.LastSection.AddParagraph("Test result", "Heading2");
            paragraph.AddBookmark("Test result");

            Table table = new Table();
            table.Borders.Width = 0.75;

            Column column = table.AddColumn(Unit.FromCentimeter(1));
            column.Format.Alignment = ParagraphAlignment.Center;
            table.AddColumn(Unit.FromCentimeter(4));
            table.AddColumn(Unit.FromCentimeter(2.5));
            table.AddColumn(Unit.FromCentimeter(2.5));
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(5));

            Row row = table.AddRow();
            row.Shading.Color = Colors.PaleGoldenrod;
            row.Cells[0].AddParagraph("Port");
            row.Cells[1].AddParagraph("Hardware ID");
            row.Cells[2].AddParagraph("Type");
            row.Cells[3].AddParagraph("Received ACK's");
            row.Cells[4].AddParagraph("[%] of total ACK'ed");
            row.Cells[5].AddParagraph("[%] of total sent");
            row.Cells[6].AddParagraph("Result");

            foreach (Transceiver transceiver in Transceivers)
            {
                row = table.AddRow();

                // Shown as PortNumber + 1, so a transceiver with PortNumber 0 prints as port 1.
                row.Cells[0].AddParagraph((transceiver.PortNumber + 1).ToString());
                row.Cells[1].AddParagraph(transceiver.HW_ID);
                row.Cells[2].AddParagraph(transceiver.Type);
                row.Cells[3].AddParagraph(transceiver.ReceivedACKS.ToString());
                // Gives this transceiver's share of all ACKs received. For example, 30 out of 120
                // is 0.25, shown by "P0" as 25 %. With no ACKs received at all it shows 0.
                double shareOfReceived = FramesReceived == 0 ? 0 : (double)transceiver.ReceivedACKS / FramesReceived;
                row.Cells[4].AddParagraph(shareOfReceived.ToString("P0"));
                // This port's ACKs over all ACK frames sent: 30 ACKs out of 200 sent is 0.15,
                // which "P0" shows as 15 %.
                double shareOfSent = (double)transceiver.ReceivedACKS / AckFramesSent;
                row.Cells[5].AddParagraph(shareOfSent.ToString("P0"));

                // Every result other than OK shades the row orange. Compared with the FAT report,
                // Fail reads "Failed" and NotEnoughFrames is worded in terms of ACKs received; a
                // value with no case leaves the cell empty.
                switch (transceiver.Result)
                {
                    case TestResult.Unknown:
                        row.Cells[6].AddParagraph("Not tested");
                        row.Shading.Color = Colors.Orange;
                        break;
                    case TestResult.OK:
                        row.Cells[6].AddParagraph("OK");
                        break;
                    case TestResult.Fail:
                        row.Cells[6].AddParagraph("Failed");
                        row.Shading.Color = Colors.Orange;
                        break;
                    case TestResult.Canceled:
                        row.Cells[6].AddParagraph("Cancelled");
                        row.Shading.Color = Colors.Orange;
                        break;
                    case TestResult.Interrupted:
                        row.Cells[6].AddParagraph("Interrupted");
                        row.Shading.Color = Colors.Orange;
                        break;
                    case TestResult.NotEnoughFrames:
                        row.Cells[6].AddParagraph("Not enough ACK's received");
                        row.Shading.Color = Colors.Orange;
                        break;
                }
            }

            document.LastSection.Add(table);
        }

        /// <summary>
        /// Holds seven fixed rows numbered 0 to 6, filled from this object's properties rather than
        /// from a list of events.
        /// </summary>
        public void AddIRLTEvents(Document document)
        {
            Paragraph paragraph = document.LastSection.AddParagraph("Test events", "Heading2");
            paragraph.AddBookmark("Test events");

            Table table = new Table();
            table.Borders.Width = 0.75;

            Column column = table.AddColumn(Unit.FromCentimeter(1));
            column.Format.Alignment = ParagraphAlignment.Center;
            table.AddColumn(Unit.FromCentimeter(4));
            table.AddColumn(Unit.FromCentimeter(16));

            Row row = table.AddRow();
            row.Shading.Color = Colors.PaleGoldenrod;
            row.Cells[0].AddParagraph("#");
            row.Cells[1].AddParagraph("Name");
            row.Cells[2].AddParagraph("Value");

            Row testLabels = table.AddRow();
            testLabels.Cells[0].AddParagraph("0");
            testLabels.Cells[1].AddParagraph("Test Label(s) used");
            testLabels.Cells[2].AddParagraph(this.TestLabels);

            Row testStarted = table.AddRow();
            testStarted.Cells[0].AddParagraph("1");
            testStarted.Cells[1].AddParagraph("Test started");
            // ToLongTimeString drops the date and formats the time in the current culture.
            testStarted.Cells[2].AddParagraph(this.TestStarted.ToLongTimeString());

            Row testStopped = table.AddRow();
            testStopped.Cells[0].AddParagraph("2");
            testStopped.Cells[1].AddParagraph("Test stopped");
            testStopped.Cells[2].AddParagraph(this.TestStopped.ToLongTimeString());

            // The duration is the stop time minus the start time, shown as hours, minutes and
            // seconds, each padded to two digits: a start of 10:15:00 and a stop of 10:47:30 give
            // 00:32:30.
            TimeSpan ts = this.TestStopped.Subtract(this.TestStarted);
            Row testDuration = table.AddRow();
            testDuration.Cells[0].AddParagraph("3");
            testDuration.Cells[1].AddParagraph("Test duration");
            testDuration.Cells[2].AddParagraph(ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00"));

            Row downlinkFramesSent = table.AddRow();
            downlinkFramesSent.Cells[0].AddParagraph("4");
            downlinkFramesSent.Cells[1].AddParagraph("Downlink frames sent");
            downlinkFramesSent.Cells[2].AddParagraph(this.DownlinkFramesSent.ToString());

            Row ackFramesSent = table.AddRow();
            ackFramesSent.Cells[0].AddParagraph("5");
            ackFramesSent.Cells[1].AddParagraph("ACK frames sent");
            ackFramesSent.Cells[2].AddParagraph(this.AckFramesSent.ToString());

            Row ackFramesReceived = table.AddRow();
            ackFramesReceived.Cells[0].AddParagraph("6");
            ackFramesReceived.Cells[1].AddParagraph("ACK's received");
            // The same FramesReceived total that divides each port's share in the result table.
            ackFramesReceived.Cells[2].AddParagraph(this.FramesReceived.ToString());

            document.LastSection.Add(table);
        }
    }
}
