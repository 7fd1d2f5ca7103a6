/*
 * Shows the contents of an error log file in a read-only report dialog and lets the user send it.
 * When the form loads, the file named in the constructor is read into the rich text box. Clicking
 * the mail button passes the same path to EmailHandler, addressed to the configured error-report
 * recipient. If sending reports failure, the file text is copied to the clipboard with
 * instructions and a message box explains what to do. The dialog closes either way.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common.Logging;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.Generic.UI.Controls
{
    public partial class DlgErrorReport : GenericForm
    {
        private String filename;

        public DlgErrorReport(String filename)
        {
            InitializeComponent();
            this.filename = filename;
            // Hides the base form's OK button and turns its cancel button into a single close
            // button, through the base class's UpdateCloseOkCancelButtons.
            ShowBtnOkCancel = false;
        }

        private void DlgErrorReport_Load(object sender, EventArgs e)
        {
            kryptonHeaderGroup1.ValuesPrimary.Heading = "MOHID Studio detected an error";
            // If the file cannot be opened or read, a generic message box is shown and the
            // exception is logged. The dialog still opens, with an empty text box.
            try{
                TextReader textReader = new StreamReader(filename);
                kryptonRichTextBoxErrorReport.Text = textReader.ReadToEnd();
                textReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error");
                ILog logger = LogManager.GetLogger(typeof(DlgErrorReport));
                logger.Error(ex.Message, ex);

            }
            
            kryptonHeaderGroup1.ValuesPrimary.Heading = "MOHID Studio detected an error";
            
        }

        private void kryptonButtonOutlook_Click(object sender, EventArgs e)
        {
            const string emailMessage =
                            "A new error was detected and made MOHID Studio crash.";
            String mail = Configuration.CurrentConfiguration.MailErrorReport;
            // A false return is the only trigger for the clipboard fallback below.
            if (!EmailHandler.SendEmailMessage("MOHID Studio Error Log", emailMessage, mail, filename, null))
            {
                TextReader textReader = new StreamReader(filename);
                // The file is read again from disk rather than taken from the text box, so the
                // clipboard gets the file as it is now, with the instruction header in front.
                Clipboard.SetDataObject("Please copy this information and send by e-mail to:" + "\r\n\r\n" + "\t\t\t\t" + "support@helpdesk.example" + "\r\n\r\n * * * * * * * * * * * * *\r\n\r\n" + textReader.ReadToEnd());
                textReader.Close();
                MessageBox.Show("The error log was copy to the clipboard." + "\n" + " Please paste on a e-mail and send it to: support@helpdesk.example", "Send error report failed", MessageBoxButtons.OK, MessageBoxIcon.Error);                                
            }
            // Runs whether sending succeeded or fell back to the clipboard.
            Close();
            Dispose();
        }

    }
}
