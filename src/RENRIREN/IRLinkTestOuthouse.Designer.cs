using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PDFReport;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace RENRIREN
{
	[DesignerGenerated()]
	public partial class IrLinkTestOuthouse : System.Windows.Forms.Form
	{
		
		public IrLinkTestOuthouse()
		{
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.gbIrLinkTest = new System.Windows.Forms.GroupBox();
			this.cbIrltAckStrenght = new System.Windows.Forms.CheckBox();
			this.lvTestLabels = new System.Windows.Forms.ListView();
			this.Number = new System.Windows.Forms.ColumnHeader();
			this.TL = new System.Windows.Forms.ColumnHeader();
			this.btnEditTestLabels = new System.Windows.Forms.Button();
			this.Label21 = new System.Windows.Forms.Label();
			this.txtIRLtrxAckCount = new System.Windows.Forms.TextBox();
			this.Label22 = new System.Windows.Forms.Label();
			this.txtIRLtrxStrongest = new System.Windows.Forms.TextBox();
			this.Label25 = new System.Windows.Forms.Label();
			this.txtIRLackStrength = new System.Windows.Forms.TextBox();
			this.Label26 = new System.Windows.Forms.Label();
			this.txtIRLframesSent = new System.Windows.Forms.TextBox();
			this.btnIrLinkTest = new System.Windows.Forms.Button();
			this.gbIrLinkTest.SuspendLayout();
			this.SuspendLayout();
			//
			//gbIrLinkTest
			//
			this.gbIrLinkTest.Controls.Add(this.cbIrltAckStrenght);
			this.gbIrLinkTest.Controls.Add(this.lvTestLabels);
			this.gbIrLinkTest.Controls.Add(this.btnEditTestLabels);
			this.gbIrLinkTest.Controls.Add(this.Label21);
			this.gbIrLinkTest.Controls.Add(this.txtIRLtrxAckCount);
			this.gbIrLinkTest.Controls.Add(this.Label22);
			this.gbIrLinkTest.Controls.Add(this.txtIRLtrxStrongest);
			this.gbIrLinkTest.Controls.Add(this.Label25);
			this.gbIrLinkTest.Controls.Add(this.txtIRLackStrength);
			this.gbIrLinkTest.Controls.Add(this.Label26);
			this.gbIrLinkTest.Controls.Add(this.txtIRLframesSent);
			this.gbIrLinkTest.Controls.Add(this.btnIrLinkTest);
			this.gbIrLinkTest.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.gbIrLinkTest.Location = new System.Drawing.Point(10, 9);
			this.gbIrLinkTest.Name = "gbIrLinkTest";
			this.gbIrLinkTest.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gbIrLinkTest.Size = new System.Drawing.Size(790, 300);
			this.gbIrLinkTest.TabIndex = 49;
			this.gbIrLinkTest.TabStop = false;
			this.gbIrLinkTest.Text = "IR link test";
			//
			//cbIrltAckStrenght
			//
			this.cbIrltAckStrenght.AutoSize = true;
			this.cbIrltAckStrenght.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbIrltAckStrenght.Checked = true;
			this.cbIrltAckStrenght.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbIrltAckStrenght.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cbIrltAckStrenght.Location = new System.Drawing.Point(13, 107);
			this.cbIrltAckStrenght.Name = "cbIrltAckStrenght";
			this.cbIrltAckStrenght.Size = new System.Drawing.Size(119, 17);
			this.cbIrltAckStrenght.TabIndex = 49;
			this.cbIrltAckStrenght.Text = "Show ACK strength";
			this.cbIrltAckStrenght.UseVisualStyleBackColor = true;
			//
			//lvTestLabels
			//
			this.lvTestLabels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.Number,
				this.TL
			});
			this.lvTestLabels.FullRowSelect = true;
			this.lvTestLabels.Location = new System.Drawing.Point(569, 24);
			this.lvTestLabels.Name = "lvTestLabels";
			this.lvTestLabels.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lvTestLabels.Size = new System.Drawing.Size(208, 268);
			this.lvTestLabels.TabIndex = 48;
			this.lvTestLabels.UseCompatibleStateImageBehavior = false;
			this.lvTestLabels.View = System.Windows.Forms.View.Details;
			this.lvTestLabels.Visible = false;
			//
			//Number
			//
			this.Number.Text = "#";
			this.Number.Width = 30;
			//
			//TL
			//
			this.TL.Text = "Test Label";
			this.TL.Width = 150;
			//
			//btnEditTestLabels
			//
			this.btnEditTestLabels.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnEditTestLabels.Location = new System.Drawing.Point(392, 257);
			this.btnEditTestLabels.Name = "btnEditTestLabels";
			this.btnEditTestLabels.Size = new System.Drawing.Size(171, 35);
			this.btnEditTestLabels.TabIndex = 9;
			this.btnEditTestLabels.Text = "Select Test labels";
			this.btnEditTestLabels.UseVisualStyleBackColor = true;
			this.btnEditTestLabels.Visible = false;
			//
			//Label21
			//
			this.Label21.AutoSize = true;
			this.Label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label21.Location = new System.Drawing.Point(199, 64);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(156, 13);
			this.Label21.TabIndex = 37;
			this.Label21.Text = "No. of TRX\'s that received ACK";
			//
			//txtIRLtrxAckCount
			//
			this.txtIRLtrxAckCount.BackColor = System.Drawing.SystemColors.Window;
			this.txtIRLtrxAckCount.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtIRLtrxAckCount.Location = new System.Drawing.Point(199, 80);
			this.txtIRLtrxAckCount.Name = "txtIRLtrxAckCount";
			this.txtIRLtrxAckCount.ReadOnly = true;
			this.txtIRLtrxAckCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtIRLtrxAckCount.Size = new System.Drawing.Size(170, 21);
			this.txtIRLtrxAckCount.TabIndex = 36;
			this.txtIRLtrxAckCount.Text = "0";
			//
			//Label22
			//
			this.Label22.AutoSize = true;
			this.Label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label22.Location = new System.Drawing.Point(199, 24);
			this.Label22.Name = "Label22";
			this.Label22.Size = new System.Drawing.Size(165, 13);
			this.Label22.TabIndex = 35;
			this.Label22.Text = "TRX that received strongest ACK";
			//
			//txtIRLtrxStrongest
			//
			this.txtIRLtrxStrongest.BackColor = System.Drawing.SystemColors.Window;
			this.txtIRLtrxStrongest.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtIRLtrxStrongest.Location = new System.Drawing.Point(199, 40);
			this.txtIRLtrxStrongest.Name = "txtIRLtrxStrongest";
			this.txtIRLtrxStrongest.ReadOnly = true;
			this.txtIRLtrxStrongest.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtIRLtrxStrongest.Size = new System.Drawing.Size(168, 21);
			this.txtIRLtrxStrongest.TabIndex = 34;
			//
			//Label25
			//
			this.Label25.AutoSize = true;
			this.Label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label25.Location = new System.Drawing.Point(13, 64);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(71, 13);
			this.Label25.TabIndex = 33;
			this.Label25.Text = "ACK strength";
			//
			//txtIRLackStrength
			//
			this.txtIRLackStrength.BackColor = System.Drawing.SystemColors.Window;
			this.txtIRLackStrength.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtIRLackStrength.Location = new System.Drawing.Point(13, 80);
			this.txtIRLackStrength.Name = "txtIRLackStrength";
			this.txtIRLackStrength.ReadOnly = true;
			this.txtIRLackStrength.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtIRLackStrength.Size = new System.Drawing.Size(170, 21);
			this.txtIRLackStrength.TabIndex = 32;
			//
			//Label26
			//
			this.Label26.AutoSize = true;
			this.Label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label26.Location = new System.Drawing.Point(13, 24);
			this.Label26.Name = "Label26";
			this.Label26.Size = new System.Drawing.Size(78, 13);
			this.Label26.TabIndex = 31;
			this.Label26.Text = "IR frames sent";
			//
			//txtIRLframesSent
			//
			this.txtIRLframesSent.BackColor = System.Drawing.SystemColors.Window;
			this.txtIRLframesSent.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtIRLframesSent.Location = new System.Drawing.Point(13, 40);
			this.txtIRLframesSent.Name = "txtIRLframesSent";
			this.txtIRLframesSent.ReadOnly = true;
			this.txtIRLframesSent.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtIRLframesSent.Size = new System.Drawing.Size(170, 21);
			this.txtIRLframesSent.TabIndex = 30;
			this.txtIRLframesSent.Text = "0";
			//
			//btnIrLinkTest
			//
			this.btnIrLinkTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnIrLinkTest.Location = new System.Drawing.Point(10, 257);
			this.btnIrLinkTest.Name = "btnIrLinkTest";
			this.btnIrLinkTest.Size = new System.Drawing.Size(174, 35);
			this.btnIrLinkTest.TabIndex = 17;
			this.btnIrLinkTest.Text = "Start test";
			this.btnIrLinkTest.UseVisualStyleBackColor = true;
			//
			//IrLinkTestOuthouse
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(811, 318);
			this.Controls.Add(this.gbIrLinkTest);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "IrLinkTestOuthouse";
			this.Text = "IrLinkTestOuthouse";
			this.gbIrLinkTest.ResumeLayout(false);
			this.gbIrLinkTest.PerformLayout();
			this.ResumeLayout(false);

		}
		internal virtual System.Windows.Forms.GroupBox gbIrLinkTest {
			get { return _gbIrLinkTest; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _gbIrLinkTest = value; }
		}

		private System.Windows.Forms.GroupBox _gbIrLinkTest;
		internal virtual System.Windows.Forms.CheckBox cbIrltAckStrenght {
			get { return _cbIrltAckStrenght; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = cbIrltAckStrenght_CheckedChanged;
				if (_cbIrltAckStrenght != null) {
					_cbIrltAckStrenght.CheckedChanged -= handler;
				}
				_cbIrltAckStrenght = value;
				if (_cbIrltAckStrenght != null) {
					_cbIrltAckStrenght.CheckedChanged += handler;
				}
			}
		}

		private System.Windows.Forms.CheckBox _cbIrltAckStrenght;
		internal virtual System.Windows.Forms.ListView lvTestLabels {
			get { return _lvTestLabels; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lvTestLabels = value; }
		}

		private System.Windows.Forms.ListView _lvTestLabels;
		internal virtual System.Windows.Forms.ColumnHeader Number {
			get { return _Number; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Number = value; }
		}

		private System.Windows.Forms.ColumnHeader _Number;
		internal virtual System.Windows.Forms.ColumnHeader TL {
			get { return _TL; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TL = value; }
		}

		private System.Windows.Forms.ColumnHeader _TL;
		internal virtual System.Windows.Forms.Button btnEditTestLabels {
			get { return _btnEditTestLabels; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = btnEditTestLabels_Click;
				if (_btnEditTestLabels != null) {
					_btnEditTestLabels.Click -= handler;
				}
				_btnEditTestLabels = value;
				if (_btnEditTestLabels != null) {
					_btnEditTestLabels.Click += handler;
				}
			}
		}

		private System.Windows.Forms.Button _btnEditTestLabels;
		internal virtual System.Windows.Forms.Label Label21 {
			get { return _Label21; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label21 = value; }
		}

		private System.Windows.Forms.Label _Label21;
		internal virtual System.Windows.Forms.TextBox txtIRLtrxAckCount {
			get { return _txtIRLtrxAckCount; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtIRLtrxAckCount = value; }
		}

		private System.Windows.Forms.TextBox _txtIRLtrxAckCount;
		internal virtual System.Windows.Forms.Label Label22 {
			get { return _Label22; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label22 = value; }
		}

		private System.Windows.Forms.Label _Label22;
		internal virtual System.Windows.Forms.TextBox txtIRLtrxStrongest {
			get { return _txtIRLtrxStrongest; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtIRLtrxStrongest = value; }
		}

		private System.Windows.Forms.TextBox _txtIRLtrxStrongest;
		internal virtual System.Windows.Forms.Label Label25 {
			get { return _Label25; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label25 = value; }
		}

		private System.Windows.Forms.Label _Label25;
		internal virtual System.Windows.Forms.TextBox txtIRLackStrength {
			get { return _txtIRLackStrength; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtIRLackStrength = value; }
		}

		private System.Windows.Forms.TextBox _txtIRLackStrength;
		internal virtual System.Windows.Forms.Label Label26 {
			get { return _Label26; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label26 = value; }
		}

		private System.Windows.Forms.Label _Label26;
		internal virtual System.Windows.Forms.TextBox txtIRLframesSent {
			get { return _txtIRLframesSent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtIRLframesSent = value; }
		}

		private System.Windows.Forms.TextBox _txtIRLframesSent;
		internal virtual System.Windows.Forms.Button btnIrLinkTest {
			get { return _btnIrLinkTest; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = btnIrLinkTest_Click;
				if (_btnIrLinkTest != null) {
					_btnIrLinkTest.Click -= handler;
				}
				_btnIrLinkTest = value;
				if (_btnIrLinkTest != null) {
					_btnIrLinkTest.Click += handler;
				}
			}
		}

		private System.Windows.Forms.Button _btnIrLinkTest;
	}

}
