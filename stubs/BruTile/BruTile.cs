// Stand-in for BruTile (not served): the few tile names 007/008 use. There are no tile servers
// here, so nothing fetches tiles; the names only let the map code name the tile kinds it offers.
namespace BruTile
{
    /// <summary>One tile (007 names the type only).</summary>
    public class TileInfo
    {
    }
}

namespace BruTile.Web
{
    public enum BingMapType
    {
        Roads,
        Aerial,
        Hybrid
    }

    public enum GoogleMapType
    {
        GoogleMap,
        GoogleLabels,
        GoogleTerrain,
        GoogleHybrid
    }
}

namespace BruTile.Predefined
{
    /// <summary>The predefined tile schemas (the namespace 007 imports); none are served here.</summary>
    public static class KnownTileSchemas
    {
    }
}
