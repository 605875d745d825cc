using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using PdfSharpCore.Fonts;
using PdfSharpCore.Utils;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace PDFReport
{
    /// <summary>
    /// Shared parts of the RENRIREN reports: the document settings (user and store), the base
    /// station information, their checks, the styles, the page setup, the cover page and the
    /// report base table. Content is always added to the last section of the document.
    /// </summary>
    public class RENRIREN_ReportBase
    {
        /// <summary>
        /// PdfSharpCore's resolver gives a family it lacks (Arial, the default, on Linux) its
        /// first installed font, DejaVu Serif Bold, for every text. Such families get DejaVu Sans.
        /// </summary>
        private class ReportFontResolver : FontResolver
        {
            public override FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return base.ResolveTypeface(familyName, isBold, isItalic) ?? base.ResolveTypeface("DejaVu Sans", isBold, isItalic);
            }
        }

        static RENRIREN_ReportBase()
        {
            GlobalFontSettings.FontResolver = new ReportFontResolver { NullIfFontNotFound = true };
        }

        public string Username { get; set; }
        public string Store { get; set; }

        public string BaseStation_Name { get; set; }
        public string BaseStation_IPAddress { get; set; }
        public string BaseStation_HWID { get; set; }
        public string BaseStation_SWID { get; set; }
        public string BaseStation_Hostname { get; set; }
        public string BaseStation_MacAddress { get; set; }
        public string BaseStation_Type { get; set; }

        protected bool ValidateDocumentSettings(out string errorMessage)
        {
            errorMessage = "";
            if (string.IsNullOrWhiteSpace(Username))
                errorMessage = "No user name set, please enter it in the settings.";
            else if (string.IsNullOrWhiteSpace(Store))
                errorMessage = "No store set, please enter it in the settings.";
            return errorMessage == "";
        }

        /// <summary>
        /// Without a connection the other fields may be empty, but a report needs at least the
        /// name and the hardware ID of the base station.
        /// </summary>
        protected bool ValidateBaseStationInformation(out string errorMessage)
        {
            errorMessage = "";
            if (string.IsNullOrWhiteSpace(BaseStation_Name) || string.IsNullOrWhiteSpace(BaseStation_HWID))
                errorMessage = "Installation record incomplete: base station name or hardware ID missing.";
            return errorMessage == "";
        }

        protected bool ValidateTransceivers(List<Transceiver> trx, out string errorMessage)
        {
            errorMessage = "";
            if (trx == null || trx.Count == 0)
                errorMessage = "Installation record incomplete: no transceivers found.";
            return errorMessage == "";
        }

        protected void DefineStyles(Document document)
        {
            Style style = document.Styles["Heading1"];
            style.Font.Size = 16;
            style.Font.Bold = true;
            style.ParagraphFormat.SpaceAfter = 12;

            style = document.Styles["Heading2"];
            style.Font.Size = 12;
            style.Font.Bold = true;
            style.ParagraphFormat.SpaceBefore = 12;
            style.ParagraphFormat.SpaceAfter = 6;
        }

        /// <summary>
        /// A4 landscape, because the result tables are 21 cm wide. The footer shows the page
        /// number.
        /// </summary>
        protected void DefineContentSection(Document document)
        {
            Section section = document.AddSection();
            section.PageSetup = document.DefaultPageSetup.Clone();
            section.PageSetup.PageFormat = PageFormat.A4;
            section.PageSetup.Orientation = Orientation.Landscape;
            section.PageSetup.LeftMargin = Unit.FromCentimeter(1.5);
            section.PageSetup.RightMargin = Unit.FromCentimeter(1.5);

            Paragraph paragraph = section.Footers.Primary.AddParagraph("Page ");
            paragraph.AddPageField();
            paragraph.AddText(" of ");
            paragraph.AddNumPagesField();
            paragraph.Format.Alignment = ParagraphAlignment.Center;
        }

        protected void AddCoverPage(Document document, string heading)
        {
            Paragraph paragraph = document.LastSection.AddParagraph(heading);
            paragraph.Format.SpaceBefore = Unit.FromCentimeter(5);
            paragraph.Format.Font.Size = 28;
            paragraph.Format.Font.Bold = true;

            document.LastSection.AddParagraph(Store + "\n" + Username + "\n" + DateTime.Now.ToString("f")).Format.SpaceBefore = 24;
        }

        /// <summary>
        /// Starts a new page with the title and the user, store and base station table.
        /// </summary>
        protected void AddReportBase(Document document, string title)
        {
            document.LastSection.AddPageBreak();
            document.LastSection.AddParagraph(title, "Heading1").AddBookmark(title);

            Table table = new Table();
            table.Borders.Width = 0.75;
            table.AddColumn(Unit.FromCentimeter(5));
            table.AddColumn(Unit.FromCentimeter(10));

            string[,] items =
            {
                { "User", Username }, { "Store", Store }, { "Base station name", BaseStation_Name },
                { "IP address", BaseStation_IPAddress }, { "Hardware ID", BaseStation_HWID },
                { "Software ID", BaseStation_SWID }, { "Hostname", BaseStation_Hostname },
                { "MAC address", BaseStation_MacAddress }, { "Type", BaseStation_Type }
            };
            for (int i = 0; i < items.GetLength(0); i++)
            {
                Row row = table.AddRow();
                row.Cells[0].Shading.Color = Colors.PaleGoldenrod;
                row.Cells[0].AddParagraph(items[i, 0]);
                row.Cells[1].AddParagraph(items[i, 1] ?? "");
            }

            document.LastSection.Add(table);
        }

        /// <summary>
        /// Adds a new section, on a new page with the same page setup, headed with the title.
        /// </summary>
        protected void AddReportSection(Document document, string title)
        {
            PageSetup pageSetup = document.LastSection.PageSetup.Clone();
            Section section = document.AddSection();
            section.PageSetup = pageSetup;
            section.AddParagraph(title, "Heading1").AddBookmark(title);
        }

        /// <summary>
        /// Random owner password of 64 possible characters per position, never stored.
        /// </summary>
        protected string CreatePassword(int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#$";
            byte[] bytes = new byte[length];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);

            char[] password = new char[length];
            for (int i = 0; i < length; i++)
                password[i] = chars[bytes[i] % chars.Length];
            return new string(password);
        }
    }
}
