using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// Configuration for some map application
    /// </summary>
    /// 
    [Serializable]
    [DataContract]
    public class Configuration
    {
        /// <summary>
        /// Static and read-only, so XmlSerializer never writes it. It only names the file that Save
        /// and CurrentConfiguration use.
        /// </summary>
        [DataMember]
        public static String DefaultConfigFile
        {
            get 
            {
                    return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder,"RiskManagement.config");
            }
        }

        /// <summary>
        /// Path to shapefiles folder
        /// </summary>
        [DataMember]
        public String PathToMapData
        { get; set; }

        /// <summary>
        /// GSM modem COM
        /// </summary>
        [DataMember]
        public Int32 ModemCOM
        { get; set; }


        /// <summary>
        /// GSM modem baudrate
        /// </summary>
        [DataMember]
        public Int32 ModemBaudRate
        { get; set; }

        /// <summary>
        /// GSM modem Connection timeout
        /// </summary>
        [DataMember]
        public Int32 ModemTimeOut
        { get; set; }

        /// <summary>
        /// Download CSV FTP session foreground cicle
        /// </summary>
        [DataMember]
        public String TimeToCheckOutdoors
        { get; set; }

        /// <summary>
        /// Receive send SMS foreground cicle
        /// </summary>
        [DataMember]
        public String TimeToSendSMSToOutbox
        { get; set; }

        /// <summary>
        /// Receive send SMS outbox
        /// </summary>
        [DataMember]
        public String TimeToSendSMSFromTheOutbox
        { get; set; }

        /// <summary>
        /// Receive SMS foreground cicle
        /// </summary>
        [DataMember]
        public String TimeToReceiveSMS
        { get; set; }

        /// <summary>
        /// Number of SMS allowed to send by GSM modem simultaneous
        /// </summary>
        [DataMember]
        public Int32 QuantityOfSMSSendSimultaneos
        { get; set; }

        /// <summary>
        /// Number of retries for SMS sending if fails
        /// </summary>
        [DataMember]
        public Int32 SMSMaxRetrySendingNumber
        { get; set; }

        /// <summary>
        /// Receive FTP foreground cicle
        /// </summary>
        [DataMember]
        public String TimeToFetchFTPFiles
        { get; set; }

        #region FTP Configuration

        /// <summary>
        /// FTP Host adress
        /// </summary>
        [DataMember]
        public String FTPHost
        { get; set; }

        /// <summary>
        /// FTP username
        /// </summary>
        [DataMember]
        public String FTPUsername
        { get; set; }

        /// <summary>
        /// FTP password encoded
        /// </summary>
        [XmlIgnore]
        public virtual String FTPPasswordEncoded
        { get; set; }
        
        /// <summary>
        /// FTP password
        /// </summary>
        [DataMember]
        public String FTPPassword
        {
            get
            {
                // Throws when FTPPasswordEncoded is null or not Base64. The XML file carries this
                // decoded value, and loading runs the setter to rebuild the encoded one.
                return base64Decode(FTPPasswordEncoded);
            }
            set
            {
                FTPPasswordEncoded = base64Encode(value);
            }
        }

        /// <summary>
        /// FTP binary files storage directory
        /// </summary>
        [DataMember]
        public String FTPDirectory
        { get; set; }
        #endregion

        [DataMember]
        public String FTPStorageDirectory
        { get; set; }

        /// <summary>
        /// Hours after which Outdoors informs they are non-operational
        /// </summary>
        [DataMember]
        public Double CheckOutdoorsInopInterval
        { get; set; }

        /// <summary>
        /// Send Risk SMS foreground cicle
        /// </summary>
        public String TimeToSendRiskInformation
        { get; set; }

        #region Report Configuration
        [DataMember]
        public Boolean ReportBySMS
        { get; set; }


        /// <summary>
        /// prefix phonenumber countrycode
        /// </summary>
        [DataMember]
        public String ReportPhoneNumber 
        { get; set; }
        
        [DataMember]
        public Boolean ReportByEmail
        { get; set; }

        [DataMember]
        public virtual String ReportMail
        { get; set; }

        /// <summary>
        /// email mensagem SMTP SERVER
        /// </summary>
        public virtual String MailFrom
        { get; set; }

        /// <summary>
        /// email mensagem enviada TO
        /// </summary>
        public virtual String MailTo
        { get; set; }

        /// <summary>
        /// DNS Servidor SMTP
        /// </summary>
        public virtual String SMTPServer
        { get; set; }

        /// <summary>
        /// Porta Servidor SMTP
        /// </summary>
        public virtual Int32 SMTPPort
        { get; set; }

        /// <summary>
        /// Username Servidor SMTP
        /// </summary>
        public virtual String SMTPUsername
        { get; set; }

        /// <summary>
        /// PasswordEncoded Servidor SMTP
        /// </summary>
        public virtual String SMTPPasswordEncoded
        { get; set; }

        /// <summary>
        /// Password Servidor SMTP
        /// </summary>
        public virtual String SMTPPassword
        {
            get { return base64Decode(SMTPPasswordEncoded); }
            set { SMTPPasswordEncoded = base64Encode(value); }
        }

        /// <summary>Tells XmlSerializer to leave the decoded password out of the file.</summary>
        public virtual bool ShouldSerializeSMTPPassword() { return false; }

        /// <summary>
        /// Usar SSL Password Servidor SMTP
        /// </summary>
        public virtual Boolean SMTPSSL
        { get; set; }

        /// <summary>
        /// Usar Default Credentials Servidor SMTP
        /// </summary>
        public virtual Boolean SMTPUseDefaultCredentials
        { get; set; }
        #endregion

        public virtual String TimeToSendLogByEmail
        { get; set; }

        public virtual String LogStorageDirectoryAndFile
        { get; set; }
 
        public virtual Boolean SendEmailLog
        { get; set; }

        public virtual String LogMailReport
        { get; set; }

        public virtual String LogMailSubject
        { get; set; }


        /// <summary>
        /// Construtor vazio
        /// </summary>
        public Configuration()
        {}

        #region Métodos para Serialização do próprio objecto

        /// <summary>
        /// Atribui vaslores por defeito aos campos
        /// </summary>
        private void setDefaultValues() 
        {
            // Used only when the configuration file cannot be read; CurrentConfiguration then
            // saves these values.
            this.PathToMapData = @"C:\RiskApp\Forest Fire Risk\Shapefiles";
            this.CheckOutdoorsInopInterval = 97;
            this.ModemCOM = 4;
            this.ModemBaudRate = 9600;
            this.ModemTimeOut = 150;
            this.QuantityOfSMSSendSimultaneos = 1;
            this.SMSMaxRetrySendingNumber = 3;
            // Schedules are cron-style strings with seconds first. This one fires at seconds 0, 20
            // and 40 of every minute, and the outbox send below at 10, 30 and 50, so the two never
            // start in the same second.
            this.TimeToReceiveSMS = "0/20 * * * * ?";
            this.TimeToSendSMSFromTheOutbox = "10/20 * * * * ?";
            // Every ten minutes during hours 5 and 6, e.g. 05:00, 05:10 ... 06:50. The FTP fetch
            // runs an hour earlier, in hours 4 and 5.
            this.TimeToSendSMSToOutbox = "0 0/10 5-6 * * ?";
            this.TimeToFetchFTPFiles = "0 0/10 4-5 * * ?";
            this.TimeToCheckOutdoors = "0 10 7 * * ?";
            this.TimeToSendRiskInformation = "0 0/10 5-6 * * ?";
            this.TimeToSendLogByEmail = "0 0 1 * * ?";
            this.FTPHost = "127.0.0.1";
            this.FTPUsername = "<ftp-username>";
            // Goes through the setter, so FTPPasswordEncoded is set as well. Leaving it unset
            // would make later reads of FTPPassword throw.
            this.FTPPassword = "<ftp-password>";
            this.FTPStorageDirectory = @"C:\RiskApp\Forest Fire Risk\FTPfiles";
            this.FTPDirectory = @"/";
            this.ReportBySMS = false;
            this.ReportPhoneNumber = @"+3519";
            this.ReportByEmail = true;
            this.ReportMail = @"support@riskapp.example";
            this.SMTPServer = "smtp.gmail.com";
            this.MailFrom = "mailer@riskapp.example";
            this.MailTo = "mailer@riskapp.example";
            this.SMTPSSL = true;
            this.SMTPPort = 465;
            this.SMTPUseDefaultCredentials = true;
            this.SMTPUsername = "";
            this.SMTPPassword = "";
            // Per-user application data folder, so the default log path differs for each Windows
            // account.
            this.LogStorageDirectoryAndFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"log4net.txt");
            this.SendEmailLog = true;
            this.LogMailReport = @"support@riskapp.example";            
            this.LogMailSubject = "LOG";
            }
        ///
        /// <summary>
        /// Serializes an object.
        /// </summary>
        /// 
        /// <param name="file">Name of the file where the serialized object will be stored.</param>
        /// 
        private static void Serialize(string file, Configuration configuration)
        {
            // XmlSerializer ignores the DataContract attributes. Every public read/write property
            // is written, DataMember or not, and only XmlIgnore excludes one.
            XmlSerializer srz = new XmlSerializer(configuration.GetType());

            // CreateText overwrites any existing file.
            StreamWriter sw = File.CreateText(file);
            srz.Serialize(sw, configuration);
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Filled by the first successful load. Save does not update it.
        /// </summary>
        private static Configuration config = null;

        /// <summary>
        /// Deserializes an object 
        /// </summary>
        /// 
        /// <param name="file">The file where the serialized object is stored.</param>
        /// 
        /// <returns>Returns the Configuration object deserialized from the specified file.</returns>
        /// 
        private static Configuration Deserialize(string file)
        {
            XmlSerializer srz = new XmlSerializer(typeof(Configuration));

            StreamReader sr = File.OpenText(file);
            Configuration ret;
            try
            {
                ret = (Configuration)srz.Deserialize(sr);
            }
            finally
            {
                sr.Close();
            }
            return ret;
        }

        /// <summary>
        /// Saves Configuration
        /// </summary>
        public void Save() { Configuration.Serialize(Configuration.DefaultConfigFile, this); }

       /// <summary>
        /// Retorna Configuration
        /// </summary>
        public static Configuration CurrentConfiguration { 
            get {
                try
                {
                    // Only the first read touches the disk. Later reads return the cached object,
                    // even after the file changes.
                    if (config == null)
                        config = Configuration.Deserialize(Configuration.DefaultConfigFile);
                    return config;
                }
                catch (Exception e)
                {
                    // Any failure, a missing file or malformed XML alike, replaces the file with
                    // defaults. The defaults are not cached, so the next read loads the file just
                    // written. If Save itself fails, that exception escapes.
                    Configuration aux = new Configuration();
                    aux.setDefaultValues();
                    aux.Save();
                    return aux;
                }
            } 
        }

        /// <summary>
        /// Encode a string to Base64
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string base64Encode(string data)
        {
            // Null input throws here too, since data.Length is read first. Every failure comes out
            // as a plain Exception with the inner message appended. Example: "pass" encodes to
            // "cGFzcw==".
            try
            {
                byte[] dataArray = new byte[data.Length];

                dataArray = System.Text.Encoding.UTF8.GetBytes(data);
                string returnValue = System.Convert.ToBase64String(dataArray);

                return returnValue;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in base64Encode" + ex.Message);
            }
        }
        /// <summary>
        /// Decode a Base64 string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string base64Decode(string data)
        {
            try
            {
                // This UTF8Encoding does not throw on invalid bytes; they decode to U+FFFD. Bad
                // Base64 or null input does throw, wrapped as in base64Encode.
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();

                byte[] codeArray = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(codeArray, 0, codeArray.Length);
                char[] toChar = new char[charCount];
                utf8Decode.GetChars(codeArray, 0, codeArray.Length, toChar, 0);

                String returnValue = new String(toChar);

                return returnValue;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in base64Decode" + ex.Message);
            }
        }

        #endregion

    }
}
