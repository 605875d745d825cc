using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    [DesignerGenerated()]
    public partial class frmLocalTrxCmd : Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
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

        // Requis par le Concepteur Windows Form
        private IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnSend = new Button();
            GroupBox1 = new GroupBox();
            txtRspDataBytes = new TextBox();
            Label6 = new Label();
            txtRspDataAsString = new TextBox();
            Label5 = new Label();
            txtRspEx = new TextBox();
            Label4 = new Label();
            GroupBox2 = new GroupBox();
            txtAddress = new TextBox();
            Label1 = new Label();
            txtCmd = new TextBox();
            txtParams = new TextBox();
            Label3 = new Label();
            Label2 = new Label();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            SuspendLayout();
            //
            // btnSend
            //
            btnSend.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnSend.Location = new Point(12, 319);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(444, 60);
            btnSend.TabIndex = 4;
            btnSend.Text = "Send";
            btnSend.UseVisualStyleBackColor = true;
            //
            // GroupBox1
            //
            GroupBox1.Controls.Add(txtRspDataBytes);
            GroupBox1.Controls.Add(Label6);
            GroupBox1.Controls.Add(txtRspDataAsString);
            GroupBox1.Controls.Add(Label5);
            GroupBox1.Controls.Add(txtRspEx);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            GroupBox1.Location = new Point(12, 156);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(444, 157);
            GroupBox1.TabIndex = 13;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Response";
            //
            // txtRspDataBytes
            //
            txtRspDataBytes.BackColor = SystemColors.Window;
            txtRspDataBytes.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtRspDataBytes.Location = new Point(95, 66);
            txtRspDataBytes.Name = "txtRspDataBytes";
            txtRspDataBytes.ReadOnly = true;
            txtRspDataBytes.Size = new Size(300, 21);
            txtRspDataBytes.TabIndex = 6;
            //
            // Label6
            //
            Label6.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label6.Location = new Point(28, 69);
            Label6.Name = "Label6";
            Label6.Size = new Size(59, 13);
            Label6.TabIndex = 17;
            Label6.Text = "As bytes";
            //
            // txtRspDataAsString
            //
            txtRspDataAsString.BackColor = SystemColors.Window;
            txtRspDataAsString.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtRspDataAsString.Location = new Point(95, 106);
            txtRspDataAsString.Name = "txtRspDataAsString";
            txtRspDataAsString.ReadOnly = true;
            txtRspDataAsString.Size = new Size(300, 21);
            txtRspDataAsString.TabIndex = 7;
            //
            // Label5
            //
            Label5.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label5.Location = new Point(28, 109);
            Label5.Name = "Label5";
            Label5.Size = new Size(61, 13);
            Label5.TabIndex = 15;
            Label5.Text = "As string";
            //
            // txtRspEx
            //
            txtRspEx.BackColor = SystemColors.Window;
            txtRspEx.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtRspEx.Location = new Point(95, 26);
            txtRspEx.Name = "txtRspEx";
            txtRspEx.ReadOnly = true;
            txtRspEx.Size = new Size(78, 21);
            txtRspEx.TabIndex = 5;
            //
            // Label4
            //
            Label4.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label4.Location = new Point(28, 29);
            Label4.Name = "Label4";
            Label4.Size = new Size(57, 13);
            Label4.TabIndex = 13;
            Label4.Text = "Exception";
            //
            // GroupBox2
            //
            GroupBox2.Controls.Add(txtAddress);
            GroupBox2.Controls.Add(Label1);
            GroupBox2.Controls.Add(txtCmd);
            GroupBox2.Controls.Add(txtParams);
            GroupBox2.Controls.Add(Label3);
            GroupBox2.Controls.Add(Label2);
            GroupBox2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            GroupBox2.Location = new Point(12, 12);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(444, 138);
            GroupBox2.TabIndex = 14;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Request";
            //
            // txtAddress
            //
            txtAddress.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtAddress.Location = new Point(93, 27);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(78, 21);
            txtAddress.TabIndex = 1;
            //
            // Label1
            //
            Label1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label1.Location = new Point(26, 30);
            Label1.Name = "Label1";
            Label1.Size = new Size(59, 13);
            Label1.TabIndex = 10;
            Label1.Text = "Address";
            //
            // txtCmd
            //
            txtCmd.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCmd.Location = new Point(93, 57);
            txtCmd.Name = "txtCmd";
            txtCmd.Size = new Size(78, 21);
            txtCmd.TabIndex = 2;
            //
            // txtParams
            //
            txtParams.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtParams.Location = new Point(93, 97);
            txtParams.Name = "txtParams";
            txtParams.Size = new Size(300, 21);
            txtParams.TabIndex = 3;
            //
            // Label3
            //
            Label3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label3.Location = new Point(26, 100);
            Label3.Name = "Label3";
            Label3.Size = new Size(70, 13);
            Label3.TabIndex = 12;
            Label3.Text = "Parameters";
            //
            // Label2
            //
            Label2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label2.Location = new Point(26, 60);
            Label2.Name = "Label2";
            Label2.Size = new Size(59, 13);
            Label2.TabIndex = 11;
            Label2.Text = "Command";
            //
            // frmLocalTrxCmd
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(468, 392);
            Controls.Add(GroupBox2);
            Controls.Add(GroupBox1);
            Controls.Add(btnSend);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLocalTrxCmd";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "TRX local command";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ResumeLayout(false);
        }

        [AccessedThroughProperty("btnSend")]
        private Button _btnSend;
        internal virtual Button btnSend
        {
            get
            {
                return _btnSend;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(btnSend_Click);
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
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }
        [AccessedThroughProperty("txtRspDataBytes")]
        private TextBox _txtRspDataBytes;
        internal virtual TextBox txtRspDataBytes
        {
            get
            {
                return _txtRspDataBytes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtRspDataBytes = value;
            }
        }
        [AccessedThroughProperty("Label6")]
        private Label _Label6;
        internal virtual Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }
        [AccessedThroughProperty("txtRspDataAsString")]
        private TextBox _txtRspDataAsString;
        internal virtual TextBox txtRspDataAsString
        {
            get
            {
                return _txtRspDataAsString;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtRspDataAsString = value;
            }
        }
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }
        [AccessedThroughProperty("txtRspEx")]
        private TextBox _txtRspEx;
        internal virtual TextBox txtRspEx
        {
            get
            {
                return _txtRspEx;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtRspEx = value;
            }
        }
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        internal virtual GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }
        [AccessedThroughProperty("txtAddress")]
        private TextBox _txtAddress;
        internal virtual TextBox txtAddress
        {
            get
            {
                return _txtAddress;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtAddress = value;
            }
        }
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        [AccessedThroughProperty("txtCmd")]
        private TextBox _txtCmd;
        internal virtual TextBox txtCmd
        {
            get
            {
                return _txtCmd;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtCmd = value;
            }
        }
        [AccessedThroughProperty("txtParams")]
        private TextBox _txtParams;
        internal virtual TextBox txtParams
        {
            get
            {
                return _txtParams;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtParams = value;
            }
        }
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
    }
}
