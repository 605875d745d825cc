/*
 * Appends a table of estimated transmission hours per transceiver to an existing document. The
 * combined infrastructure report calls AddStatistics after opening its "TRX statistics" section,
 * so no heading is added here. Each estimate scales TotalFramesSent by a per-frame time range that
 * is chosen by the transceiver type.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Security;
using System;
using System.Collections.Generic;

namespace PDFReport.Infra
{
    public class FENLEVEL_TRXStatsLog : RENRIREN_ReportBase
    {
        public List<Transceiver> Transceivers
        {
            get; set;
        }

        /// <summary>
        /// Starting with an empty list means AddStatistics produces a table with only a header when
        /// no transceivers were set.
        /// </summary>
        public FENLEVEL_TRXStatsLog()
        {
            Transceivers = new List<Transceiver>();
        }

        public void AddStatistics(Document document)
        {
            Table table = new Table();
            table.Borders.Width = 0.75;

            table.AddColumn(Unit.FromCentimeter(2));
            table.AddColumn(Unit.FromCentimeter(2));
            table.AddColumn(Unit.FromCentimeter(5));
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(3));
            table.AddColumn(Unit.FromCentimeter(3));

            table.Format.Font.Size = 8;

            Row header = table.AddRow();
            header.Shading.Color = Colors.PaleGoldenrod;
            header.Cells[0].AddParagraph("Port");
            header.Cells[1].AddParagraph("Type");
            header.Cells[2].AddParagraph("HWID");
            header.Cells[3].AddParagraph("Total IR frames sent");
            header.Cells[4].AddParagraph("Estimated average transmission time [hours]");
            header.Cells[5].AddParagraph("Estimated minimum transmission time [hours]");
            header.Cells[6].AddParagraph("Estimated maximum transmission time [hours]");

            foreach (Transceiver trx in Transceivers)
            {
                Row row = table.AddRow();
                // PortNumber is printed without the +1 that the FAT and IRLT tables apply.
                row.Cells[0].AddParagraph(trx.PortNumber.ToString());
                row.Cells[1].AddParagraph(trx.Type);
                row.Cells[2].AddParagraph(trx.HW_ID);
                row.Cells[3].AddParagraph(trx.TotalFramesSent.ToString());

                double minTxTime, maxTxTime, avgTxTime;

                // Types starting with "TRX50" use the smaller factors and add TransmissionTime;
                // other types use only the frame count. For 360,000 frames of another type, min is
                // 3,600, max is 13,680 and avg is 8,640.
                if (trx.Type.StartsWith("TRX50"))
                {
                    minTxTime = trx.TotalFramesSent * 0.003 + trx.TransmissionTime;
                    maxTxTime = trx.TotalFramesSent * 0.013 + trx.TransmissionTime;
                    avgTxTime = (minTxTime + maxTxTime) / 2;
                }
                else
                {
                    minTxTime = trx.TotalFramesSent * 0.010;
                    maxTxTime = trx.TotalFramesSent * 0.038;
                    avgTxTime = (minTxTime + maxTxTime) / 2;
                }

                // Dividing by 60 twice turns the values into hours, matching the column headings,
                // so the values above are in seconds: 3,600, 13,680 and 8,640 become 1, 3.8 and
                // 2.4.
                minTxTime = minTxTime / 60 / 60;
                maxTxTime = maxTxTime / 60 / 60;
                avgTxTime = avgTxTime / 60 / 60;

                // Adding 0.5 before the cast rounds to the nearest whole hour, with halves going
                // up: 2.4 prints as 2 and 3.8 as 4.
                row.Cells[4].AddParagraph(((UInt32)(avgTxTime + 0.5)).ToString());
                row.Cells[5].AddParagraph(((UInt32)(minTxTime + 0.5)).ToString());
                row.Cells[6].AddParagraph(((UInt32)(maxTxTime + 0.5)).ToString());
            }

            document.LastSection.Add(table);
        }
    }
}
