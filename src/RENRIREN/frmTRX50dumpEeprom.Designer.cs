using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace RENRIREN
{
    [DesignerGenerated()]
    public partial class frmTRX50dumpEeprom : Form
    {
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

        // Required by the Windows Form Designer
        private IContainer components;
		
        // NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.GroupBox2 = new GroupBox();
            this.btnPath = new Button();
            this.cbArea = new ComboBox();
            this.txtPath = new TextBox();
            this.Label3 = new Label();
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.cbPort = new ComboBox();
            this.btnSend = new Button();
            this.FolderBrowserDialog1 = new FolderBrowserDialog();
            this.ProgressBar1 = new ProgressBar();
            this.FolderBrowserDialog2 = new FolderBrowserDialog();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.btnPath);
            this.GroupBox2.Controls.Add(this.cbArea);
            this.GroupBox2.Controls.Add(this.txtPath);
            this.GroupBox2.Controls.Add(this.Label3);
            this.GroupBox2.Controls.Add(this.Label2);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Controls.Add(this.cbPort);
            this.GroupBox2.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox2.Location = new System.Drawing.Point(12, 12);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(444, 144);
            this.GroupBox2.TabIndex = 15;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Settings";
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(392, 105);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(35, 21);
            this.btnPath.TabIndex = 14;
            this.btnPath.Text = "...";
            this.btnPath.UseVisualStyleBackColor = true;
            // 
            // cbArea
            // 
            this.cbArea.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbArea.FormattingEnabled = true;
            this.cbArea.Items.AddRange(new object[] {
            "all (param/stats/bist/log)",
            "param",
            "stats",
            "bist",
            "log"});
            this.cbArea.Location = new System.Drawing.Point(51, 66);
            this.cbArea.Name = "cbArea";
            this.cbArea.Size = new System.Drawing.Size(156, 21);
            this.cbArea.TabIndex = 13;
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.Location = new System.Drawing.Point(51, 106);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(335, 21);
            this.txtPath.TabIndex = 3;
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label3.Location = new System.Drawing.Point(17, 109);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(36, 13);
            this.Label3.TabIndex = 12;
            this.Label3.Text = "Path";
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(17, 69);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(36, 13);
            this.Label2.TabIndex = 11;
            this.Label2.Text = "Area";
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(17, 29);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(28, 13);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Port";
            // 
            // cbPort
            // 
            this.cbPort.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Location = new System.Drawing.Point(51, 26);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(50, 21);
            this.cbPort.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(12, 229);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(444, 60);
            this.btnSend.TabIndex = 16;
            this.btnSend.Text = "Start dump";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(12, 171);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(444, 39);
            this.ProgressBar1.TabIndex = 17;
            // 
            // frmTRX50dumpEeprom
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 307);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.GroupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTRX50dumpEeprom";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dump TRX50 params/stats/log/bist";
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        internal virtual GroupBox GroupBox2 { get; set; }
        private Button _btnPath;
        internal virtual Button btnPath {
            get {
                return _btnPath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = new EventHandler(this.btnPath_Click);
                if (_btnPath != null)
                {
                _btnPath.Click -= handler;
                }

                _btnPath = value;

                if (_btnPath != null)
                {
                _btnPath.Click += handler;
                }
            }
        }
        internal virtual ComboBox cbArea { get; set; }
        internal virtual TextBox txtPath { get; set; }
        internal virtual Label Label3 { get; set; }
        internal virtual Label Label2 { get; set; }
        internal virtual Label Label1 { get; set; }
        internal virtual ComboBox cbPort { get; set; }
        private Button _btnSend;
        internal virtual Button btnSend { 
            get {
                return _btnSend;
            }
            
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = new EventHandler(this.btnSend_Click);
                if (_btnSend != null)
                {
                _btnSend.Click -= handler;
                }

                _btnSend = value;

                if (_btnSend != null)
                {
                _btnSend.Click += handler;
                }
            }
        }
        internal virtual FolderBrowserDialog FolderBrowserDialog1 { get; set; }
        internal virtual ProgressBar ProgressBar1 { get; set; }
        internal virtual FolderBrowserDialog FolderBrowserDialog2 { get; set; }
    }
}
