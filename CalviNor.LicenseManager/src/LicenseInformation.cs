namespace CalviNor.LicenseManager
{
    /// <summary>
    /// What a licence request says about the product and the machine it is for (LicenseHelper.CreateLicenceInformation).
    /// </summary>
    public class LicenseInformation
    {
        public LicenseHelper.CalviNorProducts Product { get; set; }

        public LicenseHelper.LicenseTypes LicenseType { get; set; }

        public string SoftwareVersion { get; set; }

        public string MacAdress { get; set; }

        public string BIOS { get; set; }

        public string ProcessorID { get; set; }
    }
}
