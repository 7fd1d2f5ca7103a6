using System;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>Raised by LayerManager.LayerListChanged: whether a layer was added or removed.</summary>
    public class LayerManagerEvent : EventArgs
    {
        public LayerManagerEvent(bool layerAdded, bool layerRemoved)
        {
            LayerAdded = layerAdded;
            LayerRemoved = layerRemoved;
        }

        public bool LayerAdded { get; private set; }
        public bool LayerRemoved { get; private set; }
    }
}
