/*
 * Declares integer-backed enumerations of file kinds and file subkinds, each holding a second set
 * of names for kinds that overlap the first, so values stored or compared as numbers depend on
 * member order.
 */
namespace CalviNor.Shared.Domain
{
    public enum FileTypes : int
    {
        None = 0,
        XYZFile,
        GridFile,
        GridDataFile,
        DrainageNetwork,
        /// <summary>
        /// The explicit 7 leaves 5 and 6 unused, and the members after it count on from 8, so
        /// inserting a member above any of them shifts every later number.
        /// </summary>
        HDFFile = 7,
        XMLFile,
        DataFile,
        ShapeFile,
        TimeSeries,
        ZippedSolution,
        // The names the GIS and Studio parts use.
        HDF,
        GISLayer,
        Grid,
        GridData,
        Grid_Data,
        XYZ,
        XML,
        Shape,
        Network,
        NetworkSolved_DNT,
        GeometryFile,
        Dataitem,
        Dataitem_file,
        MOHIDStudio
    }
    
    public enum FileSubTypes : int
    {
        None = 0,
        HDFGridData,
        HDFVectorField,
        HDFNetworkData,
        HDFNetworkVector,
        HDFParticle,
        HDFPolygons,
        NamedPoints,
        NamedLines,
        NamedPolygons,
        // The names the GIS and Studio parts use.
        SubNone,
        Grid,
        Vector,
        Particle,
        Network,
        NetworkVector,
        HDFPropertyLayer,
        HDFVectorLayer,
        HDFParticles,
        HDFNetwork,
        HDFNetworkVectors
    }
}
