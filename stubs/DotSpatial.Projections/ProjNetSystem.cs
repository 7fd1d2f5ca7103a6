// Stand-in for DotSpatial.Projections: the bridge to the served ProjNET 2, which does the
// projection maths. A ProjectionInfo is turned into a ProjNET geographic or projected coordinate
// system; points go source -> geographic (inverse projection) -> datum shift (only when both
// systems are tied to WGS84, as proj4 does) -> target projection.
using System;
using System.Collections.Generic;
using System.Linq;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace DotSpatial.Projections
{
    internal class ProjectionDefinition
    {
        public string ProjNetClass;
        public string EsriName;
        public readonly List<KeyValuePair<string, double>> EsriParameters = new List<KeyValuePair<string, double>>();
        public readonly List<ProjectionParameter> Parameters = new List<ProjectionParameter>();

        public void Add(string projNetName, string esriName, double value)
        {
            Parameters.Add(new ProjectionParameter(projNetName, value));
            if (esriName != null) EsriParameters.Add(new KeyValuePair<string, double>(esriName, value));
        }
    }

    internal class ProjNetSystem
    {
        static readonly CoordinateSystemFactory Csf = new CoordinateSystemFactory();
        static readonly CoordinateTransformationFactory Ctf = new CoordinateTransformationFactory();

        readonly ProjectionInfo info;
        readonly GeographicCoordinateSystem gcs;
        readonly MathTransform toGeographic, fromGeographic;

        public ProjNetSystem(ProjectionInfo info)
        {
            this.info = info;
            if (IsWebMercator(info))
            {
                var pcs = ProjectedCoordinateSystem.WebMercator;
                gcs = pcs.GeographicCoordinateSystem;
                Effective = KnownDatumWgs84();
                toGeographic = Ctf.CreateFromCoordinateSystems(pcs, gcs).MathTransform;
                fromGeographic = toGeographic.Inverse();
                return;
            }
            Effective = info.GeographicInfo.Datum;
            gcs = MakeGcs(Effective);
            if (info.IsLatLon) return;
            var def = Projection(info);
            var projection = Csf.CreateProjection(def.EsriName, def.ProjNetClass, def.Parameters);
            double toMeter = info.Num("to_meter", 1.0);
            var unit = toMeter == 1.0 ? LinearUnit.Metre : new LinearUnit(toMeter, "Unit", "", 0, "", "", "");
            var projected = Csf.CreateProjectedCoordinateSystem(def.EsriName, gcs, projection, unit,
                new AxisInfo("East", AxisOrientationEnum.East), new AxisInfo("North", AxisOrientationEnum.North));
            toGeographic = Ctf.CreateFromCoordinateSystems(projected, gcs).MathTransform;
            fromGeographic = Ctf.CreateFromCoordinateSystems(gcs, projected).MathTransform;
        }

        /// <summary>The datum the points are on (WGS84 for Web Mercator).</summary>
        public Datum Effective { get; private set; }

        static Datum KnownDatumWgs84() { return Proj4.MakeDatum("WGS84"); }

        static GeographicCoordinateSystem MakeGcs(Datum d)
        {
            var s = d.Spheroid;
            var ellipsoid = s.IsSphere
                ? Csf.CreateEllipsoid(s.Name ?? "Sphere", s.EquatorialRadius, s.EquatorialRadius, LinearUnit.Metre)
                : Csf.CreateFlattenedSphere(s.Name ?? "Ellipsoid", s.EquatorialRadius, s.InverseFlattening, LinearUnit.Metre);
            Wgs84ConversionInfo shift = null;
            if (d.ToWGS84 != null)
            {
                var p = new double[7];
                Array.Copy(d.ToWGS84, p, Math.Min(7, d.ToWGS84.Length));
                shift = new Wgs84ConversionInfo(p[0], p[1], p[2], p[3], p[4], p[5], p[6]);
            }
            var datum = Csf.CreateHorizontalDatum(d.Name ?? "Datum", DatumType.HD_Geocentric, ellipsoid, shift);
            return Csf.CreateGeographicCoordinateSystem("GCS", AngularUnit.Degrees, datum, PrimeMeridian.Greenwich,
                new AxisInfo("Lon", AxisOrientationEnum.East), new AxisInfo("Lat", AxisOrientationEnum.North));
        }

        public static bool IsWebMercator(ProjectionInfo info)
        {
            var s = info.GeographicInfo.Datum.Spheroid;
            return info.Proj == "merc" && s.IsSphere && s.EquatorialRadius == 6378137.0
                && info.Num("lon_0", 0) == 0 && info.Num("x_0", 0) == 0 && info.Num("y_0", 0) == 0;
        }

        public static ProjectionDefinition Projection(ProjectionInfo info)
        {
            var def = new ProjectionDefinition();
            double x0 = info.Num("x_0", 0), y0 = info.Num("y_0", 0), lon0 = info.Num("lon_0", 0), lat0 = info.Num("lat_0", 0);
            // Only utm, tmerc, merc, lcc, aea and sterea are handled, and every other +proj
            // throws. DotSpatial implements many more projections in its own code.
            switch (info.Proj)
            {
                case "utm":
                    int zone = info.Zone ?? 0;
                    if (zone < 1 || zone > 60) throw new ArgumentException("UTM zone missing or wrong: " + info.ToProj4String());
                    def.ProjNetClass = "transverse_mercator";
                    def.EsriName = "Transverse_Mercator";
                    def.Add("false_easting", "False_Easting", 500000);
                    def.Add("false_northing", "False_Northing", info.IsSouth ? 10000000 : 0);
                    def.Add("central_meridian", "Central_Meridian", zone * 6 - 183);
                    def.Add("scale_factor", "Scale_Factor", 0.9996);
                    def.Add("latitude_of_origin", "Latitude_Of_Origin", 0);
                    break;
                case "tmerc":
                    def.ProjNetClass = "transverse_mercator";
                    def.EsriName = "Transverse_Mercator";
                    def.Add("false_easting", "False_Easting", x0);
                    def.Add("false_northing", "False_Northing", y0);
                    def.Add("central_meridian", "Central_Meridian", lon0);
                    def.Add("scale_factor", "Scale_Factor", info.Num("k_0", 1));
                    def.Add("latitude_of_origin", "Latitude_Of_Origin", lat0);
                    break;
                case "merc":
                    double latTs = info.Num("lat_ts", 0);
                    def.EsriName = "Mercator";
                    def.Add("false_easting", "False_Easting", x0);
                    def.Add("false_northing", "False_Northing", y0);
                    def.Add("central_meridian", "Central_Meridian", lon0);
                    if (latTs != 0)
                    {
                        def.ProjNetClass = "mercator_2sp";
                        def.Add("standard_parallel_1", "Standard_Parallel_1", latTs);
                    }
                    else
                    {
                        def.ProjNetClass = "mercator_1sp";
                        def.Add("scale_factor", null, info.Num("k_0", 1));
                        def.EsriParameters.Add(new KeyValuePair<string, double>("Standard_Parallel_1", 0));
                    }
                    def.Add("latitude_of_origin", null, 0);
                    break;
                case "lcc":
                    double lat1 = info.Num("lat_1", lat0);
                    def.ProjNetClass = "lambert_conformal_conic_2sp";
                    def.EsriName = "Lambert_Conformal_Conic";
                    def.Add("false_easting", "False_Easting", x0);
                    def.Add("false_northing", "False_Northing", y0);
                    def.Add("central_meridian", "Central_Meridian", lon0);
                    def.Add("standard_parallel_1", "Standard_Parallel_1", lat1);
                    def.Add("standard_parallel_2", "Standard_Parallel_2", info.Num("lat_2", lat1));
                    def.Add("latitude_of_origin", "Latitude_Of_Origin", info.Get("lat_0") == null ? lat1 : lat0);
                    break;
                case "aea":
                    def.ProjNetClass = "albers_conic_equal_area";
                    def.EsriName = "Albers";
                    def.Add("false_easting", "False_Easting", x0);
                    def.Add("false_northing", "False_Northing", y0);
                    def.Add("central_meridian", "Central_Meridian", lon0);
                    def.Add("standard_parallel_1", "Standard_Parallel_1", info.Num("lat_1", 0));
                    def.Add("standard_parallel_2", "Standard_Parallel_2", info.Num("lat_2", 0));
                    def.Add("latitude_of_origin", "Latitude_Of_Origin", lat0);
                    break;
                case "sterea":
                    def.ProjNetClass = "oblique_stereographic";
                    def.EsriName = "Double_Stereographic";
                    def.Add("false_easting", "False_Easting", x0);
                    def.Add("false_northing", "False_Northing", y0);
                    def.Add("central_meridian", "Central_Meridian", lon0);
                    def.Add("scale_factor", "Scale_Factor", info.Num("k_0", 1));
                    def.Add("latitude_of_origin", "Latitude_Of_Origin", lat0);
                    break;
                default:
                    throw new NotSupportedException("Projection not supported by this stand-in: +proj=" + info.Proj);
            }
            return def;
        }

        /// <summary>Transforms x/y pairs in place from one system to another.</summary>
        public static void Transform(ProjNetSystem source, ProjNetSystem target, double[] xy, int start, int count)
        {
            MathTransform shift = null;
            if (source.Effective.ToWGS84 != null && target.Effective.ToWGS84 != null && !source.Effective.Matches(target.Effective))
                shift = Ctf.CreateFromCoordinateSystems(source.gcs, target.gcs).MathTransform;
            for (int i = start; i < start + count; i++)
            {
                double x = xy[2 * i], y = xy[2 * i + 1];
                if (double.IsNaN(x) || double.IsNaN(y)) continue;
                if (source.toGeographic != null) source.toGeographic.Transform(ref x, ref y);
                if (shift != null) shift.Transform(ref x, ref y);
                if (target.fromGeographic != null) target.fromGeographic.Transform(ref x, ref y);
                xy[2 * i] = x;
                xy[2 * i + 1] = y;
            }
        }
    }
}
