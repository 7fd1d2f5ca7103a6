using GeoAPI.Geometries;

namespace Garsaza.Business
{
    /// <summary>
    /// Holds one polygon read from the KML file together with its indexes, for updating zones.
    /// </summary>
    public class KMLParserView
    {
        /// <summary>
        /// Return the threshold to aplly to KMLfile is between 0 and 1
        /// </summary>
        public double Threshold { get; private set; }

        /// <summary>
        /// Produce a new instance of KMLParserView
        /// </summary>
        /// <param name="threshold">Parameter between 0 and 1</param>
        public KMLParserView(double threshold)
        {
            Threshold = threshold;
        }

        /// <summary>
        /// Name of polygon in KML
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of polygon in KML
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// ID of KML polygon
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Polygon geometry in GeoAPI
        /// </summary>
        public IGeometry Geometry { get; set; }

        /// <summary>
        /// Trophic value
        /// </summary>
        public double TrophicValue { get; set; }

        /// <summary>
        /// Ambiental index in this KML
        /// </summary>
        public double AmbientalIndex { get; set; }

        /// <summary>
        /// SocioEconomicIndex
        /// </summary>
        public double SocioEconomicIndex { get; set; }

        /// <summary>
        /// Earthship value
        /// </summary>
        public double EarthshipValue { get; set; }
    }
}
