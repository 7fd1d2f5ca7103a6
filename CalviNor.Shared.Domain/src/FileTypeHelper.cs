/*
 * Turns a file kind into a file-dialog filter string, so an upload dialog shows the matching
 * extension first and an all-files entry after it.
 */
namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Helper class to provide support for managing file uploads
    /// </summary>
    public static class FileTypeHelper
    {
        /// <summary>
        /// Format explorer filter for all file types
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static string GetDefaultFileFilter(FileTypes fileType)
        {

            // Each result alternates label and pattern with pipes, e.g. "XYZ Files|*.xyz|All
            // Files|*.*" yields two entries, the typed one listed first.
            switch (fileType)
            {
                case FileTypes.XYZFile:
                    return "XYZ Files|*.xyz|All Files|*.*";
                case FileTypes.GridFile:
                    return "Grid Files|*.grd|All Files|*.*";
                // GridDataFile and DataFile share the *.dat pattern and differ only in their
                // label.
                case FileTypes.GridDataFile:
                    return "Grid Data Files|*.dat|All Files|*.*";
                case FileTypes.DrainageNetwork:
                    return "Drainage Network Files|*.dnt|All Files|*.*";
                case FileTypes.HDFFile:
                    return "HDF Files|*.hdf5|All Files|*.*";
                case FileTypes.XMLFile:
                    return "XML Files|*.xml|All Files|*.*";
                case FileTypes.DataFile:
                    return "Dat Files|*.dat|All Files|*.*";
                case FileTypes.ShapeFile:
                    return "Shape Files|*.shp|All Files|*.*";
                // The wildcard matches any extension that begins with sr.
                case FileTypes.TimeSeries:
                    return "Time Series Files|*.sr*|All Files|*.*";
                case FileTypes.ZippedSolution:
                    return "Zipped Solution|*.zip|All Files|*.*";
                
                default:
                    // Any value without its own case gets just the all-files entry.
                    return "All Files|*.*";
            }
        }
    }
}
