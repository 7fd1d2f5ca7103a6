/*
 * Holds display settings for a 3D view as plain settable properties, with defaults applied at
 * construction.
 */
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.Visualization
{
    public class Configuration3DView
    {
        public bool ShowBottom { get; set; }
        public bool UseColor { get; set; }
        public double Distortion { get; set; }
        public bool ShowSurface { get; set; }
        public bool ShowVolume { get; set; }
        /// <summary>
        /// Starts with Distortion at 10 and color on, while the three Show flags stay false.
        /// </summary>
        public Configuration3DView()
        {
            this.Distortion = 10;
            this.UseColor = true;
        }
    }
}
