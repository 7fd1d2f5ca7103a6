using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CalviNor.LicenseManager.UI.Forms.Wizzard;

namespace CalviNor.License
{
    /// <summary>
    /// The countries the licence request form offers: one per region of the specific cultures the
    /// framework knows, by English name, sorted. The number is the region's GeoId.
    /// </summary>
    public class CountryInfo
    {
        public IList<CountryData> Countries { get; private set; }

        public CountryInfo()
        {
            var regions = new Dictionary<string, RegionInfo>();
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                RegionInfo region;
                try
                {
                    region = new RegionInfo(culture.Name);
                }
                catch (System.ArgumentException)
                {
                    continue;
                }
                if (!regions.ContainsKey(region.EnglishName))
                    regions.Add(region.EnglishName, region);
            }
            Countries = regions.Values.OrderBy(r => r.EnglishName)
                .Select(r => new CountryData(r.EnglishName, r.TwoLetterISORegionName, r.GeoId)).ToList();
        }
    }
}
