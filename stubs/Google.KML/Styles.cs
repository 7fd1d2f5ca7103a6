// Stand-in for Google.KML (not served): shared styles a feature refers to by "#id".
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Google.KML
{
    public abstract class geStyleSelector : geObject
    {
    }

    public class geStyle : geStyleSelector
    {
        public geStyle(string id)
        {
            ID = id;
        }

        public geIconStyle IconStyle { get; set; }
        public geLineStyle LineStyle { get; set; }
        public gePolyStyle PolyStyle { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Style");
            if (IconStyle != null) IconStyle.WriteKml(writer);
            if (LineStyle != null) LineStyle.WriteKml(writer);
            if (PolyStyle != null) PolyStyle.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    /// <summary>A KML colour, written aabbggrr.</summary>
    public class geColor
    {
        public geColor(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public string ToKmlString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:x2}{1:x2}{2:x2}{3:x2}", Color.A, Color.B, Color.G, Color.R);
        }
    }

    public abstract class geColorStyle : geObject
    {
        public geColor Color { get; set; }

        internal void WriteColor(XmlWriter writer)
        {
            if (Color != null)
                geKML.Element(writer, "color", Color.ToKmlString());
        }
    }

    public class geIconStyle : geColorStyle
    {
        public geIcon Icon { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "IconStyle");
            WriteColor(writer);
            if (Icon != null) Icon.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    public class geLineStyle : geColorStyle
    {
        public double? Width { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "LineStyle");
            WriteColor(writer);
            if (Width.HasValue) geKML.Element(writer, "width", Width.Value);
            writer.WriteEndElement();
        }
    }

    public class gePolyStyle : geColorStyle
    {
        public bool? Fill { get; set; }
        public bool? Outline { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "PolyStyle");
            WriteColor(writer);
            if (Fill.HasValue) geKML.Element(writer, "fill", Fill.Value ? "1" : "0");
            if (Outline.HasValue) geKML.Element(writer, "outline", Outline.Value ? "1" : "0");
            writer.WriteEndElement();
        }
    }
}
