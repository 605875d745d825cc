using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmSetHostname : System.Windows.Forms.Form
	{

		// Form overrides dispose to clean up the component list.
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox _GroupBox1;
		private System.Windows.Forms.TextBox _txtSet;
		private System.Windows.Forms.Label _Label2;
		private System.Windows.Forms.Button _btnSet;
		private System.Windows.Forms.GroupBox _GroupBox2;
		private System.Windows.Forms.TextBox _txtGet;
		private System.Windows.Forms.Label _Label1;
		private System.Windows.Forms.Button _btnGet;
		private System.Windows.Forms.StatusStrip _StatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel _StatusBar;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.txtSet = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.btnSet = new System.Windows.Forms.Button();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.txtGet = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.btnGet = new System.Windows.Forms.Button();
			this.StatusStrip = new System.Windows.Forms.StatusStrip();
			this.StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.StatusStrip.SuspendLayout();
			this.SuspendLayout();
			this.GroupBox1.Controls.Add(this.txtSet);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.btnSet);
			this.GroupBox1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.GroupBox1.Location = new System.Drawing.Point(12, 12);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(318, 140);
			this.GroupBox1.TabIndex = 14;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Set hostname";
			this.txtSet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.txtSet.Location = new System.Drawing.Point(84, 30);
			this.txtSet.MaxLength = 32;
			this.txtSet.Name = "txtSet";
			this.txtSet.Size = new System.Drawing.Size(222, 21);
			this.txtSet.TabIndex = 15;
			this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.Label2.Location = new System.Drawing.Point(6, 33);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(86, 13);
			this.Label2.TabIndex = 16;
			this.Label2.Text = "New hostname";
			this.btnSet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.btnSet.Location = new System.Drawing.Point(136, 67);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(170, 50);
			this.btnSet.TabIndex = 14;
			this.btnSet.Text = "Set";
			this.btnSet.UseVisualStyleBackColor = true;
			this.GroupBox2.Controls.Add(this.txtGet);
			this.GroupBox2.Controls.Add(this.Label1);
			this.GroupBox2.Controls.Add(this.btnGet);
			this.GroupBox2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.GroupBox2.Location = new System.Drawing.Point(336, 12);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(297, 140);
			this.GroupBox2.TabIndex = 15;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Get hostname";
			this.txtGet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.txtGet.Location = new System.Drawing.Point(61, 30);
			this.txtGet.MaxLength = 32;
			this.txtGet.Name = "txtGet";
			this.txtGet.Size = new System.Drawing.Size(222, 21);
			this.txtGet.TabIndex = 15;
			this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.Label1.Location = new System.Drawing.Point(6, 33);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(64, 13);
			this.Label1.TabIndex = 16;
			this.Label1.Text = "Hostname";
			this.btnGet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.btnGet.Location = new System.Drawing.Point(113, 67);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new System.Drawing.Size(170, 50);
			this.btnGet.TabIndex = 14;
			this.btnGet.Text = "Get";
			this.btnGet.UseVisualStyleBackColor = true;
			this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.StatusBar });
			this.StatusStrip.Location = new System.Drawing.Point(0, 163);
			this.StatusStrip.Name = "StatusStrip";
			this.StatusStrip.Size = new System.Drawing.Size(645, 24);
			this.StatusStrip.SizingGrip = false;
			this.StatusStrip.Stretch = false;
			this.StatusStrip.TabIndex = 25;
			this.StatusStrip.Text = "StatusStrip1";
			this.StatusBar.AutoSize = false;
			this.StatusBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new System.Drawing.Size(599, 19);
			this.StatusBar.Spring = true;
			this.StatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 187);
			this.Controls.Add(this.StatusStrip);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetHostname";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Base station hostname";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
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
		internal virtual System.Windows.Forms.TextBox txtSet
		{
			get
			{
				return _txtSet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtSet = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label2
		{
			get
			{
				return _Label2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		internal virtual System.Windows.Forms.Button btnSet
		{
			get
			{
				return _btnSet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = btnSet_Click;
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

		internal virtual System.Windows.Forms.GroupBox GroupBox2
		{
			get
			{
				return _GroupBox2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox2 = value;
			}
		}
		internal virtual System.Windows.Forms.TextBox txtGet
		{
			get
			{
				return _txtGet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtGet = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		internal virtual System.Windows.Forms.Button btnGet
		{
			get
			{
				return _btnGet;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = btnGet_Click;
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
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_StatusBar = value;
			}
		}
	}
}
