/*
 * Fills the About dialog from the executable's assembly information when the dialog loads, and
 * closes it when OK is clicked.
 */
using System;

namespace RENRIREN
{
	public partial class frmAboutBox
	{
		public frmAboutBox()
		{
			// Load only fires once the form is shown, so it can be hooked before the controls
			// exist.
			Load += frmAboutBox_Load;
			InitializeComponent();
		}

		/// <summary>
		/// Product, version and copyright come from the exe's assembly information.
		/// </summary>
		private void frmAboutBox_Load(object sender, EventArgs e)
		{
			Text = "About " + My.MyProject.Application.Info.Title;
			LabelProductName.Text = My.MyProject.Application.Info.ProductName;
			LabelVersion.Text = "Version " + My.MyProject.Application.Info.Version.ToString();
			LabelCopyright.Text = My.MyProject.Application.Info.Copyright;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
