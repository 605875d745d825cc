/*
 * Lets the user read and write the base station's server address, held in
 * mInfra.mBasestation.Parameters.ServerAddress, through one text box, and reports each outcome in
 * the status label. Get copies the stored value into the box. Set first checks non-empty text: it
 * must have exactly one colon and only letters, digits, '-', '.' and ':'. It then writes the text
 * and reads it back to confirm. Empty text skips these checks and is written as is. Exceptions
 * from either action are caught and shown in a message box.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static RENRIREN.Common;

namespace RENRIREN
{
    public partial class frmSetServerAddress
    {
        /// <summary>
        /// The load and close handlers are attached before InitializeComponent. The button Click
        /// handlers are wired separately, by the designer's property setters when the buttons are
        /// assigned there.
        /// </summary>
        public frmSetServerAddress()
        {
            Load += new EventHandler(frmSetServerAddress_Load);
            FormClosed += new FormClosedEventHandler(frmSetServerAddress_FormClosed);
            InitializeComponent();
        }

        private void frmSetServerAddress_Load(object sender, EventArgs e)
        {
            // Both fields start empty each time the form loads, so nothing is shown until Get or
            // Set is pressed.
            txtBox.Text = "";
            StatusBar.Text = "";
        }

        private void frmSetServerAddress_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// An empty stored value is reported as unset rather than as an error. If reading the
        /// property throws, the box keeps its old text and the status shows the failure.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                txtBox.Text = mInfra.mBasestation.Parameters.ServerAddress;
                if (Operators.CompareString(txtBox.Text, "", false) == 0)
                {
                    StatusBar.Text = "No server address set!";
                }
                else
                {
                    StatusBar.Text = "Get server address OK!";
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
                StatusBar.Text = "Failed to get server address!";
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run only for non-empty text. An empty box falls through to the write
                // at the end, so Set can store an empty address.
                if (txtBox.Text.Length > 0)
                {
                    if (!txtBox.Text.Contains(":"))
                    {
                        Interaction.MsgBox("Server address does not contain a colon!", MsgBoxStyle.Information, null);
                        StatusBar.Text = "Server address does not contain a colon!";
                        txtBox.SelectionStart = 0;
                        txtBox.SelectionLength = 1;
                        txtBox.Focus();
                        return;
                    }

                    // The colon check above guarantees at least two parts, so any other count
                    // means extra colons: "host:8080" gives two parts, while "a:b:c" gives three
                    // and is rejected.
                    string[] parts = txtBox.Text.Split(new char[] { ':' });
                    if (parts.Length != 2)
                    {
                        Interaction.MsgBox("Server address contains more than one colon!", MsgBoxStyle.Information, null);
                        StatusBar.Text = "Server address contains more than one colon!";
                        txtBox.SelectionStart = 0;
                        txtBox.SelectionLength = 1;
                        txtBox.Focus();
                        return;
                    }

                    // Each character must be '-', '.', ':', an ASCII digit or an ASCII letter. The
                    // first one that is not gets selected in the box so the user sees where it is;
                    // for example "my_host:80" stops at index 2, the underscore.
                    char[] charArray = txtBox.Text.ToCharArray();
                    int lastIndex = charArray.Length - 1;
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        // CompareString with false uses binary comparison, so the range tests
                        // follow character codes and letters outside A–Z and a–z fail.
                        bool isSeparator = (Operators.CompareString(Conversions.ToString(charArray[i]), "-", false) == 0) | (Operators.CompareString(Conversions.ToString(charArray[i]), ".", false) == 0) | (Operators.CompareString(Conversions.ToString(charArray[i]), ":", false) == 0);
                        if (isSeparator)
                        {
                            continue;
                        }

                        bool isDigit = (Operators.CompareString(Conversions.ToString(charArray[i]), "0", false) >= 0) & (Operators.CompareString(Conversions.ToString(charArray[i]), "9", false) <= 0);
                        if (isDigit)
                        {
                            continue;
                        }

                        bool isLowerCase = (Operators.CompareString(Conversions.ToString(charArray[i]), "a", false) >= 0) & (Operators.CompareString(Conversions.ToString(charArray[i]), "z", false) <= 0);
                        if (isLowerCase)
                        {
                            continue;
                        }

                        bool isUpperCase = (Operators.CompareString(Conversions.ToString(charArray[i]), "A", false) >= 0) & (Operators.CompareString(Conversions.ToString(charArray[i]), "Z", false) <= 0);
                        if (isUpperCase)
                        {
                            continue;
                        }

                        Interaction.MsgBox("Invalid character in server address!", MsgBoxStyle.Information, null);
                        StatusBar.Text = "Invalid character in server address!";
                        txtBox.SelectionStart = i;
                        txtBox.SelectionLength = 1;
                        txtBox.Focus();
                        return;
                    }
                }

                // The property is read back after the write and compared with the box. A differing
                // value is reported as a failure rather than thrown.
                mInfra.mBasestation.Parameters.ServerAddress = txtBox.Text;
                if (Operators.CompareString(mInfra.mBasestation.Parameters.ServerAddress, txtBox.Text, false) != 0)
                {
                    Interaction.MsgBox("Failed to set server address!", MsgBoxStyle.Critical, null);
                    StatusBar.Text = "Failed to set server address!";
                }
                else
                {
                    StatusBar.Text = "Set server address OK!";
                }
            }
            catch (Exception ex)
            {
                // Unlike Get, the status label here shows the exception's own message.
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
                StatusBar.Text = ex.Message;
            }
        }
    }
}
