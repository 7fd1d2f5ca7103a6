using System;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace CalviNor.Utils
{
    /// <summary>
    /// Sends mail over SMTP with the server, port, SSL and credentials of
    /// Configuration.CurrentConfiguration. The sends return false instead of throwing.
    /// </summary>
    public static class EmailHandler
    {
        static string mailFrom;

        /// <summary>Sender address; Configuration's MailFrom until set (e.g. to the address a user typed).</summary>
        public static string MailFrom
        {
            get { return string.IsNullOrEmpty(mailFrom) ? Configuration.CurrentConfiguration.MailFrom : mailFrom; }
            set { mailFrom = value; }
        }

        /// <summary>True for one address of the form name@domain.tld.</summary>
        public static bool ValidateEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && Regex.IsMatch(email.Trim(), @"^[^@\s<>,;]+@[^@\s<>,;]+\.[^@\s<>,;.]+$");
        }

        /// <summary>
        /// Sends a plain-text message to one or more addresses (separated by ',' or ';'), with the
        /// file attachment when it names one and a copy to cc when given. True when the server took it.
        /// </summary>
        public static bool SendEmailMessage(string subject, string body, string to, string attachment, string cc = null)
        {
            using (var message = new MailMessage())
            {
                message.Subject = subject;
                message.Body = body;
                return Send(message, to, attachment, cc);
            }
        }

        /// <summary>Sends an HTML message (with its linked resources) as SendEmailMessage does.</summary>
        public static bool SendEmailMessageHTML(string to, string subject, AlternateView htmlView, string attachment, string cc)
        {
            using (var message = new MailMessage())
            {
                message.Subject = subject;
                message.IsBodyHtml = true;
                if (htmlView != null)
                    message.AlternateViews.Add(htmlView);
                return Send(message, to, attachment, cc);
            }
        }

        static bool Send(MailMessage message, string to, string attachment, string cc)
        {
            try
            {
                Configuration config = Configuration.CurrentConfiguration;
                message.From = new MailAddress(MailFrom);
                foreach (string address in (to ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    message.To.Add(address.Trim());
                if (!string.IsNullOrEmpty(cc))
                    message.CC.Add(cc);
                if (!string.IsNullOrEmpty(attachment))
                    message.Attachments.Add(new Attachment(attachment));

                using (var client = new SmtpClient(config.SMTPServer, config.SMTPPort > 0 ? config.SMTPPort : 25))
                {
                    client.EnableSsl = config.SMTPSSL;
                    client.UseDefaultCredentials = config.SMTPUseDefaultCredentials;
                    if (!config.SMTPUseDefaultCredentials && !string.IsNullOrEmpty(config.SMTPUsername))
                        client.Credentials = new NetworkCredential(config.SMTPUsername, config.SMTPPassword);
                    client.Send(message);
                }
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("EmailHandler: " + e.Message);
                return false;
            }
        }
    }
}
