/*
 * Reads and writes a base station's IP settings through
 * Common.mInfra.mBasestation.Parameters.IpSettings. Get copies the stored settings into the check
 * box and text boxes, and Set builds a new IpSettingsBS from those fields and assigns it back. The
 * static check box enables the address, mask and gateway fields, and Set parses them only when
 * static is chosen. Controls live in backing fields behind properties whose setters attach their
 * Click or CheckedChanged handlers, so creating the controls in InitializeComponent is what wires
 * the events. Each outcome is shown in the status label, and failures also raise a message box.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RENRIREN
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmIpSettings : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components stays null unless a designer component was added to it; the finally
				// runs base.Dispose even if disposing components throws.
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
		private System.Windows.Forms.CheckBox _cbStatic;
		private System.Windows.Forms.TextBox _txtInterval;
		private System.Windows.Forms.Label _labInterval;
		private System.Windows.Forms.TextBox _txtIpAddress;
		private System.Windows.Forms.Label _labIpAddress;
		private System.Windows.Forms.TextBox _txtSubmask;
		private System.Windows.Forms.Label _labSubmask;
		private System.Windows.Forms.TextBox _txtGateway;
		private System.Windows.Forms.Label _labGateway;

		public frmIpSettings()
		{
			Load += new System.EventHandler(frmIpSettings_Load);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmIpSettings_FormClosed);
			InitializeComponent();
		}

		private void frmIpSettings_Load(object sender, EventArgs e)
		{
			// Clearing the fields and unchecking cbStatic overrides the designer's Checked = true;
			// the change raises CheckedChanged, which disables the address, mask and gateway
			// fields until the box is checked again.
			txtInterval.Text = "";
			txtIpAddress.Text = "";
			txtSubmask.Text = "";
			txtGateway.Text = "";
			StatusBar.Text = "";
			cbStatic.Checked = false;
		}

		private void frmIpSettings_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
			}
		}

		private void btnGet_Click(object sender, EventArgs e)
		{
			try
			{
				// Dynamic is inverted because the box means static. If any read or ToString
				// throws, the fields written before it keep their new text.
				InfraStructureComponent.IpSettingsBS settings = Common.mInfra.mBasestation.Parameters.IpSettings;
				cbStatic.Checked = !(settings.Dynamic);
				txtInterval.Text = settings.BroadcastInterval.ToString();
				txtIpAddress.Text = settings.IpAddress.ToString();
				txtSubmask.Text = settings.Mask.ToString();
				txtGateway.Text = settings.Gateway.ToString();
				StatusBar.Text = "Get IP settings OK!";
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
				StatusBar.Text = "Failed to get IP settings!";
			}
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			try
			{
				// A fresh object is built rather than editing the current settings, so in dynamic
				// mode the address, mask and gateway hold whatever the new IpSettingsBS starts
				// with.
				InfraStructureComponent.IpSettingsBS settings = new InfraStructureComponent.IpSettingsBS();
				settings.Dynamic = !(cbStatic.Checked);
				// Convert.ToUInt16 throws FormatException on empty or non-numeric text, and
				// OverflowException outside 0 to 65535 (for example "70000" or "-1"), which ends
				// in the catch.
				settings.BroadcastInterval = Convert.ToUInt16(txtInterval.Text);
				if (!settings.Dynamic)
				{
					// IPAddress.Parse throws on an unparsable field, which aborts the Set before
					// anything is sent, as for the interval.
					settings.IpAddress = IPAddress.Parse(txtIpAddress.Text);
					settings.Mask = IPAddress.Parse(txtSubmask.Text);
					settings.Gateway = IPAddress.Parse(txtGateway.Text);
				}

				// The only write to the base station comes after all parsing, so any bad field
				// leaves the stored settings unchanged.
				Common.mInfra.mBasestation.Parameters.IpSettings = settings;
				StatusBar.Text = "Set IP settings OK!";
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
				StatusBar.Text = "Failed to set IP settings!";
			}
		}

		private void cbStatic_CheckedChanged(object sender, EventArgs e)
		{
			// The fields follow the check box, so they are editable only in static mode, the only
			// case in which Set reads them.
			labIpAddress.Enabled = cbStatic.Checked;
			txtIpAddress.Enabled = cbStatic.Checked;
			labSubmask.Enabled = cbStatic.Checked;
			txtSubmask.Enabled = cbStatic.Checked;
			labGateway.Enabled = cbStatic.Checked;
			txtGateway.Enabled = cbStatic.Checked;
		}

		/// <summary>
		/// Every control is created before any property is set, so the CheckedChanged raised by
		/// cbStatic.Checked = true can already reach the address controls.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.btnSet = new System.Windows.Forms.Button();
			this.btnGet = new System.Windows.Forms.Button();
			this.StatusStrip = new System.Windows.Forms.StatusStrip();
			this.StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.cbStatic = new System.Windows.Forms.CheckBox();
			this.txtInterval = new System.Windows.Forms.TextBox();
			this.labInterval = new System.Windows.Forms.Label();
			this.txtIpAddress = new System.Windows.Forms.TextBox();
			this.labIpAddress = new System.Windows.Forms.Label();
			this.txtSubmask = new System.Windows.Forms.TextBox();
			this.labSubmask = new System.Windows.Forms.Label();
			this.txtGateway = new System.Windows.Forms.TextBox();
			this.labGateway = new System.Windows.Forms.Label();
			this.StatusStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// btnSet
			//
			this.btnSet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.btnSet.Location = new System.Drawing.Point(103, 193);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(105, 31);
			this.btnSet.TabIndex = 14;
			this.btnSet.Text = "Set";
			this.btnSet.UseVisualStyleBackColor = true;
			//
			// btnGet
			//
			this.btnGet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.btnGet.Location = new System.Drawing.Point(103, 156);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new System.Drawing.Size(105, 31);
			this.btnGet.TabIndex = 14;
			this.btnGet.Text = "Get";
			this.btnGet.UseVisualStyleBackColor = true;
			//
			// StatusStrip
			//
			this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.StatusBar});
			this.StatusStrip.Location = new System.Drawing.Point(0, 254);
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
			// cbStatic
			//
			this.cbStatic.AutoSize = true;
			this.cbStatic.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbStatic.Checked = true;
			this.cbStatic.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbStatic.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cbStatic.Location = new System.Drawing.Point(26, 25);
			this.cbStatic.Name = "cbStatic";
			this.cbStatic.Size = new System.Drawing.Size(92, 17);
			this.cbStatic.TabIndex = 26;
			this.cbStatic.Text = "Use static IP  ";
			this.cbStatic.UseVisualStyleBackColor = true;
			//
			// txtInterval
			//
			this.txtInterval.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtInterval.Location = new System.Drawing.Point(103, 48);
			this.txtInterval.MaxLength = 32;
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new System.Drawing.Size(105, 21);
			this.txtInterval.TabIndex = 27;
			//
			// labInterval
			//
			this.labInterval.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.labInterval.Location = new System.Drawing.Point(28, 51);
			this.labInterval.Name = "labInterval";
			this.labInterval.Size = new System.Drawing.Size(84, 18);
			this.labInterval.TabIndex = 28;
			this.labInterval.Text = "Interval (sec)";
			//
			// txtIpAddress
			//
			this.txtIpAddress.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtIpAddress.Location = new System.Drawing.Point(103, 75);
			this.txtIpAddress.MaxLength = 32;
			this.txtIpAddress.Name = "txtIpAddress";
			this.txtIpAddress.Size = new System.Drawing.Size(105, 21);
			this.txtIpAddress.TabIndex = 29;
			//
			// labIpAddress
			//
			this.labIpAddress.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.labIpAddress.Location = new System.Drawing.Point(28, 78);
			this.labIpAddress.Name = "labIpAddress";
			this.labIpAddress.Size = new System.Drawing.Size(84, 18);
			this.labIpAddress.TabIndex = 30;
			this.labIpAddress.Text = "IP address";
			//
			// txtSubmask
			//
			this.txtSubmask.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtSubmask.Location = new System.Drawing.Point(103, 102);
			this.txtSubmask.MaxLength = 32;
			this.txtSubmask.Name = "txtSubmask";
			this.txtSubmask.Size = new System.Drawing.Size(105, 21);
			this.txtSubmask.TabIndex = 31;
			//
			// labSubmask
			//
			this.labSubmask.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.labSubmask.Location = new System.Drawing.Point(28, 105);
			this.labSubmask.Name = "labSubmask";
			this.labSubmask.Size = new System.Drawing.Size(69, 15);
			this.labSubmask.TabIndex = 32;
			this.labSubmask.Text = "Submask";
			//
			// txtGateway
			//
			this.txtGateway.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.txtGateway.Location = new System.Drawing.Point(103, 129);
			this.txtGateway.MaxLength = 32;
			this.txtGateway.Name = "txtGateway";
			this.txtGateway.Size = new System.Drawing.Size(105, 21);
			this.txtGateway.TabIndex = 33;
			//
			// labGateway
			//
			this.labGateway.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.labGateway.Location = new System.Drawing.Point(28, 132);
			this.labGateway.Name = "labGateway";
			this.labGateway.Size = new System.Drawing.Size(69, 15);
			this.labGateway.TabIndex = 34;
			this.labGateway.Text = "Gateway";
			//
			// frmIpSettings
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(273, 278);
			this.Controls.Add(this.txtGateway);
			this.Controls.Add(this.labGateway);
			this.Controls.Add(this.btnGet);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.txtSubmask);
			this.Controls.Add(this.labSubmask);
			this.Controls.Add(this.txtIpAddress);
			this.Controls.Add(this.labIpAddress);
			this.Controls.Add(this.txtInterval);
			this.Controls.Add(this.labInterval);
			this.Controls.Add(this.cbStatic);
			this.Controls.Add(this.StatusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIpSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "µTRX IP settings";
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
			// Synchronized locks the form instance while the setter swaps the control and its
			// handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A new delegate to the same method compares equal, so -= removes the earlier
				// subscription; replacing the button moves the handler instead of doubling it, and
				// setting null only detaches.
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

		internal virtual System.Windows.Forms.CheckBox cbStatic
		{
			get
			{
				return _cbStatic;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same swap as for the buttons, keeping exactly one CheckedChanged subscription on
				// the current check box.
				EventHandler handler = new EventHandler(cbStatic_CheckedChanged);
				if (_cbStatic != null)
				{
					_cbStatic.CheckedChanged -= handler;
				}
				_cbStatic = value;
				if (_cbStatic != null)
				{
					_cbStatic.CheckedChanged += handler;
				}
			}
		}

		/// <summary>
		/// Text box and label properties only store the control, since this form handles no events
		/// from them.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtInterval
		{
			get
			{
				return _txtInterval;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtInterval = value;
			}
		}

		internal virtual System.Windows.Forms.Label labInterval
		{
			get
			{
				return _labInterval;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labInterval = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox txtIpAddress
		{
			get
			{
				return _txtIpAddress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtIpAddress = value;
			}
		}

		internal virtual System.Windows.Forms.Label labIpAddress
		{
			get
			{
				return _labIpAddress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labIpAddress = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox txtSubmask
		{
			get
			{
				return _txtSubmask;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtSubmask = value;
			}
		}

		internal virtual System.Windows.Forms.Label labSubmask
		{
			get
			{
				return _labSubmask;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labSubmask = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox txtGateway
		{
			get
			{
				return _txtGateway;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtGateway = value;
			}
		}

		internal virtual System.Windows.Forms.Label labGateway
		{
			get
			{
				return _labGateway;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_labGateway = value;
			}
		}
	}
}
