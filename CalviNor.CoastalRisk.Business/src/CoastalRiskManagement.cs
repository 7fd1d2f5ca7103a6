/*
 * Checks at startup that the configured KML file and shallow-water shapefile exist, and reports
 * the first one that is missing.
 */
using System.IO;

namespace CalviNor.CoastalRisk.Business
{
    public static class CoastalRiskManagement 
    {
        #region Start Functions

        public static string CheckForDependencyFiles()
        {
            // The KML file is checked first, so if both files are missing only its message is
            // returned.
            if (!File.Exists(Configuration.CurrentConfiguration.PathToFileKml))
                return "Configuration: KML File not found   (in " + Configuration.CurrentConfiguration.PathToFileKml + ")";


            if (!File.Exists(Configuration.CurrentConfiguration.PathToShapeFileShallowWaterFile))
                return "Configuration: ShapeFile 3 Miles Zone not found   (in " + Configuration.CurrentConfiguration.PathToShapeFileShallowWaterFile + ")";

            // An empty string, never null, means both files exist.
            return string.Empty;
        }
        #endregion

       

    }
}
