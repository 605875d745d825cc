/*
 * Dialog that asks for a user name and a store name, prefilled from and saved back to the
 * application settings. On Load both boxes take the saved values and the user box is focused with
 * its text selected. Choosing OK, or pressing Enter in either box, sets DialogResult to OK and
 * closes. FormClosing saves the settings only in that case, so Cancel or any other close leaves
 * them unchanged. The control properties attach their Click or KeyPress handlers whenever
 * InitializeComponent assigns a control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
	
	[DesignerGenerated]
	public class frmUser : Form
	{
		private IContainer components;

		[AccessedThroughProperty("txtUser")]
		private TextBox _txtUser;
		[AccessedThroughProperty("txtStore")]
		private TextBox _txtStore;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[AccessedThroughProperty("butOk")]
		private Button _butOk;
		[AccessedThroughProperty("butCancel")]
		private Button _butCancel;

		/// <summary>
		/// Load and FormClosing are hooked before InitializeComponent runs. The control handlers
		/// are attached by the property setters during InitializeComponent.
		/// </summary>
		public frmUser()
		{
			Load += frmUser_Load;
			FormClosing += frmUser_FormClosing;
			InitializeComponent();
		}
        /// <summary>
        /// Releases the components container when disposing, and always calls the base Dispose even
        /// if that throws.
        /// </summary>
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


        /// <summary>
        /// Replacing the text box moves the Enter-key handler from the old box to the new one, so a
        /// swapped control never keeps a stale subscription.
        /// </summary>
        internal virtual TextBox txtUser
        {
            get
            {
                return _txtUser;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler handler = new KeyPressEventHandler(txtUser_KeyPress);
                if (_txtUser != null)
                {
                    _txtUser.KeyPress -= handler;
                }
                _txtUser = value;
                if (_txtUser != null)
                {
                    _txtUser.KeyPress += handler;
                }
            }
        }

        /// <summary>
        /// Same handler rewiring as txtUser, attaching the store box's Enter-key handler.
        /// </summary>
        internal virtual TextBox txtStore
        {
            get
            {
                return _txtStore;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler handler = new KeyPressEventHandler(txtStore_KeyPress);
                if (_txtStore != null)
                {
                    _txtStore.KeyPress -= handler;
                }
                _txtStore = value;
                if (_txtStore != null)
                {
                    _txtStore.KeyPress += handler;
                }
            }
        }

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

        /// <summary>
        /// Assigning a button moves the Click handler to it; butCancel below follows the same
        /// pattern.
        /// </summary>
        internal virtual Button butOk
        {
            get
            {
                return _butOk;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(butOk_Click);
                if (_butOk != null)
                {
                    _butOk.Click -= handler;
                }
                _butOk = value;
                if (_butOk != null)
                {
                    _butOk.Click += handler;
                }
            }
        }

        internal virtual Button butCancel
        {
            get
            {
                return _butCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(butCancel_Click);
                if (_butCancel != null)
                {
                    _butCancel.Click -= handler;
                }
                _butCancel = value;
                if (_butCancel != null)
                {
                    _butCancel.Click += handler;
                }
            }
        }

        [DebuggerStepThrough()]
		private void InitializeComponent()
		{
			txtUser = new TextBox();
			txtStore = new TextBox();
			Label1 = new Label();
			Label2 = new Label();
			butOk = new Button();
			butCancel = new Button();
			SuspendLayout();
			//
			//txtUser
			//
			txtUser.Location = new System.Drawing.Point(64, 24);
			txtUser.Name = "txtUser";
			txtUser.Size = new System.Drawing.Size(177, 21);
			txtUser.TabIndex = 0;
			txtUser.Text = "<user>";
			//
			//txtStore
			//
			txtStore.Location = new System.Drawing.Point(64, 51);
			txtStore.Name = "txtStore";
			txtStore.Size = new System.Drawing.Size(177, 21);
			txtStore.TabIndex = 1;
			txtStore.Text = "<store>";
			//
			//Label1
			//
			Label1.AutoSize = true;
			Label1.Location = new System.Drawing.Point(25, 27);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(33, 13);
			Label1.TabIndex = 1;
			Label1.Text = "User:";
			//
			//Label2
			//
			Label2.AutoSize = true;
			Label2.Location = new System.Drawing.Point(25, 54);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(37, 13);
			Label2.TabIndex = 1;
			Label2.Text = "Store:";
			//
			//butOk
			//
			butOk.Location = new System.Drawing.Point(64, 90);
			butOk.Name = "butOk";
			butOk.Size = new System.Drawing.Size(85, 30);
			butOk.TabIndex = 2;
			butOk.Text = "OK";
			butOk.UseVisualStyleBackColor = true;
			//
			//butCancel
			//
			butCancel.Location = new System.Drawing.Point(156, 90);
			butCancel.Name = "butCancel";
			butCancel.Size = new System.Drawing.Size(85, 30);
			butCancel.TabIndex = 3;
			butCancel.Text = "Cancel";
			butCancel.UseVisualStyleBackColor = true;
			//
			//frmUser
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(297, 141);
			Controls.Add(butCancel);
			Controls.Add(butOk);
			Controls.Add(Label2);
			Controls.Add(Label1);
			Controls.Add(txtStore);
			Controls.Add(txtUser);
			Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmUser";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Enter user and store name";
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// The designer's "&lt;user&gt;" and "&lt;store&gt;" placeholders are replaced here by the
		/// saved settings. Selecting all the text lets typing overwrite the saved name at once.
		/// </summary>
		private void frmUser_Load(object sender, EventArgs e)
		{
			txtUser.Text = RENRIREN.My.MySettingsProperty.Settings.User;
			txtStore.Text = RENRIREN.My.MySettingsProperty.Settings.Store;
			txtUser.Focus();
			txtUser.SelectAll();
		}

		/// <summary>
		/// Settings are written and saved only when the dialog is closing with DialogResult OK.
		/// </summary>
		private void frmUser_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				RENRIREN.My.MySettingsProperty.Settings.User = txtUser.Text;
				RENRIREN.My.MySettingsProperty.Settings.Store = txtStore.Text;
				RENRIREN.My.MySettingsProperty.Settings.Save();
			}
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// '\r' is the Enter key, so Enter in the user box confirms the whole dialog just like the
		/// OK button.
		/// </summary>
		private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Enter in the store box also confirms the dialog, saving both fields.
		/// </summary>
		private void txtStore_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

	}
}
