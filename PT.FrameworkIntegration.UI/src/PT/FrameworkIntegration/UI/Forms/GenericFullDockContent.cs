/*
 * Dockable content window with a header panel, whose right label shows the application's product
 * title.
 */
namespace PT.FrameworkIntegration.UI.Forms
{
    using System;

    using PT.FrameworkIntegration.Utils;

    public partial class GenericFullDockContent : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public GenericFullDockContent()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The title is set at load time rather than in the designer.
        /// </summary>
        private void GenericForm_Load(object sender, EventArgs e)
        {
            kryptonLabelTitleRight.Text = ApplicationDetails.ProductTitle;
        }
    }
}
