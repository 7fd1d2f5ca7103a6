/*
 * Drives the licence request wizard through its real forms with a scripted UI, and checks what it
 * shows and what reaches a local SMTP sink. The global Configuration is pointed at the sink for
 * the duration of the test and restored in finally, even when the test fails. The script's steps
 * are queued before the modal ShowDialog; each step returns false to be tried again until its form
 * or step is showing, and true to move on to the next step.
 */
using System.Linq;
using System.Windows.Forms;
using CalviNor.LicenseManager.Forms;
using CalviNor.LicenseManager.UI.Forms;
using CalviNor.LicenseManager.UI.Forms.Wizzard;
using CalviNor.Utils;
using Xunit;

namespace CalviNor.Tests
{
    // The licence request wizard of the licence dialog (Home > License > Request a License): going forward,
    // Step 2 shows the request made from Step 1 and Step 3 the e-mail typed there, and the request is mailed
    // through the configured SMTP server. No licence comes of it.
    public class LicenseRequestWizardTests
    {
        [Fact]
        public void GoingForwardTheStepsShowTheRequestAndItIsMailed()
        {
            const string email = "ana.silva@example.org";
            using (var sink = new SmtpSink())
            {
                // The SMTP settings are copied here so that finally can put them back after the
                // test points them at the sink.
                Configuration config = Configuration.CurrentConfiguration;
                string server = config.SMTPServer, user = config.SMTPUsername;
                int port = config.SMTPPort;
                bool ssl = config.SMTPSSL;
                string requestShown = null, emailShown = null, codeInfo = null;
                try
                {
                    // The local sink on its own port, with no SSL and an empty user name, receives
                    // the request instead of a real server.
                    config.SMTPServer = "127.0.0.1";
                    config.SMTPPort = sink.Port;
                    config.SMTPSSL = false;
                    config.SMTPUsername = "";
                    // Saved so that the changed values are in the stored configuration, not only
                    // in this object.
                    config.Save();

                    using (var dialog = new DlgLicenseManagement())
                    using (var script = new UiScript(60))
                    {
                        DlgGenerateLicenseRequestWizzard wizard = null;
                        script.Step(() =>
                        {
                            // Returning false until the dialog is visible makes the script wait
                            // for ShowDialog before it clicks.
                            if (!dialog.Visible)
                                return false;
                            UiScript.Click(dialog, "kryptonButtonLicenseRequest");
                            return true;
                        }).Step(() =>
                        {
                            // Open is expected to return null until the wizard form is open, in
                            // which case the step returns false and is tried again.
                            wizard = script.Open<DlgGenerateLicenseRequestWizzard>();
                            var step1 = wizard == null ? null : wizard.GetCurrentStep as LicenseRequestStep1;
                            if (step1 == null)
                                return false;
                            // The first name gets a value distinct from the other fields so that
                            // the request text can later be checked for "First Name:" followed by
                            // that value.
                            foreach (var field in new[] { "FirstName", "LastName", "Organization", "Address1", "City", "State", "PostalCode", "PhoneNumber" })
                                UiScript.Find<TextBox>(step1, "kryptonTextBox" + field).Text = field == "FirstName" ? "Ana" : "Lisboa 1";
                            UiScript.Find<TextBox>(step1, "kryptonTextBoxEmail").Text = email;
                            UiScript.Find<ComboBox>(step1, "kryptonComboBoxCountry").SelectedIndex = 0;
                            UiScript.Click(wizard, "next");
                            return true;
                        }).Step(() =>
                        {
                            var step2 = wizard.GetCurrentStep as Step2;
                            if (step2 == null)
                                return false;
                            // The request text built from Step 1 is read once Step 2 is showing,
                            // so it can be compared with what Step 2 displays.
                            codeInfo = ((LicenseRequestStep1)wizard.GetStep("Step1")).CodeInfo;
                            requestShown = UiScript.Find<RichTextBox>(step2, "kryptonRichTextBox1").Text;
                            UiScript.Click(wizard, "next");
                            return true;
                        }).Step(() =>
                        {
                            var step3 = wizard.GetCurrentStep as Step3;
                            if (step3 == null)
                                return false;
                            emailShown = UiScript.Find<TextBox>(step3, "kryptonTextBoxEmail1").Text;
                            // The internal service is selected as the way to send, and the second
                            // e-mail box is given the same address as the first.
                            UiScript.Find<RadioButton>(step3, "kryptonRadioButtonInternalService").Checked = true;
                            UiScript.Find<TextBox>(step3, "kryptonTextBoxEmail2").Text = email;
                            UiScript.Click(wizard, "next");
                            return true;
                        }).Step(() =>
                        {
                            // The last next is clicked only once the wizard has reached Step 4.
                            if (wizard.GetCurrentStep != wizard.GetStep("Step4"))
                                return false;
                            UiScript.Click(wizard, "next");
                            return true;
                        }).Step(() => !wizard.Visible);
                        dialog.ShowDialog();
                        // On a timeout, the script's messages become the failure text.
                        Assert.False(script.TimedOut, string.Join(" | ", script.Messages) );
                        Assert.Null(script.Error);
                        Assert.Empty(script.Messages);
                    }
                }
                finally
                {
                    // Runs even if the dialog threw, so later tests never see the sink's server
                    // and port.
                    config = Configuration.CurrentConfiguration;
                    config.SMTPServer = server;
                    config.SMTPPort = port;
                    config.SMTPSSL = ssl;
                    config.SMTPUsername = user;
                    config.Save();
                    // Reset to null so that no sender value from this test carries over into other
                    // tests.
                    EmailHandler.MailFrom = null;
                }

                Assert.Contains("First Name: Ana", codeInfo);
                // Line endings are unified because a RichTextBox reports its text with "\n" only.
                Assert.Equal(codeInfo.Replace("\r\n", "\n"), requestShown.Replace("\r\n", "\n"));
                Assert.Equal(email, emailShown);
                // Single also asserts that exactly one mail was sent.
                string message = sink.Messages.Single();
                Assert.Contains("Subject: License Request for", message);
                Assert.Contains(email, message);
            }
        }
    }
}
