using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RENRIREN
{
    [DesignerGenerated]
    public partial class frmDefineBatch : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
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
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            GroupBox1 = new GroupBox();
            GroupBox2 = new GroupBox();
            ListBoxBatch = new ListBox();
            Label2 = new Label();
            Label1 = new Label();
            ButtonDelete = new Button();
            ButtonAdd = new Button();
            LabelBarCode = new Label();
            TextBoxBarCode = new TextBox();
            ButtonOK = new Button();
            ButtonLoad = new Button();
            ButtonSave = new Button();
            ButtonNew = new Button();
            OpenFileDialog = new OpenFileDialog();
            SaveFileDialog = new SaveFileDialog();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            SuspendLayout();
            // GroupBox1
            // 
            GroupBox1.Controls.Add(GroupBox2);
            GroupBox1.Controls.Add(ButtonOK);
            GroupBox1.Controls.Add(ButtonLoad);
            GroupBox1.Controls.Add(ButtonSave);
            GroupBox1.Controls.Add(ButtonNew);
            GroupBox1.Dock = DockStyle.Fill;
            GroupBox1.Location = new Point(0, 0);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(359, 345);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(ListBoxBatch);
            GroupBox2.Controls.Add(Label2);
            GroupBox2.Controls.Add(Label1);
            GroupBox2.Controls.Add(ButtonDelete);
            GroupBox2.Controls.Add(ButtonAdd);
            GroupBox2.Controls.Add(LabelBarCode);
            GroupBox2.Controls.Add(TextBoxBarCode);
            GroupBox2.Location = new Point(122, 14);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(226, 318);
            GroupBox2.TabIndex = 4;
            GroupBox2.TabStop = false;
            // 
            // ListBoxBatch
            // 
            ListBoxBatch.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ListBoxBatch.FormattingEnabled = true;
            ListBoxBatch.ItemHeight = 14;
            ListBoxBatch.Location = new Point(9, 107);
            ListBoxBatch.Name = "ListBoxBatch";
            ListBoxBatch.ScrollAlwaysVisible = true;
            ListBoxBatch.Size = new Size(206, 200);
            ListBoxBatch.TabIndex = 8;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label2.Location = new Point(68, 86);
            Label2.Name = "Label2";
            Label2.Size = new Size(46, 13);
            Label2.TabIndex = 7;
            Label2.Text = "Address";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.Location = new Point(6, 86);
            Label1.Name = "Label1";
            Label1.Size = new Size(25, 13);
            Label1.TabIndex = 6;
            Label1.Text = "Tag";
            // 
            // ButtonDelete
            // 
            ButtonDelete.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ButtonDelete.Location = new Point(115, 41);
            ButtonDelete.Name = "ButtonDelete";
            ButtonDelete.Size = new Size(100, 30);
            ButtonDelete.TabIndex = 5;
            ButtonDelete.Text = "Delete";
            ButtonDelete.UseVisualStyleBackColor = true;
            // 
            // ButtonAdd
            // 
            ButtonAdd.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ButtonAdd.Location = new Point(9, 41);
            ButtonAdd.Name = "ButtonAdd";
            ButtonAdd.Size = new Size(100, 30);
            ButtonAdd.TabIndex = 4;
            ButtonAdd.Text = "Add";
            ButtonAdd.UseVisualStyleBackColor = true;
            // 
            // LabelBarCode
            // 
            LabelBarCode.AutoSize = true;
            LabelBarCode.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelBarCode.Location = new Point(6, 14);
            LabelBarCode.Name = "LabelBarCode";
            LabelBarCode.Size = new Size(46, 13);
            LabelBarCode.TabIndex = 2;
            LabelBarCode.Text = "Address";
            // 
            // TextBoxBarCode
            // 
            TextBoxBarCode.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBoxBarCode.Location = new Point(58, 11);
            TextBoxBarCode.Name = "TextBoxBarCode";
            TextBoxBarCode.Size = new Size(157, 20);
            TextBoxBarCode.TabIndex = 3;
            // 
            // ButtonOK
            // 
            ButtonOK.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ButtonOK.Location = new Point(12, 302);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(100, 30);
            ButtonOK.TabIndex = 3;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonLoad
            // 
            ButtonLoad.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ButtonLoad.Location = new Point(12, 55);
            ButtonLoad.Name = "ButtonLoad";
            ButtonLoad.Size = new Size(100, 30);
            ButtonLoad.TabIndex = 2;
            ButtonLoad.Text = "Load  batch";
            ButtonLoad.UseVisualStyleBackColor = true;
            // 
            // ButtonSave
            // 
            ButtonSave.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ButtonSave.Location = new Point(12, 91);
            ButtonSave.Name = "ButtonSave";
            ButtonSave.Size = new Size(100, 30);
            ButtonSave.TabIndex = 1;
            ButtonSave.Text = "Save  batch";
            ButtonSave.UseVisualStyleBackColor = true;
            // 
            // ButtonNew
            // 
            ButtonNew.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ButtonNew.Location = new Point(12, 19);
            ButtonNew.Name = "ButtonNew";
            ButtonNew.Size = new Size(100, 30);
            ButtonNew.TabIndex = 0;
            ButtonNew.Text = "New batch";
            ButtonNew.UseVisualStyleBackColor = true;
            // 
            // OpenFileDialog
            // 
            OpenFileDialog.DefaultExt = "*.eslb";
            OpenFileDialog.FileName = "*.eslb";
            OpenFileDialog.Filter = "ESL batch files|*.eslb|All files|*.*";
            OpenFileDialog.Title = "Open ESL batch file...";
            // 
            // SaveFileDialog
            // 
            SaveFileDialog.DefaultExt = "*.eslb";
            SaveFileDialog.Filter = "ESL batch file|*.eslb";
            SaveFileDialog.Title = "Save ESL batch file...";
            // 
            // DefineBatch
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(359, 345);
            ControlBox = false;
            Controls.Add(GroupBox1);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmDefineBatch";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "DefineBatch";
            GroupBox1.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ResumeLayout(false);
        }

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

        private GroupBox _GroupBox1;
        internal virtual Button ButtonNew
        {
            get
            {
                return _ButtonNew;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ButtonNew_Click;
                if (_ButtonNew != null)
                {
                    _ButtonNew.Click -= handler;
                }

                _ButtonNew = value;
                if (_ButtonNew != null)
                {
                    _ButtonNew.Click += handler;
                }
            }
        }

        private Button _ButtonNew;
        internal virtual Button ButtonOK
        {
            get
            {
                return _ButtonOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ButtonOK_Click;
                if (_ButtonOK != null)
                {
                    _ButtonOK.Click -= handler;
                }

                _ButtonOK = value;
                if (_ButtonOK != null)
                {
                    _ButtonOK.Click += handler;
                }
            }
        }

        private Button _ButtonOK;
        internal virtual Button ButtonLoad
        {
            get
            {
                return _ButtonLoad;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ButtonLoad_Click;
                if (_ButtonLoad != null)
                {
                    _ButtonLoad.Click -= handler;
                }

                _ButtonLoad = value;
                if (_ButtonLoad != null)
                {
                    _ButtonLoad.Click += handler;
                }
            }
        }

        private Button _ButtonLoad;
        internal virtual Button ButtonSave
        {
            get
            {
                return _ButtonSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ButtonSave_Click;
                if (_ButtonSave != null)
                {
                    _ButtonSave.Click -= handler;
                }

                _ButtonSave = value;
                if (_ButtonSave != null)
                {
                    _ButtonSave.Click += handler;
                }
            }
        }

        private Button _ButtonSave;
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

        private GroupBox _GroupBox2;
        internal virtual ListBox ListBoxBatch
        {
            get
            {
                return _ListBoxBatch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ListBoxBatch = value;
            }
        }

        private ListBox _ListBoxBatch;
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

        private Label _Label2;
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

        private Label _Label1;
        internal virtual Button ButtonDelete
        {
            get
            {
                return _ButtonDelete;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ButtonDelete_Click;
                if (_ButtonDelete != null)
                {
                    _ButtonDelete.Click -= handler;
                }

                _ButtonDelete = value;
                if (_ButtonDelete != null)
                {
                    _ButtonDelete.Click += handler;
                }
            }
        }

        private Button _ButtonDelete;
        internal virtual Button ButtonAdd
        {
            get
            {
                return _ButtonAdd;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ButtonAdd_Click;
                if (_ButtonAdd != null)
                {
                    _ButtonAdd.Click -= handler;
                }

                _ButtonAdd = value;
                if (_ButtonAdd != null)
                {
                    _ButtonAdd.Click += handler;
                }
            }
        }

        private Button _ButtonAdd;
        internal virtual Label LabelBarCode
        {
            get
            {
                return _LabelBarCode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelBarCode = value;
            }
        }

        private Label _LabelBarCode;
        internal virtual TextBox TextBoxBarCode
        {
            get
            {
                return _TextBoxBarCode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler handler = TextBoxBarCode_KeyPress;
                if (_TextBoxBarCode != null)
                {
                    _TextBoxBarCode.KeyPress -= handler;
                }

                _TextBoxBarCode = value;
                if (_TextBoxBarCode != null)
                {
                    _TextBoxBarCode.KeyPress += handler;
                }
            }
        }

        private TextBox _TextBoxBarCode;
        internal virtual OpenFileDialog OpenFileDialog
        {
            get
            {
                return _OpenFileDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog = value;
            }
        }

        private OpenFileDialog _OpenFileDialog;
        internal virtual SaveFileDialog SaveFileDialog
        {
            get
            {
                return _SaveFileDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog = value;
            }
        }

        private SaveFileDialog _SaveFileDialog;
    }
}
