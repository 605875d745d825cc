namespace RENRIREN
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmTrxDetails : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new System.Windows.Forms.Label();
            txtHwidCaption = new System.Windows.Forms.TextBox();
            txtSwidCaption = new System.Windows.Forms.TextBox();
            txtTypeCaption = new System.Windows.Forms.TextBox();
            txtHwStatusCaption = new System.Windows.Forms.TextBox();
            txtSwStatusCaption = new System.Windows.Forms.TextBox();
            txtIrLedStatusCaption = new System.Windows.Forms.TextBox();
            txtCableDelayCaption = new System.Windows.Forms.TextBox();
            txtThresholdCaption = new System.Windows.Forms.TextBox();
            txtMultiplierCaption = new System.Windows.Forms.TextBox();
            txtIqOffsetCaption = new System.Windows.Forms.TextBox();
            txtIqOffset = new System.Windows.Forms.TextBox();
            txtMultiplier = new System.Windows.Forms.TextBox();
            txtThreshold = new System.Windows.Forms.TextBox();
            txtCableDelay = new System.Windows.Forms.TextBox();
            txtIrLedStatus = new System.Windows.Forms.TextBox();
            txtSwStatus = new System.Windows.Forms.TextBox();
            txtHwStatus = new System.Windows.Forms.TextBox();
            txtType = new System.Windows.Forms.TextBox();
            txtSwid = new System.Windows.Forms.TextBox();
            txtHwid = new System.Windows.Forms.TextBox();
            labValue = new System.Windows.Forms.Label();
            btnSetMultiplier = new System.Windows.Forms.Button();
            StatusStrip = new System.Windows.Forms.StatusStrip();
            StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            btnExit = new System.Windows.Forms.Button();
            txtOldDmMode = new System.Windows.Forms.TextBox();
            txtOldDmModeCaption = new System.Windows.Forms.TextBox();
            btnSetIQOffset = new System.Windows.Forms.Button();
            StatusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(87, 27);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(57, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Parameter";
            // 
            // txtHwidCaption
            // 
            txtHwidCaption.BackColor = System.Drawing.SystemColors.Control;
            txtHwidCaption.Location = new System.Drawing.Point(45, 52);
            txtHwidCaption.Name = "txtHwidCaption";
            txtHwidCaption.ReadOnly = true;
            txtHwidCaption.Size = new System.Drawing.Size(150, 21);
            txtHwidCaption.TabIndex = 1;
            txtHwidCaption.Text = "Hardware ID";
            // 
            // txtSwidCaption
            // 
            txtSwidCaption.BackColor = System.Drawing.SystemColors.Control;
            txtSwidCaption.Location = new System.Drawing.Point(45, 79);
            txtSwidCaption.Name = "txtSwidCaption";
            txtSwidCaption.ReadOnly = true;
            txtSwidCaption.Size = new System.Drawing.Size(150, 21);
            txtSwidCaption.TabIndex = 2;
            txtSwidCaption.Text = "Software ID";
            // 
            // txtTypeCaption
            // 
            txtTypeCaption.BackColor = System.Drawing.SystemColors.Control;
            txtTypeCaption.Location = new System.Drawing.Point(45, 106);
            txtTypeCaption.Name = "txtTypeCaption";
            txtTypeCaption.ReadOnly = true;
            txtTypeCaption.Size = new System.Drawing.Size(150, 21);
            txtTypeCaption.TabIndex = 3;
            txtTypeCaption.Text = "Type";
            // 
            // txtHwStatusCaption
            // 
            txtHwStatusCaption.BackColor = System.Drawing.SystemColors.Control;
            txtHwStatusCaption.Location = new System.Drawing.Point(45, 133);
            txtHwStatusCaption.Name = "txtHwStatusCaption";
            txtHwStatusCaption.ReadOnly = true;
            txtHwStatusCaption.Size = new System.Drawing.Size(150, 21);
            txtHwStatusCaption.TabIndex = 4;
            txtHwStatusCaption.Text = "Hardware status";
            // 
            // txtSwStatusCaption
            // 
            txtSwStatusCaption.BackColor = System.Drawing.SystemColors.Control;
            txtSwStatusCaption.Location = new System.Drawing.Point(45, 160);
            txtSwStatusCaption.Name = "txtSwStatusCaption";
            txtSwStatusCaption.ReadOnly = true;
            txtSwStatusCaption.Size = new System.Drawing.Size(150, 21);
            txtSwStatusCaption.TabIndex = 5;
            txtSwStatusCaption.Text = "Software status";
            // 
            // txtIrLedStatusCaption
            // 
            txtIrLedStatusCaption.BackColor = System.Drawing.SystemColors.Control;
            txtIrLedStatusCaption.Location = new System.Drawing.Point(45, 187);
            txtIrLedStatusCaption.Name = "txtIrLedStatusCaption";
            txtIrLedStatusCaption.ReadOnly = true;
            txtIrLedStatusCaption.Size = new System.Drawing.Size(150, 21);
            txtIrLedStatusCaption.TabIndex = 6;
            txtIrLedStatusCaption.Text = "IR LED status";
            // 
            // txtCableDelayCaption
            // 
            txtCableDelayCaption.BackColor = System.Drawing.SystemColors.Control;
            txtCableDelayCaption.Location = new System.Drawing.Point(45, 214);
            txtCableDelayCaption.Name = "txtCableDelayCaption";
            txtCableDelayCaption.ReadOnly = true;
            txtCableDelayCaption.Size = new System.Drawing.Size(150, 21);
            txtCableDelayCaption.TabIndex = 7;
            txtCableDelayCaption.Text = "Cable delay";
            // 
            // txtThresholdCaption
            // 
            txtThresholdCaption.BackColor = System.Drawing.SystemColors.Control;
            txtThresholdCaption.Location = new System.Drawing.Point(45, 241);
            txtThresholdCaption.Name = "txtThresholdCaption";
            txtThresholdCaption.ReadOnly = true;
            txtThresholdCaption.Size = new System.Drawing.Size(150, 21);
            txtThresholdCaption.TabIndex = 8;
            txtThresholdCaption.Text = "Receiver threshold";
            // 
            // txtMultiplierCaption
            // 
            txtMultiplierCaption.BackColor = System.Drawing.SystemColors.Control;
            txtMultiplierCaption.Location = new System.Drawing.Point(45, 268);
            txtMultiplierCaption.Name = "txtMultiplierCaption";
            txtMultiplierCaption.ReadOnly = true;
            txtMultiplierCaption.Size = new System.Drawing.Size(150, 21);
            txtMultiplierCaption.TabIndex = 9;
            txtMultiplierCaption.Text = "Threshold multiplier";
            // 
            // txtIqOffsetCaption
            // 
            txtIqOffsetCaption.BackColor = System.Drawing.SystemColors.Control;
            txtIqOffsetCaption.Location = new System.Drawing.Point(45, 295);
            txtIqOffsetCaption.Name = "txtIqOffsetCaption";
            txtIqOffsetCaption.ReadOnly = true;
            txtIqOffsetCaption.Size = new System.Drawing.Size(150, 21);
            txtIqOffsetCaption.TabIndex = 10;
            txtIqOffsetCaption.Text = "IQ-offset";
            // 
            // txtIqOffset
            // 
            txtIqOffset.BackColor = System.Drawing.SystemColors.Control;
            txtIqOffset.Location = new System.Drawing.Point(201, 295);
            txtIqOffset.Name = "txtIqOffset";
            txtIqOffset.ReadOnly = true;
            txtIqOffset.Size = new System.Drawing.Size(150, 21);
            txtIqOffset.TabIndex = 21;
            // 
            // txtMultiplier
            // 
            txtMultiplier.BackColor = System.Drawing.SystemColors.Window;
            txtMultiplier.Location = new System.Drawing.Point(201, 268);
            txtMultiplier.Name = "txtMultiplier";
            txtMultiplier.Size = new System.Drawing.Size(150, 21);
            txtMultiplier.TabIndex = 20;
            // 
            // txtThreshold
            // 
            txtThreshold.BackColor = System.Drawing.SystemColors.Control;
            txtThreshold.Location = new System.Drawing.Point(201, 241);
            txtThreshold.Name = "txtThreshold";
            txtThreshold.ReadOnly = true;
            txtThreshold.Size = new System.Drawing.Size(150, 21);
            txtThreshold.TabIndex = 19;
            // 
            // txtCableDelay
            // 
            txtCableDelay.BackColor = System.Drawing.SystemColors.Control;
            txtCableDelay.Location = new System.Drawing.Point(201, 214);
            txtCableDelay.Name = "txtCableDelay";
            txtCableDelay.ReadOnly = true;
            txtCableDelay.Size = new System.Drawing.Size(150, 21);
            txtCableDelay.TabIndex = 18;
            // 
            // txtIrLedStatus
            // 
            txtIrLedStatus.BackColor = System.Drawing.SystemColors.Control;
            txtIrLedStatus.Location = new System.Drawing.Point(201, 187);
            txtIrLedStatus.Name = "txtIrLedStatus";
            txtIrLedStatus.ReadOnly = true;
            txtIrLedStatus.Size = new System.Drawing.Size(150, 21);
            txtIrLedStatus.TabIndex = 17;
            // 
            // txtSwStatus
            // 
            txtSwStatus.BackColor = System.Drawing.SystemColors.Control;
            txtSwStatus.Location = new System.Drawing.Point(201, 160);
            txtSwStatus.Name = "txtSwStatus";
            txtSwStatus.ReadOnly = true;
            txtSwStatus.Size = new System.Drawing.Size(150, 21);
            txtSwStatus.TabIndex = 16;
            // 
            // txtHwStatus
            // 
            txtHwStatus.BackColor = System.Drawing.SystemColors.Control;
            txtHwStatus.Location = new System.Drawing.Point(201, 133);
            txtHwStatus.Name = "txtHwStatus";
            txtHwStatus.ReadOnly = true;
            txtHwStatus.Size = new System.Drawing.Size(150, 21);
            txtHwStatus.TabIndex = 15;
            // 
            // txtType
            // 
            txtType.BackColor = System.Drawing.SystemColors.Control;
            txtType.Location = new System.Drawing.Point(201, 106);
            txtType.Name = "txtType";
            txtType.ReadOnly = true;
            txtType.Size = new System.Drawing.Size(150, 21);
            txtType.TabIndex = 14;
            // 
            // txtSwid
            // 
            txtSwid.BackColor = System.Drawing.SystemColors.Control;
            txtSwid.Location = new System.Drawing.Point(201, 79);
            txtSwid.Name = "txtSwid";
            txtSwid.ReadOnly = true;
            txtSwid.Size = new System.Drawing.Size(150, 21);
            txtSwid.TabIndex = 13;
            // 
            // txtHwid
            // 
            txtHwid.BackColor = System.Drawing.SystemColors.Control;
            txtHwid.Location = new System.Drawing.Point(201, 52);
            txtHwid.Name = "txtHwid";
            txtHwid.ReadOnly = true;
            txtHwid.Size = new System.Drawing.Size(150, 21);
            txtHwid.TabIndex = 12;
            // 
            // labValue
            // 
            labValue.AutoSize = true;
            labValue.Location = new System.Drawing.Point(251, 27);
            labValue.Name = "labValue";
            labValue.Size = new System.Drawing.Size(33, 13);
            labValue.TabIndex = 11;
            labValue.Text = "Value";
            // 
            // btnSetMultiplier
            // 
            btnSetMultiplier.Location = new System.Drawing.Point(357, 265);
            btnSetMultiplier.Name = "btnSetMultiplier";
            btnSetMultiplier.Size = new System.Drawing.Size(125, 27);
            btnSetMultiplier.TabIndex = 22;
            btnSetMultiplier.Text = "Set threshold multiplier";
            btnSetMultiplier.UseVisualStyleBackColor = true;
            // 
            // StatusStrip
            // 
            StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { StatusBar });
            StatusStrip.Location = new System.Drawing.Point(0, 369);
            StatusStrip.Name = "StatusStrip";
            StatusStrip.Size = new System.Drawing.Size(495, 24);
            StatusStrip.SizingGrip = false;
            StatusStrip.Stretch = false;
            StatusStrip.TabIndex = 25;
            StatusStrip.Text = "StatusStrip1";
            // 
            // StatusBar
            // 
            StatusBar.AutoSize = false;
            StatusBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            StatusBar.Name = "StatusBar";
            StatusBar.Size = new System.Drawing.Size(480, 19);
            StatusBar.Spring = true;
            StatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            btnExit.Location = new System.Drawing.Point(357, 324);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(125, 42);
            btnExit.TabIndex = 26;
            btnExit.Text = "Close";
            btnExit.UseVisualStyleBackColor = true;
            // 
            // txtOldDmMode
            // 
            txtOldDmMode.BackColor = System.Drawing.SystemColors.Control;
            txtOldDmMode.Location = new System.Drawing.Point(201, 322);
            txtOldDmMode.Name = "txtOldDmMode";
            txtOldDmMode.ReadOnly = true;
            txtOldDmMode.Size = new System.Drawing.Size(150, 21);
            txtOldDmMode.TabIndex = 28;
            // 
            // txtOldDmModeCaption
            // 
            txtOldDmModeCaption.BackColor = System.Drawing.SystemColors.Control;
            txtOldDmModeCaption.Location = new System.Drawing.Point(45, 322);
            txtOldDmModeCaption.Name = "txtOldDmModeCaption";
            txtOldDmModeCaption.ReadOnly = true;
            txtOldDmModeCaption.Size = new System.Drawing.Size(150, 21);
            txtOldDmModeCaption.TabIndex = 27;
            txtOldDmModeCaption.Text = "Old DM mode";
            // 
            // btnSetIQOffset
            // 
            btnSetIQOffset.Location = new System.Drawing.Point(357, 291);
            btnSetIQOffset.Name = "btnSetIQOffset";
            btnSetIQOffset.Size = new System.Drawing.Size(125, 27);
            btnSetIQOffset.TabIndex = 29;
            btnSetIQOffset.Text = "Set IQ-offset";
            btnSetIQOffset.UseVisualStyleBackColor = true;
            btnSetIQOffset.Visible = false;
            // 
            // frmTrxDetails
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(495, 393);
            Controls.Add(btnSetIQOffset);
            Controls.Add(txtOldDmMode);
            Controls.Add(txtOldDmModeCaption);
            Controls.Add(btnExit);
            Controls.Add(StatusStrip);
            Controls.Add(btnSetMultiplier);
            Controls.Add(txtIqOffset);
            Controls.Add(txtMultiplier);
            Controls.Add(txtThreshold);
            Controls.Add(txtCableDelay);
            Controls.Add(txtIrLedStatus);
            Controls.Add(txtSwStatus);
            Controls.Add(txtHwStatus);
            Controls.Add(txtType);
            Controls.Add(txtSwid);
            Controls.Add(txtHwid);
            Controls.Add(labValue);
            Controls.Add(txtIqOffsetCaption);
            Controls.Add(txtMultiplierCaption);
            Controls.Add(txtThresholdCaption);
            Controls.Add(txtCableDelayCaption);
            Controls.Add(txtIrLedStatusCaption);
            Controls.Add(txtSwStatusCaption);
            Controls.Add(txtHwStatusCaption);
            Controls.Add(txtTypeCaption);
            Controls.Add(txtSwidCaption);
            Controls.Add(txtHwidCaption);
            Controls.Add(Label1);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTrxDetails";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Transceiver parameters";
            StatusStrip.ResumeLayout(false);
            StatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label _Label1;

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

        private System.Windows.Forms.TextBox _txtHwidCaption;

        internal virtual System.Windows.Forms.TextBox txtHwidCaption
        {
            get
            {
                return _txtHwidCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtHwidCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtSwidCaption;

        internal virtual System.Windows.Forms.TextBox txtSwidCaption
        {
            get
            {
                return _txtSwidCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSwidCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtTypeCaption;

        internal virtual System.Windows.Forms.TextBox txtTypeCaption
        {
            get
            {
                return _txtTypeCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtTypeCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtHwStatusCaption;

        internal virtual System.Windows.Forms.TextBox txtHwStatusCaption
        {
            get
            {
                return _txtHwStatusCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtHwStatusCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtSwStatusCaption;

        internal virtual System.Windows.Forms.TextBox txtSwStatusCaption
        {
            get
            {
                return _txtSwStatusCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSwStatusCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtIrLedStatusCaption;

        internal virtual System.Windows.Forms.TextBox txtIrLedStatusCaption
        {
            get
            {
                return _txtIrLedStatusCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtIrLedStatusCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtCableDelayCaption;

        internal virtual System.Windows.Forms.TextBox txtCableDelayCaption
        {
            get
            {
                return _txtCableDelayCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtCableDelayCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtThresholdCaption;

        internal virtual System.Windows.Forms.TextBox txtThresholdCaption
        {
            get
            {
                return _txtThresholdCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtThresholdCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtMultiplierCaption;

        internal virtual System.Windows.Forms.TextBox txtMultiplierCaption
        {
            get
            {
                return _txtMultiplierCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtMultiplierCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtIqOffsetCaption;

        internal virtual System.Windows.Forms.TextBox txtIqOffsetCaption
        {
            get
            {
                return _txtIqOffsetCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtIqOffsetCaption = value;
            }
        }

        private System.Windows.Forms.TextBox _txtIqOffset;

        internal 
        virtual System.Windows.Forms.TextBox txtIqOffset
        {
            get
            {
                return _txtIqOffset;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.Windows.Forms.KeyPressEventHandler(txtIqOffset_KeyPress);
                if (_txtIqOffset != null)
                {
                    _txtIqOffset.KeyPress -= handler;
                }

                _txtIqOffset = value;
                if (_txtIqOffset != null)
                {
                    _txtIqOffset.KeyPress += handler;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtMultiplier;

        internal 
        virtual System.Windows.Forms.TextBox txtMultiplier
        {
            get
            {
                return _txtMultiplier;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.Windows.Forms.KeyPressEventHandler(txtMultiplier_KeyPress);
                if (_txtMultiplier != null)
                {
                    _txtMultiplier.KeyPress -= handler;
                }

                _txtMultiplier = value;
                if (_txtMultiplier != null)
                {
                    _txtMultiplier.KeyPress += handler;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtThreshold;

        internal virtual System.Windows.Forms.TextBox txtThreshold
        {
            get
            {
                return _txtThreshold;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtThreshold = value;
            }
        }

        private System.Windows.Forms.TextBox _txtCableDelay;

        internal virtual System.Windows.Forms.TextBox txtCableDelay
        {
            get
            {
                return _txtCableDelay;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtCableDelay = value;
            }
        }

        private System.Windows.Forms.TextBox _txtIrLedStatus;

        internal virtual System.Windows.Forms.TextBox txtIrLedStatus
        {
            get
            {
                return _txtIrLedStatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtIrLedStatus = value;
            }
        }

        private System.Windows.Forms.TextBox _txtSwStatus;

        internal virtual System.Windows.Forms.TextBox txtSwStatus
        {
            get
            {
                return _txtSwStatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSwStatus = value;
            }
        }

        private System.Windows.Forms.TextBox _txtHwStatus;

        internal virtual System.Windows.Forms.TextBox txtHwStatus
        {
            get
            {
                return _txtHwStatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtHwStatus = value;
            }
        }

        private System.Windows.Forms.TextBox _txtType;

        internal virtual System.Windows.Forms.TextBox txtType
        {
            get
            {
                return _txtType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtType = value;
            }
        }

        private System.Windows.Forms.TextBox _txtSwid;

        internal virtual System.Windows.Forms.TextBox txtSwid
        {
            get
            {
                return _txtSwid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSwid = value;
            }
        }

        private System.Windows.Forms.TextBox _txtHwid;

        internal virtual System.Windows.Forms.TextBox txtHwid
        {
            get
            {
                return _txtHwid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtHwid = value;
            }
        }

        private System.Windows.Forms.Label _labValue;

        internal virtual System.Windows.Forms.Label labValue
        {
            get
            {
                return _labValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _labValue = value;
            }
        }

        private System.Windows.Forms.Button _btnSetMultiplier;

        internal 
        virtual System.Windows.Forms.Button btnSetMultiplier
        {
            get
            {
                return _btnSetMultiplier;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(btnSetMultiplier_Click);
                if (_btnSetMultiplier != null)
                {
                    _btnSetMultiplier.Click -= handler;
                }

                _btnSetMultiplier = value;
                if (_btnSetMultiplier != null)
                {
                    _btnSetMultiplier.Click += handler;
                }
            }
        }

        private System.Windows.Forms.StatusStrip _StatusStrip;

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

        private System.Windows.Forms.ToolStripStatusLabel _StatusBar;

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

        private System.Windows.Forms.Button _btnExit;

        internal 
        virtual System.Windows.Forms.Button btnExit
        {
            get
            {
                return _btnExit;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(btnExit_Click);
                if (_btnExit != null)
                {
                    _btnExit.Click -= handler;
                }

                _btnExit = value;
                if (_btnExit != null)
                {
                    _btnExit.Click += handler;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtOldDmMode;

        internal virtual System.Windows.Forms.TextBox txtOldDmMode
        {
            get
            {
                return _txtOldDmMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtOldDmMode = value;
            }
        }

        private System.Windows.Forms.TextBox _txtOldDmModeCaption;

        internal virtual System.Windows.Forms.TextBox txtOldDmModeCaption
        {
            get
            {
                return _txtOldDmModeCaption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtOldDmModeCaption = value;
            }
        }

        private System.Windows.Forms.Button _btnSetIQOffset;

        internal 
        virtual System.Windows.Forms.Button btnSetIQOffset
        {
            get
            {
                return _btnSetIQOffset;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.EventHandler(btnSetIQOffset_Click);
                if (_btnSetIQOffset != null)
                {
                    _btnSetIQOffset.Click -= handler;
                }

                _btnSetIQOffset = value;
                if (_btnSetIQOffset != null)
                {
                    _btnSetIQOffset.Click += handler;
                }
            }
        }
    }
}
