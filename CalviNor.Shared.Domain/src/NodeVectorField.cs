/*
 * Holds one vector per network reach, in parallel arrays indexed by the reach's position in
 * Network.Reaches: a point, a modulus, a rotation and a flag. CalculateRotation fills the points
 * with reach midpoints and the rotations with reach directions, so it must run after Modulus is
 * filled and before Envelope or reprojection use the points. Minimum and Maximum are computed
 * lazily from Modulus. Reproject and ResetProjection move the points between the stored projection
 * and a target, clearing the cached envelope each time.
 */
using System;

using DotSpatial.Projections;
using GeoAPI.Geometries;

namespace CalviNor.Shared.Domain
{
    public class NodeVectorField : IReprojectable
    {
        private ProjectionInfo currentProjection;
        private Envelope envelope;

        /// <summary>
        /// NaN marks the range as not yet computed. Once filled it is kept, so later changes to
        /// Modulus do not update Minimum or Maximum.
        /// </summary>
        private double minValue = double.NaN;
        private double maxValue = double.NaN;

        Network network;
        IPoint[] point;
        double[] modulus;
        double[] rotation;
        bool[] mapping;
        Nullable<DateTime> instant;
       
        int srid;

        public Network Network
        {
            get { return network; }
            set { network = value; }
        }

        public IPoint[] Point
        {
            get { return point; }
            set { point = value; }
        }

        public double[] Modulus
        {
            get { return modulus; }
            set { modulus = value; }
        }

        public double[] Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public bool[] Mapping
        {
            get { return mapping; }
            set { mapping = value; }
        }

        public Nullable<DateTime> Instant
        {
            get { return instant; }
            set { instant = value; }
        }

        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }


        #region IGIS_Datum Members

        public double Mininum
        {
            get
            {
                // Whichever getter is read first fills minValue and maxValue together in one pass
                // over Modulus.
                if (double.IsNaN(minValue))
                {
                    minValue = double.MaxValue;
                    maxValue = double.MinValue;

                    for (int i = 0; i < Network.Reaches.Count; i++)
                    {
                        minValue = Math.Min(minValue, Modulus[i]);
                        maxValue = Math.Max(maxValue, Modulus[i]);
                    }
                }

                return minValue;
            }
        }

        public double Maximum
        {
            get
            {
                if (double.IsNaN(minValue))
                {
                    minValue = double.MaxValue;
                    maxValue = double.MinValue;

                    for (int i = 0; i < Network.Reaches.Count; i++)
                    {
                        minValue = Math.Min(minValue, Modulus[i]);
                        maxValue = Math.Max(maxValue, Modulus[i]);
                    }
                }

                return maxValue;
            }
        }

        public GisDataItemTypes GisDataItemType
        {
            get { return GisDataItemTypes.GridData; }
        }

        #endregion

        public NodeVectorField()
            : base()
        {
        }

        public NodeVectorField(Network network)
            : this()
        {
            this.Network = network;

            // All four arrays are sized to the reach count at construction, so reaches added to
            // the network later have no slots.
            Point = new IPoint[Network.Reaches.Count];            
            Modulus = new double[Network.Reaches.Count];            
            Mapping = new bool[Network.Reaches.Count];
            Rotation = new double[Network.Reaches.Count];
        }

        public void CalculateRotation()
        {
            double rad;

            double angle;
            int i = 0;

            foreach (NetworkReach reach in Network.Reaches)
            {
                double x = (reach.UpStreamNode.Coordinate.X + reach.DownStreamNode.Coordinate.X) / 2;
                double y = (reach.UpStreamNode.Coordinate.Y + reach.DownStreamNode.Coordinate.Y) / 2;
                Point[i] = new NetTopologySuite.Geometries.Point(x, y);

                double hip = reach.DownStreamNode.Coordinate.Distance(reach.UpStreamNode.Coordinate);                

                double difx;
                double dify;

                // A negative modulus flips the direction vector to run from downstream to
                // upstream, so the rotation points against the reach.
                if (Modulus[i] < 0)
                {
                    difx = reach.UpStreamNode.Coordinate.X - reach.DownStreamNode.Coordinate.X;
                    dify = reach.UpStreamNode.Coordinate.Y - reach.DownStreamNode.Coordinate.Y;
                }
                else
                {
                    difx = reach.DownStreamNode.Coordinate.X - reach.UpStreamNode.Coordinate.X;
                    dify = reach.DownStreamNode.Coordinate.Y - reach.UpStreamNode.Coordinate.Y;
                }

                // Asin gives -90..90 degrees from the vertical component. A leftward vector is
                // mirrored to 180 - angle, negative angles are moved into 0..360, and the result
                // is negated. Example: a reach from (0,0) to (0,10) with positive modulus has dify
                // 10 and hip 10, angle 90, stored as -90. From (10,0) to (0,0), difx is -10 and
                // the angle becomes 180, stored as -180. A zero-length reach gives 0/0 and a NaN
                // rotation.
                rad = Math.Asin(dify / hip);
                angle = rad * 180 / Math.PI;

                if (difx < 0)
                    angle = 180 - angle;
                   
                if (angle < 0)
                    angle += 360;

                angle *= -1;

                Rotation[i] = angle;                
                i++;
            }
        }
        #region IReprojectable Members        

        public string ProjProjectionString
        {
            get; set;
        }                        

        public void Reproject(ICoordinateTransformation ct)
        {            
            // A transformation is applied only while no projection is current, so a second
            // Reproject is ignored until ResetProjection runs.
            if (currentProjection == null)
            {
                doReprojection(ct);
                currentProjection = ct.Target;
            }
        }

        public void ResetProjection()
        {
            if (currentProjection != null)
            {
                // Transforms back from the current projection to the one described by
                // ProjProjectionString, which must be set before this call.
                CoordinateTransformation ct = new CoordinateTransformation();
                ct.Source = currentProjection;
                ct.Target = ProjectionInfo.FromProj4String(ProjProjectionString);
                doReprojection(ct);
                currentProjection = null;
            }
        }

        private void doReprojection(ICoordinateTransformation ct)
        {
            // Each iteration reads and writes only its own slot, so the points can be transformed
            // in parallel.
            System.Threading.Tasks.Parallel.For(0, Network.Reaches.Count, (i) =>
            {
                Point[i] = GeometryTransform.TransformPoint(Point[i], ct.Source, ct.Target, NetTopologySuite.Geometries.GeometryFactory.Default) as IPoint;
            });

            envelope = null; // force recalculate
        }

        #endregion



        public Envelope Envelope
        {
            get
            {
                if (envelope == null)
                {
                    // Built from the point array on first read, and rebuilt after a reprojection
                    // clears it.
                    envelope = new NetTopologySuite.Geometries.MultiPoint(Point).EnvelopeInternal;
                }

                return envelope;
            }
        }
    }
}
