/*
 * Describes one camera tour between two viewpoints, with a name, a duration and optional begin and
 * end times. The serializer skips the Origin and Destination objects. OriginString and
 * DestinationString carry their names to XML instead. After loading, those names are held until
 * the owning collection resolves them back to viewpoint objects.
 */
using System;
using System.Xml.Serialization;
namespace CalviNor.GIS.LayerManager
{
    [Serializable]
    public class KMLCameraTour
    {
        /// <summary>
        /// Name overrides for the endpoints. While one is null, OriginString or DestinationString
        /// reports the name of Origin or Destination instead.
        /// </summary>
        string fromPoint = null;
        string toPoint = null;
        
        private String _Name;
        private double _Duration;
        private Nullable<DateTime> _DateTimeBegin;
        private Nullable<DateTime> _DateTimeEnd;
        private KMLCameraPositionView _Origin;
        private KMLCameraPositionView _Destination;

        public enum TourPrimitiveTypes { FlyToPosition, WaitInPosition};
        public String Name
        {
            set { _Name = value; }
            get { return _Name; }
        }

        public Double Duration
        {
            set { _Duration = value; }
            get { return _Duration; }
        }

        public Nullable<DateTime> DateTimeBegin
        {
            set { _DateTimeBegin = value; }
            get { return _DateTimeBegin; }
        }

        public Nullable<DateTime> DateTimeEnd
        {
            set { _DateTimeEnd = value; }
            get { return _DateTimeEnd; }
        }

        [XmlIgnore]
        public KMLCameraPositionView Origin
        {
            get { return this._Origin; }
            set { this._Origin = value; }
        }

        [XmlIgnore]
        public KMLCameraPositionView Destination
        {
            get { return this._Destination; }
            set { this._Destination = value; }
        }

        public String OriginString
        {
            set { fromPoint = value; }
            // With no override, the name comes from Origin, so Origin must be set at that point.
            // After deserialization, the override holds the loaded name.
            get
            {
                if (fromPoint == null)
                    return this.Origin.Name;
                else 
                    return fromPoint;
            }
        }

        public String DestinationString
        {
            set { toPoint = value; }
            get 
            {
                if (toPoint == null)
                    return this.Destination.Name;
                else
                    return toPoint;
            }
        }


        public KMLCameraTour()
        { }

        /// <summary>
        /// Leaves Name unset and both overrides null, so the endpoint names follow the given
        /// viewpoints.
        /// </summary>
        public KMLCameraTour(KMLCameraPositionView origin, KMLCameraPositionView destination, double duration, Nullable<DateTime> DateTimeBegin, Nullable<DateTime> DateTimeEnd)
        {
            this.Origin = origin;
            this.Destination = destination;
            this.Duration = duration;
            this.DateTimeBegin = DateTimeBegin;
            this.DateTimeEnd = DateTimeEnd;
        }

        /// <summary>
        /// Clearing the override makes OriginString follow Origin.Name again, e.g. after Origin has
        /// been resolved or replaced.
        /// </summary>
        public void ResetOriginPositions()
        {
            this.fromPoint = null;
        }
        public void ResetDestinationPositions()
        {
            this.toPoint = null;
        }

        public override string ToString()
        {
            return "";
        }
    }
}
