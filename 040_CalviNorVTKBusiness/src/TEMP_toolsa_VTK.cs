// TEMPORARY (toolsa compile check only, not to be committed)
namespace CalviNor.VTK.Business { public static class VTKWriter { public static void WriteGridDataToVTK(CalviNor.Shared.Domain.GridData g, string f, double i = 1) { } } }
