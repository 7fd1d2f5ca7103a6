/*
 * Describes one camera tour leg from an Origin view to a Destination view, with a duration and
 * optional begin/end times. The origin and destination display strings can be overridden by
 * assigning them. The getters return the override when set, else the referenced view's Name. The
 * reset methods clear an override so the view name shows again.
 */
using FC.GEPluginCtrls;
using System;


namespace CalviNor.GIS.LayerManager {
    public class KMLCameraTour {
        public enum TourPrimitiveTypes { FlyToPosition, WaitInPosition };

        public KMLCameraTour() {

        }

        /// <summary>
        /// Name is not set here and stays null.
        /// </summary>
        public KMLCameraTour(
            KMLCameraPositionView origin, KMLCameraPositionView destination, double duration,
            DateTime? DateTimeBegin, DateTime? DateTimeEnd
            ) {
            this.Origin = origin;
            this.Destination = destination;
            this.Duration = duration;
            this.DateTimeBegin = DateTimeBegin;
            this.DateTimeEnd = DateTimeEnd;
            
        }

        public virtual string Name { get; set; }

        public virtual double Duration { get; set; }

        public virtual DateTime? DateTimeBegin { get; set; }
        public virtual DateTime? DateTimeEnd { get; set; }




        public virtual KMLCameraPositionView Origin { get; set; }
        public virtual KMLCameraPositionView Destination { get; set; }
        /// <summary>
        /// Origin must be non-null unless an override was assigned, since the fallback reads
        /// Origin.Name.
        /// </summary>
        public virtual string OriginString {
            get {
                if (fromPoint == null)
                    return Origin.Name;
                else return fromPoint;
            }
            set { this.fromPoint = value; }
        }

        /// <summary>
        /// Destination must be non-null unless an override was assigned.
        /// </summary>
        public virtual string DestinationString {
            get {
                if (toPoint == null)
                    return Destination.Name;
                else return toPoint;
            }
            set { this.toPoint = value; }
        }

        string fromPoint = null;
        string toPoint = null;

        /// <summary>
        /// After this, OriginString again follows Origin.Name, including later renames of that
        /// view.
        /// </summary>
        public void ResetOriginPositions() {
            this.fromPoint = null;
        }

        public void ResetDestinationPositions() {
            this.toPoint = null;
        }

        /// <summary>
        /// Always returns an empty string, regardless of Name or endpoints.
        /// </summary>
        public override String ToString() {
            return "";
        }
    }
}
