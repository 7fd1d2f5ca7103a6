using System.IO;
using Garsaza.Business;

namespace Garsaza.Business
{
    /// <summary>
    /// Garsaza general functions
    /// </summary>
    public static class GarsazaManagement
    {
        /// <summary>
        /// Checks if the dependent files are in the right place
        /// </summary>
        /// <returns></returns>
        public static string CheckForDependencyFiles()
        {
            // Returns "" when both files exist. Otherwise it returns a message for the first
            // missing file, checked in order KML then shallow-water layer. Both paths use
            // Garsaza's ShapesDirectory, but the shallow-water filename comes from the vehicle
            // tracking configuration.
            if (!System.IO.File.Exists(Path.Combine(Configuration.CurrentConfiguration.ShapesDirectory, Configuration.CurrentConfiguration.KMLfilename)))
            {
                return "Configuration: KML File not found   (in " + Path.Combine(Configuration.CurrentConfiguration.ShapesDirectory, Configuration.CurrentConfiguration.KMLfilename)+")";
            }
            else if (!System.IO.File.Exists(Path.Combine(Configuration.CurrentConfiguration.ShapesDirectory, CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.ShallowWaterLayerFilename)))
            {
                return "Configuration: ShapeFile 3 Miles Zone not found   (in " + Path.Combine(Configuration.CurrentConfiguration.ShapesDirectory, CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.ShallowWaterLayerFilename) + ")";
            }
            else
                return "";
        }
    }
}
