// Stand-in for Google.KML (not served): time stamps and spans of features (kml) and of camera views
// (gx), written as xsd:dateTime.
using System;
using System.Globalization;
using System.Xml;

namespace Google.KML
{
    /// <summary>A moment; with useUTC it is written with the "Z" (UTC) designator.</summary>
    public class geDateTime
    {
        public DateTime dateTime { get; set; }
        public bool useUTC { get; set; }

        internal string ToKmlString()
        {
            return dateTime.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + (useUTC ? "Z" : string.Empty);
        }
    }

    public abstract class geTimePrimitive : geObject
    {
    }

    public class geTimeStamp : geTimePrimitive
    {
        public geTimeStamp(geDateTime when)
        {
            When = when;
        }

        public geDateTime When { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "TimeStamp");
            geKML.Element(writer, "when", When.ToKmlString());
            writer.WriteEndElement();
        }
    }

    public class geTimeSpan : geTimePrimitive
    {
        public geDateTime Begin { get; set; }
        public geDateTime End { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "TimeSpan");
            if (Begin != null) geKML.Element(writer, "begin", Begin.ToKmlString());
            if (End != null) geKML.Element(writer, "end", End.ToKmlString());
            writer.WriteEndElement();
        }
    }

    public class gxDateTime : geDateTime
    {
    }

    /// <summary>The time a camera view shows (gx:TimeStamp / gx:TimeSpan).</summary>
    public abstract class gxTimePrimitive : geObject
    {
    }

    public class gxTimeStamp : gxTimePrimitive
    {
        public gxTimeStamp(gxDateTime when)
        {
            When = when;
        }

        public gxDateTime When { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartGxElement(writer, "TimeStamp");
            geKML.Element(writer, "when", When.ToKmlString());
            writer.WriteEndElement();
        }
    }

    public class gxTimeSpan : gxTimePrimitive
    {
        public gxDateTime Begin { get; set; }
        public gxDateTime End { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartGxElement(writer, "TimeSpan");
            if (Begin != null) geKML.Element(writer, "begin", Begin.ToKmlString());
            if (End != null) geKML.Element(writer, "end", End.ToKmlString());
            writer.WriteEndElement();
        }
    }
}
