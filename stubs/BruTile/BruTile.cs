// Stand-in for BruTile (tile servers): only the names the parts use. There is no tile server
// here; TileInfo is the description of one tile, and the Web enums name the tile sets that the
// map window offers.
namespace BruTile
{
    /// <summary>Description of one tile (named in type aliases only).</summary>
    public class TileInfo
    {
    }
}

namespace BruTile.Predefined
{
    /// <summary>Holds the namespace BruTile.Predefined, which a part imports without using.</summary>
    internal static class NamespaceHolder { }
}

namespace BruTile.Web
{
    public enum BingMapType { Roads, Aerial, Hybrid }

    public enum GoogleMapType { GoogleMap, GoogleSatellite, GoogleLabels, GoogleTerrain, GoogleHybrid }
}
