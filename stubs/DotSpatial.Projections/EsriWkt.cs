// Stand-in for DotSpatial.Projections: ESRI WKT (.prj) reading and writing of a ProjectionInfo.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DotSpatial.Projections
{
    internal static class EsriWkt
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        class Node
        {
            public string Name;
            public readonly List<object> Args = new List<object>(); // string, double or Node
            public Node Child(string name)
            {
                return Args.OfType<Node>().FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
            }
            public string Text { get { return Args.OfType<string>().FirstOrDefault(); } }
            public double Number(int i) { return Args.OfType<double>().ElementAt(i); }
        }

        static Node ParseNode(string s, ref int i)
        {
            var node = new Node();
            int start = i;
            while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
            node.Name = s.Substring(start, i - start).Trim();
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            if (i >= s.Length || (s[i] != '[' && s[i] != '(')) return node;
            i++;
            while (i < s.Length)
            {
                while (i < s.Length && (char.IsWhiteSpace(s[i]) || s[i] == ',')) i++;
                if (i >= s.Length) break;
                char c = s[i];
                if (c == ']' || c == ')') { i++; break; }
                if (c == '"')
                {
                    int end = s.IndexOf('"', i + 1);
                    node.Args.Add(s.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else if (char.IsLetter(c))
                    node.Args.Add(ParseNode(s, ref i));
                else
                {
                    int st = i;
                    while (i < s.Length && s[i] != ',' && s[i] != ']' && s[i] != ')') i++;
                    node.Args.Add(double.Parse(s.Substring(st, i - st).Trim(), NumberStyles.Float, Inv));
                }
            }
            return node;
        }

        /// <summary>
        /// Only these projection names are recognised, and any other throws NotSupportedException
        /// in Parse. DotSpatial's ESRI reader maps a far longer list of projections.
        /// </summary>
        static readonly Dictionary<string, string> ProjNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Transverse_Mercator", "tmerc" }, { "Gauss_Kruger", "tmerc" },
            { "Mercator", "merc" }, { "Mercator_1SP", "merc" }, { "Mercator_2SP", "merc" },
            { "Lambert_Conformal_Conic", "lcc" }, { "Lambert_Conformal_Conic_2SP", "lcc" }, { "Lambert_Conformal_Conic_1SP", "lcc" },
            { "Albers", "aea" }, { "Albers_Conic_Equal_Area", "aea" },
            { "Double_Stereographic", "sterea" }, { "Oblique_Stereographic", "sterea" },
            { "Lambert_Azimuthal_Equal_Area", "laea" }, { "Cassini", "cass" }, { "Cassini_Soldner", "cass" },
            { "Polyconic", "poly" },
        };

        static readonly Dictionary<string, string> ParamNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "False_Easting", "x_0" }, { "False_Northing", "y_0" }, { "Central_Meridian", "lon_0" },
            { "Longitude_Of_Center", "lon_0" }, { "Longitude_Of_Origin", "lon_0" }, { "Scale_Factor", "k_0" },
            { "Latitude_Of_Origin", "lat_0" }, { "Latitude_Of_Center", "lat_0" },
            { "Standard_Parallel_1", "lat_1" }, { "Standard_Parallel_2", "lat_2" },
        };

        public static ProjectionInfo Parse(string wkt)
        {
            int i = 0;
            var root = ParseNode(wkt.Trim(), ref i);
            var info = new ProjectionInfo();
            Node geogcs;
            if (string.Equals(root.Name, "PROJCS", StringComparison.OrdinalIgnoreCase))
            {
                info.Name = root.Text;
                geogcs = root.Child("GEOGCS");
                var projection = root.Child("PROJECTION").Text;
                // Here a Mercator_Auxiliary_Sphere string returns the cached WebMercator instance
                // instead of a new parse, so a change a caller makes to the result shows up in
                // every later use of that system. DotSpatial builds a new ProjectionInfo from the
                // string.
                if (string.Equals(projection, "Mercator_Auxiliary_Sphere", StringComparison.OrdinalIgnoreCase))
                    return KnownCoordinateSystems.Projected.World.WebMercator;
                string proj;
                if (!ProjNames.TryGetValue(projection, out proj))
                    throw new NotSupportedException("Projection not supported by this stand-in: " + projection);
                info.Set("proj", proj);
                foreach (var p in root.Args.OfType<Node>().Where(n => string.Equals(n.Name, "PARAMETER", StringComparison.OrdinalIgnoreCase)))
                {
                    string key;
                    if (!ParamNames.TryGetValue(p.Text, out key)) continue;
                    if (proj == "merc" && key == "lat_1") key = "lat_ts";
                    info.Set(key, Proj4.F(p.Number(0)));
                }
                var unit = root.Child("UNIT");
                double toMeter = unit == null ? 1.0 : unit.Number(0);
                if (Math.Abs(toMeter - 1.0) > 1e-12) info.Set("to_meter", Proj4.F(toMeter));
                else info.Set("units", "m");
                SetUtmZone(info);
            }
            else
            {
                geogcs = root;
                info.Set("proj", "longlat");
            }

            // PRIMEM and the angular UNIT of the GEOGCS are never read, so a prime meridian other
            // than Greenwich is dropped here. DotSpatial keeps it as the geographic system's
            // meridian.
            info.GeographicInfo.Name = geogcs.Text;
            var datum = geogcs.Child("DATUM");
            var spheroid = datum.Child("SPHEROID");
            var d = info.GeographicInfo.Datum;
            d.Spheroid = Proj4.Canonical(new Spheroid(null, spheroid.Number(0), spheroid.Number(1)));
            var towgs84 = datum.Child("TOWGS84");
            if (towgs84 != null) d.ToWGS84 = towgs84.Args.OfType<double>().ToArray();
            else if (IsWgs84Datum(datum.Text) || IsWgs84Datum(geogcs.Text)) d.ToWGS84 = new double[] { 0, 0, 0 };
            else d.ToWGS84 = null;
            if (d.ToWGS84 != null) d.Name = Proj4.DatumName(d);
            return info;
        }

        static bool IsWgs84Datum(string name)
        {
            var n = (name ?? "").Replace(" ", "_").ToUpperInvariant();
            return n == "D_WGS_1984" || n == "WGS_1984" || n == "WGS84" || n == "GCS_WGS_1984";
        }

        // A transverse Mercator with the UTM parameters is written back as +proj=utm.
        static void SetUtmZone(ProjectionInfo info)
        {
            if (info.Get("proj") != "tmerc" || info.Num("k_0", 0) != 0.9996 || info.Num("x_0", 0) != 500000 || info.Num("lat_0", 0) != 0)
                return;
            double lon0 = info.Num("lon_0", 0), y0 = info.Num("y_0", 0);
            double zone = (lon0 + 183) / 6;
            if (zone != Math.Floor(zone) || (y0 != 0 && y0 != 10000000)) return;
            info.Parameters.Clear();
            info.Set("proj", "utm");
            info.Set("zone", ((int)zone).ToString(Inv));
            if (y0 != 0) info.Set("south", null);
            info.Set("units", "m");
        }

        static string N(double d)
        {
            var s = d.ToString("R", Inv);
            return s.Contains(".") || s.Contains("E") ? s : s + ".0";
        }

        static string GeogcsName(Datum d, out string datumName, out string spheroidName)
        {
            var e = d.Spheroid.Name;
            string baseName;
            if (d.Name != null && d.Name.Equals("WGS84", StringComparison.OrdinalIgnoreCase)) baseName = "WGS_1984";
            else if (d.Name != null && d.Name.Equals("NAD83", StringComparison.OrdinalIgnoreCase)) baseName = "North_American_1983";
            else if (d.Name != null && d.Name.Equals("NAD27", StringComparison.OrdinalIgnoreCase)) baseName = "North_American_1927";
            else if (d.Name != null) baseName = d.Name;
            else if (e == "intl") baseName = "International_1924";
            else if (e == "GRS80") baseName = "GRS_1980";
            else if (e == "WGS84") baseName = "WGS_1984";
            else baseName = e ?? "Unknown";
            datumName = "D_" + baseName;
            spheroidName = e == "WGS84" ? "WGS_1984" : e == "GRS80" ? "GRS_1980" : e == "intl" ? "International_1924" : (e ?? "Unknown");
            return "GCS_" + baseName;
        }

        static string Geogcs(ProjectionInfo info)
        {
            var d = info.GeographicInfo.Datum;
            string datumName, spheroidName;
            var name = GeogcsName(d, out datumName, out spheroidName);
            var sb = new StringBuilder();
            sb.Append("GEOGCS[\"").Append(name).Append("\",DATUM[\"").Append(datumName).Append("\",SPHEROID[\"")
              .Append(spheroidName).Append("\",").Append(N(d.Spheroid.EquatorialRadius)).Append(",")
              .Append(N(d.Spheroid.InverseFlattening)).Append("]");
            if (d.ToWGS84 != null && d.ToWGS84.Any(v => v != 0))
                sb.Append(",TOWGS84[").Append(string.Join(",", d.ToWGS84.Select(N))).Append("]");
            // The prime meridian and angular unit are always written as Greenwich and degrees
            // here. DotSpatial writes the system's own meridian and unit.
            sb.Append("],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]");
            return sb.ToString();
        }

        public static string Write(ProjectionInfo info)
        {
            if (info.IsLatLon) return Geogcs(info);
            if (ProjNetSystem.IsWebMercator(info))
                return "PROJCS[\"WGS_1984_Web_Mercator_Auxiliary_Sphere\",GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],"
                    + "PROJECTION[\"Mercator_Auxiliary_Sphere\"],PARAMETER[\"False_Easting\",0.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",0.0],PARAMETER[\"Standard_Parallel_1\",0.0],PARAMETER[\"Auxiliary_Sphere_Type\",0.0],UNIT[\"Meter\",1.0]]";

            var p = ProjNetSystem.Projection(info);
            var sb = new StringBuilder();
            string name;
            var proj = info.Proj;
            if (proj == "utm")
            {
                string datumName, spheroidName;
                name = GeogcsName(info.GeographicInfo.Datum, out datumName, out spheroidName).Substring(4)
                    + "_UTM_Zone_" + info.Zone + (info.IsSouth ? "S" : "N");
            }
            else
                name = p.EsriName;
            sb.Append("PROJCS[\"").Append(name).Append("\",").Append(Geogcs(info))
              .Append(",PROJECTION[\"").Append(p.EsriName).Append("\"]");
            foreach (var kv in p.EsriParameters)
                sb.Append(",PARAMETER[\"").Append(kv.Key).Append("\",").Append(N(kv.Value)).Append("]");
            double toMeter = info.Num("to_meter", 1.0);
            // Every linear unit other than the metre is named just "Unit" here. DotSpatial writes
            // the unit's own name, such as Foot_US, with its factor.
            sb.Append(",UNIT[\"").Append(toMeter == 1.0 ? "Meter" : "Unit").Append("\",").Append(N(toMeter)).Append("]]");
            return sb.ToString();
        }
    }
}
