// Stand-in for DotSpatial.Projections (KnownCoordinateSystems): the named systems the parts use:
// geographic WGS 1984, Web Mercator and the UTM zones on WGS 1984 (one instance each, as in
// DotSpatial).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DotSpatial.Projections
{
    public static class KnownCoordinateSystems
    {
        public static readonly GeographicSystems Geographic = new GeographicSystems();
        public static readonly ProjectedSystems Projected = new ProjectedSystems();

        public class GeographicSystems
        {
            public readonly GeographicWorld World = new GeographicWorld();
        }

        public class GeographicWorld
        {
            ProjectionInfo wgs1984;
            public ProjectionInfo WGS1984
            {
                get
                {
                    if (wgs1984 != null) return wgs1984;
                    var p = ProjectionInfo.FromProj4String("+proj=longlat +ellps=WGS84 +datum=WGS84 +no_defs");
                    p.Name = "GCS_WGS_1984";
                    p.GeographicInfo.Name = "GCS_WGS_1984";
                    return wgs1984 = p;
                }
            }
        }

        public class ProjectedSystems
        {
            public readonly ProjectedWorld World = new ProjectedWorld();
            public readonly UtmWgs1984Systems UtmWgs1984 = new UtmWgs1984Systems();
        }

        public class ProjectedWorld
        {
            ProjectionInfo webMercator;
            public ProjectionInfo WebMercator
            {
                get
                {
                    if (webMercator != null) return webMercator;
                    var p = ProjectionInfo.FromProj4String("+proj=merc +a=6378137 +b=6378137 +lat_ts=0.0 +lon_0=0.0 +x_0=0.0 +y_0=0 +k=1.0 +units=m +nadgrids=@null +wktext +no_defs");
                    p.Name = "WGS_1984_Web_Mercator_Auxiliary_Sphere";
                    p.GeographicInfo.Name = "GCS_WGS_1984";
                    return webMercator = p;
                }
            }
        }

        public class UtmWgs1984Systems
        {
            /// <summary>A zone by its name, e.g. "WGS1984UTMZone29N" (or "WGS 1984 UTM Zone 29N").</summary>
            public ProjectionInfo GetProjection(string name)
            {
                var m = Regex.Match(name ?? "", @"Zone\s*_?(\d{1,2})\s*([NS])", RegexOptions.IgnoreCase);
                if (!m.Success) throw new ArgumentException("Not a UTM WGS 1984 zone name: " + name);
                return Zone(int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture),
                    m.Groups[2].Value.ToUpperInvariant() == "S");
            }

            /// <summary>
            /// Each call builds a new ProjectionInfo, so two lookups of the same zone give distinct
            /// objects. In DotSpatial every UTM zone is one fixed instance.
            /// </summary>
            internal ProjectionInfo Zone(int zone, bool south)
            {
                var p = ProjectionInfo.FromProj4String("+proj=utm +zone=" + zone.ToString(CultureInfo.InvariantCulture)
                    + (south ? " +south" : "") + " +ellps=WGS84 +datum=WGS84 +units=m +no_defs");
                p.Name = "WGS_1984_UTM_Zone_" + zone + (south ? "S" : "N");
                p.GeographicInfo.Name = "GCS_WGS_1984";
                return p;
            }
        }
    }
}
