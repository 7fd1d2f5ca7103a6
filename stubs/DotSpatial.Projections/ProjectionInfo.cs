// Stand-in for DotSpatial.Projections (ProjectionInfo, GeographicInfo, Datum, Spheroid): a
// coordinate system read from and written to proj4 strings and ESRI WKT, as the parts use it.
// The projection maths of a ProjectionInfo is handed on to ProjNET 2 (see ProjNetSystem).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DotSpatial.Projections
{
    public class Spheroid
    {
        public Spheroid(string name, double equatorialRadius, double inverseFlattening)
        {
            Name = name;
            EquatorialRadius = equatorialRadius;
            InverseFlattening = inverseFlattening;
        }

        /// <summary>proj4 ellipsoid name (+ellps=) if it is a known one, else null.</summary>
        public string Name { get; set; }
        public double EquatorialRadius { get; set; }
        /// <summary>1/f; 0 for a sphere.</summary>
        public double InverseFlattening { get; set; }
        public double PolarRadius
        {
            get { return InverseFlattening == 0 ? EquatorialRadius : EquatorialRadius * (1 - 1 / InverseFlattening); }
        }
        public bool IsSphere { get { return InverseFlattening == 0; } }

        public bool Matches(Spheroid other)
        {
            return other != null && Math.Abs(EquatorialRadius - other.EquatorialRadius) < 1e-4
                && Math.Abs(PolarRadius - other.PolarRadius) < 1e-4;
        }

        public Spheroid Copy() { return new Spheroid(Name, EquatorialRadius, InverseFlattening); }
    }

    public class Datum
    {
        public Datum() { Spheroid = Proj4.Ellipsoid("WGS84"); }

        /// <summary>proj4 datum name (+datum=) if one was given.</summary>
        public string Name { get; set; }
        public Spheroid Spheroid { get; set; }
        /// <summary>The +towgs84 shift (3 or 7 values), or null when the datum is not tied to WGS84.</summary>
        public double[] ToWGS84 { get; set; }

        /// <summary>True when both have the same spheroid and the same shift to WGS84.</summary>
        public bool Matches(Datum other)
        {
            if (other == null || !Spheroid.Matches(other.Spheroid)) return false;
            var a = Shift(ToWGS84);
            var b = Shift(other.ToWGS84);
            for (int i = 0; i < 7; i++) if (Math.Abs(a[i] - b[i]) > 1e-9) return false;
            return true;
        }

        static double[] Shift(double[] p)
        {
            var r = new double[7];
            if (p != null) Array.Copy(p, r, Math.Min(7, p.Length));
            return r;
        }

        public Datum Copy()
        {
            return new Datum { Name = Name, Spheroid = Spheroid.Copy(), ToWGS84 = ToWGS84 == null ? null : (double[])ToWGS84.Clone() };
        }
    }

    public class GeographicInfo
    {
        public GeographicInfo() { Datum = new Datum(); }

        /// <summary>Name of the geographic system; set for the known systems, empty when read from proj4.</summary>
        public string Name { get; set; }
        public Datum Datum { get; set; }

        public GeographicInfo Copy() { return new GeographicInfo { Name = Name, Datum = Datum.Copy() }; }
    }

    public class ProjectionInfo
    {
        // proj4 parameters other than the datum ones, in the order they were given ("+south" has value null).
        internal readonly List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        ProjNetSystem system;

        public ProjectionInfo() { GeographicInfo = new GeographicInfo(); }

        public string Name { get; set; }
        public GeographicInfo GeographicInfo { get; set; }

        internal string Proj { get { return Get("proj") ?? "longlat"; } }

        /// <summary>True for a geographic (longitude/latitude) system.</summary>
        public bool IsLatLon
        {
            get { var p = Proj; return p == "longlat" || p == "latlong" || p == "lonlat" || p == "latlon"; }
        }

        /// <summary>True when latitudes are geocentric (+geoc).</summary>
        public bool Geoc { get { return Has("geoc"); } }

        public int? Zone
        {
            get
            {
                var z = Get("zone");
                int zone;
                return z != null && int.TryParse(z, NumberStyles.Integer, CultureInfo.InvariantCulture, out zone) ? zone : (int?)null;
            }
        }

        public bool IsSouth { get { return Has("south"); } }

        internal double Num(string key, double fallback)
        {
            var v = Get(key);
            double d;
            return v != null && double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : fallback;
        }

        internal string Get(string key)
        {
            foreach (var p in Parameters) if (p.Key == key) return p.Value ?? "";
            return null;
        }

        internal bool Has(string key) { return Parameters.Any(p => p.Key == key); }

        internal void Set(string key, string value)
        {
            Parameters.RemoveAll(p => p.Key == key);
            Parameters.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>The ProjNET form of this system (built on first use).</summary>
        internal ProjNetSystem System { get { return system ?? (system = new ProjNetSystem(this)); } }

        public static ProjectionInfo FromProj4String(string proj4String) { return Proj4.Parse(proj4String); }
        public static ProjectionInfo FromEsriString(string esriString) { return EsriWkt.Parse(esriString); }
        public static ProjectionInfo FromEpsgCode(int epsgCode) { return Proj4.FromEpsg(epsgCode); }

        public string ToProj4String() { return Proj4.Write(this); }
        public string ToEsriString() { return EsriWkt.Write(this); }

        public ProjectionInfo Copy()
        {
            var copy = new ProjectionInfo { Name = Name, GeographicInfo = GeographicInfo.Copy() };
            copy.Parameters.AddRange(Parameters);
            return copy;
        }

        public bool Matches(ProjectionInfo other)
        {
            return other != null && ToEsriString() == other.ToEsriString();
        }

        public override string ToString() { return string.IsNullOrEmpty(Name) ? ToProj4String() : Name; }
    }
}
