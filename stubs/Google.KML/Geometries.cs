// Stand-in for Google.KML (not served): point, line string, polygon (outer boundary ring) and
// multi-geometry.
using System.Collections.Generic;
using System.Xml;

namespace Google.KML
{
    public abstract class geGeometry : geObject
    {
        internal static void WriteAltitudeMode(XmlWriter writer, geAltitudeModeEnum? altitudeMode)
        {
            if (altitudeMode.HasValue)
                geKML.Element(writer, "altitudeMode", altitudeMode.Value.ToString());
        }
    }

    public class gePoint : geGeometry
    {
        public gePoint(geCoordinates coordinates)
        {
            Coordinates = coordinates;
        }

        public geCoordinates Coordinates { get; set; }
        public geAltitudeModeEnum? AltitudeMode { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Point");
            WriteAltitudeMode(writer, AltitudeMode);
            geCoordinates.Write(writer, new[] { Coordinates });
            writer.WriteEndElement();
        }
    }

    public class geLineString : geGeometry
    {
        public geLineString(List<geCoordinates> coordinates)
        {
            Coordinates = coordinates;
        }

        public List<geCoordinates> Coordinates { get; set; }
        public geAltitudeModeEnum? AltitudeMode { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "LineString");
            WriteAltitudeMode(writer, AltitudeMode);
            geCoordinates.Write(writer, Coordinates);
            writer.WriteEndElement();
        }
    }

    /// <summary>A closed ring of coordinates (the first repeated as the last).</summary>
    public class geLinearRing : geGeometry
    {
        public geLinearRing(List<geCoordinates> coordinates)
        {
            Coordinates = coordinates;
        }

        public List<geCoordinates> Coordinates { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "LinearRing");
            geCoordinates.Write(writer, Coordinates);
            writer.WriteEndElement();
        }
    }

    /// <summary>A polygon boundary holding one ring.</summary>
    public abstract class geBoundaryIs
    {
        protected geBoundaryIs(geLinearRing linearRing)
        {
            LinearRing = linearRing;
        }

        public geLinearRing LinearRing { get; set; }

        internal abstract string ElementName { get; }

        internal void WriteKml(XmlWriter writer)
        {
            writer.WriteStartElement(ElementName, geKML.KmlNamespace);
            LinearRing.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    public class geOuterBoundaryIs : geBoundaryIs
    {
        public geOuterBoundaryIs(geLinearRing linearRing) : base(linearRing) { }

        internal override string ElementName { get { return "outerBoundaryIs"; } }
    }

    public class gePolygon : geGeometry
    {
        public gePolygon(geOuterBoundaryIs outerBoundaryIs)
        {
            OuterBoundaryIs = outerBoundaryIs;
        }

        public geOuterBoundaryIs OuterBoundaryIs { get; set; }

        public geAltitudeModeEnum? AltitudeMode { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Polygon");
            WriteAltitudeMode(writer, AltitudeMode);
            OuterBoundaryIs.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    public class geMultiGeometry : geGeometry
    {
        private readonly List<geGeometry> geometries = new List<geGeometry>();

        public List<geGeometry> Geometries
        {
            get { return geometries; }
        }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "MultiGeometry");
            foreach (geGeometry geometry in Geometries)
                geometry.WriteKml(writer);
            writer.WriteEndElement();
        }
    }
}
