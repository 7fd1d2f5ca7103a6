// Stand-in for SharpMap (SharpMap.Layers.VariableLayerCollection): the collection of layers whose data
// change; TouchTimer tells every MapBox to draw its map again (045 calls it after its providers reload).
using System;

namespace SharpMap.Layers
{
    public class VariableLayerCollection : LayerCollection
    {
        /// <summary>Raised by TouchTimer; each MapBox renders its map again.</summary>
        public static event EventHandler VariableLayerCollectionRequery;

        public static void TouchTimer()
        {
            var handler = VariableLayerCollectionRequery;
            if (handler != null) handler(null, EventArgs.Empty);
        }
    }
}
