/*
 * Collects the parts of a combined infrastructure report and writes them into one PDF.
 * AddInstallationRecord builds the transceiver table from Transceivers. The other Add methods
 * queue TRX statistics, FAT logs and IRLT logs, each only after Transceivers passes
 * ValidateTransceivers, and the Clear methods empty a queue. SaveDocument writes the cover page,
 * the base information, the transceiver table, any statistics, and then each queued FAT log and
 * IRLT log in the order they were added, each under its own section. AddInstallationRecord must
 * succeed before SaveDocument, because SaveDocument reads installation_record.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Security;
using System.Collections.Generic;
using PDFReport.FAT;
using PDFReport.IRLT;

namespace PDFReport.Infra
{
    class FENLEVEL_AutoCompleteLog : RENRIREN_ReportBase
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

        private PdfDocumentRenderer renderer;
        /// <summary>
        /// Set only by AddInstallationRecord; it holds the transceiver table that SaveDocument
        /// copies.
        /// </summary>
        private FENLEVEL_InfraLog installation_record;
        /// <summary>
        /// The queues keep their contents across SaveDocument calls, so a later save repeats the
        /// same logs unless the matching Clear method is called first.
        /// </summary>
        private List<FENLEVEL_TRXStatsLog> trx_stats = new List<FENLEVEL_TRXStatsLog>();
        private List<FENLEVEL_FATLog> fat_log = new List<FENLEVEL_FATLog>();
        private List<FENLEVEL_IRLTLog> irlt_log = new List<FENLEVEL_IRLTLog>();

        public bool AddInstallationRecord(out string errorMessage)
        {
            // The check runs on this report's Transceivers, not on anything in the added log; when
            // it fails, nothing is stored.
            if (!ValidateTransceivers(Transceivers, out errorMessage))
                return false;

            installation_record = new FENLEVEL_InfraLog();
            // The list is assigned by reference, so the record and this report share one list
            // object.
            installation_record.Transceivers = Transceivers;
            installation_record.AddTranscieverInformation();

            return true;
        }

        public bool AddTrxStats(FENLEVEL_TRXStatsLog stats, out string errorMessage)
        {
            if (!ValidateTransceivers(Transceivers, out errorMessage))
                return false;

            trx_stats.Add(stats);

            return true;
        }

        public void ClearTrxStats()
        {
            trx_stats.Clear();
        }

        public bool AddFATresult(FENLEVEL_FATLog result, out string errorMessage)
        {
            if (!ValidateTransceivers(Transceivers, out errorMessage))
                return false;

            fat_log.Add(result);

            return true;
        }

        public void ClearFATresults()
        {
            fat_log.Clear();
        }

        public bool AddIRLTresult(FENLEVEL_IRLTLog result, out string errorMessage)
        {
            if (!ValidateTransceivers(Transceivers, out errorMessage))
                return false;

            irlt_log.Add(result);

            return true;
        }

        public void ClearIRLTresults()
        {
            irlt_log.Clear();
        }

        /// <summary>
        /// filename is used exactly as given, with no timestamp or suffix added, unlike the
        /// CreateDocument methods of the single reports.
        /// </summary>
        public bool SaveDocument(string filename, out string errorMessage)
        {
            Document document = new Document();
            document.Info.Title = "Infrastructure - Testreport";
            document.Info.Subject = "Testdocument for RENRIREN";
            document.Info.Author = Username;

            // Define styles
            DefineStyles(document);

            // Define page setup
            DefineContentSection(document);

            if (!ValidateDocumentSettings(out errorMessage))
                return false;

            string heading = "RENRIREN\nTest Report\n";
            AddCoverPage(document, heading);

            // Check installation record
            if (!ValidateBaseStationInformation(out errorMessage))
                return false;

            // Add report base information
            AddReportBase(document, "Infrastructure information");

            document.LastSection.AddParagraph("Transcievers", "Heading2").AddBookmark("Transcievers");
            // Clone gives this document its own copy of the table, so the stored one stays usable
            // for a later save.
            Table table = installation_record.InfraTable.Clone();
            document.LastSection.Add(table);

            // The statistics section is added only when something was queued; each queued log then
            // appends its own table to that section.
            if (trx_stats.Count > 0)
            {
                AddReportSection(document, "TRX statistics");

                foreach (FENLEVEL_TRXStatsLog stats in trx_stats)
                {
                    stats.AddStatistics(document);
                }
            }

            foreach (FENLEVEL_FATLog result in fat_log)
            {
                // For each FAT log the result table is added before its events, which reverses the
                // standalone FAT report and matches the IRLT order.
                AddReportSection(document, "FAT report - subcell " + result.Subcell);
                result.AddFATResult(document);
                result.AddFATEvents(document);
            }

            foreach (FENLEVEL_IRLTLog result in irlt_log)
            {
                AddReportSection(document, "IRLT report - subcell " + result.Subcell);
                result.AddIRLTResult(document);
                result.AddIRLTEvents(document);
            }

            renderer = new PdfDocumentRenderer(true);
            renderer.Document = document;
            renderer.RenderDocument();

            PdfSecuritySettings securitySettings = renderer.PdfDocument.SecuritySettings;
            securitySettings.OwnerPassword = CreatePassword(18);
            securitySettings.PermitModifyDocument = false;

            renderer.PdfDocument.Save(filename);

            return true;
        }
    }
}
