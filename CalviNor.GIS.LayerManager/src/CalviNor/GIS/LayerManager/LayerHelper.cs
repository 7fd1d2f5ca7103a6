namespace CalviNor.GIS.LayerManager
{
    /// <summary>A layer a map can offer by name, and whether it is on the map now.</summary>
    public class LayerHelper
    {
        public LayerHelper() { }

        public LayerHelper(string layerName, bool layerSelected)
        {
            LayerName = layerName;
            LayerSelected = layerSelected;
        }

        public string LayerName { get; set; }
        public bool LayerSelected { get; set; }
        /// <summary>The business-object layer's data, query and style actions (the layer offered by name).</summary>
        public SharpMap.Layers.IBusinessObjectLayerDataActions LayerActions { get; set; }
        /// <summary>The type of the business objects the layer shows.</summary>
        public System.Type LayerType { get; set; }
        public System.Drawing.Image LayerIcon { get; set; }
    }
}
