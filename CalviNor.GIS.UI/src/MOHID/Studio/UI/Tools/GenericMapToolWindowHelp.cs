/*
 * A dockable help window that shows a title and help text. The constructor stores them and centers
 * the window, and Load copies them into the title label and the read-only text box.
 */
namespace MOHID.Studio.UI.Tools
{
    using CalviNor.Generic.UI.Controls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class GenericMapToolWindowHelp : PT.FrameworkIntegration.UI.Forms.GenericDockableToolWindow
    {
        private string helpText;
        private string helpTitle;
        private Image helpImage;

        public GenericMapToolWindowHelp(string helpTextTitle, string helpText, Image helpImage)
        {
            this.InitializeComponent();
            this.helpText = helpText;
            helpTitle = helpTextTitle;
            this.helpImage = helpImage;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The text is set only at Load, after the designer has built the controls.
        /// </summary>
        private void GenericMapToolWindowHelp_Load(object sender, EventArgs e)
        {
            kryptonLabelToolTitle.Text = helpTitle;
            kryptonRichTextBoxHelp.Text = helpText;
        }
    }
}
