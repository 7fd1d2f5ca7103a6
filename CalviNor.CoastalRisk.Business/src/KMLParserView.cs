/*
 * Holds one KML feature: its name, description and geometry, plus three index values that are set
 * as text and read back as numbers. Each numeric getter blanks out one grade letter in its text,
 * writes the result back into the text property, and then parses what is left. Reading a getter
 * therefore changes the stored text. The text properties have private getters, so callers set
 * strings and read only doubles.
 */
namespace CalviNor.CoastalRisk.Business
{
    using GeoAPI.Geometries;
    using System;
    using System.Linq;

    public class KMLParserView
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the geometry.
        /// </summary>
        public IGeometry Geometry { get; set; }

        /// <summary>
        /// Gets or sets the environmental index.
        /// </summary>
        public string EnvironmentalIndexStr { private get; set; }

        /// <summary>
        /// Gets or sets the socio economic index.
        /// </summary>
        public string SocioEconomicIndexStr { private get; set; }

        /// <summary>
        /// Gets or sets the ecological index.
        /// </summary>
        public string EcologicalIndexStr { private get; set; }

        /// <summary>
        /// Gets the environmental value index.
        /// </summary>
        public double EnvironmentalIndex
        {
            // Letters are checked in the order A, B, C, D, and only the first one found is
            // blanked. Every occurrence of that letter becomes a space after uppercasing. Example:
            // "3b" becomes "3 ", is trimmed to "3" and gives 3. "A2B" blanks only A, leaving "
            // 2B", which fails to parse and gives 0.
            get
            {
                double value = 0;

                // A null text throws on ToUpper before any letter is checked.
                if (EnvironmentalIndexStr.ToUpper().ToCharArray().Contains('A'))
                {
                    // The uppercased, stripped text replaces the stored value, so the next read
                    // starts from it rather than from the text that was originally set.
                    EnvironmentalIndexStr = EnvironmentalIndexStr.ToUpper().Replace('A', ' ');
                }
                else if (EnvironmentalIndexStr.ToUpper().ToCharArray().Contains('B'))
                {
                    EnvironmentalIndexStr = EnvironmentalIndexStr.ToUpper().Replace('B', ' ');
                }
                else if (EnvironmentalIndexStr.ToUpper().ToCharArray().Contains('C'))
                {
                    EnvironmentalIndexStr = EnvironmentalIndexStr.ToUpper().Replace('C', ' ');
                }
                else if (EnvironmentalIndexStr.ToUpper().ToCharArray().Contains('D'))
                {
                    EnvironmentalIndexStr = EnvironmentalIndexStr.ToUpper().Replace('D', ' ');
                }               

                // A failed parse leaves value at 0, so empty or non-numeric text reads as 0. The
                // decimal separator follows the current culture.
                Double.TryParse(EnvironmentalIndexStr.Trim(), out value);


                return value;
            }
        }

        /// <summary>
        /// Gets the socio economic index
        /// </summary>
        public double SocioEconomicIndex
        {
            // Uses the same letter order, blanking rule and write-back as EnvironmentalIndex.
            get
            {
                double value = 0;

                if (SocioEconomicIndexStr.ToUpper().ToCharArray().Contains('A'))
                {
                    SocioEconomicIndexStr = SocioEconomicIndexStr.ToUpper().Replace('A', ' ');
                }
                else if (SocioEconomicIndexStr.ToUpper().ToCharArray().Contains('B'))
                {
                    SocioEconomicIndexStr = SocioEconomicIndexStr.ToUpper().Replace('B', ' ');
                }
                else if (SocioEconomicIndexStr.ToUpper().ToCharArray().Contains('C'))
                {
                    SocioEconomicIndexStr = SocioEconomicIndexStr.ToUpper().Replace('C', ' ');
                }
                else if (SocioEconomicIndexStr.ToUpper().ToCharArray().Contains('D'))
                {
                    SocioEconomicIndexStr = SocioEconomicIndexStr.ToUpper().Replace('D', ' ');
                }               

                // There is no Trim here. The default number style of Double.TryParse accepts
                // leading and trailing white space, so "4 " still parses to 4.
                Double.TryParse(SocioEconomicIndexStr, out value);

                return value;
            }
        }

        /// <summary>
        /// Gets the ecological index
        /// </summary>
        public double EcologicalIndex
        {
            // Uses the same letter order and write-back as the other two indexes.
            get
            {
                double value = 0;

                if (EcologicalIndexStr.ToUpper().ToCharArray().Contains('A'))
                {
                    EcologicalIndexStr = EcologicalIndexStr.ToUpper().Replace('A', ' ');
                }
                else if (EcologicalIndexStr.ToUpper().ToCharArray().Contains('B'))
                {
                    EcologicalIndexStr = EcologicalIndexStr.ToUpper().Replace('B', ' ');
                }
                else if (EcologicalIndexStr.ToUpper().ToCharArray().Contains('C'))
                {
                    EcologicalIndexStr = EcologicalIndexStr.ToUpper().Replace('C', ' ');
                }
                else if (EcologicalIndexStr.ToUpper().ToCharArray().Contains('D'))
                {
                    EcologicalIndexStr = EcologicalIndexStr.ToUpper().Replace('D', ' ');
                }


                // Text that cannot be parsed, including text that still holds a second grade
                // letter, gives 0.
                Double.TryParse(EcologicalIndexStr, out value);

                return value;
            }
        }

        #endregion
    }
}
