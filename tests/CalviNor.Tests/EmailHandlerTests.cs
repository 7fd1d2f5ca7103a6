using System.Linq;
using CalviNor.Utils;
using Xunit;

namespace CalviNor.Tests
{
    // A message sent with the SMTP settings of the shared configuration reaches the server.
    public class EmailHandlerTests
    {
        [Fact]
        public void SendReachesTheConfiguredServer()
        {
            using (var sink = new SmtpSink())
            {
                Configuration config = Configuration.CurrentConfiguration;
                string server = config.SMTPServer, from = config.MailFrom, user = config.SMTPUsername;
                int port = config.SMTPPort;
                bool ssl = config.SMTPSSL;
                try
                {
                    config.SMTPServer = "127.0.0.1";
                    config.SMTPPort = sink.Port;
                    config.SMTPSSL = false;
                    config.SMTPUsername = "";
                    config.MailFrom = "studio@localhost.test";
                    config.Save();

                    Assert.True(EmailHandler.SendEmailMessage("Model run finished", "The run ended.", "support@localhost.test", string.Empty));
                    Assert.False(EmailHandler.ValidateEmail("not an address"));
                }
                finally
                {
                    config = Configuration.CurrentConfiguration;
                    config.SMTPServer = server;
                    config.SMTPPort = port;
                    config.SMTPSSL = ssl;
                    config.SMTPUsername = user;
                    config.MailFrom = from;
                    config.Save();
                }
                string message = sink.Messages.Single();
                Assert.Contains("Subject: Model run finished", message);
                Assert.Contains("support@localhost.test", message);
            }
        }

        [Fact]
        public void TheSMTPPasswordIsSavedEncodedAndAPlainOneFromAnOlderFileIsStillRead()
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Configuration));
            var writer = new System.IO.StringWriter();
            serializer.Serialize(writer, new Configuration { SMTPPassword = "s3cret-pass" });
            string xml = writer.ToString();
            Assert.DoesNotContain("s3cret-pass", xml);
            Assert.Equal("s3cret-pass", ((Configuration)serializer.Deserialize(new System.IO.StringReader(xml))).SMTPPassword);

            string older = "<Configuration><SMTPPassword>old-pass</SMTPPassword></Configuration>";
            Assert.Equal("old-pass", ((Configuration)serializer.Deserialize(new System.IO.StringReader(older))).SMTPPassword);
        }
    }
}
