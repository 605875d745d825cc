/*
 * A borderless form shows per-transceiver parameters in a read-only grid. It has a Refresh button
 * and four button-style radio buttons that pick which groups of columns are visible. Refresh
 * disables the application's controls through Common and asks Common.mInfra.ReadTRXparams to read
 * each transceiver flagged as connected, logging progress as it goes. Clicking the last column of
 * a data row, while the application is READY, stores the row's Port value minus one in
 * Common.mSelectedTrx and opens a modal frmTrxDetails. Each control field sits behind a property
 * whose setter wires that control's event handlers, so the assignments in InitializeComponent hook
 * up every event.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Windows.Forms;

namespace RENRIREN
{
    /// <summary>
    /// Column order is a contract. The radio handlers switch columns by fixed index 0 to 15, in the
    /// order of the AddRange call. The click handler reads Port from Cells[0] and treats the last
    /// column as the Details button. Reordering, adding or removing a column changes which data
    /// each of those indices reaches.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmTransceivers : Form
    {
        /// <summary>
        /// InitializeComponent sets rbAll.Checked, and its handler is already wired by then, so
        /// every column from index 1 up becomes visible during construction. Checking rbGeneral
        /// afterwards runs rbGeneral_CheckedChanged, which unchecks All and applies the General
        /// column set, so the form opens in the General view.
        /// </summary>
        public frmTransceivers()
        {

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            rbGeneral.Checked = true;
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws. The null check covers a form that never created a container.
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
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            rbTRX50Params = new RadioButton();
            btnTrxRefreshTable = new Button();
            dgvTrx = new DataGridView();
            colTrx_Port = new DataGridViewTextBoxColumn();
            colTrx_Hwid = new DataGridViewTextBoxColumn();
            colTrx_Swid = new DataGridViewTextBoxColumn();
            colTrx_IrLedStatus = new DataGridViewTextBoxColumn();
            colTrx_CableDelay = new DataGridViewTextBoxColumn();
            colTrx_Threshold = new DataGridViewTextBoxColumn();
            colTrx_ThresholdMultiplier = new DataGridViewTextBoxColumn();
            colTrx_IqOffset = new DataGridViewTextBoxColumn();
            colTrx_C3Mode = new DataGridViewTextBoxColumn();
            col_OldDmMode = new DataGridViewTextBoxColumn();
            colTrx_Noise = new DataGridViewTextBoxColumn();
            colTrx_SNRMult = new DataGridViewTextBoxColumn();
            colTrx_HwStatus = new DataGridViewTextBoxColumn();
            colTrx_SwStatus = new DataGridViewTextBoxColumn();
            colTrx_Type = new DataGridViewTextBoxColumn();
            colTrx_Details = new DataGridViewButtonColumn();
            rbGeneral = new RadioButton();
            rbThresholds = new RadioButton();
            rbAll = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)dgvTrx).BeginInit();
            SuspendLayout();
            // 
            // rbTRX50Params
            // 
            rbTRX50Params.Appearance = Appearance.Button;
            rbTRX50Params.AutoSize = true;
            rbTRX50Params.ImeMode = ImeMode.NoControl;
            rbTRX50Params.Location = new Point(699, 11);
            rbTRX50Params.Margin = new Padding(1, 3, 1, 3);
            rbTRX50Params.Name = "rbTRX50Params";
            rbTRX50Params.Size = new Size(51, 23);
            rbTRX50Params.TabIndex = 13;
            rbTRX50Params.Text = "TRX50";
            rbTRX50Params.UseVisualStyleBackColor = true;
            // 
            // btnTrxRefreshTable
            // 
            btnTrxRefreshTable.ImeMode = ImeMode.NoControl;
            btnTrxRefreshTable.Location = new Point(10, 11);
            btnTrxRefreshTable.Name = "btnTrxRefreshTable";
            btnTrxRefreshTable.Size = new Size(68, 23);
            btnTrxRefreshTable.TabIndex = 12;
            btnTrxRefreshTable.Text = "Refresh";
            btnTrxRefreshTable.UseVisualStyleBackColor = true;
            // 
            // dgvTrx
            // 
            dgvTrx.AllowUserToAddRows = false;
            dgvTrx.AllowUserToDeleteRows = false;
            dgvTrx.AllowUserToResizeColumns = false;
            dgvTrx.AllowUserToResizeRows = false;
            dgvTrx.BackgroundColor = SystemColors.Control;
            dgvTrx.BorderStyle = BorderStyle.Fixed3D;
            dgvTrx.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTrx.Columns.AddRange(new DataGridViewColumn[] {
            colTrx_Port,
            colTrx_Hwid,
            colTrx_Swid,
            colTrx_IrLedStatus,
            colTrx_CableDelay,
            colTrx_Threshold,
            colTrx_ThresholdMultiplier,
            colTrx_IqOffset,
            colTrx_C3Mode,
            col_OldDmMode,
            colTrx_Noise,
            colTrx_SNRMult,
            colTrx_HwStatus,
            colTrx_SwStatus,
            colTrx_Type,
            colTrx_Details});
            dgvTrx.GridColor = SystemColors.ControlDarkDark;
            dgvTrx.Location = new Point(10, 38);
            dgvTrx.MultiSelect = false;
            dgvTrx.Name = "dgvTrx";
            dgvTrx.RowHeadersVisible = false;
            dgvTrx.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvTrx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTrx.ShowEditingIcon = false;
            dgvTrx.Size = new Size(790, 270);
            dgvTrx.TabIndex = 11;
            // 
            // colTrx_Port
            // 
            DataGridViewCellStyle1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            colTrx_Port.DefaultCellStyle = DataGridViewCellStyle1;
            colTrx_Port.HeaderText = "Port";
            colTrx_Port.Name = "colTrx_Port";
            colTrx_Port.ReadOnly = true;
            colTrx_Port.Resizable = DataGridViewTriState.False;
            colTrx_Port.Width = 60;
            // 
            // colTrx_Hwid
            // 
            colTrx_Hwid.HeaderText = "Hardware ID";
            colTrx_Hwid.Name = "colTrx_Hwid";
            colTrx_Hwid.ReadOnly = true;
            colTrx_Hwid.Resizable = DataGridViewTriState.False;
            colTrx_Hwid.Width = 140;
            // 
            // colTrx_Swid
            // 
            colTrx_Swid.HeaderText = "Software ID";
            colTrx_Swid.Name = "colTrx_Swid";
            colTrx_Swid.ReadOnly = true;
            colTrx_Swid.Resizable = DataGridViewTriState.False;
            colTrx_Swid.Width = 128;
            // 
            // colTrx_IrLedStatus
            // 
            colTrx_IrLedStatus.HeaderText = "IR LED status";
            colTrx_IrLedStatus.Name = "colTrx_IrLedStatus";
            colTrx_IrLedStatus.ReadOnly = true;
            colTrx_IrLedStatus.Resizable = DataGridViewTriState.False;
            colTrx_IrLedStatus.Width = 128;
            // 
            // colTrx_CableDelay
            // 
            colTrx_CableDelay.HeaderText = "Cable delay";
            colTrx_CableDelay.Name = "colTrx_CableDelay";
            colTrx_CableDelay.ReadOnly = true;
            colTrx_CableDelay.Resizable = DataGridViewTriState.False;
            colTrx_CableDelay.Width = 128;
            // 
            // colTrx_Threshold
            // 
            colTrx_Threshold.HeaderText = "Receiver threshold";
            colTrx_Threshold.Name = "colTrx_Threshold";
            colTrx_Threshold.ReadOnly = true;
            colTrx_Threshold.Resizable = DataGridViewTriState.False;
            colTrx_Threshold.Width = 128;
            // 
            // colTrx_ThresholdMultiplier
            // 
            colTrx_ThresholdMultiplier.HeaderText = "Threshold multiplier";
            colTrx_ThresholdMultiplier.Name = "colTrx_ThresholdMultiplier";
            colTrx_ThresholdMultiplier.ReadOnly = true;
            colTrx_ThresholdMultiplier.Resizable = DataGridViewTriState.False;
            colTrx_ThresholdMultiplier.Width = 128;
            // 
            // colTrx_IqOffset
            // 
            colTrx_IqOffset.HeaderText = "IQ offset";
            colTrx_IqOffset.Name = "colTrx_IqOffset";
            colTrx_IqOffset.ReadOnly = true;
            colTrx_IqOffset.Resizable = DataGridViewTriState.False;
            colTrx_IqOffset.Width = 128;
            // 
            // colTrx_C3Mode
            // 
            colTrx_C3Mode.HeaderText = "C3 mode";
            colTrx_C3Mode.Name = "colTrx_C3Mode";
            colTrx_C3Mode.ReadOnly = true;
            colTrx_C3Mode.Resizable = DataGridViewTriState.False;
            colTrx_C3Mode.Width = 96;
            // 
            // col_OldDmMode
            // 
            col_OldDmMode.HeaderText = "Old DM mode";
            col_OldDmMode.Name = "col_OldDmMode";
            col_OldDmMode.ReadOnly = true;
            col_OldDmMode.Resizable = DataGridViewTriState.False;
            col_OldDmMode.Width = 96;
            // 
            // colTrx_Noise
            // 
            colTrx_Noise.HeaderText = "Noise";
            colTrx_Noise.Name = "colTrx_Noise";
            colTrx_Noise.ReadOnly = true;
            colTrx_Noise.Resizable = DataGridViewTriState.False;
            colTrx_Noise.Width = 96;
            // 
            // colTrx_SNRMult
            // 
            colTrx_SNRMult.HeaderText = "SNR Multiplier";
            colTrx_SNRMult.Name = "colTrx_SNRMult";
            colTrx_SNRMult.ReadOnly = true;
            colTrx_SNRMult.Resizable = DataGridViewTriState.False;
            colTrx_SNRMult.Width = 96;
            // 
            // colTrx_HwStatus
            // 
            colTrx_HwStatus.HeaderText = "HW status";
            colTrx_HwStatus.Name = "colTrx_HwStatus";
            colTrx_HwStatus.ReadOnly = true;
            colTrx_HwStatus.Resizable = DataGridViewTriState.False;
            colTrx_HwStatus.Width = 128;
            // 
            // colTrx_SwStatus
            // 
            colTrx_SwStatus.HeaderText = "SW status";
            colTrx_SwStatus.Name = "colTrx_SwStatus";
            colTrx_SwStatus.ReadOnly = true;
            colTrx_SwStatus.Resizable = DataGridViewTriState.False;
            colTrx_SwStatus.Width = 128;
            // 
            // colTrx_Type
            // 
            colTrx_Type.HeaderText = "Type";
            colTrx_Type.Name = "colTrx_Type";
            colTrx_Type.ReadOnly = true;
            colTrx_Type.Resizable = DataGridViewTriState.False;
            // 
            // colTrx_Details
            // 
            colTrx_Details.HeaderText = "";
            colTrx_Details.Name = "colTrx_Details";
            colTrx_Details.ReadOnly = true;
            colTrx_Details.Resizable = DataGridViewTriState.False;
            colTrx_Details.Text = "Details";
            colTrx_Details.Width = 85;
            // 
            // rbGeneral
            // 
            rbGeneral.Appearance = Appearance.Button;
            rbGeneral.AutoSize = true;
            rbGeneral.ImeMode = ImeMode.NoControl;
            rbGeneral.Location = new Point(573, 11);
            rbGeneral.Margin = new Padding(3, 3, 0, 3);
            rbGeneral.Name = "rbGeneral";
            rbGeneral.Size = new Size(54, 23);
            rbGeneral.TabIndex = 10;
            rbGeneral.Text = "General";
            rbGeneral.UseVisualStyleBackColor = true;
            // 
            // rbThresholds
            // 
            rbThresholds.Appearance = Appearance.Button;
            rbThresholds.AutoSize = true;
            rbThresholds.ImeMode = ImeMode.NoControl;
            rbThresholds.Location = new Point(628, 11);
            rbThresholds.Margin = new Padding(1, 3, 1, 3);
            rbThresholds.Name = "rbThresholds";
            rbThresholds.Size = new Size(69, 23);
            rbThresholds.TabIndex = 9;
            rbThresholds.Text = "Thresholds";
            rbThresholds.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            rbAll.Appearance = Appearance.Button;
            rbAll.AutoSize = true;
            rbAll.Checked = true;
            rbAll.ImeMode = ImeMode.NoControl;
            rbAll.Location = new Point(748, 11);
            rbAll.Margin = new Padding(0, 3, 3, 3);
            rbAll.Name = "rbAll";
            rbAll.Size = new Size(28, 23);
            rbAll.TabIndex = 8;
            rbAll.TabStop = true;
            rbAll.Text = "All";
            rbAll.UseVisualStyleBackColor = true;
            // 
            // frmTransceivers
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(811, 318);
            Controls.Add(rbTRX50Params);
            Controls.Add(btnTrxRefreshTable);
            Controls.Add(dgvTrx);
            Controls.Add(rbGeneral);
            Controls.Add(rbThresholds);
            Controls.Add(rbAll);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmTransceivers";
            Text = "frmTransceivers";
            ((System.ComponentModel.ISupportInitialize)dgvTrx).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Every event-carrying control property follows the same pattern. The setter removes the
        /// handler from the control it held before and adds it to the new one, so swapping the
        /// control never leaves the old control calling into this form or subscribes the new one
        /// twice. The -= works with a freshly created delegate because delegates for the same
        /// target and method compare equal. MethodImplOptions.Synchronized makes the setter lock on
        /// this instance while it runs.
        /// </summary>
        internal virtual RadioButton rbTRX50Params
        {
            get
            {
                return _rbTRX50Params;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(rbTRX50Params_CheckedChanged);
                if (_rbTRX50Params != null)
                {
                    _rbTRX50Params.CheckedChanged -= handler;
                }

                _rbTRX50Params = value;
                if (_rbTRX50Params != null)
                {
                    _rbTRX50Params.CheckedChanged += handler;
                }
            }
        }

        internal virtual Button btnTrxRefreshTable
        {
            get
            {
                return _btnTrxRefreshTable;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(btnTrxRefreshTable_Click);
                if (_btnTrxRefreshTable != null)
                {
                    _btnTrxRefreshTable.Click -= handler;
                }

                _btnTrxRefreshTable = value;
                if (_btnTrxRefreshTable != null)
                {
                    _btnTrxRefreshTable.Click += handler;
                }
            }
        }

        internal virtual DataGridView dgvTrx
        {
            get
            {
                return _dgvTrx;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The grid needs two handlers, so both are detached from the old grid and attached
                // to the new one together, keeping the subscriptions paired.
                DataGridViewCellEventHandler cellClickHandler = new DataGridViewCellEventHandler(dgvTrx_CellClick);
                EventHandler visibleChangedHandler = new EventHandler(dgvTrx_VisibleChanged);
                if (_dgvTrx != null)
                {
                    _dgvTrx.CellClick -= cellClickHandler;
                    _dgvTrx.VisibleChanged -= visibleChangedHandler;
                }

                _dgvTrx = value;
                if (_dgvTrx != null)
                {
                    _dgvTrx.CellClick += cellClickHandler;
                    _dgvTrx.VisibleChanged += visibleChangedHandler;
                }
            }
        }

        /// <summary>
        /// Columns raise no events this form handles, so this setter and the other column setters
        /// only store the reference.
        /// </summary>
        internal virtual DataGridViewTextBoxColumn colTrx_Port
        {
            get
            {
                return _colTrx_Port;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Port = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_Hwid
        {
            get
            {
                return _colTrx_Hwid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Hwid = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_Swid
        {
            get
            {
                return _colTrx_Swid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Swid = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_IrLedStatus
        {
            get
            {
                return _colTrx_IrLedStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_IrLedStatus = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_CableDelay
        {
            get
            {
                return _colTrx_CableDelay;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_CableDelay = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_Threshold
        {
            get
            {
                return _colTrx_Threshold;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Threshold = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_ThresholdMultiplier
        {
            get
            {
                return _colTrx_ThresholdMultiplier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_ThresholdMultiplier = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_IqOffset
        {
            get
            {
                return _colTrx_IqOffset;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_IqOffset = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_C3Mode
        {
            get
            {
                return _colTrx_C3Mode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_C3Mode = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn col_OldDmMode
        {
            get
            {
                return _col_OldDmMode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _col_OldDmMode = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_Noise
        {
            get
            {
                return _colTrx_Noise;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Noise = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_SNRMult
        {
            get
            {
                return _colTrx_SNRMult;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_SNRMult = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_HwStatus
        {
            get
            {
                return _colTrx_HwStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_HwStatus = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_SwStatus
        {
            get
            {
                return _colTrx_SwStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_SwStatus = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colTrx_Type
        {
            get
            {
                return _colTrx_Type;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Type = value;
            }
        }

        internal virtual DataGridViewButtonColumn colTrx_Details
        {
            get
            {
                return _colTrx_Details;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colTrx_Details = value;
            }
        }

        internal virtual RadioButton rbGeneral
        {
            get
            {
                return _rbGeneral;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(rbGeneral_CheckedChanged);
                if (_rbGeneral != null)
                {
                    _rbGeneral.CheckedChanged -= handler;
                }

                _rbGeneral = value;
                if (_rbGeneral != null)
                {
                    _rbGeneral.CheckedChanged += handler;
                }
            }
        }

        internal virtual RadioButton rbThresholds
        {
            get
            {
                return _rbThresholds;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(rbThresholds_CheckedChanged);
                if (_rbThresholds != null)
                {
                    _rbThresholds.CheckedChanged -= handler;
                }

                _rbThresholds = value;
                if (_rbThresholds != null)
                {
                    _rbThresholds.CheckedChanged += handler;
                }
            }
        }

        internal virtual RadioButton rbAll
        {
            get
            {
                return _rbAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(rbAll_CheckedChanged);
                if (_rbAll != null)
                {
                    _rbAll.CheckedChanged -= handler;
                }

                _rbAll = value;
                if (_rbAll != null)
                {
                    _rbAll.CheckedChanged += handler;
                }
            }
        }
        /// <summary>
        /// AccessedThroughProperty names the property that wraps this field. Code should assign
        /// through that property, not the field, or the event wiring in its setter is skipped.
        /// </summary>
        [AccessedThroughProperty("rbTRX50Params")]
        private RadioButton _rbTRX50Params;

        [AccessedThroughProperty("btnTrxRefreshTable")]
        private Button _btnTrxRefreshTable;

        [AccessedThroughProperty("dgvTrx")]
        private DataGridView _dgvTrx;

        [AccessedThroughProperty("colTrx_Port")]
        private DataGridViewTextBoxColumn _colTrx_Port;

        [AccessedThroughProperty("colTrx_Hwid")]
        private DataGridViewTextBoxColumn _colTrx_Hwid;

        [AccessedThroughProperty("colTrx_Swid")]
        private DataGridViewTextBoxColumn _colTrx_Swid;

        [AccessedThroughProperty("colTrx_IrLedStatus")]
        private DataGridViewTextBoxColumn _colTrx_IrLedStatus;

        [AccessedThroughProperty("colTrx_CableDelay")]
        private DataGridViewTextBoxColumn _colTrx_CableDelay;

        [AccessedThroughProperty("colTrx_Threshold")]
        private DataGridViewTextBoxColumn _colTrx_Threshold;

        [AccessedThroughProperty("colTrx_ThresholdMultiplier")]
        private DataGridViewTextBoxColumn _colTrx_ThresholdMultiplier;

        [AccessedThroughProperty("colTrx_IqOffset")]
        private DataGridViewTextBoxColumn _colTrx_IqOffset;

        [AccessedThroughProperty("colTrx_C3Mode")]
        private DataGridViewTextBoxColumn _colTrx_C3Mode;

        [AccessedThroughProperty("col_OldDmMode")]
        private DataGridViewTextBoxColumn _col_OldDmMode;

        [AccessedThroughProperty("colTrx_Noise")]
        private DataGridViewTextBoxColumn _colTrx_Noise;

        [AccessedThroughProperty("colTrx_SNRMult")]
        private DataGridViewTextBoxColumn _colTrx_SNRMult;

        [AccessedThroughProperty("colTrx_HwStatus")]
        private DataGridViewTextBoxColumn _colTrx_HwStatus;

        [AccessedThroughProperty("colTrx_SwStatus")]
        private DataGridViewTextBoxColumn _colTrx_SwStatus;

        [AccessedThroughProperty("colTrx_Type")]
        private DataGridViewTextBoxColumn _colTrx_Type;

        [AccessedThroughProperty("colTrx_Details")]
        private DataGridViewButtonColumn _colTrx_Details;

        [AccessedThroughProperty("rbGeneral")]
        private RadioButton _rbGeneral;

        [AccessedThroughProperty("rbThresholds")]
        private RadioButton _rbThresholds;

        [AccessedThroughProperty("rbAll")]
        private RadioButton _rbAll;

        /// <summary>
        /// Holds the last details dialog opened from the grid. It is disposed before a new one
        /// replaces it, so only one instance is kept alive at a time.
        /// </summary>
        private frmTrxDetails mTrxDetails;

        /// <summary>
        /// Callable from outside as well as from the Refresh button. Controls are disabled before
        /// the try block and re-enabled in finally, so they come back even when a read throws. An
        /// exception from any transceiver ends the loop, leaving later transceivers unread. It then
        /// logs the exception and a failure line, and the finally block still adds the completed
        /// line after them.
        /// </summary>
        public void RefreshTrxParameters()
        {
            Common.DisableControls();
            try
            {
                Common.AppendStatusDelimiter();
                Common.AppendStatus("Refreshing transceiver parameters...", true);
                // With an empty ConnectedTrx array, lastIndex is -1 and the loop does not run.
                // Only entries flagged true are read.
                int lastIndex = checked(Common.mInfra.ConnectedTrx.Length - 1);
                for (int i = 0; i <= lastIndex; i = checked(i + 1))
                {
                    if (Common.mInfra.ConnectedTrx[i])
                    {
                        // The loop index goes in as the transceiver's position. Position i in
                        // ConnectedTrx and the index handed to ReadTRXparams refer to the same
                        // transceiver.
                        Common.mInfra.ReadTRXparams(0, i, null, 0, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.AppendStatus("Exception: " + ex.Message, true);
                Common.AppendStatus("Refreshing transceiver parameters failed...", false);
            }
            finally
            {
                Common.EnableControls();
                Common.AppendStatus("Refreshing transceiver parameters completed...", true);
            }
        }

        private void btnTrxRefreshTable_Click(object sender, EventArgs e)
        {
            RefreshTrxParameters();
        }

        /// <summary>
        /// Clicks do nothing unless the application status is READY, which keeps the dialog from
        /// opening while a refresh or other operation has the application busy. Header clicks
        /// arrive with RowIndex -1 and are ignored. With 16 columns, only ColumnIndex 15, the
        /// Details button column, opens the dialog.
        /// </summary>
        private void dgvTrx_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (Common.mStatus == Common.App_Status.READY)
                {
                    if (e.ColumnIndex == checked(dgvTrx.Columns.Count - 1) && e.RowIndex >= 0)
                    {
                        // Disposing the previous dialog first keeps repeated clicks from piling up
                        // undisposed forms.
                        if (this.mTrxDetails != null)
                        {
                            mTrxDetails.Dispose();
                        }
                        mTrxDetails = new frmTrxDetails();
                        // Port is shown one-based and mSelectedTrx is zero-based. A Port cell
                        // holding 3 gives SubtractObject(3, 1) = 2, converted to integer 2. The
                        // subtraction is late-bound, so a value that cannot be converted throws,
                        // and the catch below turns that into a status message.
                        Common.mSelectedTrx = Conversions.ToInteger(Operators.SubtractObject(dgvTrx.Rows[e.RowIndex].Cells[0].Value, 1));
                        // ShowDialog blocks until the user closes the dialog. mSelectedTrx is set
                        // before this call, so it already holds the chosen index while the dialog
                        // is open. The main form's status bar is cleared only after the dialog
                        // closes.
                        mTrxDetails.ShowDialog(this);
                        My.MyProject.Forms.frmMain.StatusBar.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Common.AppendStatus("TRX details exception: " + ex.Message, true);
            }
        }

        /// <summary>
        /// The General view shows columns 0 to 4 (Port, hardware ID, software ID, IR LED status,
        /// cable delay) plus 14 and 15 (Type, Details). Unchecking the other buttons raises their
        /// CheckedChanged events, but each of those handlers tests its own Checked first, so they
        /// do nothing and the column settings here stand.
        /// </summary>
        private void rbGeneral_CheckedChanged(object sender, EventArgs e)
        {
            checked
            {
                if (rbGeneral.Checked)
                {
                    rbThresholds.Checked = false;
                    rbTRX50Params.Checked = false;
                    rbAll.Checked = false;
                    dgvTrx.Columns[0].Visible = true;
                    dgvTrx.Columns[1].Visible = true;
                    dgvTrx.Columns[2].Visible = true;
                    dgvTrx.Columns[3].Visible = true;
                    dgvTrx.Columns[4].Visible = true;
                    dgvTrx.Columns[5].Visible = false;
                    dgvTrx.Columns[6].Visible = false;
                    dgvTrx.Columns[7].Visible = false;
                    dgvTrx.Columns[8].Visible = false;
                    dgvTrx.Columns[9].Visible = false;
                    dgvTrx.Columns[10].Visible = false;
                    dgvTrx.Columns[11].Visible = false;
                    dgvTrx.Columns[12].Visible = false;
                    dgvTrx.Columns[13].Visible = false;
                    dgvTrx.Columns[14].Visible = true;
                    dgvTrx.Columns[15].Visible = true;
                }
            }
        }

        /// <summary>
        /// The Thresholds view keeps columns 0 and 1, shows 5 to 7 (receiver threshold, threshold
        /// multiplier, IQ offset), hides the general and TRX50 groups, and keeps 14 and 15. HW and
        /// SW status (12, 13) stay hidden here, as in every view but All.
        /// </summary>
        private void rbThresholds_CheckedChanged(object sender, EventArgs e)
        {
            checked
            {
                if (rbThresholds.Checked)
                {
                    rbGeneral.Checked = false;
                    rbTRX50Params.Checked = false;
                    rbAll.Checked = false;
                    dgvTrx.Columns[0].Visible = true;
                    dgvTrx.Columns[1].Visible = true;
                    dgvTrx.Columns[2].Visible = false;
                    dgvTrx.Columns[3].Visible = false;
                    dgvTrx.Columns[4].Visible = false;
                    dgvTrx.Columns[5].Visible = true;
                    dgvTrx.Columns[6].Visible = true;
                    dgvTrx.Columns[7].Visible = true;
                    dgvTrx.Columns[8].Visible = false;
                    dgvTrx.Columns[9].Visible = false;
                    dgvTrx.Columns[10].Visible = false;
                    dgvTrx.Columns[11].Visible = false;
                    dgvTrx.Columns[12].Visible = false;
                    dgvTrx.Columns[13].Visible = false;
                    dgvTrx.Columns[14].Visible = true;
                    dgvTrx.Columns[15].Visible = true;
                }
            }
        }

        /// <summary>
        /// The TRX50 view keeps columns 0 and 1, shows 8 to 11 (C3 mode, old DM mode, noise, SNR
        /// multiplier), hides 2 to 7 and the status columns 12 and 13, and keeps 14 and 15.
        /// </summary>
        private void rbTRX50Params_CheckedChanged(object sender, EventArgs e)
        {
            checked
            {
                if (rbTRX50Params.Checked)
                {
                    rbGeneral.Checked = false;
                    rbThresholds.Checked = false;
                    rbAll.Checked = false;
                    dgvTrx.Columns[0].Visible = true;
                    dgvTrx.Columns[1].Visible = true;
                    dgvTrx.Columns[2].Visible = false;
                    dgvTrx.Columns[3].Visible = false;
                    dgvTrx.Columns[4].Visible = false;
                    dgvTrx.Columns[5].Visible = false;
                    dgvTrx.Columns[6].Visible = false;
                    dgvTrx.Columns[7].Visible = false;
                    dgvTrx.Columns[8].Visible = true;
                    dgvTrx.Columns[9].Visible = true;
                    dgvTrx.Columns[10].Visible = true;
                    dgvTrx.Columns[11].Visible = true;
                    dgvTrx.Columns[12].Visible = false;
                    dgvTrx.Columns[13].Visible = false;
                    dgvTrx.Columns[14].Visible = true;
                    dgvTrx.Columns[15].Visible = true;
                }
            }
        }

        /// <summary>
        /// Unlike the other views, this one is driven by the column count rather than fixed
        /// indices, so it also covers any column added later. The loop starts at 1, so it leaves
        /// column 0 untouched. Every other view sets column 0 visible, so Port stays shown.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            checked
            {
                if (rbAll.Checked)
                {
                    rbGeneral.Checked = false;
                    rbThresholds.Checked = false;
                    rbTRX50Params.Checked = false;
                    int lastIndex = dgvTrx.Columns.Count - 1;
                    for (int i = 1; i <= lastIndex; i++)
                    {
                        dgvTrx.Columns[i].Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the grid is shown or hidden, and enables the grid's first two child
        /// controls every time.
        /// </summary>
        private void dgvTrx_VisibleChanged(object sender, EventArgs e)
        {
            dgvTrx.Controls[0].Enabled = true;
            dgvTrx.Controls[1].Enabled = true;
        }
    }
}
