// TEMPORARY (toolsa compile check only, not to be committed)
namespace CalviNor.XYGraph.UI { public class XYGraphModuleStudio { public static XYGraphModuleStudio Instance { get; set; } public object AddTimeSeriesFromFile(string f) { return null; } } }
