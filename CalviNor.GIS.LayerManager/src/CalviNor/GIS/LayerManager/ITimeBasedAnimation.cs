using System;
using System.Collections.Generic;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// A layer holding one picture per time instant; on a display time change it shows the one
    /// for that time.
    /// </summary>
    public interface ITimeBasedAnimation
    {
        DateTime? MinInstant { get; }
        DateTime? MaxInstant { get; }
        IList<DateTime> Instants { get; set; }
        void SetLayerVisibility();
    }
}
