/*
 * Holds the shared application settings (mail and SMTP delivery, log mailing, database choice,
 * licence, language and branding) and persists them as XML in Shared.config under the application
 * configuration folder. CurrentConfiguration is the entry point. Its first successful read
 * deserializes the file into a static cache. Any failure instead builds a default set, writes it
 * to disk and returns it. Save writes an instance back to the same path, overwriting it. In the
 * XML the SMTP password appears only in Base64 form, and SMTPPassword translates through the two
 * Base64 helpers on every get and set.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.Security.Cryptography;


namespace CalviNor.Utils
{
    /// <summary>
    /// With [DataContract], a DataContractSerializer uses only the [DataMember] properties, so it
    /// leaves out SMTPPasswordEncoded and sends the decoded SMTPPassword instead. XmlSerializer
    /// ignores these attributes and writes the public read/write properties.
    /// </summary>
    [DataContract]
    [Serializable]
    public class Configuration
    {
        /// <summary>
        /// The backing fields start as null, false or 0, and keep those values in a plain new
        /// Configuration() until setDefaultValues or deserialization fills them.
        /// </summary>
        private String timeToSendRiskInformation = null;
        // Mail addresses
        private String mailSupport = null;
        private String mailSales = null;
        private String mailErrorReport = null;
        private String mailFrom = null;
        private String mailTo = null;
        private String smtpServer = null;
        private int smtpPort;
        private string smtpUsername = null;
        private string smtpPasswordEncoded = null;
        private bool smtpSSL;
        private bool smtpUseDefaultCredentions;
        private string timeToSendLogByEmail;
        private string logStorageDirectoryAndFile = null;
        private bool sendEmailLog;
        private string logMailReport;
        private string logMailSubject;

        private string dBConfigName = null;
        private bool askForDataBase = false;
        private string clientName = null;
        private string pathToLicenseFile = null;
        private string uILanguage = null;
        private string userLogoImage;
        private string sRTMDirectory = null;


        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            get
            {
                return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "Shared.config");
            }
        }

        #region properties
        [DataMember]
        public String TimeToSendRiskInformation { get { return timeToSendRiskInformation; } set { timeToSendRiskInformation = value; } }

        [DataMember]
        public String MailSupport { get { return mailSupport; } set { mailSupport = value; } }
        [DataMember]
        public String MailSales { get { return mailSales; } set { mailSales = value; } }

        [DataMember]
        public String MailErrorReport { get { return mailErrorReport; } set { mailErrorReport = value; } }
        [DataMember]
        public String MailFrom { get { return mailFrom; } set { mailFrom = value; } }
        [DataMember]
        public String MailTo { get { return mailTo; } set { mailTo = value; } }
        [DataMember]
        public String SMTPServer { get { return smtpServer; } set { smtpServer = value; } }
        [DataMember]
        public int SMTPPort { get { return smtpPort; } set { smtpPort = value; } }
        [DataMember]
        public string SMTPUsername { get { return smtpUsername; } set { smtpUsername = value; } }

        /// <summary>
        /// The password as the XML stores it. A file that still holds SMTPPassword is read through
        /// that property, whose setter encodes it into this one.
        /// </summary>
        public string SMTPPasswordEncoded { get { return smtpPasswordEncoded; } set { smtpPasswordEncoded = value; } }

        /// <summary>
        /// Nothing is cached here: each get decodes SMTPPasswordEncoded again and each set
        /// re-encodes it, so setting "abc" stores "YWJj". If SMTPPasswordEncoded is null, as in a
        /// bare new Configuration(), Base64Decode fails and the getter throws.
        /// </summary>
        [DataMember]
        public string SMTPPassword
        {
            get
            {
                return Configuration.Base64Decode(SMTPPasswordEncoded);
            }
            set
            {
                SMTPPasswordEncoded = Configuration.Base64Encode(value);
            }
        }

        /// <summary>Tells XmlSerializer to leave the decoded password out of the file.</summary>
        public bool ShouldSerializeSMTPPassword() { return false; }

        [DataMember]
        public bool SMTPSSL { get { return smtpSSL; } set { smtpSSL = value; } }
        [DataMember]
        public bool SMTPUseDefaultCredentials { get { return smtpUseDefaultCredentions; } set { smtpUseDefaultCredentions = value; } }

        [DataMember]
        public String TimeToSendLogByEmail { get { return timeToSendLogByEmail; } set { timeToSendLogByEmail = value; } }
        [DataMember]
        public string LogStorageDirectoryAndFile { get { return logStorageDirectoryAndFile; } set { logStorageDirectoryAndFile = value; } }
        [DataMember]
        public bool SendEmailLog { get { return sendEmailLog; } set { sendEmailLog = value; } }
        [DataMember]
        public string LogMailReport { get { return logMailReport; } set { logMailReport = value; } }
        [DataMember]
        public string LogMailSubject { get { return logMailSubject; } set { logMailSubject = value; } }

        [DataMember]
        public string DBConfigName { get { return dBConfigName; } set { dBConfigName = value; } }
        [DataMember]
        public bool AskForDataBase { get { return askForDataBase; } set { askForDataBase = value; } }
        [DataMember]
        public string ClientName { get { return clientName; } set { clientName = value; } }
        [DataMember]
        public string PathToLicenseFile { get { return pathToLicenseFile; } set { pathToLicenseFile = value; } }
        [DataMember]
        public string UILanguage { get { return uILanguage; } set { uILanguage = value; } }
        [DataMember]
        public string UserLogoImage { get { return userLogoImage; } set { userLogoImage = value; } }
        /// <summary>Folder of the SRTM .hgt tiles the HGT to XYZ tool reads.</summary>
        [DataMember]
        public string SRTMDirectory { get { return sRTMDirectory; } set { sRTMDirectory = value; } }
        #endregion



        public Configuration() { }

        /// <summary>
        /// Fills the fields for a fresh configuration. It does not touch DBConfigName,
        /// AskForDataBase or SRTMDirectory, which stay null or false. It is called from the
        /// fallback in CurrentConfiguration.
        /// </summary>
        void setDefaultValues()
        {
            SMTPServer = "";
            MailFrom = "";
            MailTo = "";
            SMTPSSL = false;
            SMTPPort = 0;
            SMTPUseDefaultCredentials = false;
            SMTPUsername = "";
            // This goes through the SMTPPassword setter, so SMTPPasswordEncoded becomes the Base64
            // of an empty string, which is itself empty. Later reads then return "" instead of
            // throwing on null.
            SMTPPassword = "";
            MailErrorReport = "support@northwind.example";
            MailSupport = "support@northwind.example";
            MailSales = "sales@northwind.example";
            // Reading ApplicationDataFolder creates the data folders if they are missing.
            LogStorageDirectoryAndFile = Path.Combine(ConfigurationBase.ApplicationDataFolder, "log4netMohidStudio.txt");
            SendEmailLog = false;
            LogMailReport = "support@northwind.example";
            LogMailSubject = "LOG";
            TimeToSendRiskInformation = "0 0/10 5-6 * * ?";
            TimeToSendLogByEmail = "0 0 23 * * ?";
            ClientName = "Northwind Modelling";
            UILanguage = "en";

            PathToLicenseFile = string.Empty;
            UserLogoImage = string.Empty;
        }

        #region serialisation
        /// <summary>
        /// File.CreateText replaces any existing file. The serializer is built from the runtime
        /// type, while Deserialize always expects exactly Configuration.
        /// </summary>
        private static void Serialize(string file, Configuration configuration)
        {
            XmlSerializer xSerializer = new XmlSerializer(configuration.GetType());
            using (StreamWriter writer = File.CreateText(file))
            {
                xSerializer.Serialize(writer, configuration);
                writer.Flush();
            }
        }


        /// <summary>
        /// A missing file, an unreadable file or XML that does not match Configuration all surface
        /// as exceptions, which CurrentConfiguration turns into the default fallback.
        /// </summary>
        private static Configuration Deserialize(string file)
        {

            XmlSerializer xSerializer = new XmlSerializer(typeof(Configuration));
            using (StreamReader reader = File.OpenText(file))
            {
                Configuration config = (Configuration)xSerializer.Deserialize(reader);
                return config;
            }
        }



        /// <summary>
        /// Writes to the shared path but leaves the cached instance behind CurrentConfiguration
        /// unchanged.
        /// </summary>
        public void Save()
        {
            Serialize(Configuration.DefaultConfigFile, this);
        }
        #endregion



        /// <summary>
        /// Cache for CurrentConfiguration. It is set on the first successful read, and later gets
        /// return it without reading the file again.
        /// </summary>
        static Configuration config = null;
        public static Configuration CurrentConfiguration
        {
            get
            {
                try
                {
                    if (config == null)
                        config = Deserialize(DefaultConfigFile);
                    return config;
                }
                catch (Exception)
                {
                    // In the fallback the defaults are written over Shared.config, but aux is not
                    // stored in config. The next get therefore tries the file again and reads the
                    // saved defaults. If Save throws here, that exception reaches the caller.
                    Configuration aux = new Configuration();
                    aux.setDefaultValues();
                    aux.Save();
                    return aux;
                }
            }
        }


        #region utils
        /// <summary>
        /// Converts UTF-8 bytes to Base64: "abc" becomes the bytes 61 62 63 and then "YWJj", and ""
        /// gives "". Any failure, such as a null input, is rethrown as a plain Exception. Its
        /// message is the prefix directly followed by the original message, and the original
        /// exception is not attached as the inner exception.
        /// </summary>
        public static string Base64Encode(string data)
        {
            try
            {
                byte[] data_bytes = new byte[data.Length];
                data_bytes = System.Text.Encoding.UTF8.GetBytes(data);
                string returnValue = System.Convert.ToBase64String(data_bytes);
                return returnValue;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in base64Encode" + ex.Message);
            }
        }


        /// <summary>
        /// Reverses Base64Encode: "YWJj" decodes to three bytes, GetCharCount sizes the array to 3,
        /// and GetChars fills it with "abc". A null or non-Base64 input is rethrown the same way as
        /// in Base64Encode.
        /// </summary>
        public static string Base64Decode(string data)
        {
            try
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();
                byte[] data_bytes = System.Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(data_bytes, 0, data_bytes.Length);
                char[] char_data = new char[charCount];
                int charsDecodedCount = utf8Decode.GetChars(data_bytes, 0, data_bytes.Length, char_data, 0);
                string result = new String(char_data);
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in base64Decode" + ex.Message);
            }
        }

        #endregion utils
    }

}
