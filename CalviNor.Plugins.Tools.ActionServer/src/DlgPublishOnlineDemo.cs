/*
 * Offers the enum values as file types and subtypes, and loads the servers, sorted by name, when
 * the form loads. OK checks the input, builds the demo file and posts it. Only after the post
 * succeeds does it confirm, run the base OK handling and close. Any failure sets DialogResult to
 * None and keeps the form open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Server.RestAPIClient;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;

namespace CalviNor.Plugins.Tools.ActionServer
{
    /// <summary>
    /// Publishes an online demo file on an Action Server: the user picks a server (ActionServer rows of the
    /// database), gives the file's and image's addresses, a description and the file's type, and OK posts the
    /// OnlineDemoFile through the server's REST API (api/onlinedemofile/post), which stores it.
    /// </summary>
    public partial class DlgPublishOnlineDemo : GenericForm
    {
        public DlgPublishOnlineDemo()
        {
            InitializeComponent();
            HeaderText = "Publish Online Demo File";
            // Binding Enum.GetValues makes SelectedItem a boxed enum value, which is what the
            // casts in btnOK_Click expect.
            kryptonComboBoxFileType.DataSource = Enum.GetValues(typeof(FileTypes));
            kryptonComboBoxFileSubType.DataSource = Enum.GetValues(typeof(FileSubTypes));
        }

        private void DlgPublishOnlineDemo_Load(object sender, EventArgs e)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            // ToList is needed because DataSource accepts only an IList or IListSource, not the
            // lazy sequence that OrderBy returns.
            kryptonComboBoxActionServer.DataSource = sharedDAL.ActionServer.GetAll().OrderBy(s => s.Name).ToList();
            kryptonComboBoxActionServer.DisplayMember = "Name";
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            var server = kryptonComboBoxActionServer.SelectedItem as CalviNor.Shared.Domain.ActionServer;
            if (server == null || string.IsNullOrWhiteSpace(kryptonTextBoxFileUri.Text))
            {
                MessageBox.Show("Choose an Action Server and give the address of the file.", "INFO");
                // Setting DialogResult to None keeps the dialog open, so the user can correct the
                // input.
                DialogResult = DialogResult.None;
                return;
            }

            // The two addresses are trimmed and the description is passed as typed; an empty image
            // address is not checked.
            var demoFile = new OnlineDemoFile(kryptonTextBoxFileUri.Text.Trim(), kryptonTextBoxImageUri.Text.Trim(),
                kryptonTextBoxDescription.Text, (FileTypes)kryptonComboBoxFileType.SelectedItem,
                (FileSubTypes)kryptonComboBoxFileSubType.SelectedItem);
            try
            {
                // Errors from building the client and from posting both reach the catch below, and
                // either one leaves the dialog open.
                IRestAPI restAPI = new RestAPI(server.RemoteHostURL);
                restAPI.PostOnlineDemoFile(demoFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("It was not possible to publish the file on the Action Server.\n" + ex.Message, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            MessageBox.Show("The demo file was published.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The base handling runs only after a successful post.
            base.btnOK_Click(sender, e);
            Close();
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            base.btnCancel_Click(sender, e);
            Close();
        }
    }
}
