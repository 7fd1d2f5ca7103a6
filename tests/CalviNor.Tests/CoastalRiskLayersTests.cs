/*
 * Checks two things about the coastal risk layers. First, initializing the layer list offers six
 * layers and marks as selected only the layer already added to the manager. Second, the modelled
 * layer's data keeps, for each zone, only the risk closest to the display time within the allowed
 * offset. The second check narrows the shared DateTimeManager singleton and restores it in
 * finally, so later tests see the old value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.Domain;
using CalviNor.CoastalRisk.UI;
using CalviNor.GIS.LayerManager;
using CalviNor.Utils;
using GeoAPI.Geometries;
using Xunit;

namespace CalviNor.Tests
{
    // 048's risk layers as a map offers them: BusinessObjectInitializer's list, and the modelled shoreline layer's
    // data on the risks DlgRiskOnDemand simulates.
    public class CoastalRiskLayersTests
    {
        /// <summary>
        /// Builds a risk row where only the zone, the instant and the modelled integrated risk
        /// matter; every other figure is zero and the vessel id is fixed.
        /// </summary>
        static VesselGeoLocationRiskView Risk(GeoLocation zone, DateTime when, double modelled)
        {
            return new VesselGeoLocationRiskView(zone, 0, 0, 0, 0, 0, 0, 0, 0, null, when, "263000001", 0, 0, 0, 0, 0, 0, 0, 0)
            { GeoLocationSumOfIntegratedRiskModelled = modelled };
        }

        [Fact]
        public void TheOfferedLayersAreMarkedWhenOnTheMapAndTheModelledLayerShowsEachZonesRiskNearestTheDisplayTime()
        {
            var layers = new LayerManager(true) { Map = new SharpMap.Map(new Size(200, 200)) };
            layers.AddLayer(LayerFactory.CreateBusinessObjectLayer<VesselRiskView>("Vessel Accident Risk", new RiskSpillAccidentBOActions(new List<VesselRisk>()), null, LayerManager.WGS84_Proj4String), false);
            BusinessObjectInitializer.InitializeLayersList(layers);
            Assert.Equal(6, layers.AllLayersAvailable.Count);
            // The layer added before InitializeLayersList is expected to be the only one that
            // comes out selected.
            Assert.Equal("Vessel Accident Risk", layers.AllLayersAvailable.Single(l => l.LayerSelected).LayerName);

            // The old offset is saved here so that the finally block can put it back even if an
            // assertion fails.
            TimeSpan offset = DateTimeManager.Instance.MaxOffsetFromDisplayTime;
            DateTimeManager.Instance.MaxOffsetFromDisplayTime = TimeSpan.FromHours(1);
            try
            {
                DateTime now = DateTimeManager.Instance.DisplayTime;
                var line = new NetTopologySuite.Geometries.LineString(new[] { new Coordinate(-8.78, 42.20), new Coordinate(-8.78, 42.22) });
                var zone = new GeoLocation("Zone A", "test coast", line) { ID = 7 };
                var other = new GeoLocation("Zone B", "test coast", line) { ID = 8 };
                // With a one-hour window, Zone A's rows at −20 min, +5 min and +3 h leave the +5
                // min row (7) as the nearest, and the +3 h row falls outside. Zone B's only row,
                // at −2 h, is also outside the window, so the test expects a single view.
                var actions = new CoastalRiskCalculationModelledBOActions(new[]
                {
                    Risk(zone, now.AddMinutes(-20), 5), Risk(zone, now.AddMinutes(5), 7), Risk(zone, now.AddHours(3), 9), Risk(other, now.AddHours(-2), 4)
                });

                GeoLocationView shown = Assert.Single(actions.GetDataAction().Cast<GeoLocationView>());
                Assert.Equal(7, shown.Value);
                Assert.Equal("Zone A", shown.LabelProperty);
            }
            finally
            {
                DateTimeManager.Instance.MaxOffsetFromDisplayTime = offset;
            }
        }
    }
}
