/*
 * Reads and writes the SSID and passphrase held in
 * Common.mInfra.mBasestation.Parameters.ApSettings. Get copies the current settings object into
 * the two text boxes. Set builds a new settings object from the text boxes and assigns it as a
 * whole. Both buttons report the outcome in the status strip and show any exception in a critical
 * message box, so no exception leaves a click handler. The clicks are connected by the btnSet and
 * btnGet property setters, which run when InitializeComponent assigns those controls.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RENRIREN
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmApSettings : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button _btnSet;
		private System.Windows.Forms.Button _btnGet;
		private System.Windows.Forms.StatusStrip _StatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel _StatusBar;
		private System.Windows.Forms.TextBox _txtSsid;
		private System.Windows.Forms.Label _labSsid;
		private System.Windows.Forms.TextBox _txtPassphrase;
		private System.Windows.Forms.Label _labPassphrase;

		public frmApSettings()
		{
			Load += new System.EventHandler(frmApSettings_Load);
			InitializeComponent();
		}

		/// <summary>
		/// Clears the boxes and the status each time Load runs, so nothing is shown until Get is
		/// clicked.
		/// </summary>
		private void frmApSettings_Load(object sender, EventArgs e)
		{
			txtSsid.Text = "";
			txtPassphrase.Text = "";
			StatusBar.Text = "";
		}

		private void btnGet_Click(object sender, EventArgs e)
		{
			try
			{
				// An exception from this read, or a null settings object at the next line, goes to
				// the catch and leaves both text boxes as they were.
				InfraStructureComponent.ApSettingsBS settings = Common.mInfra.mBasestation.Parameters.ApSettings;
				txtSsid.Text = settings.Ssid;
				txtPassphrase.Text = settings.Passphrase;
				StatusBar.Text = "Get AP settings OK!";
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
				StatusBar.Text = "Failed to get AP settings!";
			}
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			try
			{
				// MaxLength caps typed input at 32 characters for the SSID and 63 for the
				// passphrase; nothing here checks the values before they are assigned.
				InfraStructureComponent.ApSettingsBS settings = new InfraStructureComponent.ApSettingsBS();
				settings.Ssid = txtSsid.Text;
				settings.Passphrase = txtPassphrase.Text;
				Common.mInfra.mBasestation.Parameters.ApSettings = settings;
				StatusBar.Text = "Set AP settings OK!";
			}
			catch (Exception ex)
			{
				// A failed assignment keeps the user's input in the boxes, so Set can be clicked
				// again without retyping.
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
				StatusBar.Text = "Failed to set AP settings!";
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.btnSet = new System.Windows.Forms.Button();
			this.btnGet = new System.Windows.Forms.Button();
			this.StatusStrip = new System.Windows.Forms.StatusStrip();
			this.StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.txtSsid = new System.Windows.Forms.TextBox();
			this.labSsid = new System.Windows.Forms.Label();
			this.txtPassphrase = new System.Windows.Forms.TextBox();
			this.labPassphrase = new System.Windows.Forms.Label();
			this.StatusStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// btnSet
			//
			this.btnSet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.btnSet.Location = new System.Drawing.Point(103, 122);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(105, 31);
			this.btnSet.TabIndex = 4;
			this.btnSet.Text = "Set";
			this.btnSet.UseVisualStyleBackColor = true;
			//
			// btnGet
			//
			this.btnGet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.btnGet.Location = new System.Drawing.Point(103, 85);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new System.Drawing.Size(105, 31);
			this.btnGet.TabIndex = 3;
			this.btnGet.Text = "Get";
			this.btnGet.UseVisualStyleBackColor = true;
			//
			// StatusStrip
			//
			this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.StatusBar});
			this.StatusStrip.Location = new System.Drawing.Point(0, 176);
			this.StatusStrip.Name = "StatusStrip";
			this.StatusStrip.Size = new System.Drawing.Size(273, 24);
			this.StatusStrip.SizingGrip = false;
			this.StatusStrip.Stretch = false;
			this.StatusStrip.TabIndex = 25;
			this.StatusStrip.Text = "StatusStrip1";
			//
			// StatusBar
			//
			this.StatusBar.AutoSize = false;
			this.StatusBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new System.Drawing.Size(258, 19);
			this.StatusBar.Spring = true;
			this.StatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtSsid
			//
			this.txtSsid.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtSsid.Location = new System.Drawing.Point(103, 25);
			this.txtSsid.MaxLength = 32;
			this.txtSsid.Name = "txtSsid";
			this.txtSsid.Size = new System.Drawing.Size(150, 21);
			this.txtSsid.TabIndex = 1;
			//
			// labSsid
			//
			this.labSsid.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.labSsid.Location = new System.Drawing.Point(28, 28);
			this.labSsid.Name = "labSsid";
			this.labSsid.Size = new System.Drawing.Size(69, 15);
			this.labSsid.TabIndex = 26;
			this.labSsid.Text = "SSID";
			//
			// txtPassphrase
			//
			this.txtPassphrase.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtPassphrase.Location = new System.Drawing.Point(103, 52);
			this.txtPassphrase.MaxLength = 63;
			this.txtPassphrase.Name = "txtPassphrase";
			this.txtPassphrase.Size = new System.Drawing.Size(150, 21);
			this.txtPassphrase.TabIndex = 2;
			//
			// labPassphrase
			//
			this.labPassphrase.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.labPassphrase.Location = new System.Drawing.Point(28, 55);
			this.labPassphrase.Name = "labPassphrase";
			this.labPassphrase.Size = new System.Drawing.Size(69, 15);
			this.labPassphrase.TabIndex = 27;
			this.labPassphrase.Text = "Passphrase";
			//
			// frmApSettings
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(273, 200);
			this.Controls.Add(this.txtPassphrase);
			this.Controls.Add(this.labPassphrase);
			this.Controls.Add(this.txtSsid);
			this.Controls.Add(this.labSsid);
			this.Controls.Add(this.btnGet);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.StatusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmApSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "µTRX AP settings";
			this.StatusStrip.ResumeLayout(false);
			this.StatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual System.Windows.Forms.Button btnSet
		{
			get
			{
				return _btnSet;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The old button is unhooked before the new one is hooked, so replacing the
				// control moves the Click subscription instead of adding a second one. Removal
				// works because two delegates for the same method on the same form compare equal.
				EventHandler handler = new EventHandler(btnSet_Click);
				if (_btnSet != null)
				{
					_btnSet.Click -= handler;
				}
				_btnSet = value;
				if (_btnSet != null)
				{
					_btnSet.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnGet
		{
			get
			{
				return _btnGet;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(btnGet_Click);
				if (_btnGet != null)
				{
					_btnGet.Click -= handler;
				}
				_btnGet = value;
				if (_btnGet != null)
				{
					_btnGet.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.StatusStrip StatusStrip
		{
			get
			{
				return _StatusStrip;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_StatusStrip = value;
			}
		}

		internal virtual System.Windows.Forms.ToolStripStatusLabel StatusBar
		{
			get
			{
				return _StatusBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_StatusBar = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox txtSsid
		{
			get
			{
				return _txtSsid;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtSsid = value;
			}
		}

		internal virtual System.Windows.Forms.Label labSsid
		{
			get
			{
				return _labSsid;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labSsid = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox txtPassphrase
		{
			get
			{
				return _txtPassphrase;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtPassphrase = value;
			}
		}

		internal virtual System.Windows.Forms.Label labPassphrase
		{
			get
			{
				return _labPassphrase;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labPassphrase = value;
			}
		}
	}
}
