/*
 * Holds one serializable step of a camera tour: either a camera position (coordinates, altitude
 * mode, tilt, roll, heading) to fly to, or a pause of a given duration, plus an optional time span
 * and an opaque time primitive object. The constructor chosen sets the step's kind, and ToString
 * lets lists show the step by name.
 */
using System;
using FC.GEPluginCtrls;

namespace CalviNor.GIS.LayerManager
{
    [Serializable]
    public class KMLCameraPositionView
    {
        #region Propriedades



        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public AltitudeMode AltitudeMode { get; set; }
        public double Tilt { get; set; }
        public double Roll { get; set; }
        public double Heading { get; set; }
        public double Duration { get; set; }

        /// <summary>
        /// Identica o inicio temporal
        /// </summary>
        public DateTime? DateTimeBegin { get; set; }


        /// <summary>
        /// Identifica o fim temporal
        /// </summary>
        public DateTime? DateTimeEnd { get; set; }


        /// <summary>
        /// Objeto da api google earth que é uma primitiva temporal
        /// </summary>
        public object KmlTimePrimitive { get; set; }

        /// <summary>
        /// Tipo da primitiva do tour
        /// </summary>
        public TourPrimitiveTypes TourPrimitiveType { get; set; }
        #endregion

        #region Construtores

        public KMLCameraPositionView()
        {
        }

        /// <summary>
        /// TourPrimitiveType is not assigned here, so it stays at its default 0, FlyToPosition, and
        /// Duration stays 0.
        /// </summary>
        public KMLCameraPositionView(string name, double latitude, double longitude, double altitude, AltitudeMode altitudeMode, double tilt, double roll, double heading)
        {
            Name = name;
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            AltitudeMode = altitudeMode;
            Tilt = tilt;
            Roll = roll;
            Heading = heading;
        }

        /// <summary>
        /// Only the name and wait time are set, so all coordinates and angles stay 0.
        /// </summary>
        public KMLCameraPositionView(string name, double duration)
        {
            Name = name;
            Duration = duration;
            TourPrimitiveType = TourPrimitiveTypes.WaitInPosition;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Yields null when Name was never set, as after the parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }


        #endregion

        #region Enums
        public enum TourPrimitiveTypes
        {
            /// <summary>
            /// Being 0, this is also the kind of any step built without the wait constructor.
            /// </summary>
            FlyToPosition =0,
            WaitInPosition
        }
        #endregion
    }
}
