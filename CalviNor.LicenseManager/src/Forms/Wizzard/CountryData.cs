/*
 * Holds one country's display name, two-letter code and numeric code, all set once by the
 * constructor and read-only outside.
 */
namespace CalviNor.LicenseManager.Forms.Wizzard
{
  public class CountryData
  {
    public string Name { get; private set; }
    public string TwoLetterCode { get; private set; }
    public int NumericCode { get; private set; }

    public CountryData(string fullName, string twoLetterCode, int numericCode)
    {
      Name = fullName;
      TwoLetterCode = twoLetterCode;
      NumericCode = numericCode;
    }
  }
}
