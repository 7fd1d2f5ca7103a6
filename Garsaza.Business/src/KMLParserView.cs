/*
 * Holds one folder parsed from the KML file, with the two index values kept as raw text and read
 * back as numbers. Each numeric property replaces an 'a' or a 'b' with a space and parses what
 * remains, returning 0 when parsing fails.
 */
using System;
using System.Linq;
using GeoAPI.Geometries;

namespace Garsaza.Business
{
    /// <summary>
    /// Objects that hold the parsed information form the KML file
    /// </summary>
    public class KMLParserView
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get;
            set;
        }
        /// <summary>
        /// Geometry
        /// </summary>
        public IGeometry Geometry
        {
            get;
            set;
        }
        /// <summary>
        /// AmbientalIndexStr
        /// </summary>
        public string AmbientalIndexStr
        {
            // The getter is private, so outside code can set the raw string but can read it only
            // through AmbientalIndex.
            private get;
            set;
        }
        /// <summary>
        /// SocioEconomicIndexStr
        /// </summary>
        public string SocioEconomicIndexStr
        {
            private get;
            set;
        }
        /// <summary>
        /// AmbientalIndex
        /// </summary>
        public double AmbientalIndex
        {
            get
            {
                double result = 0;
                // Only one letter is replaced: if the text holds both 'a' and 'b', the 'b' stays
                // and parsing yields 0. The getter writes the cleaned text back, so "2a" is stored
                // as "2 " and read as 2. This requires AmbientalIndexStr to be non-null.
                if (AmbientalIndexStr.Contains('a'))
                    AmbientalIndexStr = AmbientalIndexStr.Replace('a', ' ');
                else if (AmbientalIndexStr.Contains('b'))
                    AmbientalIndexStr = AmbientalIndexStr.Replace('b', ' ');
                double.TryParse(AmbientalIndexStr.Trim(), out result);
                return result;
            }
        }

        /// <summary>
        /// SocioEconomicIndex
        /// </summary>
        public double SocioEconomicIndex
        {
            get 
            {
                double result = 0;
                if (SocioEconomicIndexStr != null && SocioEconomicIndexStr.Contains('a'))
                    SocioEconomicIndexStr = SocioEconomicIndexStr.Replace('a', ' ');
                else if (SocioEconomicIndexStr != null && SocioEconomicIndexStr.Contains('b'))
                    SocioEconomicIndexStr = SocioEconomicIndexStr.Replace('b', ' ');
                // A null string makes TryParse fail, giving 0. The default number style accepts
                // the leading or trailing spaces left by the replacement.
                double.TryParse(SocioEconomicIndexStr, out result);
                return result;
            }
        }
    }
}
