using System;

namespace CalviNor.GIS.UI
{
    public partial class MapWindow3
    {
        /// <summary>Asked to edit the current layer (raised by the host's edit commands).</summary>
        public event EventHandler<EventArgs> LayerEditRequested;

        /// <summary>Raises LayerEditRequested for the current layer.</summary>
        public void RequestLayerEdit()
        {
            if (LayerEditRequested != null) LayerEditRequested(this, EventArgs.Empty);
        }
    }
}
