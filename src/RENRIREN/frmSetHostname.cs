/*
 * Lets the user read and change the base station's hostname through
 * Common.mInfra.mBasestation.Parameters, reporting each outcome in a message box and the status
 * bar. Get fills txtGet from the Hostname property, falling back to the trimmed HwID. Set
 * validates txtSet before assigning Hostname. On closing, the form copies the current hostname (or
 * HwID when it is empty) into frmMain's txtBsHostname, or writes "n/a" if that read throws.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
	public partial class frmSetHostname
	{
		/// <summary>
		/// Only Load and FormClosed are hooked here; the button Click handlers are attached by the
		/// btnGet and btnSet property setters when InitializeComponent assigns the buttons.
		/// </summary>
		public frmSetHostname()
		{
			Load += frmSetHostname_Load;
			FormClosed += frmSetHostname_FormClosed;
			InitializeComponent();
		}

		private void frmSetHostname_Load(object sender, EventArgs e)
		{
			txtGet.Text = "";
			txtSet.Text = "";
			StatusBar.Text = "";
		}

		private void frmSetHostname_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				My.MyProject.Forms.frmMain.txtBsHostname.Text = Common.mInfra.mBasestation.Parameters.Hostname;
				if (Operators.CompareString(My.MyProject.Forms.frmMain.txtBsHostname.Text, "", false) == 0)
				{
					My.MyProject.Forms.frmMain.txtBsHostname.Text = Common.mInfra.mBasestation.Parameters.HwID.Trim();
				}
			}
			catch (Exception)
			{
				My.MyProject.Forms.frmMain.txtBsHostname.Text = "n/a";
			}
		}

		private void btnGet_Click(object sender, EventArgs e)
		{
			try
			{
				txtGet.Text = Common.mInfra.mBasestation.Parameters.Hostname;
				// An empty result, or one equal to the one-character value compared here, is
				// replaced by the trimmed HwID.
				if (Operators.CompareString(txtGet.Text, "", false) == 0 | Operators.CompareString(txtGet.Text, "ÿ", false) == 0)
				{
					txtGet.Text = Common.mInfra.mBasestation.Parameters.HwID.Trim();
				}
				StatusBar.Text = "Get hostname OK!";
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
				StatusBar.Text = "Failed to get hostname!";
			}
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			try
			{
				// MaxLength caps the box at 32 characters; an empty box is rejected in the else
				// branch.
				if (txtSet.Text.Length > 0)
				{
					if (txtSet.Text.StartsWith("-"))
					{
						Interaction.MsgBox("Hostname can not start with hyphen!", MsgBoxStyle.Information);
						StatusBar.Text = "Hostname can not start with hyphen!";
						txtSet.SelectionStart = 0;
						txtSet.SelectionLength = 1;
						txtSet.Focus();
						return;
					}

					char[] ch = txtSet.Text.ToCharArray();
					int intLoop = 0;
					// Each character is compared as a one-character string with binary comparison,
					// so only the ASCII hyphen, digits and letters pass. For "ab_c" the loop stops
					// at index 2 and selects the underscore.
					for (intLoop = 0; intLoop < ch.Length; intLoop++)
					{
						// valid characters: - a..z A..Z 0..9
						if (Operators.CompareString(Conversions.ToString(ch[intLoop]), "-", false) == 0)
						{
						}
						else if (Operators.CompareString(Conversions.ToString(ch[intLoop]), "0", false) >= 0 & Operators.CompareString(Conversions.ToString(ch[intLoop]), "9", false) <= 0)
						{
						}
						else if (Operators.CompareString(Conversions.ToString(ch[intLoop]), "a", false) >= 0 & Operators.CompareString(Conversions.ToString(ch[intLoop]), "z", false) <= 0)
						{
						}
						else if (Operators.CompareString(Conversions.ToString(ch[intLoop]), "A", false) >= 0 & Operators.CompareString(Conversions.ToString(ch[intLoop]), "Z", false) <= 0)
						{
						}
						else
						{
							Interaction.MsgBox("Invalid character in hostname!", MsgBoxStyle.Information);
							StatusBar.Text = "Invalid character in hostname!";
							txtSet.SelectionStart = intLoop;
							txtSet.SelectionLength = 1;
							txtSet.Focus();
							return;
						}
					}
					// The property is read back after the assignment, and any difference from the
					// entered text is reported as a failure.
					Common.mInfra.mBasestation.Parameters.Hostname = txtSet.Text;
					if (Operators.CompareString(Common.mInfra.mBasestation.Parameters.Hostname, txtSet.Text, false) != 0)
					{
						Interaction.MsgBox("Failed to set hostname!", MsgBoxStyle.Critical);
						StatusBar.Text = "Failed to set hostname!";
					}
					else
					{
						StatusBar.Text = "Set hostname OK!";
					}
				}
				else
				{
					Interaction.MsgBox("Can not set blank hostname!", MsgBoxStyle.Information);
					txtSet.Focus();
					StatusBar.Text = "Can not set blank hostname!";
				}
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
				StatusBar.Text = ex.Message;
			}
		}
	}
}
