// Stand-in for the licence decoder (LicenseHelper), which is missing from the first commit. It holds NO decoder
// and NO key: it recognises no licence, so every licence file or serial reads as not a licence (Invalid; a
// missing file as NoLicense), no expiry date is known, and no model or plugin is licensed. The program runs
// unlicensed, with the limits LicenseManager applies then. The only thing it builds is the licence request code
// (machine information for the request form); it never issues a serial key.
namespace CalviNor.LicenseManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Text;

    public static class LicenseHelper
    {
        /// <summary>Licence types of both generations of the licence code.</summary>
        public enum LicenseTypes
        {
            NoLicense,
            Express,
            Professional,
            Enterprise,
            Academic,
            ProfessionalUnlimited,
            Evaluation,
            Invalid,
            Floating,
            Single,
            ProfessionalSubscription,
            Standard,
            Subscription
        }

        public enum CalviNorProducts
        {
            MohidStudio
        }

        /// <summary>Studio add-ons that a licence may enable; the value is the plugin's PluginLicenseKey.</summary>
        public enum PluginsLicenseKeys
        {
            [Description("Oil Mapping Plugin")]
            OilMapping = 1,
            [Description("Model Simulation Tools")]
            ModelSimulation = 7,
            [Description("Operational Module Plugin")]
            Operational = 10
        }

        [Flags]
        public enum PluginsFlags
        {
            None = 0,
            TORRENIA_Module = 1
        }

        [Flags]
        public enum ModelFlags
        {
            ALWAYS = 0
        }

        /// <summary>Add-ons that carry the numerical models: the plugin configuration keeps them loaded.</summary>
        public static readonly IList<PluginsLicenseKeys> ModelPlugins = new List<PluginsLicenseKeys> { PluginsLicenseKeys.ModelSimulation };

        /// <summary>Licence types a user may request, with the text the request form shows.</summary>
        public static readonly IDictionary<LicenseTypes, string> LicenseOptionVersion2 = new Dictionary<LicenseTypes, string>
        {
            { LicenseTypes.Professional, "Professional" },
            { LicenseTypes.ProfessionalSubscription, "Professional Subscription" },
            { LicenseTypes.Standard, "Standard" },
            { LicenseTypes.Subscription, "Subscription" },
            { LicenseTypes.Academic, "Academic" }
        };

        private static CalviNorProducts currentProduct = CalviNorProducts.MohidStudio;

        /// <summary>The product this program is.</summary>
        public static CalviNorProducts CurrentProduct
        {
            get { return currentProduct; }
            set { currentProduct = value; }
        }

        /// <summary>No licence is recognised: a missing file is NoLicense, anything else Invalid.</summary>
        public static LicenseTypes GetLicenseType(string licenseFile)
        {
            if (string.IsNullOrEmpty(licenseFile) || !File.Exists(licenseFile))
                return LicenseTypes.NoLicense;
            return LicenseTypes.Invalid;
        }

        /// <summary>No licence, so no expiry date (DateTime.MinValue).</summary>
        public static DateTime GetExpirationDate(string licenseFile)
        {
            return DateTime.MinValue;
        }

        public static IList<string> GetLicenseNumericalModels(string licenseFile)
        {
            return new List<string>();
        }

        public static IList<string> GetLicensedPlugins(string licenseFile)
        {
            return new List<string>();
        }

        /// <summary>The machine information a licence request carries.</summary>
        public static LicenseInformation CreateLicenceInformation()
        {
            var info = new LicenseInformation();
            info.Product = CurrentProduct;
            info.LicenseType = LicenseTypes.NoLicense;
            info.MacAdress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(a => a).FirstOrDefault() ?? "";
            info.BIOS = ReadFirst("/sys/class/dmi/id/bios_vendor") + " " + ReadFirst("/sys/class/dmi/id/bios_version");
            info.BIOS = info.BIOS.Trim();
            info.ProcessorID = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER")
                ?? ReadFirst("/proc/cpuinfo", "model name");
            return info;
        }

        /// <summary>Serial keys are issued by the vendor only: the stand-in issues none.</summary>
        public static string GenerateSerialKey(LicenseInformation information, PluginsFlags plugins, ModelFlags models)
        {
            throw new NotSupportedException("No licence key can be issued here.");
        }

        /// <summary>
        /// The code a licence request sends: product, licence type, version and this machine's information, in
        /// Base64. It is a request, not a licence.
        /// </summary>
        public static string GetLicenseRequestKey(CalviNorProducts product, LicenseTypes licenseType, string version)
        {
            var info = CreateLicenceInformation();
            string text = string.Join(";", product, licenseType, version, info.MacAdress, info.BIOS, info.ProcessorID, Environment.MachineName);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>First line of a file (or the value of its first "key : value" line), "" when unreadable.</summary>
        private static string ReadFirst(string path, string key = null)
        {
            try
            {
                if (!File.Exists(path))
                    return "";
                foreach (var line in File.ReadLines(path))
                {
                    if (key == null)
                        return line.Trim();
                    if (line.StartsWith(key))
                        return line.Substring(line.IndexOf(':') + 1).Trim();
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
