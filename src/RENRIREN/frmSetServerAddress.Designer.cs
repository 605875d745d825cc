using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmSetServerAddress : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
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

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.btnGet = new System.Windows.Forms.Button();
			this.btnSet = new System.Windows.Forms.Button();
			this.txtBox = new System.Windows.Forms.TextBox();
			this.StatusStrip = new System.Windows.Forms.StatusStrip();
			this.StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.GroupBox1.SuspendLayout();
			this.StatusStrip.SuspendLayout();
			this.SuspendLayout();
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.btnGet);
			this.GroupBox1.Controls.Add(this.btnSet);
			this.GroupBox1.Controls.Add(this.txtBox);
			this.GroupBox1.Location = new System.Drawing.Point(12, 12);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(817, 153);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Server address";
			//
			//btnGet
			//
			this.btnGet.Location = new System.Drawing.Point(686, 80);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new System.Drawing.Size(120, 50);
			this.btnGet.TabIndex = 3;
			this.btnGet.Text = "Get";
			this.btnGet.UseVisualStyleBackColor = true;
			//
			//btnSet
			//
			this.btnSet.Location = new System.Drawing.Point(560, 80);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(120, 50);
			this.btnSet.TabIndex = 2;
			this.btnSet.Text = "Set";
			this.btnSet.UseVisualStyleBackColor = true;
			//
			//txtBox
			//
			this.txtBox.Location = new System.Drawing.Point(6, 19);
			this.txtBox.MaxLength = 240;
			this.txtBox.Multiline = true;
			this.txtBox.Name = "txtBox";
			this.txtBox.Size = new System.Drawing.Size(800, 55);
			this.txtBox.TabIndex = 1;
			//
			//StatusStrip
			//
			this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.StatusBar});
			this.StatusStrip.Location = new System.Drawing.Point(0, 174);
			this.StatusStrip.Name = "StatusStrip";
			this.StatusStrip.Size = new System.Drawing.Size(839, 22);
			this.StatusStrip.SizingGrip = false;
			this.StatusStrip.Stretch = false;
			this.StatusStrip.TabIndex = 1;
			//
			//StatusBar
			//
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new System.Drawing.Size(0, 17);
			//
			//frmSetServerAddress
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(839, 196);
			this.Controls.Add(this.StatusStrip);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetServerAddress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Base station server address";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.StatusStrip.ResumeLayout(false);
			this.StatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}

		private System.Windows.Forms.GroupBox _GroupBox1;

		internal virtual System.Windows.Forms.TextBox txtBox
		{
			get
			{
				return _txtBox;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtBox = value;
			}
		}

		private System.Windows.Forms.TextBox _txtBox;

		internal virtual System.Windows.Forms.Button btnSet
		{
			get
			{
				return _btnSet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = this.btnSet_Click;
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

		private System.Windows.Forms.Button _btnSet;

		internal virtual System.Windows.Forms.StatusStrip StatusStrip
		{
			get
			{
				return _StatusStrip;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_StatusStrip = value;
			}
		}

		private System.Windows.Forms.StatusStrip _StatusStrip;

		internal virtual System.Windows.Forms.ToolStripStatusLabel StatusBar
		{
			get
			{
				return _StatusBar;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_StatusBar = value;
			}
		}

		private System.Windows.Forms.ToolStripStatusLabel _StatusBar;

		internal virtual System.Windows.Forms.Button btnGet
		{
			get
			{
				return _btnGet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = this.btnGet_Click;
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

		private System.Windows.Forms.Button _btnGet;
	}
}
