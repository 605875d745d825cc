namespace RENRIREN
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmAboutBox : System.Windows.Forms.Form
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

		private System.Windows.Forms.Label _LabelProductName;
		private System.Windows.Forms.Label _LabelVersion;
		private System.Windows.Forms.Label _LabelCopyright;
		private System.Windows.Forms.Button _OKButton;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.LabelProductName = new System.Windows.Forms.Label();
			this.LabelVersion = new System.Windows.Forms.Label();
			this.LabelCopyright = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.LabelProductName.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.LabelProductName.Location = new System.Drawing.Point(12, 15);
			this.LabelProductName.Name = "LabelProductName";
			this.LabelProductName.Size = new System.Drawing.Size(296, 17);
			this.LabelProductName.TabIndex = 0;
			this.LabelProductName.Text = "Product Name";
			this.LabelVersion.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.LabelVersion.Location = new System.Drawing.Point(12, 40);
			this.LabelVersion.Name = "LabelVersion";
			this.LabelVersion.Size = new System.Drawing.Size(296, 17);
			this.LabelVersion.TabIndex = 1;
			this.LabelVersion.Text = "Version";
			this.LabelCopyright.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.LabelCopyright.Location = new System.Drawing.Point(12, 65);
			this.LabelCopyright.Name = "LabelCopyright";
			this.LabelCopyright.Size = new System.Drawing.Size(296, 17);
			this.LabelCopyright.TabIndex = 2;
			this.LabelCopyright.Text = "Copyright";
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OKButton.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.OKButton.Location = new System.Drawing.Point(233, 95);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "&OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(320, 130);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.LabelCopyright);
			this.Controls.Add(this.LabelVersion);
			this.Controls.Add(this.LabelProductName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}

		internal virtual System.Windows.Forms.Label LabelProductName
		{
			get
			{
				return _LabelProductName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LabelProductName = value;
			}
		}

		internal virtual System.Windows.Forms.Label LabelVersion
		{
			get
			{
				return _LabelVersion;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LabelVersion = value;
			}
		}

		internal virtual System.Windows.Forms.Label LabelCopyright
		{
			get
			{
				return _LabelCopyright;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_LabelCopyright = value;
			}
		}

		internal virtual System.Windows.Forms.Button OKButton
		{
			get
			{
				return _OKButton;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = OKButton_Click;
				if (_OKButton != null)
				{
					_OKButton.Click -= handler;
				}

				_OKButton = value;
				if (_OKButton != null)
				{
					_OKButton.Click += handler;
				}
			}
		}
	}
}
