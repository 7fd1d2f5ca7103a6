/*
 * Holds one camera viewpoint or pause step for a KML camera tour: position (latitude, longitude,
 * altitude and altitude mode), orientation (tilt, roll, heading), a duration and optional
 * begin/end times. One constructor fills a fly-to position, another a timed wait; all values stay
 * settable afterwards.
 */
using System;
using FC.GEPluginCtrls;
namespace CalviNor.GIS.LayerManager {

    public class KMLCameraPositionView {
        /// <summary>
        /// Separate type from the same-named enum nested in KMLCameraTour, so values do not convert
        /// between them directly.
        /// </summary>
        public enum TourPrimitiveTypes { FlyToPosition, WaitInPosition };

        public KMLCameraPositionView() {
        }

        /// <summary>
        /// Sets no Duration or TourPrimitiveType, so these stay 0 and FlyToPosition, the enum's
        /// first member.
        /// </summary>
        public KMLCameraPositionView(
            string name,
            double latitude,
            double longitude,
            double altitude,
            AltitudeMode altitudeMode,
            double tilt,
            double roll,
            double heading ) {

            this.Name = name;
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Altitude = altitude;
            this.AltitudeMode = altitudeMode;
            this.Tilt = tilt;
            this.Roll = roll;
            this.Heading = heading;
        }

        /// <summary>
        /// Wait step: coordinates and orientation keep their default zero values.
        /// </summary>
        public KMLCameraPositionView(string name, double duration) {
            this.Name = name;
            this.Duration = duration;
            this.TourPrimitiveType = TourPrimitiveTypes.WaitInPosition;
        }

        public virtual string Name { get; set; }
        public virtual double Latitude { get; set; }
        public virtual double Longitude { get; set; }
        public virtual double Altitude { get; set; }
        public virtual AltitudeMode AltitudeMode { get; set; }
        public virtual double Tilt { get; set; }
        public virtual double Roll { get; set; }
        public virtual double Heading { get; set; }

        public virtual double Duration { get; set; }

        public virtual DateTime? DateTimeBegin { get; set; }
        public virtual DateTime? DateTimeEnd { get; set; }

        public virtual object KmlTimePrimitive { get; set; }

        public virtual TourPrimitiveTypes TourPrimitiveType { get; set; }

        /// <summary>
        /// Returns null when Name was never set, for example after the parameterless constructor.
        /// </summary>
        public override String ToString() {
            return Name;
        }
    }
}
