// Stand-in for Google.KML (not served): camera views and gx tours (a playlist of fly-to steps).
using System.Collections.Generic;
using System.Xml;

namespace Google.KML
{
    public abstract class geAbstractView : geObject
    {
        public gxTimePrimitive TimePrimitive { get; set; }
    }

    /// <summary>A camera position: where it is and which way it looks.</summary>
    public class geCamera : geAbstractView
    {
        public geCamera(geAngle90 latitude, geAngle180 longitude, double altitude, geAnglePos90 tilt,
            geAngle180 roll, geAltitudeModeEnum altitudeMode, double heading)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            Tilt = tilt;
            Roll = roll;
            AltitudeMode = altitudeMode;
            Heading = heading;
        }

        public geAngle90 Latitude { get; set; }
        public geAngle180 Longitude { get; set; }
        public double Altitude { get; set; }
        public double Heading { get; set; }
        public geAnglePos90 Tilt { get; set; }
        public geAngle180 Roll { get; set; }
        public geAltitudeModeEnum AltitudeMode { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartElement(writer, "Camera");
            if (TimePrimitive != null) TimePrimitive.WriteKml(writer);
            geKML.Element(writer, "longitude", Longitude.Value);
            geKML.Element(writer, "latitude", Latitude.Value);
            geKML.Element(writer, "altitude", Altitude);
            geKML.Element(writer, "heading", Heading);
            geKML.Element(writer, "tilt", Tilt.Value);
            geKML.Element(writer, "roll", Roll.Value);
            geKML.Element(writer, "altitudeMode", AltitudeMode.ToString());
            writer.WriteEndElement();
        }
    }

    public enum gxFlyToModeEnum
    {
        bounce,
        smooth
    }

    public abstract class gxTourPrimitive : geObject
    {
    }

    /// <summary>Flies to a view over Duration seconds.</summary>
    public class gxFlyTo : gxTourPrimitive
    {
        public double Duration { get; set; }
        public gxFlyToModeEnum FlyToMode { get; set; }
        public geAbstractView FlyToPosition { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartGxElement(writer, "FlyTo");
            writer.WriteElementString("gx", "duration", geKML.GxNamespace, geKML.Format(Duration));
            writer.WriteElementString("gx", "flyToMode", geKML.GxNamespace, FlyToMode.ToString());
            if (FlyToPosition != null) FlyToPosition.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    public class gxPlayList : geObject
    {
        private readonly List<gxTourPrimitive> tourPrimitives = new List<gxTourPrimitive>();

        public List<gxTourPrimitive> TourPrimitives
        {
            get { return tourPrimitives; }
        }

        internal override void WriteKml(XmlWriter writer)
        {
            StartGxElement(writer, "Playlist");
            foreach (gxTourPrimitive primitive in TourPrimitives)
                primitive.WriteKml(writer);
            writer.WriteEndElement();
        }
    }

    public class gxTour : geFeature
    {
        public gxTour(string name)
        {
            Name = name;
        }

        public gxPlayList PlayList { get; set; }

        internal override void WriteKml(XmlWriter writer)
        {
            StartGxElement(writer, "Tour");
            WriteFeatureElements(writer);
            if (PlayList != null) PlayList.WriteKml(writer);
            writer.WriteEndElement();
        }
    }
}
