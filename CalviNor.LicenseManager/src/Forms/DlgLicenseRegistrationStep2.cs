/*
 * Dialog that shows the license request text in a rich text box when it loads, and copies the same
 * text to the clipboard when its button is clicked. Callers must set LicenseRequestInfo before the
 * form loads, since the load handler reads it only once.
 */
using CalviNor.Generic.UI.Controls;
using System;
using System.Windows.Forms;

namespace CalviNor.LicenseManager.Forms
{
	public partial class DlgLicenseRegistrationStep2 : GenericForm
	{
		private string info;

		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;

		private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel2;

		private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox kryptonRichTextBox1;

		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;

		private string licenseRequestInfo;
		public string LicenseRequestInfo
		{
			get
			{
				string result = this.licenseRequestInfo;
				return result;
			}
			set
			{
				this.licenseRequestInfo = value;
			}
		}
		public DlgLicenseRegistrationStep2()
		{
			this.InitializeComponent();
			this.ShowBtnOkCancel = false;
			this.CreateScope = false;
		}
		private void DlgLicenseRegistration_Load(object sender, EventArgs e)
		{
			// Replaces the heading that InitializeComponent loaded from resources.
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = global::CalviNor.Utils.ApplicationDetails.ProductTitle + " License";
			this.kryptonRichTextBox1.Text = this.LicenseRequestInfo;
		}

		private void kryptonButtonClipBoard_Click(object sender, EventArgs e)
		{
			// Passing true keeps the text on the clipboard after the application exits; a null
			// request text makes this call throw.
			global::System.Windows.Forms.Clipboard.SetDataObject(this.LicenseRequestInfo, true);
		}
	}
}
