/*
 * Registers the coastal-risk map layers with a layer manager. Each entry pairs a display name with
 * an actions object that loads, styles and queries that layer's data, along with the item type the
 * layer shows and an icon. After adding the entries, the method marks as selected each available
 * entry whose name the manager can already resolve to a layer.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.UI.Properties;

namespace CalviNor.CoastalRisk.UI
{
    public static class BusinessObjectInitializer
    {
        public static void InitializeLayersList(LayerManager lm)
        {
            // The actions object does the layer's work: the manager keeps only this name, type and
            // icon alongside it, so the name is also the key the selection pass below looks up.
            lm.AllLayersAvailable.Add(new LayerHelper
            {
                LayerName = "Environmental Vulnerability Index",
                LayerActions = new EnvironmentalVulnerabilityIndexBOActions(),
                LayerType = typeof(GeoLocationView),
                LayerIcon = Resources.EnviromentRisk20
            });

            lm.AllLayersAvailable.Add(new LayerHelper
                                           {
                                               LayerName = "Socio-Economic Vulnerability Index",
                                               LayerActions = new SocioEconomicVulnerabilityIndexBOActions(),
                                               LayerType = typeof(GeoLocationView),
                                               LayerIcon = Resources.EconomicRisk20
                                           });

            lm.AllLayersAvailable.Add(new LayerHelper
                                           {
                                               LayerName = "Ecological Vulnerability Index",
                                               LayerActions = new EcologicalVulnerabilityIndexBOActions(),
                                               LayerType = typeof(GeoLocationView),
                                               LayerIcon = Resources.EcologicRisk
                                           });

            // This entry and the next share an icon and differ only in their actions class,
            // non-modelled versus modelled.
            lm.AllLayersAvailable.Add(new LayerHelper
                                          {
                                              LayerName = "Shoreline Contamination Risk (non-modelled)",
                                              LayerActions =  new CoastalRiskCalculationNonModelledBOActions(),
                                              LayerType = typeof(GeoLocationView),
                                              LayerIcon = Resources.GeolocationRisk20
                                          });

            // GeoLocationView matches the list that
            // CoastalRiskCalculationModelledBOActions.GetDataAction returns and the type its
            // GetVectorStyle casts each item to.
            lm.AllLayersAvailable.Add(new LayerHelper
                                          {
                                              LayerName = "Shoreline Contamination Risk (modelled)",
                                              LayerActions = new CoastalRiskCalculationModelledBOActions(),
                                              LayerType = typeof(GeoLocationView),
                                              LayerIcon = Resources.GeolocationRisk20
                                          });

            // VesselRiskView matches the items RiskSpillAccidentBOActions returns from
            // GetDataAction and casts to in GetVectorStyle and DoQueryLayerAction.
            lm.AllLayersAvailable.Add(new LayerHelper
                                           {
                                               LayerName = "Vessel Accident Risk",
                                               LayerActions = new RiskSpillAccidentBOActions(),
                                               LayerType = typeof(VesselRiskView),
                                               LayerIcon = Resources.VesselRisk20
                                           });

            // Loops over every entry in AllLayersAvailable, not only the six just added, so
            // entries added earlier are checked as well.
            foreach (var l in lm.AllLayersAvailable)
            {
                // A non-null result means the manager already holds a layer under this name, so
                // the entry is flagged selected. Entries with no match keep whatever LayerSelected
                // value they had and are not reset to false.
                if (lm.GetLayerByName(l.LayerName) != null)
                {
                    l.LayerSelected = true;
                }
            }
        }
    }
}
