// Stand-in for Google.KML (not served): the KML object model 007 builds (documents, placemarks,
// geometries, styles, ground overlays, time primitives, gx tours) and geKML.ToKML(), which writes
// it as KML 2.2 text (UTF-8 XML, indented, one element per line) with the kml and gx namespaces
// declared on the root element.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Google.KML
{
    /// <summary>The root of a KML file: one feature (usually a geDocument).</summary>
    public class geKML
    {
        public const string KmlNamespace = "http://www.opengis.net/kml/2.2";
        public const string GxNamespace = "http://www.google.com/kml/ext/2.2";

        public geKML(geFeature feature)
        {
            Feature = feature;
        }

        public geFeature Feature { get; set; }

        /// <summary>The KML text as UTF-8 bytes (no byte-order mark).</summary>
        public byte[] ToKML()
        {
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
                IndentChars = "  ",
                NewLineChars = "\n"
            };
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("kml", KmlNamespace);
                    writer.WriteAttributeString("xmlns", "gx", null, GxNamespace);
                    if (Feature != null)
                        Feature.WriteKml(writer);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                return stream.ToArray();
            }
        }

        internal static string Format(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        internal static void Element(XmlWriter writer, string name, string value)
        {
            writer.WriteElementString(name, KmlNamespace, value);
        }

        internal static void Element(XmlWriter writer, string name, double value)
        {
            writer.WriteElementString(name, KmlNamespace, Format(value));
        }
    }

    /// <summary>Any KML object that writes itself as an element.</summary>
    public abstract class geObject
    {
        /// <summary>The element's id attribute (none when empty).</summary>
        public string ID { get; set; }

        internal abstract void WriteKml(XmlWriter writer);

        internal void StartElement(XmlWriter writer, string name)
        {
            writer.WriteStartElement(name, geKML.KmlNamespace);
            if (!string.IsNullOrEmpty(ID))
                writer.WriteAttributeString("id", ID);
        }

        internal void StartGxElement(XmlWriter writer, string name)
        {
            writer.WriteStartElement("gx", name, geKML.GxNamespace);
            if (!string.IsNullOrEmpty(ID))
                writer.WriteAttributeString("id", ID);
        }
    }

    public enum geAltitudeModeEnum
    {
        clampToGround,
        relativeToGround,
        absolute
    }

    #region Angles and coordinates

    /// <summary>A latitude-like angle, -90..90 degrees.</summary>
    public class geAngle90
    {
        public geAngle90(double value)
        {
            if (double.IsNaN(value) || value < -90 || value > 90)
                throw new ArgumentOutOfRangeException("value", value, "An angle of -90 to 90 degrees is expected.");
            Value = value;
        }

        public double Value { get; private set; }
    }

    /// <summary>A longitude-like angle, -180..180 degrees.</summary>
    public class geAngle180
    {
        public geAngle180(double value)
        {
            if (double.IsNaN(value) || value < -180 || value > 180)
                throw new ArgumentOutOfRangeException("value", value, "An angle of -180 to 180 degrees is expected.");
            Value = value;
        }

        public double Value { get; private set; }
    }

    /// <summary>A non-negative angle, 0..90 degrees (camera tilt).</summary>
    public class geAnglePos90
    {
        public geAnglePos90(double value)
        {
            if (double.IsNaN(value) || value < 0 || value > 90)
                throw new ArgumentOutOfRangeException("value", value, "An angle of 0 to 90 degrees is expected.");
            Value = value;
        }

        public double Value { get; private set; }
    }

    /// <summary>One position: latitude, longitude and an optional altitude in metres.</summary>
    public class geCoordinates
    {
        public geCoordinates(geAngle90 latitude, geAngle180 longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public geAngle90 Latitude { get; set; }
        public geAngle180 Longitude { get; set; }
        public float? Altitude { get; set; }

        /// <summary>"lon,lat" or "lon,lat,alt", as KML writes a tuple.</summary>
        public string ToKmlTuple()
        {
            string tuple = geKML.Format(Longitude.Value) + "," + geKML.Format(Latitude.Value);
            return Altitude.HasValue ? tuple + "," + geKML.Format(Altitude.Value) : tuple;
        }

        internal static void Write(XmlWriter writer, IEnumerable<geCoordinates> coordinates)
        {
            List<string> tuples = new List<string>();
            foreach (geCoordinates coordinate in coordinates)
                tuples.Add(coordinate.ToKmlTuple());
            geKML.Element(writer, "coordinates", string.Join(" ", tuples.ToArray()));
        }
    }

    #endregion
}
