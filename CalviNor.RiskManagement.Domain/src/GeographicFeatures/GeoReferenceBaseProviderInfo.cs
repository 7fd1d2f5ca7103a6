using System;

namespace CalviNor.GeographicFeatures.Domain
{
    /// <summary>
    /// Where reference areas of one kind come from: a shapefile, the column holding their names,
    /// its SRID, and whether the loaded areas are kept in memory (DlgGeoReferenceBaseProviderInfoAddOrEdit
    /// edits it).
    /// </summary>
    [Serializable]
    public class GeoReferenceBaseProviderInfo
    {
        public enum ProviderTypes
        {
            ShapeFile
        }

        public GeoReferenceBase.GeoReferenceBaseTypes Type { get; set; }

        public String FileName { get; set; }

        public String NameProperty { get; set; }

        public bool CacheObjects { get; set; }

        public int SRID { get; set; }

        public GeoReferenceBaseProviderInfo() { }
    }
}
