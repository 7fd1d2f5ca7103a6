// Stand-in for Google.KML (not served): features (document, placemark, ground overlay, gx tour),
// written in the element order the KML 2.2 schema gives.
using System.Collections.Generic;
using System.Xml;

namespace Google.KML
{
    public abstract class geFeature : geObject
    {
        public string Name { get; set; }
        public bool? Visibility { get; set; }
        public string Description { get; set; }
        public geTimePrimitive TimePrimitive { get; set; }
        public string StyleUrl { get; set; }

        /// <summary>Writes the common feature elements, then the feature's own content.</summary>
        internal void WriteFeatureElements(XmlWriter writer)
        {
            if (Name != null) geKML.Element(writer, "name", Name);
            if (Visibility.HasValue) geKML.Element(writer, "visibility", Visibility.Value ? "1" : "0");
            if (Description != null) geKML.Element(writer, "description", Description);
            if (TimePrimitive != null) TimePrimitive.WriteKml(writer);
            if (StyleUrl != null) geKML.Element(writer, "styleUrl", StyleUrl);
        }
    }

    public abstract class geContainer : geFeature
    {
        private readonly List<geFeature> features = new List<geFeature>();

        public List<geFeature> Features
        {
            get { return features; }
        }
    }

    public class geDocument : geContainer
    {
        private readonly List<geStyleSelector> styleSelectors = new List<geStyleSelector>();

        public List<geStyleSelector> StyleSelectors
        {
            get { return styleSelectors; }
        }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Document");
            WriteFeatureElements(writer);
            foreach (geStyleSelector style in StyleSelectors)
                style.WriteKml(writer);
            foreach (geFeature feature in Features)
                feature.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    public class gePlacemark : geFeature
    {
        public geGeometry Geometry { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Placemark");
            WriteFeatureElements(writer);
            if (Geometry != null)
                Geometry.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    /// <summary>An image draped on the ground within a latitude/longitude box.</summary>
    public class geGroundOverlay : geFeature
    {
        public geGroundOverlay(geLatLonBox latLonBox)
        {
            LatLonBox = latLonBox;
        }

        public geIcon Icon { get; set; }
        public geLatLonBox LatLonBox { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "GroundOverlay");
            WriteFeatureElements(writer);
            if (Icon != null)
                Icon.WriteKml(writer);
            if (LatLonBox != null)
                LatLonBox.WriteKml(writer);
            writer.WriteEndElement();
        }

        /// <summary>The overlay's edges: north, south, east and west, in degrees.</summary>
        public class geLatLonBox : geObject
        {
            public geLatLonBox(geAngle90 north, geAngle90 south, geAngle180 east, geAngle180 west)
            {
                North = north;
                South = south;
                East = east;
                West = west;
            }

            public geAngle90 North { get; set; }
            public geAngle90 South { get; set; }
            public geAngle180 East { get; set; }
            public geAngle180 West { get; set; }

            internal override void WriteKml(XmlWriter writer)
            {
                StartElement(writer, "LatLonBox");
                geKML.Element(writer, "north", North.Value);
                geKML.Element(writer, "south", South.Value);
                geKML.Element(writer, "east", East.Value);
                geKML.Element(writer, "west", West.Value);
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>A link to an image file or URL.</summary>
    public class geIcon : geObject
    {
        public geIcon(string href)
        {
            Href = href;
        }

        public string Href { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Icon");
            geKML.Element(writer, "href", Href ?? string.Empty);
            writer.WriteEndElement();
        }
    }
}
