/*
 * Shows a web page in a dockable tab, with back, forward and home buttons in a header above the
 * embedded browser. The caller sets URL and HeaderText before the form loads. The load handler
 * then navigates to URL, labels the tab and header, and hooks browser events so the back and
 * forward buttons are enabled only when the history allows it. Home navigates to URL again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MOHID.UI.Studio.Properties;
using WeifenLuo.WinFormsUI.Docking;
using ComponentFactory.Krypton.Toolkit;

namespace MOHID.UI.Studio
{
    public partial class WebSiteInBrowser : DockContent
    {
        /// <summary>
        /// Read on load and on every home click, so it must be set before the form is shown.
        /// </summary>
        public String URL { get; set; }

        public String HeaderText { get; set; }

        public WebSiteInBrowser()
        {
            this.InitializeComponent();
        }

        private void WebSiteInBrowser_Load(object sender, EventArgs e)
        {
            this.CloseButtonVisible = true;
            this.TabText = this.HeaderText;

            this.webBrowser1.Navigate(this.URL);

            this.kryptonHeaderGroup1.ValuesPrimary.Description = "MOHID Studio - " + this.HeaderText;

            webBrowser1.CanGoBackChanged += new EventHandler(webBrowser1_CanGoBackChanged);
            webBrowser1.CanGoForwardChanged += new EventHandler(webBrowser1_CanGoForwardChanged);

            // Called once directly with null arguments because the events fire only on change, so
            // the buttons start in the right state.
            this.webBrowser1_CanGoForwardChanged(null, null);
            this.webBrowser1_CanGoBackChanged(null, null);
        }

        private void webBrowser1_CanGoForwardChanged(object sender, EventArgs e)
        {
            if (webBrowser1.CanGoForward)
            {
                buttonSpecHeaderGroupForward.Enabled = ButtonEnabled.True;
            }
            else
            {
                buttonSpecHeaderGroupForward.Enabled = ButtonEnabled.False;
            }
        }

        private void webBrowser1_CanGoBackChanged(object sender, EventArgs e)
        {
            if (webBrowser1.CanGoBack)
            {
                buttonSpecHeaderGroupBackward.Enabled = ButtonEnabled.True;
            }
            else
            {
                buttonSpecHeaderGroupBackward.Enabled = ButtonEnabled.False;
            }
        }

        /// <summary>
        /// The designer wires this to the back button; the guard skips GoBack when there is no
        /// earlier page.
        /// </summary>
        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            if (this.webBrowser1.CanGoBack)
            {
                this.webBrowser1.GoBack();
            }
        }

        /// <summary>
        /// The home button returns to the start page stored in URL.
        /// </summary>
        private void buttonSpecHeaderGroup3_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(this.URL);
        }

        private void buttonSpecHeaderGroup2_Click(object sender, EventArgs e)
        {
            if (this.webBrowser1.CanGoForward)
            {
                this.webBrowser1.GoForward();
            }
        }
    }
}
