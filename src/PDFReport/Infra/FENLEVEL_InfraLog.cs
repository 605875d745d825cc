/*
 * Builds the installation record's transceiver table from Transceivers, with fifteen columns, a
 * shaded header row and one row per transceiver. Each call to AddTranscieverInformation replaces
 * InfraTable with a new table. Transceivers must be set first, because the loop enumerates it.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using System.Collections.Generic;

namespace PDFReport.Infra
{
    /// <summary>
    /// Builds the transceiver table of the installation record. The combined report adds a clone
    /// of InfraTable under its "Transcievers" heading.
    /// </summary>
    public class FENLEVEL_InfraLog : RENRIREN_ReportBase
    {
        public List<Transceiver> Transceivers { get; set; }

        public Table InfraTable { get; private set; }

        public void AddTranscieverInformation()
        {
            InfraTable = new Table();
            InfraTable.Borders.Width = 0.75;
            InfraTable.Format.Font.Size = 7;

            string[] header = { "Port", "Hardware ID", "Software ID", "Type", "HW status", "SW status", "IR LED status", "Cable delay",
                                "Threshold", "Threshold multiplier", "IQ offset", "SNR multiplier", "Noise", "C3 mode", "Old DM mode" };
            // Widths are in centimetres and total 25.6 cm. They must stay in step with header,
            // since cells are filled by index into the columns added here.
            double[] widths = { 1, 2.6, 3, 1.6, 1.6, 1.6, 1.6, 1.4, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6 };
            foreach (double width in widths)
                InfraTable.AddColumn(Unit.FromCentimeter(width));

            Row row = InfraTable.AddRow();
            row.Shading.Color = Colors.PaleGoldenrod;
            // HeadingFormat repeats this row at the top of every page the table runs onto.
            row.HeadingFormat = true;
            for (int i = 0; i < header.Length; i++)
                row.Cells[i].AddParagraph(header[i]);

            foreach (Transceiver trx in Transceivers)
            {
                // The port is shown one-based, the same as in the FAT and IRLT tables.
                string[] cells = { (trx.PortNumber + 1).ToString(), trx.HW_ID, trx.SW_ID, trx.Type, trx.HW_Status, trx.SW_Status, trx.IRLED_Status,
                                   trx.CableDelay.ToString(), trx.ReceiverThreshold, trx.ThresholdMultipier, trx.IQ_Offset, trx.SnrMultipier,
                                   trx.Noise, trx.C3Mode, trx.OldDmMode };
                row = InfraTable.AddRow();
                // A null field prints as an empty cell. CableDelay is a byte, so it prints as a
                // number from 0 to 255.
                for (int i = 0; i < cells.Length; i++)
                    row.Cells[i].AddParagraph(cells[i] ?? "");
            }
        }
    }
}
