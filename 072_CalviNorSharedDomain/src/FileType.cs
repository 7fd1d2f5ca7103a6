namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// HDFFile is pinned to 7, leaving 5 and 6 unused; later members follow from 8.
    /// </summary>
    public enum FileTypes : int
    {
        None = 0,
        XYZFile,
        GridFile,
        GridDataFile,
        DrainageNetwork,
        HDFFile = 7,
        XMLFile,
        DataFile,
        ShapeFile,
        TimeSeries,
        ZippedSolution
    }
    
    /// <summary>
    /// Values run implicitly from None = 0, so reordering changes stored numbers.
    /// </summary>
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
        NamedPolygons
    }
}
