/*
 * Declares the kinds of GIS data item and the interface such items share: a settable file name, a
 * fixed kind and Save.
 */
using System;

namespace CalviNor.Shared.Domain
{
    public enum GisDataItemTypes
    {
        Grid = 0,
        GridData,
        DrainageNetwork,
        MeasuredCrossSection,
        XYZPoints,
        /// <summary>
        /// Obsolete makes uses warn, but the member keeps its number 5 so later members keep
        /// theirs.
        /// </summary>
        [Obsolete]
        ASCIIPolygons,
        HDFGridData,
        ShapeFile,
        NamedGeometryLayer,
        // The names the GIS and Studio parts use.
        Grid_Data,
        XYZ,
        Raw,
        Geometry,
        XML,
        Shape,
        NetworkLayer
    }

    public interface IGisDataItem
    {
        string FileName { get; set; }
        GisDataItemTypes GisDataItemType { get; }
        void Save();
    }
}
