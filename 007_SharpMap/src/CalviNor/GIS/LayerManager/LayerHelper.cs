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
    }
}
