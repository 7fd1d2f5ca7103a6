/*
 * Holds a country's name, two-letter code and numeric code, which are set once in the constructor
 * and can only be read afterwards.
 */
namespace CalviNor.LicenseManager.UI.Forms.Wizzard
{
    public class CountryData
    {
        public string Name { get; private set; }
        public string TwoLetterCode { get; private set; }
        public int NumericCode { get; private set; }

        public CountryData(string fullName, string twoLetterCode, int numericCode)
        {
            this.Name = fullName;
            this.TwoLetterCode = twoLetterCode;
            this.NumericCode = numericCode;
        }
    }
}
