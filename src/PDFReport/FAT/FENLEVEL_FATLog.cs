/*
 * Builds the PDF report for a False ACK test run and saves it under a timestamped file name.
 * CreateDocument validates the settings, sets the styles and page setup, and adds the cover page
 * and base information. It then adds the event log and a result table for each transceiver,
 * renders the document, locks editing and saves it. AddFATEvents reads FATLogItems and
 * AddFATResult reads Transceivers, and each appends a heading and a table to document.LastSection,
 * so the combined infrastructure report can also call them on its own document. Both lists start
 * out empty rather than null, so a run with no data still gets tables with only a header row.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Security;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PDFReport.FAT
{
    public class FENLEVEL_FATLog : RENRIREN_ReportBase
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

        private List<FATLogItem> _FATLogItems = new List<FATLogItem>();
        public List<FATLogItem> FATLogItems
        {
            get
            {
                return _FATLogItems;
            }
            set
            {
                _FATLogItems = value;
            }
        }

        public TestResult Result
        {
            get;
            set;
        }

        public int FramesSent
        {
            get;
            set;
        }

        public int FalseAcks
        {
            get;
            set;
        }

        /// <summary>
        /// Read by the combined infrastructure report to title this log's section.
        /// </summary>
        public int Subcell { get; set; }

        public bool CreateDocument(string path, out string filename, out string errorMessage)
        {
            filename = "";

            // On failure the validator has already set errorMessage, filename stays empty and no
            // file is written.
            if (!ValidateDocumentSettings(out errorMessage))
                return false;

            Document document = new Document();
            document.Info.Title = "False ACK - Testreport";
            document.Info.Subject = "Testdocument for RENRIREN";
            document.Info.Author = Username;

            // Define styles
            DefineStyles(document);

            // Define page setup
            DefineContentSection(document);

            if (!ValidateDocumentSettings(out errorMessage))
                return false;

            string heading = "FAT\nTest report";
            AddCoverPage(document, heading);

            // Check installation record
            if (!ValidateBaseStationInformation(out errorMessage))
                return false;

            // Add report base information
            AddReportBase(document, "Test report");

            // Add FAT event log
            AddFATEvents(document);

            // Add FAT result summary
            AddFATResult(document);

            // Rendering has to come before the security settings, because the PdfDocument they
            // belong to is produced by RenderDocument; true selects Unicode text encoding.
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(true);
            pdfRenderer.Document = document;
            pdfRenderer.RenderDocument();

            // The owner password comes from CreatePassword(18) and editing is not permitted; no
            // user password is set here, so opening the file needs none.
            PdfSecuritySettings securitySettings = pdfRenderer.PdfDocument.SecuritySettings;
            securitySettings.OwnerPassword = CreatePassword(18);
            securitySettings.PermitModifyDocument = false;

            DateTime currentTime = DateTime.Now;
            // Builds yyyyMMdd_HHmmss from local time, zero-padded with a 24-hour clock, so the
            // file names sort in time order.
            string timestamp = "" + currentTime.Year.ToString("0000") + currentTime.Month.ToString("00") + currentTime.Day.ToString("00") + "_" +
                        currentTime.Hour.ToString("00") + currentTime.Minute.ToString("00") + currentTime.Second.ToString("00");

            // path is joined by plain concatenation, so it must already end with a directory
            // separator; otherwise the folder name becomes a prefix of a file in the parent
            // folder.
            filename = path + timestamp + "_fat.pdf";

            pdfRenderer.PdfDocument.Save(filename);

            return true;
        }

        /// <summary>
        /// Lists FATLogItems in their stored order, one row each, numbered from 0 (the header row
        /// is not counted).
        /// </summary>
        public void AddFATEvents(Document document)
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
            row.Cells[1].AddParagraph("Time");
            row.Cells[2].AddParagraph("Status");

            int i = 0;
            foreach (FATLogItem log in FATLogItems)
            {
                row = table.AddRow();
                row.Cells[0].AddParagraph(i.ToString());
                // Keeps milliseconds: ToLongTimeString gives the culture's time up to seconds, and
                // the millisecond part is appended padded to three digits, so 45 ms becomes
                // ".045".
                row.Cells[1].AddParagraph(log.TimeStamp.ToLongTimeString() + "." + log.TimeStamp.Millisecond.ToString("000"));

                // An item type with no case here leaves the Status cell empty, but the row and its
                // number are still added.
                switch (log.ItemType)
                {
                    case FATLogItemType.TestStarted:
                        string ports = "";
                        // PortList values are printed as given, without the +1 that the result
                        // table applies to PortNumber.
                        foreach (int port in log.PortList)
                            ports += port.ToString() + ", ";
                        row.Cells[2].AddParagraph("False ACK test started on ports: " + ports);
                        break;
                    case FATLogItemType.FalseAckObtained:
                        row.Cells[2].AddParagraph("False ACK on port: " + log.PortNumber.ToString() + ". ACK strength: " + log.AckStrength.ToString());
                        break;
                    case FATLogItemType.TestEnded:
                        row.Cells[2].AddParagraph("False ACK test ended");
                        break;
                }

                ++i;
            }

            document.LastSection.Add(table);
        }

        /// <summary>
        /// Adds one row per transceiver in list order; the seven column widths add up to 21 cm, the
        /// same total as the event table (1 + 4 + 16).
        /// </summary>
        public void AddFATResult(Document document)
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
            table.AddColumn(Unit.FromCentimeter(2.5));
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(5.5));

            Row row = table.AddRow();
            row.Shading.Color = Colors.PaleGoldenrod;
            row.Cells[0].AddParagraph("Port");
            row.Cells[1].AddParagraph("Hardware ID");
            row.Cells[2].AddParagraph("Type");
            row.Cells[3].AddParagraph("Sent frames");
            row.Cells[4].AddParagraph("False ACKs");
            row.Cells[5].AddParagraph("[%] False ACKs");
            row.Cells[6].AddParagraph("Result");

            foreach (Transceiver transceiver in Transceivers)
            {
                row = table.AddRow();

                // Shown as PortNumber + 1, so a transceiver with PortNumber 0 prints as port 1.
                row.Cells[0].AddParagraph((transceiver.PortNumber + 1).ToString());
                row.Cells[1].AddParagraph(transceiver.HW_ID);
                row.Cells[2].AddParagraph(transceiver.Type);
                // The counts come from each Transceiver, not from this log's FramesSent and
                // FalseAcks properties.
                row.Cells[3].AddParagraph(transceiver.FramesSent.ToString());
                row.Cells[4].AddParagraph(transceiver.ReceivedACKS.ToString());
                // Gives the share of sent frames that came back with a false ACK. With 3 ACKs and
                // 200 frames it is 0.015, and "P2" shows it as 1.50 % (the symbol placement
                // depends on the culture). A transceiver that sent no frames shows 0.
                double ackpercentage = transceiver.FramesSent == 0 ? 0 : (double)transceiver.ReceivedACKS / transceiver.FramesSent;
                row.Cells[5].AddParagraph(ackpercentage.ToString("P2"));

                // Every result other than OK shades the whole row orange, and OK rows stay
                // unshaded; a value with no case leaves the Result cell empty. A FAT failure is
                // worded "Warning".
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
                        row.Cells[6].AddParagraph("Warning");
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
                        row.Cells[6].AddParagraph("Not enough frames sent");
                        row.Shading.Color = Colors.Orange;
                        break;
                }
            }

            document.LastSection.Add(table);
        }
    }
}
