namespace RENRIREN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmIpReg : global::System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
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
        private global::System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            var dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
            this.tlpIpReg = new global::System.Windows.Forms.TableLayoutPanel();
            this.ProgBarIpReg = new global::System.Windows.Forms.ProgressBar();
            this.labIpRegTimeLeft = new global::System.Windows.Forms.Label();
            this.btnIpRegRestart = new global::System.Windows.Forms.Button();
            this.btnIpRegApply = new global::System.Windows.Forms.Button();
            this.labNetwork = new global::System.Windows.Forms.Label();
            this.IpRegTimer = new global::System.Windows.Forms.Timer(this.components);
            this.dgvIpReg = new global::System.Windows.Forms.DataGridView();
            this.ContextMenuUndo = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemUndo = new global::System.Windows.Forms.ToolStripMenuItem();
            this.DataGridViewImageColumn1 = new global::System.Windows.Forms.DataGridViewImageColumn();
            this.DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumnDNS = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DataGridViewTextBoxColumn9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpIpReg.SuspendLayout();
            (( global::System.ComponentModel.ISupportInitialize)this.dgvIpReg).BeginInit();
            this.ContextMenuUndo.SuspendLayout();
            this.SuspendLayout();
            //
            //tlpIpReg
            //
            this.tlpIpReg.ColumnCount = 2;
            this.tlpIpReg.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100));
            this.tlpIpReg.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100));
            this.tlpIpReg.Controls.Add(this.ProgBarIpReg, 1, 0);
            this.tlpIpReg.Controls.Add(this.labIpRegTimeLeft, 0, 0);
            this.tlpIpReg.Location = new global::System.Drawing.Point(381, 282);
            this.tlpIpReg.Name = "tlpIpReg";
            this.tlpIpReg.RowCount = 1;
            this.tlpIpReg.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100));
            this.tlpIpReg.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 22));
            this.tlpIpReg.Size = new global::System.Drawing.Size(418, 22);
            this.tlpIpReg.TabIndex = 26;
            //
            //ProgBarIpReg
            //
            this.ProgBarIpReg.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ProgBarIpReg.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.ProgBarIpReg.Location = new global::System.Drawing.Point(321, 3);
            this.ProgBarIpReg.Name = "ProgBarIpReg";
            this.ProgBarIpReg.Size = new global::System.Drawing.Size(94, 16);
            this.ProgBarIpReg.TabIndex = 20;
            this.ProgBarIpReg.Visible = false;
            //
            //labIpRegTimeLeft
            //
            this.labIpRegTimeLeft.AutoSize = true;
            this.labIpRegTimeLeft.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.labIpRegTimeLeft.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.labIpRegTimeLeft.Location = new global::System.Drawing.Point(26, 0);
            this.labIpRegTimeLeft.Name = "labIpRegTimeLeft";
            this.labIpRegTimeLeft.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.labIpRegTimeLeft.Size = new global::System.Drawing.Size(289, 22);
            this.labIpRegTimeLeft.TabIndex = 21;
            this.labIpRegTimeLeft.Text = "Time left before settings are saved in base station: xxxxxxx s";
            this.labIpRegTimeLeft.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.labIpRegTimeLeft.Visible = false;
            //
            //btnIpRegRestart
            //
            this.btnIpRegRestart.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.btnIpRegRestart.Location = new global::System.Drawing.Point(109, 281);
            this.btnIpRegRestart.Name = "btnIpRegRestart";
            this.btnIpRegRestart.Size = new global::System.Drawing.Size(100, 25);
            this.btnIpRegRestart.TabIndex = 25;
            this.btnIpRegRestart.Text = "Clear";
            this.btnIpRegRestart.UseVisualStyleBackColor = true;
            //
            //btnIpRegApply
            //
            this.btnIpRegApply.Enabled = false;
            this.btnIpRegApply.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.btnIpRegApply.Location = new global::System.Drawing.Point(3, 281);
            this.btnIpRegApply.Name = "btnIpRegApply";
            this.btnIpRegApply.Size = new global::System.Drawing.Size(100, 25);
            this.btnIpRegApply.TabIndex = 24;
            this.btnIpRegApply.Text = "Save settings";
            this.btnIpRegApply.UseVisualStyleBackColor = true;
            //
            //labNetwork
            //
            this.labNetwork.AutoSize = true;
            this.labNetwork.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.labNetwork.Location = new global::System.Drawing.Point(317, 153);
            this.labNetwork.Name = "labNetwork";
            this.labNetwork.Size = new global::System.Drawing.Size(176, 13);
            this.labNetwork.TabIndex = 27;
            this.labNetwork.Text = "No active network interfaces found!";
            //
            //IpRegTimer
            //
            this.IpRegTimer.Interval = 1000;
            //
            //dgvIpReg
            //
            this.dgvIpReg.AllowUserToAddRows = false;
            this.dgvIpReg.AllowUserToDeleteRows = false;
            this.dgvIpReg.AllowUserToResizeColumns = false;
            this.dgvIpReg.AllowUserToResizeRows = false;
            this.dgvIpReg.BackgroundColor = global::System.Drawing.SystemColors.Control;
            this.dgvIpReg.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvIpReg.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIpReg.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
                this.DataGridViewImageColumn1,
                this.DataGridViewTextBoxColumn2,
                this.DataGridViewTextBoxColumn3,
                this.DataGridViewTextBoxColumn5,
                this.DataGridViewTextBoxColumn4,
                this.DataGridViewTextBoxColumnDNS,
                this.DataGridViewTextBoxColumn6,
                this.DataGridViewTextBoxColumn7,
                this.DataGridViewTextBoxColumn8,
                this.DataGridViewTextBoxColumn9
            });
            this.dgvIpReg.GridColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.dgvIpReg.Location = new global::System.Drawing.Point(3, 0);
            this.dgvIpReg.MultiSelect = false;
            this.dgvIpReg.Name = "dgvIpReg";
            this.dgvIpReg.RowHeadersVisible = false;
            this.dgvIpReg.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvIpReg.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvIpReg.ShowEditingIcon = false;
            this.dgvIpReg.Size = new global::System.Drawing.Size(796, 275);
            this.dgvIpReg.TabIndex = 28;
            //
            //ContextMenuUndo
            //
            this.ContextMenuUndo.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemUndo });
            this.ContextMenuUndo.Name = "ContextMenuUndo";
            this.ContextMenuUndo.Size = new global::System.Drawing.Size(151, 26);
            //
            //ToolStripMenuItemUndo
            //
            this.ToolStripMenuItemUndo.Name = "ToolStripMenuItemUndo";
            this.ToolStripMenuItemUndo.Size = new global::System.Drawing.Size(150, 22);
            this.ToolStripMenuItemUndo.Text = "Undo changes";
            //
            //DataGridViewImageColumn1
            //
            dataGridViewCellStyle1.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ( byte)0);
            dataGridViewCellStyle1.NullValue = null;
            this.DataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewImageColumn1.HeaderText = "Applied";
            this.DataGridViewImageColumn1.Image = ( global::System.Drawing.Image)global::RENRIREN.My.Resources.Resources.applied_normal;
            this.DataGridViewImageColumn1.Name = "DataGridViewImageColumn1";
            this.DataGridViewImageColumn1.ReadOnly = true;
            this.DataGridViewImageColumn1.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewImageColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DataGridViewImageColumn1.Width = 48;
            //
            //DataGridViewTextBoxColumn2
            //
            this.DataGridViewTextBoxColumn2.HeaderText = "Hostname";
            this.DataGridViewTextBoxColumn2.Name = "DataGridViewTextBoxColumn2";
            this.DataGridViewTextBoxColumn2.ReadOnly = true;
            this.DataGridViewTextBoxColumn2.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewTextBoxColumn2.Width = 120;
            //
            //DataGridViewTextBoxColumn3
            //
            this.DataGridViewTextBoxColumn3.HeaderText = "IP address";
            this.DataGridViewTextBoxColumn3.Name = "DataGridViewTextBoxColumn3";
            this.DataGridViewTextBoxColumn3.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            //
            //DataGridViewTextBoxColumn5
            //
            this.DataGridViewTextBoxColumn5.HeaderText = "Submask";
            this.DataGridViewTextBoxColumn5.Name = "DataGridViewTextBoxColumn5";
            this.DataGridViewTextBoxColumn5.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            //
            //DataGridViewTextBoxColumn4
            //
            this.DataGridViewTextBoxColumn4.HeaderText = "Gateway";
            this.DataGridViewTextBoxColumn4.Name = "DataGridViewTextBoxColumn4";
            this.DataGridViewTextBoxColumn4.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            //
            //DataGridViewTextBoxColumnDNS
            //
            this.DataGridViewTextBoxColumnDNS.HeaderText = "DNS";
            this.DataGridViewTextBoxColumnDNS.Name = "DataGridViewTextBoxColumnDNS";
            this.DataGridViewTextBoxColumnDNS.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            //
            //DataGridViewTextBoxColumn6
            //
            this.DataGridViewTextBoxColumn6.HeaderText = "MAC address";
            this.DataGridViewTextBoxColumn6.Name = "DataGridViewTextBoxColumn6";
            this.DataGridViewTextBoxColumn6.ReadOnly = true;
            this.DataGridViewTextBoxColumn6.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewTextBoxColumn6.Width = 120;
            //
            //DataGridViewTextBoxColumn7
            //
            this.DataGridViewTextBoxColumn7.HeaderText = "Interval   (min)";
            this.DataGridViewTextBoxColumn7.Name = "DataGridViewTextBoxColumn7";
            this.DataGridViewTextBoxColumn7.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewTextBoxColumn7.Width = 48;
            //
            //DataGridViewTextBoxColumn8
            //
            this.DataGridViewTextBoxColumn8.HeaderText = "Static";
            this.DataGridViewTextBoxColumn8.Name = "DataGridViewTextBoxColumn8";
            this.DataGridViewTextBoxColumn8.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DataGridViewTextBoxColumn8.Width = 48;
            //
            //DataGridViewTextBoxColumn9
            //
            this.DataGridViewTextBoxColumn9.HeaderText = "Last comm.";
            this.DataGridViewTextBoxColumn9.Name = "DataGridViewTextBoxColumn9";
            this.DataGridViewTextBoxColumn9.ReadOnly = true;
            this.DataGridViewTextBoxColumn9.Resizable = global::System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewTextBoxColumn9.Width = 90;
            //
            //frmIpReg
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(811, 318);
            this.Controls.Add(this.dgvIpReg);
            this.Controls.Add(this.tlpIpReg);
            this.Controls.Add(this.btnIpRegRestart);
            this.Controls.Add(this.btnIpRegApply);
            this.Controls.Add(this.labNetwork);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmIpReg";
            this.Text = "frmIpReg";
            this.tlpIpReg.ResumeLayout(false);
            this.tlpIpReg.PerformLayout();
            (( global::System.ComponentModel.ISupportInitialize)this.dgvIpReg).EndInit();
            this.ContextMenuUndo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual global::System.Windows.Forms.TableLayoutPanel tlpIpReg
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tlpIpReg;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _tlpIpReg = value;
            }
        }

        private global::System.Windows.Forms.TableLayoutPanel _tlpIpReg;
        internal virtual global::System.Windows.Forms.ProgressBar ProgBarIpReg
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ProgBarIpReg;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _ProgBarIpReg = value;
            }
        }

        private global::System.Windows.Forms.ProgressBar _ProgBarIpReg;
        internal virtual global::System.Windows.Forms.Label labIpRegTimeLeft
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _labIpRegTimeLeft;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _labIpRegTimeLeft = value;
            }
        }

        private global::System.Windows.Forms.Label _labIpRegTimeLeft;
        internal virtual global::System.Windows.Forms.Button btnIpRegRestart
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnIpRegRestart;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var handler = new global::System.EventHandler(btnIpRegRestart_Click);
                if (_btnIpRegRestart != null)
                {
                    _btnIpRegRestart.Click -= handler;
                }

                _btnIpRegRestart = value;
                if (_btnIpRegRestart != null)
                {
                    _btnIpRegRestart.Click += handler;
                }
            }
        }

        private global::System.Windows.Forms.Button _btnIpRegRestart;
        internal virtual global::System.Windows.Forms.Button btnIpRegApply
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnIpRegApply;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var handler = new global::System.EventHandler(btnIpRegApply_Click);
                if (_btnIpRegApply != null)
                {
                    _btnIpRegApply.Click -= handler;
                }

                _btnIpRegApply = value;
                if (_btnIpRegApply != null)
                {
                    _btnIpRegApply.Click += handler;
                }
            }
        }

        private global::System.Windows.Forms.Button _btnIpRegApply;
        internal virtual global::System.Windows.Forms.Label labNetwork
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _labNetwork;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _labNetwork = value;
            }
        }

        private global::System.Windows.Forms.Label _labNetwork;
        internal virtual global::System.Windows.Forms.Timer IpRegTimer
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _IpRegTimer;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var handler = new global::System.EventHandler(IpRegTimer_Tick);
                if (_IpRegTimer != null)
                {
                    _IpRegTimer.Tick -= handler;
                }

                _IpRegTimer = value;
                if (_IpRegTimer != null)
                {
                    _IpRegTimer.Tick += handler;
                }
            }
        }

        private global::System.Windows.Forms.Timer _IpRegTimer;
        internal virtual global::System.Windows.Forms.DataGridView dgvIpReg
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _dgvIpReg;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var currentCellChangedHandler = new global::System.EventHandler(dgvIpReg_CurrentCellChanged);
                var cellEndEditHandler = new global::System.Windows.Forms.DataGridViewCellEventHandler(dgvIpReg_CellEndEdit);
                var cellMouseDownHandler = new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(dgvIpReg_CellMouseDown);
                var currentCellDirtyStateChangedHandler = new global::System.EventHandler(dgvIpReg_CurrentCellDirtyStateChanged);
                if (_dgvIpReg != null)
                {
                    _dgvIpReg.CurrentCellChanged -= currentCellChangedHandler;
                    _dgvIpReg.CellEndEdit -= cellEndEditHandler;
                    _dgvIpReg.CellMouseDown -= cellMouseDownHandler;
                    _dgvIpReg.CurrentCellDirtyStateChanged -= currentCellDirtyStateChangedHandler;
                }

                _dgvIpReg = value;
                if (_dgvIpReg != null)
                {
                    _dgvIpReg.CurrentCellChanged += currentCellChangedHandler;
                    _dgvIpReg.CellEndEdit += cellEndEditHandler;
                    _dgvIpReg.CellMouseDown += cellMouseDownHandler;
                    _dgvIpReg.CurrentCellDirtyStateChanged += currentCellDirtyStateChangedHandler;
                }
            }
        }

        private global::System.Windows.Forms.DataGridView _dgvIpReg;
        internal virtual global::System.Windows.Forms.ContextMenuStrip ContextMenuUndo
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ContextMenuUndo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                var handler = new global::System.Windows.Forms.ToolStripItemClickedEventHandler(ContextMenuUndo_ItemClicked);
                if (_ContextMenuUndo != null)
                {
                    _ContextMenuUndo.ItemClicked -= handler;
                }

                _ContextMenuUndo = value;
                if (_ContextMenuUndo != null)
                {
                    _ContextMenuUndo.ItemClicked += handler;
                }
            }
        }

        private global::System.Windows.Forms.ContextMenuStrip _ContextMenuUndo;
        internal virtual global::System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUndo
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ToolStripMenuItemUndo;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _ToolStripMenuItemUndo = value;
            }
        }

        private global::System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItemUndo;
        internal virtual global::System.Windows.Forms.DataGridViewImageColumn DataGridViewImageColumn1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewImageColumn1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewImageColumn1 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewImageColumn _DataGridViewImageColumn1;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn2 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn2;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn3 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn3;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn5;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn5 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn5;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn4;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn4 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn4;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumnDNS
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumnDNS;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumnDNS = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumnDNS;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn6
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn6;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn6 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn6;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn7
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn7;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn7 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn7;
        internal virtual global::System.Windows.Forms.DataGridViewCheckBoxColumn DataGridViewTextBoxColumn8
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn8;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn8 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewCheckBoxColumn _DataGridViewTextBoxColumn8;
        internal virtual global::System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn9
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DataGridViewTextBoxColumn9;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _DataGridViewTextBoxColumn9 = value;
            }
        }

        private global::System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn9;
    }
}
