using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace RENRIREN
{
    [DesignerGenerated()]
    public partial class FwUpgrade : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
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
        private System.ComponentModel.IContainer components;


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            _gbFwUpgrade = new System.Windows.Forms.GroupBox();
            _lvFwUpgrade = new System.Windows.Forms.ListView();
            _ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
            _ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
            _btnStartFwUpgrade = new System.Windows.Forms.Button();
            _btnStartFwUpgrade.Click += new System.EventHandler(btnStartFwUpgrade_Click);
            _gbSelectTarget = new System.Windows.Forms.GroupBox();
            _rbBeacon = new System.Windows.Forms.RadioButton();
            _rbBeacon.CheckedChanged += new System.EventHandler(rb_CheckedChanged);
            _rbTRX50 = new System.Windows.Forms.RadioButton();
            _rbTRX50.CheckedChanged += new System.EventHandler(rb_CheckedChanged);
            _rbBS = new System.Windows.Forms.RadioButton();
            _rbBS.CheckedChanged += new System.EventHandler(rb_CheckedChanged);
            _btnSelectFw = new System.Windows.Forms.Button();
            _btnSelectFw.Click += new System.EventHandler(btnSelectFw_Click);
            _OpenFwFileDialog = new System.Windows.Forms.OpenFileDialog();
            _gbFwUpgrade.SuspendLayout();
            _gbSelectTarget.SuspendLayout();
            SuspendLayout();
            // 
            // gbFwUpgrade
            // 
            _gbFwUpgrade.Controls.Add(_lvFwUpgrade);
            _gbFwUpgrade.Controls.Add(_btnStartFwUpgrade);
            _gbFwUpgrade.Controls.Add(_gbSelectTarget);
            _gbFwUpgrade.Controls.Add(_btnSelectFw);
            _gbFwUpgrade.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _gbFwUpgrade.Location = new System.Drawing.Point(10, 9);
            _gbFwUpgrade.Name = "gbFwUpgrade";
            _gbFwUpgrade.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _gbFwUpgrade.Size = new System.Drawing.Size(790, 300);
            _gbFwUpgrade.TabIndex = 8;
            _gbFwUpgrade.TabStop = false;
            _gbFwUpgrade.Text = "Firmware upgrade";
            // 
            // lvFwUpgrade
            // 
            _lvFwUpgrade.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { _ColumnHeader3, _ColumnHeader4 });
            _lvFwUpgrade.FullRowSelect = true;
            _lvFwUpgrade.GridLines = true;
            _lvFwUpgrade.Location = new System.Drawing.Point(210, 48);
            _lvFwUpgrade.Name = "lvFwUpgrade";
            _lvFwUpgrade.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _lvFwUpgrade.Size = new System.Drawing.Size(550, 195);
            _lvFwUpgrade.TabIndex = 34;
            _lvFwUpgrade.UseCompatibleStateImageBehavior = false;
            _lvFwUpgrade.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader3
            // 
            _ColumnHeader3.Text = "Time";
            _ColumnHeader3.Width = 90;
            // 
            // ColumnHeader4
            // 
            _ColumnHeader4.Text = "Status";
            _ColumnHeader4.Width = 435;
            // 
            // btnStartFwUpgrade
            // 
            _btnStartFwUpgrade.Enabled = false;
            _btnStartFwUpgrade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _btnStartFwUpgrade.Location = new System.Drawing.Point(30, 193);
            _btnStartFwUpgrade.Name = "btnStartFwUpgrade";
            _btnStartFwUpgrade.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _btnStartFwUpgrade.Size = new System.Drawing.Size(160, 50);
            _btnStartFwUpgrade.TabIndex = 26;
            _btnStartFwUpgrade.Text = "Start firmware upgrade";
            _btnStartFwUpgrade.UseVisualStyleBackColor = true;
            // 
            // gbSelectTarget
            // 
            _gbSelectTarget.Controls.Add(_rbBeacon);
            _gbSelectTarget.Controls.Add(_rbTRX50);
            _gbSelectTarget.Controls.Add(_rbBS);
            _gbSelectTarget.Location = new System.Drawing.Point(30, 40);
            _gbSelectTarget.Name = "gbSelectTarget";
            _gbSelectTarget.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _gbSelectTarget.Size = new System.Drawing.Size(160, 91);
            _gbSelectTarget.TabIndex = 25;
            _gbSelectTarget.TabStop = false;
            _gbSelectTarget.Text = "Select target";
            // 
            // rbBeacon
            // 
            _rbBeacon.AutoSize = true;
            _rbBeacon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbBeacon.Location = new System.Drawing.Point(19, 64);
            _rbBeacon.Name = "rbBeacon";
            _rbBeacon.Size = new System.Drawing.Size(60, 17);
            _rbBeacon.TabIndex = 27;
            _rbBeacon.TabStop = true;
            _rbBeacon.Text = "Beacon";
            _rbBeacon.UseVisualStyleBackColor = true;
            // 
            // rbTRX50
            // 
            _rbTRX50.AutoSize = true;
            _rbTRX50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbTRX50.Location = new System.Drawing.Point(19, 44);
            _rbTRX50.Name = "rbTRX50";
            _rbTRX50.Size = new System.Drawing.Size(56, 17);
            _rbTRX50.TabIndex = 26;
            _rbTRX50.TabStop = true;
            _rbTRX50.Text = "TRX50";
            _rbTRX50.UseVisualStyleBackColor = true;
            // 
            // rbBS
            // 
            _rbBS.AutoSize = true;
            _rbBS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbBS.Location = new System.Drawing.Point(19, 24);
            _rbBS.Name = "rbBS";
            _rbBS.Size = new System.Drawing.Size(37, 17);
            _rbBS.TabIndex = 25;
            _rbBS.TabStop = true;
            _rbBS.Text = "BS";
            _rbBS.UseVisualStyleBackColor = true;
            // 
            // btnSelectFw
            // 
            _btnSelectFw.Enabled = false;
            _btnSelectFw.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _btnSelectFw.Location = new System.Drawing.Point(30, 137);
            _btnSelectFw.Name = "btnSelectFw";
            _btnSelectFw.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _btnSelectFw.Size = new System.Drawing.Size(160, 50);
            _btnSelectFw.TabIndex = 23;
            _btnSelectFw.Text = "Select firmware file";
            _btnSelectFw.UseVisualStyleBackColor = true;
            // 
            // OpenFwFileDialog
            // 
            _OpenFwFileDialog.DefaultExt = "*.hex";
            _OpenFwFileDialog.FileName = "*.hex";
            _OpenFwFileDialog.Filter = "INTEL HEX files|*.hex";
            _OpenFwFileDialog.RestoreDirectory = true;
            _OpenFwFileDialog.Title = "Open INTEL HEX firmware file...";
            // 
            // FwUpgrade
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(811, 318);
            Controls.Add(_gbFwUpgrade);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FwUpgrade";
            Text = "FwUpgrade";
            _gbFwUpgrade.ResumeLayout(false);
            _gbSelectTarget.ResumeLayout(false);
            _gbSelectTarget.PerformLayout();
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.GroupBox gbFwUpgrade
        {
            get
            {
                return _gbFwUpgrade;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbFwUpgrade = value;
            }
        }

        internal virtual System.Windows.Forms.ListView lvFwUpgrade
        {
            get
            {
                return _lvFwUpgrade;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lvFwUpgrade = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader3
        {
            get
            {
                return _ColumnHeader3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader3 = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader4
        {
            get
            {
                return _ColumnHeader4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader4 = value;
            }
        }

        internal virtual System.Windows.Forms.Button btnStartFwUpgrade
        {
            get
            {
                return _btnStartFwUpgrade;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnStartFwUpgrade_Click;
                if (_btnStartFwUpgrade != null)
                {
                    _btnStartFwUpgrade.Click -= handler;
                }

                _btnStartFwUpgrade = value;
                if (_btnStartFwUpgrade != null)
                {
                    _btnStartFwUpgrade.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox gbSelectTarget
        {
            get
            {
                return _gbSelectTarget;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbSelectTarget = value;
            }
        }

        internal virtual System.Windows.Forms.RadioButton rbBeacon
        {
            get
            {
                return _rbBeacon;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = rb_CheckedChanged;
                if (_rbBeacon != null)
                {
                    _rbBeacon.CheckedChanged -= handler;
                }

                _rbBeacon = value;
                if (_rbBeacon != null)
                {
                    _rbBeacon.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rbTRX50
        {
            get
            {
                return _rbTRX50;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = rb_CheckedChanged;
                if (_rbTRX50 != null)
                {
                    _rbTRX50.CheckedChanged -= handler;
                }

                _rbTRX50 = value;
                if (_rbTRX50 != null)
                {
                    _rbTRX50.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rbBS
        {
            get
            {
                return _rbBS;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = rb_CheckedChanged;
                if (_rbBS != null)
                {
                    _rbBS.CheckedChanged -= handler;
                }

                _rbBS = value;
                if (_rbBS != null)
                {
                    _rbBS.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnSelectFw
        {
            get
            {
                return _btnSelectFw;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnSelectFw_Click;
                if (_btnSelectFw != null)
                {
                    _btnSelectFw.Click -= handler;
                }

                _btnSelectFw = value;
                if (_btnSelectFw != null)
                {
                    _btnSelectFw.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenFwFileDialog
        {
            get
            {
                return _OpenFwFileDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFwFileDialog = value;
            }
        }

        private System.ComponentModel.BackgroundWorker mWorker
        {
            get
            {
                return _mWorker;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = mWorker_DoWork;
                ProgressChangedEventHandler progressChangedHandler = ProgressChanged;
                RunWorkerCompletedEventHandler completedHandler = RunWorkerCompleted;
                if (_mWorker != null)
                {
                    _mWorker.DoWork -= doWorkHandler;
                    _mWorker.ProgressChanged -= progressChangedHandler;
                    _mWorker.RunWorkerCompleted -= completedHandler;
                }

                _mWorker = value;
                if (_mWorker != null)
                {
                    _mWorker.DoWork += doWorkHandler;
                    _mWorker.ProgressChanged += progressChangedHandler;
                    _mWorker.RunWorkerCompleted += completedHandler;
                }
            }
        }

        private System.Windows.Forms.GroupBox _gbFwUpgrade;

        private System.Windows.Forms.ListView _lvFwUpgrade;

        private System.Windows.Forms.ColumnHeader _ColumnHeader3;

        private System.Windows.Forms.ColumnHeader _ColumnHeader4;

        private System.Windows.Forms.Button _btnStartFwUpgrade;

        private System.Windows.Forms.GroupBox _gbSelectTarget;

        private System.Windows.Forms.RadioButton _rbBeacon;

        private System.Windows.Forms.RadioButton _rbTRX50;

        private System.Windows.Forms.RadioButton _rbBS;

        private System.Windows.Forms.Button _btnSelectFw;

        private System.Windows.Forms.OpenFileDialog _OpenFwFileDialog;

        private System.ComponentModel.BackgroundWorker _mWorker;
    }
}
