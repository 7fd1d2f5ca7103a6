// Stand-in for DotSpatial.Projections: reading and writing proj4 strings, and the few EPSG codes
// the stand-in knows (no EPSG database is served).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DotSpatial.Projections
{
    internal static class Proj4
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // proj4 ellipsoids: name -> (a, 1/f); 1/f = 0 is a sphere.
        static readonly Dictionary<string, double[]> Ellipsoids = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "WGS84", new[] { 6378137.0, 298.257223563 } },
            { "GRS80", new[] { 6378137.0, 298.257222101 } },
            { "WGS72", new[] { 6378135.0, 298.26 } },
            { "intl", new[] { 6378388.0, 297.0 } },
            { "bessel", new[] { 6377397.155, 299.1528128 } },
            { "clrk66", new[] { 6378206.4, 294.9786982 } },
            { "clrk80", new[] { 6378249.145, 293.4663 } },
            { "krass", new[] { 6378245.0, 298.3 } },
            { "airy", new[] { 6377563.396, 299.3249646 } },
            { "GRS67", new[] { 6378160.0, 298.247167427 } },
            { "aust_SA", new[] { 6378160.0, 298.25 } },
            { "helmert", new[] { 6378200.0, 298.3 } },
            { "sphere", new[] { 6370997.0, 0.0 } },
        };

        // proj4 datums: name -> (ellipsoid, towgs84)
        static readonly Dictionary<string, Tuple<string, double[]>> Datums = new Dictionary<string, Tuple<string, double[]>>(StringComparer.OrdinalIgnoreCase)
        {
            { "WGS84", Tuple.Create("WGS84", new double[] { 0, 0, 0 }) },
            { "NAD83", Tuple.Create("GRS80", new double[] { 0, 0, 0 }) },
            { "NAD27", Tuple.Create("clrk66", (double[])null) },
            { "GGRS87", Tuple.Create("GRS80", new[] { -199.87, 74.79, 246.62 }) },
            { "potsdam", Tuple.Create("bessel", new[] { 598.1, 73.7, 418.2, 0.202, 0.045, -2.455, 6.7 }) },
            { "OSGB36", Tuple.Create("airy", new[] { 446.448, -125.157, 542.060, 0.1502, 0.2470, 0.8421, -20.4894 }) },
        };

        /// <summary>
        /// Only the ellipsoid names in the table above are known here, and any other throws
        /// ArgumentException. DotSpatial's proj4 reader knows many more ellipsoids.
        /// </summary>
        internal static Spheroid Ellipsoid(string name)
        {
            double[] e;
            if (!Ellipsoids.TryGetValue(name, out e)) throw new ArgumentException("Unknown ellipsoid: " + name);
            return new Spheroid(Ellipsoids.Keys.First(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)), e[0], e[1]);
        }

        internal static string EllipsoidName(Spheroid s)
        {
            foreach (var e in Ellipsoids)
            {
                var known = new Spheroid(e.Key, e.Value[0], e.Value[1]);
                if (known.Matches(s)) return e.Key;
            }
            return null;
        }

        /// <summary>The named proj4 ellipsoid when the axes match one, else the spheroid as given.</summary>
        internal static Spheroid Canonical(Spheroid s)
        {
            var name = EllipsoidName(s);
            return name == null ? s : Ellipsoid(name);
        }

        internal static string DatumName(Datum d)
        {
            foreach (var k in Datums)
                if (k.Value.Item2 != null && new Datum { Spheroid = Ellipsoid(k.Value.Item1), ToWGS84 = k.Value.Item2 }.Matches(d))
                    return k.Key;
            return null;
        }

        /// <summary>
        /// Only the six datums in the table are known here, and any other name throws
        /// ArgumentException. DotSpatial knows many more proj4 datums.
        /// </summary>
        internal static Datum MakeDatum(string name)
        {
            Tuple<string, double[]> d;
            if (!Datums.TryGetValue(name, out d)) throw new ArgumentException("Unknown datum: " + name);
            return new Datum { Name = name, Spheroid = Ellipsoid(d.Item1), ToWGS84 = d.Item2 == null ? null : (double[])d.Item2.Clone() };
        }

        static double D(string s) { return double.Parse(s, NumberStyles.Float, Inv); }
        internal static string F(double d) { return d.ToString("R", Inv); }

        public static ProjectionInfo Parse(string proj4)
        {
            if (proj4 == null) throw new ArgumentNullException("proj4");
            var info = new ProjectionInfo();
            string ellps = null, datum = null;
            double? a = null, b = null, rf = null, f = null;
            double[] towgs84 = null;
            foreach (var token in proj4.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var t = token.TrimStart('+');
                if (t.Length == 0) continue;
                int eq = t.IndexOf('=');
                var key = (eq < 0 ? t : t.Substring(0, eq)).ToLowerInvariant();
                var value = eq < 0 ? null : t.Substring(eq + 1);
                switch (key)
                {
                    case "ellps": ellps = value; break;
                    case "datum": datum = value; break;
                    case "a": a = D(value); break;
                    case "b": b = D(value); break;
                    case "r": a = b = D(value); break;
                    case "rf": rf = D(value); break;
                    case "f": f = D(value); break;
                    case "towgs84": towgs84 = value.Split(',').Select(D).ToArray(); break;
                    case "no_defs": case "wktext": case "type": break;
                    case "k": info.Set("k_0", value); break;
                    case "proj": info.Set("proj", value.ToLowerInvariant()); break;
                    default: info.Set(key, value); break;
                }
            }

            var d = info.GeographicInfo.Datum;
            if (datum != null)
            {
                d = MakeDatum(datum);
                info.GeographicInfo.Datum = d;
            }
            else
                d.ToWGS84 = null;
            if (ellps != null) d.Spheroid = Ellipsoid(ellps);
            if (a.HasValue)
            {
                double inv = rf ?? (f.HasValue && f.Value != 0 ? 1 / f.Value
                    : (b.HasValue && b.Value != a.Value ? a.Value / (a.Value - b.Value) : 0));
                d.Spheroid = Canonical(new Spheroid(null, a.Value, inv));
            }
            if (towgs84 != null) d.ToWGS84 = towgs84;
            if (datum == null && d.ToWGS84 != null) d.Name = DatumName(d);
            return info;
        }

        static readonly string[] Order = { "x_0", "y_0", "lat_0", "lon_0", "lat_1", "lat_2", "lat_ts", "k_0", "proj", "zone", "south" };

        public static string Write(ProjectionInfo info)
        {
            var sb = new StringBuilder();
            var ps = info.Parameters.OrderBy(p => { int i = Array.IndexOf(Order, p.Key); return i < 0 ? Order.Length : i; }).ToList();
            if (!ps.Any(p => p.Key == "proj")) ps.Insert(0, new KeyValuePair<string, string>("proj", "longlat"));
            foreach (var p in ps)
                sb.Append(" +").Append(p.Key).Append(p.Value == null ? "" : "=" + p.Value);
            var d = info.GeographicInfo.Datum;
            var s = d.Spheroid;
            if (s.Name != null) sb.Append(" +ellps=").Append(s.Name);
            else sb.Append(" +a=").Append(F(s.EquatorialRadius)).Append(" +b=").Append(F(s.PolarRadius));
            if (d.Name != null) sb.Append(" +datum=").Append(d.Name);
            else if (d.ToWGS84 != null) sb.Append(" +towgs84=").Append(string.Join(",", d.ToWGS84.Select(F)));
            sb.Append(" +no_defs");
            return sb.ToString().Trim();
        }

        /// <summary>The EPSG codes this stand-in knows: 4326, 4258, 3857 (and its aliases), 3763, UTM on WGS84.</summary>
        public static ProjectionInfo FromEpsg(int code)
        {
            // DotSpatial resolves codes from its own large EPSG table. Here every code not tested
            // below throws NotSupportedException.
            if (code == 4326) return KnownCoordinateSystems.Geographic.World.WGS1984;
            if (code == 3857 || code == 900913 || code == 3785 || code == 102100 || code == 102113)
                return KnownCoordinateSystems.Projected.World.WebMercator;
            if (code == 4258) return Parse("+proj=longlat +ellps=GRS80 +towgs84=0,0,0,0,0,0,0 +no_defs");
            if (code == 3763)
                return Parse("+proj=tmerc +lat_0=39.66825833333333 +lon_0=-8.133108333333334 +k=1 +x_0=0 +y_0=0 +ellps=GRS80 +towgs84=0,0,0,0,0,0,0 +units=m +no_defs");
            if (code > 32600 && code <= 32660) return KnownCoordinateSystems.Projected.UtmWgs1984.Zone(code - 32600, false);
            if (code > 32700 && code <= 32760) return KnownCoordinateSystems.Projected.UtmWgs1984.Zone(code - 32700, true);
            throw new NotSupportedException("EPSG code not known to this stand-in: " + code);
        }
    }
}
