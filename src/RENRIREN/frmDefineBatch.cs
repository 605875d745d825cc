/*
 * Lets the user build a batch of codes by typing entries and pressing Enter or Add, or by loading
 * a tab-delimited batch file, and hands the result back through the Batch, BatchSize and BatchFile
 * properties. The list box rows, shaped "n\tcode", are the working state; OK and Save rebuild
 * mBatch and mBatchSize from them, and ParseBatchFile fills both the array and the list. Every
 * entry, typed or loaded, goes through ValidateBarcode, which applies the PL-type and size limits
 * the caller sets through PlType and MaxBatchSize before showing the form. New and Load offer to
 * save a non-empty list first, and OK closes the dialog with OK, or with Abort when the list is
 * empty.
 */
using RENRIREN.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RENRIREN
{

    public partial class frmDefineBatch : Form
    {
        public frmDefineBatch()
        {
            // Shown is raised when the form is first displayed, after InitializeComponent has
            // created the controls; mBatchSize is still 0 from construction, so a fresh form shows
            // an empty list.
            Shown += new EventHandler(DefineBatch_Shown);
            mBatch = new string[1];

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        private string mBatchFile;
        private int mBatchSize;
        private string[] mBatch;
        private int mPLtype;

        /// <summary>
        /// Zero means no limit; otherwise ValidateBarcode rejects an entry once the list already
        /// holds this many rows.
        /// </summary>
        private int mMaxBatchSize;
        public string BatchFile
        {
            get
            {
                return mBatchFile;
            }
        }

        public int BatchSize
        {
            get
            {
                return mBatchSize;
            }
        }

        /// <summary>
        /// Returns the field itself, filled by OK, Save or a file load; it is null after a loaded
        /// file fails validation.
        /// </summary>
        public string[] Batch
        {
            get
            {
                return mBatch;
            }
        }

        /// <summary>
        /// Zero turns the PL-type check in ValidateBarcode off; any other value must equal the
        /// barcode's PLType read as a number.
        /// </summary>
        public int PlType
        {
            get
            {
                return mPLtype;
            }
            set
            {
                mPLtype = value;
            }
        }

        public int MaxBatchSize
        {
            get
            {
                return mMaxBatchSize;
            }
            set
            {
                mMaxBatchSize = value;
            }
        }

        /// <summary>
        /// Redraws the stored batch numbered 1 to mBatchSize, in the same "n\tcode" row shape that
        /// AddBarcode and ParseBatchFile produce.
        /// </summary>
        private void DefineBatch_Shown(object sender, EventArgs e)
        {
            ListBoxBatch.Items.Clear();
            if (mBatch != null)
            {
                for (int i = 0; i < mBatchSize; i++)
                    ListBoxBatch.Items.Add(Conversions.ToString(i + 1) + "\t" + mBatch[i]);
            }

            TextBoxBarCode.Focus();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            TextBoxBarCode.Text = "";
            mBatchSize = ListBoxBatch.Items.Count;
            // An empty list closes with Abort and leaves mBatch untouched, but mBatchSize is now
            // 0.
            if (mBatchSize == 0)
            {
                DialogResult = DialogResult.Abort;
                return;
            }

            mBatch = new string[mBatchSize];
            // Strings.Mid is 1-based, so starting at length minus 16 takes the last 17 characters:
            // a row "3\t" plus a 17-character code has length 19 and start 3, which skips the
            // number and tab. The row numbers are only for display.
            for (int i = 0; i < mBatchSize; i++)
                mBatch[i] = Strings.Mid(Conversions.ToString(ListBoxBatch.Items[i]), Strings.Len(ListBoxBatch.Items[i]) - 16, 17);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A non-empty list is cleared only after the user answers No or the save succeeds; Cancel,
        /// a cancelled save dialog or a failed save keep it.
        /// </summary>
        private void ButtonNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListBoxBatch.Items.Count < 1)
                {
                    ListBoxBatch.Items.Clear();
                    TextBoxBarCode.Focus();
                }
                else
                {
                    var rc = Interaction.MsgBox("Do you want to save present batch?", MsgBoxStyle.YesNoCancel);
                    if (rc == MsgBoxResult.Yes)
                    {
                        // After a successful save, the list is cleared for the new batch.
                        bool ok = SaveBatchToFile();
                        if (ok)
                        {
                            ListBoxBatch.Items.Clear();
                            TextBoxBarCode.Focus();
                        }
                        else
                        {
                            TextBoxBarCode.Focus();
                        }
                    }
                    else if (rc == MsgBoxResult.No)
                    {
                        ListBoxBatch.Items.Clear();
                        TextBoxBarCode.Focus();
                    }
                    else if (rc == MsgBoxResult.Cancel)
                    {
                        TextBoxBarCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown with the handler name put before the original message.
                throw new Exception("DefineBatch.ButtonNew: " + ex.Message);
            }
        }

        /// <summary>
        /// Same save prompt as New, then a load; LoadBatchFromFile clears the list even when its
        /// file dialog is cancelled, so answering No and then cancelling leaves an empty list.
        /// </summary>
        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListBoxBatch.Items.Count < 1)
                {
                    LoadBatchFromFile();
                }
                else
                {
                    var rc = Interaction.MsgBox("Do you want to save present batch?", MsgBoxStyle.YesNoCancel);
                    if (rc == MsgBoxResult.Yes)
                    {
                        bool ok = SaveBatchToFile();
                        if (ok)
                        {
                            LoadBatchFromFile();
                        }
                        else
                        {
                            TextBoxBarCode.Focus();
                        }
                    }
                    else if (rc == MsgBoxResult.No)
                    {
                        LoadBatchFromFile();
                    }
                    else if (rc == MsgBoxResult.Cancel)
                    {
                        TextBoxBarCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("DefineBatch.ButtonLoad: " + ex.Message);
            }
        }

        /// <summary>
        /// The result is ignored here; an empty list only writes a console message.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            SaveBatchToFile();
        }

        private void TextBoxBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage-return KeyChar, so pressing it in the text box adds the
            // entry like the Add button.
            if (Operators.CompareString(Conversions.ToString(e.KeyChar), Constants.vbCr, false) == 0)
                AddBarcode();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            AddBarcode();
        }

        /// <summary>
        /// Writes back whatever ValidateBarcode leaves in its ref argument, then appends it
        /// numbered one past the current count, or selects it so the next typing replaces it.
        /// Deleting does not renumber, so numbers can repeat: delete row 1 of 2, add again, and two
        /// rows read "2".
        /// </summary>
        private void AddBarcode()
        {
            var barcode = TextBoxBarCode.Text;
            bool valid = ValidateBarcode(ref barcode);
            TextBoxBarCode.Text = barcode;
            if (valid)
            {
                int n = ListBoxBatch.Items.Count;
                ListBoxBatch.Items.Add(Conversions.ToString(n + 1) + "\t" + TextBoxBarCode.Text);
                TextBoxBarCode.Text = "";
            }
            else
            {
                TextBoxBarCode.SelectAll();
            }

            TextBoxBarCode.Focus();
        }

        /// <summary>
        /// Any exception, including one from the Barcode constructor, lands in the catch, which
        /// shows its message and returns false. The checks run in the order PL-type, duplicate,
        /// size, so only the first failing one is reported.
        /// </summary>
        private bool ValidateBarcode(ref string barcode)
        {
            try
            {
                var bc = new Barcode(barcode);

                if (mPLtype != 0)
                {
                    if (Conversions.ToDouble(bc.PLType) != mPLtype)
                    {
                        throw new Exception("Invalid barcode! " + Constants.vbCrLf + "PL-type must be " + mPLtype.ToString() + "!");
                    }
                }

                // Stored rows are "n\tcode". The part after the first tab is compared with bc.Code
                // using a case-sensitive, binary comparison.
                foreach (var item in ListBoxBatch.Items)
                {
                    string ovl = Conversions.ToString(item);
                    ovl = ovl.Substring(ovl.IndexOf("\t") + 1);
                    if (Operators.CompareString(ovl, bc.Code, false) == 0)
                    {
                        throw new Exception("Duplicate barcode found! " + Constants.vbCrLf + bc.Code + " already exists in current batch!");
                    }
                }
                int n = ListBoxBatch.Items.Count;
                if (mMaxBatchSize != 0)
                {
                    // With a limit of 10, the eleventh entry sees n = 10 and is rejected.
                    if (n >= mMaxBatchSize)
                    {
                        throw new Exception("Maximum batch size reached!");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RENRIREN", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when no row is selected; the remaining rows keep their numbers.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            if (!(ListBoxBatch.SelectedIndex == -1))
                ListBoxBatch.Items.RemoveAt(ListBoxBatch.SelectedIndex);
        }

        /// <summary>
        /// Reads the layout SaveBatchToFile writes: a line "ESL batch", a count line, then one code
        /// per line, with tab-separated fields and lines starting with ';' skipped as comments.
        /// Each code is validated against the rows already added, so the duplicate check and size
        /// limit also apply within the file.
        /// </summary>
        private void ParseBatchFile()
        {
            int i = 0;
            using (var myReader = new TextFieldParser(mBatchFile)
            {
                TextFieldType = FieldType.Delimited
            })
            {
                myReader.Delimiters = new string[] { "\t" };
                myReader.CommentTokens = new string[] { ";" };
                string[] currentRow = new string[1];

                try
                {
                    currentRow = myReader.ReadFields();
                    if (Operators.CompareString(currentRow[0], "ESL batch", false) != 0)
                    {
                        // LineNumber already points past the line just read, hence the minus one.
                        throw new Exception("Parse of batchfile " + mBatchFile + " failed! Line " + Conversions.ToString(myReader.LineNumber - 1L) + " is not valid.");
                    }

                    currentRow = myReader.ReadFields();
                    // Val reads the leading number, so "12 codes" gives 12 and plain text gives 0,
                    // which fails; the count must lie from 1 to 100000 before rounding.
                    if (Conversion.Val(currentRow[0]) < 1d | Conversion.Val(currentRow[0]) > 100000d)
                    {
                        throw new Exception("Parse of batchfile " + mBatchFile + " failed! Line " + Conversions.ToString(myReader.LineNumber - 1L) + " is not valid.");
                    }
                    mBatchSize = (int)Math.Round(Conversion.Val(currentRow[0]));
                    mBatch = new string[mBatchSize];
                    while (!myReader.EndOfData)
                    {
                        currentRow = myReader.ReadFields();
                        // Only the first field of a code line is used, and it must be exactly 17
                        // characters; more code lines than the count is also an error.
                        if (currentRow[0].Length == 17)
                        {
                            if (i > mBatchSize - 1)
                            {
                                throw new Exception("Parse of batchfile " + mBatchFile + " failed! Line " + Conversions.ToString(myReader.LineNumber - 1L) + " is not valid.");
                            }
                            mBatch[i] = currentRow[0];
                            i++;
                        }
                        else
                        {
                            throw new Exception("Parse of batchfile " + mBatchFile + " failed! Line " + Conversions.ToString(myReader.LineNumber - 1L) + " is not valid.");
                        }
                    }

                    if (mBatch != null)
                    {
                        i = 0;
                        for (; i < mBatchSize; i++)
                        {
                            bool ok = ValidateBarcode(ref mBatch[i]);
                            if (ok)
                            {
                                ListBoxBatch.Items.Add(Conversions.ToString(i + 1) + "\t" + mBatch[i]);
                            }
                            else
                            {
                                // ValidateBarcode has already shown the reason; the partly filled
                                // list and batch are discarded rather than kept.
                                ListBoxBatch.Items.Clear();
                                mBatch = null;
                                mBatchSize = 0;
                                break;
                            }
                        }
                    }
                }

                catch (MalformedLineException ex)
                {
                    // The parser's own message takes the place of the line number in the text.
                    throw new Exception("Parse of batchfile " + mBatchFile + " failed! Line " + ex.Message + " is not valid.");
                }
            }
        }

        /// <summary>
        /// Returns true whenever it does not throw, even when the dialog is cancelled. Parse errors
        /// reach the button wrapped twice, e.g. "DefineBatch.ButtonLoad:
        /// DefineBatch.LoadBatchFromFile: Parse of batchfile ... failed!".
        /// </summary>
        private bool LoadBatchFromFile()
        {
            try
            {
                ListBoxBatch.Items.Clear();
                if (Operators.CompareString(MySettingsProperty.Settings.BatchFilePath, "n/a", false) != 0)
                {
                    OpenFileDialog.InitialDirectory = MySettingsProperty.Settings.BatchFilePath;
                }

                if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    mBatchFile = OpenFileDialog.FileName;
                    // Settings are saved before parsing, so the folder is remembered even if the
                    // file is then rejected.
                    MySettingsProperty.Settings.BatchFilePath = Path.GetDirectoryName(OpenFileDialog.FileName);
                    MySettingsProperty.Settings.Save();
                    ParseBatchFile();
                }

                TextBoxBarCode.Focus();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("DefineBatch.LoadBatchFromFile: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds mBatch and mBatchSize from the list before the dialog opens, so they change
        /// even if the user cancels. Returns true only when a file was written, and false for an
        /// empty list or a cancelled dialog.
        /// </summary>
        private bool SaveBatchToFile()
        {
            try
            {
                mBatchSize = ListBoxBatch.Items.Count;
                if (mBatchSize == 0)
                {
                    Console.WriteLine("No batch to save!");
                    return false;
                }

                mBatch = new string[mBatchSize];
                for (int i = 0; i < mBatchSize; i++)
                    mBatch[i] = Strings.Mid(Conversions.ToString(ListBoxBatch.Items[i]), Strings.Len(ListBoxBatch.Items[i]) - 16, 17);
                if (Operators.CompareString(MySettingsProperty.Settings.BatchFilePath, "n/a", false) != 0)
                {
                    SaveFileDialog.InitialDirectory = MySettingsProperty.Settings.BatchFilePath;
                }

                var rc = SaveFileDialog.ShowDialog();
                if (rc == DialogResult.OK)
                {
                    // WriteAllText replaces any existing file, and each later line is appended,
                    // giving the header, count and codes that ParseBatchFile expects, without row
                    // numbers.
                    File.WriteAllText(SaveFileDialog.FileName, "ESL batch" + Constants.vbCrLf);
                    File.AppendAllText(SaveFileDialog.FileName, mBatchSize + Constants.vbCrLf);
                    for (int i = 0; i < mBatchSize; i++)
                        File.AppendAllText(SaveFileDialog.FileName, mBatch[i] + Constants.vbCrLf);
                    MySettingsProperty.Settings.BatchFilePath = Path.GetDirectoryName(SaveFileDialog.FileName);
                    MySettingsProperty.Settings.Save();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; no method name is put before it, unlike the other
                // handlers.
                throw new Exception(ex.Message);
            }
            return false;
        }
    }
}
