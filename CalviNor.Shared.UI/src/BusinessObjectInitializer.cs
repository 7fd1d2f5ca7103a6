using CalviNor.GIS.LayerManager;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI.Properties;
using PT.FrameworkIntegration.DAL;
using SharpMap.Layers;

namespace CalviNor.Shared.UI
{
    public static class BusinessObjectInitializer
    {
        /// <summary>
        /// Method that initialize all business objects to the layer list.
        /// </summary>
        public static void InitializeLayersList(LayerManager lm)
        {
            // The layer is added on every call, so calling twice lists it twice.
            lm.AllLayersAvailable.Add(new LayerHelper()
            {
                LayerName = "Monitoring Stations",
                LayerActions = new MonitoringStationBOActions(),
                LayerType = typeof(MonitoringStation),
                LayerIcon = Resources.YellowMarker
            });

            //Check the variable if the layer are selected
            foreach (var layer in lm.AllLayersAvailable)
                if (lm.GetLayerByName(layer.LayerName) != null)
                    layer.LayerSelected = true;
        }
    }
}
