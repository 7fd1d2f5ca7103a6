/*
 * Keeps 3D points in a text format: an optional PROJ4_STRING entry, then one point per line
 * between <begin_xyz> and <end_xyz> as x, y, z plus optional trailing text held in UserData. The
 * lowest and highest Z are found when the set is built. Reproject moves the points once until
 * ResetProjection moves them back to the projection named by ProjProjectionString, and each move
 * clears the cached envelope.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NetTopologySuite.Geometries;
using CalviNor.Utils;
using GeoAPI.Geometries;
using DotSpatial.Projections;

namespace CalviNor.Shared.Domain
{
    public class XYZPoints : MultiPoint, IGisDataItem, IReprojectable
    {
        string fileName;
        /// <summary>
        /// Set from the points' Z in the constructor only; with no points, Minimum stays
        /// double.MaxValue and Maximum double.MinValue.
        /// </summary>
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public DateTime? Instant { get; set; }

        public XYZPoints(IPoint[] pts)
            : base(pts)
        {
            Minimum = double.MaxValue;
            Maximum = double.MinValue;
            Parallel.ForEach(this.Geometries.Cast<IPoint>(), point => {
                // The loop body runs on several threads, and the lock keeps each compare-and-write
                // of both bounds whole.
                lock (this) {
                Minimum = Math.Min(Minimum, point.Z);
                Maximum = Math.Max(Maximum, point.Z);
                }
            });
        }

        public static XYZPoints CreateFromFile(string PointsFile)
        {
            IPoint[] pts = null;
            int index = 0;
            int limit = 0;
            string line = "";
            string projection = string.Empty;
            try
            {
                using (EnterData entrada = new EnterData(PointsFile, System.IO.FileAccess.Read, true))
                {
                    entrada.GetData("PROJ4_STRING", ref projection);
                    if (entrada.ExtractBlock("<begin_xyz>", "<end_xyz>"))
                    {
                        EnterDataBlock puntos_limits = entrada.GetReadingLimits();
                        // One slot per block line, both ends inclusive: StartLine 10 to EndLine 14
                        // gives 5 slots.
                        pts = new Point[puntos_limits.EndLine - puntos_limits.StartLine + 1];
                        string[] vals;


                        System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                        // Point as decimal separator whatever the machine culture, matching what
                        // Save writes.
                        provider.NumberDecimalSeparator = ".";
                        bool separadoresSimples = true;

                        // The first line decides splitting for the whole block: with four or more
                        // fields, every line is split on any whitespace and the extra fields
                        // become UserData; otherwise lines are split on spaces only.
                        line = entrada.GetFullLine(puntos_limits.StartLine);
                        vals = System.Text.RegularExpressions.Regex.Split(line, @"\s+");
                        if (vals.GetUpperBound(0) >= 3)
                            separadoresSimples = false;

                        limit = puntos_limits.EndLine;
                        for (int i = puntos_limits.StartLine; i <= puntos_limits.EndLine; i++)
                        {
                            line = entrada.GetFullLine(i);
                            if (separadoresSimples)
                                vals = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            else
                                vals = System.Text.RegularExpressions.Regex.Split(line, @"\s+");
                            // A line with fewer than three fields or a non-numeric field throws,
                            // ending the read through the catch below.
                            double x = Convert.ToDouble(vals[0], provider);
                            double y = Convert.ToDouble(vals[1], provider);
                            double z = Convert.ToDouble(vals[2], provider);
                            if (separadoresSimples)
                                pts[index] = new Point(x, y, z);
                            else
                            {
                                // Each field after the third is appended with one trailing space:
                                // "1 2 3 a b" gives UserData "a b ".
                                StringBuilder sb = new StringBuilder();
                                for (int c = 3; c < vals.Count(); c++)
                                    sb.Append(vals[c] + " ");
                                var pt = new Point(x, y, z);
                                if (!string.IsNullOrEmpty(sb.ToString()))
                                    pt.UserData = sb.ToString();
                                pts[index] = pt;
                            }
                            index += 1;
                        }
                    }
                }

                // Keeping the file name lets Save write back to the same file.
                return new XYZPoints(pts) { ProjProjectionString = projection, FileName = PointsFile };
            }
            catch (Exception ex)
            {
                // Reports how many points were read before the failing line, out of the block's
                // last line number, and quotes that line, with the caught exception as inner.
                throw new Exception("Invalid Line in file. Read " + index.ToString() + " values of " + limit.ToString() + " values.\n" + line, ex);
            }
        }

        #region IGisDataItem Members


        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public GisDataItemTypes GisDataItemType
        {
            get 
            {
                return Shared.Domain.GisDataItemTypes.XYZPoints;
            }
        }

        public void SaveAs(string newFileName)
        {
            fileName = newFileName;
            Save();
        }

        public void Save()
        {
            using (var puntos = new EnterData(FileName, System.IO.FileAccess.Write, true))
            {
                // A PROJ4_STRING entry is written only when one is set.
                if (!string.IsNullOrEmpty(ProjProjectionString))
                    puntos.WriteLine("PROJ4_STRING", ProjProjectionString);

                // Numbers are written with a point separator whatever the machine culture is, as
                // CreateFromFile reads them.
                var culture = System.Globalization.CultureInfo.InvariantCulture;
                puntos.WriteLine("<begin_xyz>");
                // UserData goes after the coordinates, so extra text read by CreateFromFile is
                // written back.
                foreach (IPoint punto in Geometries)
                    if (punto.UserData == null)
                        puntos.WriteLine(punto.X.ToString(culture) + " " + punto.Y.ToString(culture) + " " + punto.Z.ToString(culture));
                    else
                        puntos.WriteLine(punto.X.ToString(culture) + " " + punto.Y.ToString(culture) + " " + punto.Z.ToString(culture) + " " + punto.UserData);
                puntos.WriteLine("<end_xyz>");
                puntos.Save();
            }
        }
        #endregion

        /// <summary>
        /// Reads the whole file as a test; any failure counts as not being an XYZ points file.
        /// </summary>
        public static bool IsXYZPointsFile(string fileName)
        {
            try
            {
                var temp = XYZPoints.CreateFromFile(fileName);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }


        public string ProjProjectionString
        {
            get;
            set;
        }

        public void Reproject(ICoordinateTransformation ct)
        {
            // Only points not yet reprojected are moved, so a second call before ResetProjection
            // does nothing, even with another target.
            if (currentProjection == null)
            {
                doReprojection(ct);
                currentProjection = ct.Target;
            }
        }

        ProjectionInfo currentProjection;

        public void ResetProjection()
        {
            if (currentProjection != null)
            {
                CoordinateTransformation ct = new CoordinateTransformation();
                ct.Source = currentProjection;
                // Moves points from where Reproject put them back to the projection named by
                // ProjProjectionString.
                ct.Target = ProjectionInfo.FromProj4String(ProjProjectionString);
                doReprojection(ct);
                currentProjection = null;
            }
        }

        private void doReprojection(ICoordinateTransformation ct)
        {
            // Each iteration replaces only its own index with the transformed point.
            Parallel.For(0, NumGeometries, (i) =>
            {
                Geometries[i] = GeometryTransform.TransformPoint(Geometries[i] as IPoint, ct.Source, ct.Target, NetTopologySuite.Geometries.GeometryFactory.Default);
            }
            );
            // Clears the cache so UpdatedEnvelope recomputes it from the moved points.
            updatedEnvelope = null;
        }

        Envelope updatedEnvelope;
        /// <summary>
        /// Computed on first read after construction or reprojection, then reused.
        /// </summary>
        public Envelope UpdatedEnvelope
        {
            get
            {
                if(updatedEnvelope == null)
                    updatedEnvelope = this.ComputeEnvelopeInternal();
                return updatedEnvelope;
            }
        }
    }
}
