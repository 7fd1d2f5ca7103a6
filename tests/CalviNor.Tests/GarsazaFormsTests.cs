/*
 * Tests drive the desktop's main window and its risk dialogs against database content that each
 * test builds for itself. The constructor clears all vessel risks and positions and deactivates
 * every active zone. It then saves one active zone with indexes 3 and 4, and a tanker with one
 * position west of that zone. Next it runs the vessel and zone risk computations and keeps the
 * zone's newest stored risk for comparison. Reflection helpers reach the forms' private fields and
 * handlers, and PumpUntil runs the message loop while background work finishes. WithMainWindow
 * shows the window only after its map loader is done, and afterwards removes the window's handlers
 * from the shared time manager.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI.ViewWindows;
using CalviNor.Utils;
using CalviNor.VehicleTracking.Domain;
using DotSpatial.Controls.RibbonControls;
using Garsaza.Business;
using Garsaza.DAL;
using Garsaza.Domain;
using Garsaza.Forms;
using Garsaza.UI;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.DAL;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CalviNor.Tests
{
    // The Garsaza desktop (045 MainForm, 046 dialogs) on what the Garsaza risk service stores: one active coast
    // zone with its indexes, a tanker reported off it now, and the risks 041's job computes for both. Each test
    // starts from no positions and no active zone other than its own.
    [Collection("Database")]
    public class GarsazaFormsTests
    {
        /// <summary>
        /// Degrees of longitude of the zone's north-south line; the tanker's position and the map
        /// query envelope are placed 0.1 degrees west of it.
        /// </summary>
        const double CoastLongitude = -8.78;

        readonly GeoLocation zone;
        readonly Vessel tanker;
        /// <summary>
        /// The stored risk row of the zone with the highest ID once both computations have run; map
        /// layers and dialogs must show its RiskValue.
        /// </summary>
        readonly GeoLocationRisk zoneRisk;

        /// <summary>
        /// xUnit builds a new instance for every fact, so this whole setup, including the risk
        /// computations, runs once per test.
        /// </summary>
        public GarsazaFormsTests(DatabaseFixture db)
        {
            // Fails every test at once when the shared database fixture reported a setup problem.
            Assert.Equal(string.Empty, db.SetupError);
            // Clears rows left by earlier tests, so the single-row assertions about vessel risks
            // and positions see only this test's tanker.
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Session.CreateQuery("delete from VesselRisk").ExecuteUpdate();
                scope.Session.CreateQuery("delete from VehiclePosition").ExecuteUpdate();
                GeoLocationHandler.InactiveGeoLocation(scope, new GarsazaDAL(scope).GeoLocation.GetAllActiveGeoLocation());
            }

            // A two-point line along the fixed longitude, from 42.20 to 42.22 degrees north.
            var line = new NetTopologySuite.Geometries.LineString(new[] { new Coordinate(CoastLongitude, 42.20), new Coordinate(CoastLongitude, 42.22) });
            // The GUID makes the name unique, so the tests can find this zone's risk among other
            // zones' risks by name.
            zone = new GeoLocation("Zone " + Guid.NewGuid(), "test coast", line) { Active = true };
            // The map and dialogs later show 3 for this zone in the ISL layer and the ambiental
            // view, and 4 in the ISOEC layer and the socio-economic view.
            zone.AddIndex(new GeoLocationIndexes(DateTime.Now, 3, 4));
            // Name and MMSI come from the GUID's hex digits: 6 characters for the name and 9 for
            // the MMSI.
            tanker = new Vessel("Tanker " + Guid.NewGuid().ToString("N").Substring(0, 6), "PT", Guid.NewGuid().ToString("N").Substring(0, 9), Vessel.VesselTypes.TankerTypes) { DeadWeight = 100000 };
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(zone);
                // 4 NM west of the zone, under way.
                tanker.AddNewPosition(new VehiclePosition(CoastLongitude - 0.1, 42.21, 10, 0, VehiclePosition.VehicleStatusTypes.UnderWayUsingEngine, DateTime.Now));
                scope.Save(tanker);
            }
            // These run after the saving scope has been disposed, with the vessel risk computed
            // before the zone risk.
            RiskHandler.DetermineVesselRisk();
            RiskHandler.DetermineRiskForGeoLocation();
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
                zoneRisk = new GarsazaDAL(scope).GeoLocationRisk.GetAll().Where(r => r.GeoLocation.ID == zone.ID).OrderBy(r => r.ID).Last();
        }

        /// <summary>
        /// Reads a private instance field declared on the runtime type; GetField returns null for
        /// an unknown name, so a missing field fails with a NullReferenceException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Invokes a private instance method such as an event handler, passing (sender, args);
        /// exceptions from the handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Polls every 20 ms and pumps messages in between, so background-worker completion events,
        /// which are raised on this thread, can run. After 90 seconds it checks once more and fails
        /// with "timed out".
        /// </summary>
        static void PumpUntil(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(90);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// The named layer must exist and be a vector layer whose data source is a
        /// BusinessObjectProvider&lt;T&gt;, otherwise the cast throws; the returned list is what
        /// the layer draws.
        /// </summary>
        static IList<T> ObjectsOf<T>(LayerManager layers, string layerName)
        {
            PresistableLayer layer = layers.GetLayerByName(layerName);
            Assert.NotNull(layer);
            return ((BusinessObjectProvider<T>)((VectorLayer)layer.Layer).DataSource).BusinessObjects;
        }

        /// <summary>
        /// The program's window, shown and loaded (its map loader finished); handed to the test, then closed
        /// with its handlers off the process-wide time manager.
        /// </summary>
        static void WithMainWindow(Action<MainForm, GISModule> test)
        {
            // The program follows the real time (its Load does this too, after the map loader has started).
            DateTimeManager.Instance.InitializeRealTimeSystem();
            var window = new MainForm();
            // Read before the try block so that the finally block can filter out handlers that
            // belong to the module's layer manager and map window.
            var gis = Field<GISModule>(window, "gisModule");
            try
            {
                window.WindowState = FormWindowState.Normal;
                // The map loader (started by the constructor) adds its layers on a worker thread while Load walks the
                // layer list; the test shows the window once it is done, so that Load never meets a list being changed.
                PumpUntil(() => !Field<BackgroundWorker>(window, "mapLoader").IsBusy);
                window.Show();
                // The loader's completion makes the vessel layer the query layer.
                PumpUntil(() => gis.MapWindow.MapControl.CurrentQueryLayer != null);
                test(window, gis);
            }
            finally
            {
                // The window is closed and disposed before the time manager is stopped and set
                // back to a virtual clock.
                window.Close();
                window.Dispose();
                DateTimeManager.Instance.Stop();
                DateTimeManager.Instance.IsVirtual = true;
                // Keeps only the subscribers of the private DisplayTimeChanged field that are not
                // this window, its layer manager or its map window. Delegate.Combine of an empty
                // array gives null, so the event is emptied when only those were subscribed.
                var handlers = typeof(DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                var current = (EventHandler<EventArgs>)handlers.GetValue(DateTimeManager.Instance);
                if (current != null)
                    handlers.SetValue(DateTimeManager.Instance, (EventHandler<EventArgs>)Delegate.Combine(current.GetInvocationList()
                        .Where(d => d.Target != window && d.Target != gis.LayerManager && d.Target != gis.MapWindow).ToArray()));
            }
        }

        [Fact]
        public void TheMainWindowDocksItsMapWithTheCoastZonesTheirRisksAndTheVesselsOfTheDatabase()
        {
            WithMainWindow((window, gis) =>
            {
                // The map window is docked in the main window's own dock panel.
                Assert.Same(Field<DockPanel>(window, "dockPanel1"), gis.MapWindow.DockPanel);
                Assert.Equal("Vessels Risk", Field<Ribbon>(window, "ribbon1").Tabs.Single().Text);

                LayerManager layers = gis.LayerManager;
                // Seven layers in all, among them an OpenStreetMap base layer and the
                // Portugal3MilesZone shapefile.
                Assert.Equal(7, layers.Layers.Count);
                Assert.Contains(layers.Layers, l => l.LayerType == PresistableLayer.LayerTypes.OpenStreetMap);
                Assert.Contains(layers.Layers, l => l.LayerType == PresistableLayer.LayerTypes.ShapeFile && l.FileName.EndsWith("Portugal3MilesZone.shp"));

                Assert.Equal(3, ObjectsOf<GeoLocationView>(layers, "ISL").Single(g => g.ID == zone.ID).Value);
                Assert.Equal(4, ObjectsOf<GeoLocationView>(layers, "ISOEC").Single(g => g.ID == zone.ID).Value);
                // The zone's risk nearest the display time (other zones' risks of the last half hour are there too).
                GeoLocationView risk = ObjectsOf<GeoLocationView>(layers, "Non-Modelled Risk of Coastal Pollution (integrated)").Single(g => g.LabelProperty == zone.Name);
                // The risk is compared to 9 decimal places, the same as in the dialog test.
                Assert.Equal(zoneRisk.RiskValue, risk.Value, 9);
                // Single holds because the constructor cleared every other vessel risk.
                Assert.Equal(tanker.MMSI, ObjectsOf<VesselRiskView>(layers, "Risk of Spill Accident (integrated)").Single().MMSI);
                VehiclePosition position = ObjectsOf<VehiclePosition>(layers, "Vessel Position").Single();
                Assert.Equal(tanker.ID, position.Vehicle.ID);
                Assert.Equal(tanker.Name, position.LabelProperty);
            });
        }

        [Fact]
        public void AnalysingAVesselListsTheCoastZonesItPutsAtRiskAndTheTwoAnalysesExcludeEachOther()
        {
            WithMainWindow((window, gis) =>
            {
                var analyzeVessels = Field<RibbonButton>(window, "ribbonButtonAnalyzeVessels");
                var analyzeZones = Field<RibbonButton>(window, "ribbonButtonAnalyzeGeoLocations");
                var impact = Field<VesselGeoLocationRiskImpactCollapsableWindow>(window, "vesselGeoLocationRiskImpactCollapsableWindow");
                MapBox map = gis.MapWindow.MapControl.mapBox;

                // The handler is called directly rather than through a real click, so the button's
                // checked state is set first.
                analyzeVessels.Checked = true;
                Call(window, "ribbonButtonAnalyzeVessels_Click", analyzeVessels, EventArgs.Empty);
                Assert.Equal(MapBox.Tools.Query, map.ActiveTool);
                Assert.Equal("Vessel Position", gis.MapWindow.MapControl.CurrentQueryLayer.LayerName);

                // The map's query of the vessel's position.
                var found = new FeatureDataSet();
                ((VectorLayer)gis.MapWindow.MapControl.CurrentQueryLayer.Layer).DataSource.ExecuteIntersectionQuery(new Envelope(CoastLongitude - 0.11, CoastLongitude - 0.09, 42.2, 42.22), found);
                // The handler receives the first result table, as it would from a query made on
                // the map.
                Call(window, "mapBox_MapQueried", found.Tables[0]);

                Assert.Same(Field<DockPanel>(window, "dockPanel1"), impact.DockPanel);
                Assert.True(impact.Visible);
                // The grid is bound to the list of vessel-to-zone risk rows; its single row must
                // be the tanker against this zone.
                var rows = (IList<VesselGeoLocationRiskView>)Field<DataGridView>(impact, "kryptonDataGridViewVesselGeoLocationRisks").DataSource;
                var row = Assert.Single(rows);
                Assert.Equal(zone.ID, row.GeoLocation.ID);
                Assert.Equal(tanker.MMSI, row.MMSI);
                Assert.True(row.GeoRisk > 0);
                Assert.True(Field<bool>(window, "highlightGeoLocations"));

                // Turning to the coast zones' analysis turns the vessels' off: the pan tool is back for a moment,
                // then the query goes to the zones.
                analyzeZones.Checked = true;
                Call(window, "ribbonButtonAnalyzeGeoLocations_Click", analyzeZones, EventArgs.Empty);
                Assert.False(analyzeVessels.Checked);
                Assert.False(Field<bool>(window, "highlightGeoLocations"));
                Assert.Equal("ISL", gis.MapWindow.MapControl.CurrentQueryLayer.LayerName);
                Assert.Equal(MapBox.Tools.Query, map.ActiveTool);
                Assert.True(impact.Visible);

                // Unchecking the zones' analysis with the vessels' analysis already off restores
                // the pan tool and hides the impact window.
                analyzeZones.Checked = false;
                Call(window, "ribbonButtonAnalyzeGeoLocations_Click", analyzeZones, EventArgs.Empty);
                Assert.Equal(MapBox.Tools.Pan, map.ActiveTool);
                Assert.False(impact.Visible);
            });
        }

        [Fact]
        public void AVesselUnderWayByItsAisStatusIsDrawnTurnedByItsCourseAndAnAnchoredOneIsNot()
        {
            WithMainWindow((window, gis) =>
            {
                var layer = (VectorLayer)gis.LayerManager.GetLayerByName("Vessel Position").Layer;
                // A feature table with only an Object column, through which the layer's theme
                // receives the position it styles.
                var table = new FeatureDataTable();
                table.Columns.Add("Object", typeof(object));
                Func<byte, SharpMap.Styles.VectorStyle> styleOf = aisStatus =>
                {
                    FeatureDataRow row = table.NewRow();
                    // The ID is -1 - aisStatus, so statuses 0 and 1 give distinct negative IDs;
                    // both positions belong to the saved tanker.
                    row["Object"] = new VehiclePosition(CoastLongitude - 0.1, 42.21, 10, 30, VehiclePosition.GetTypeFromAIVDMProtocol(aisStatus), DateTime.Now) { ID = -1 - aisStatus, Vehicle = tanker };
                    return (SharpMap.Styles.VectorStyle)layer.Theme.GetStyle(row);
                };
                // AIS 0 (under way using engine): the symbol turned from east to the course of 30 degrees; AIS 1 (at anchor) not.
                Assert.Equal(-60f, styleOf(0).SymbolRotation);
                Assert.Equal(0f, styleOf(1).SymbolRotation);
            });
        }

        /// <summary>
        /// Single throws if the dialog holds no grid or more than one, at any depth.
        /// </summary>
        static DataGridView GridOf(Form dialog)
        {
            return AllControls(dialog).OfType<DataGridView>().Single();
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each parent before its children.
        /// </summary>
        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Shows the dialog and pumps once so that its loading binds the grid, then returns each
        /// row's bound object cast to T.
        /// </summary>
        static List<T> Shown<T>(Form dialog)
        {
            dialog.Show();
            Application.DoEvents();
            return GridOf(dialog).Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();
        }

        [Fact]
        public void TheRibbonsRiskViewsReadTheIndexTheyNameAndEveryVesselRisk()
        {
            // The dialog's title and its values show which index it was opened for.
            using (var ambiental = new DlgGeoLocationRiskView(isAmbiental: true))
            {
                Assert.Equal(3, Shown<GeoLocationView>(ambiental).Single(g => g.ID == zone.ID).Value);
                Assert.Equal("Ambiental Risk Index", ambiental.Text);
            }
            using (var socioEconomic = new DlgGeoLocationRiskView(isSocialEconomic: true))
                Assert.Equal(4, Shown<GeoLocationView>(socioEconomic).Single(g => g.ID == zone.ID).Value);
            // The zone-risk dialog lists stored risks; the row is matched by ID because other
            // zones' risks may be listed too.
            using (var zoneRisks = new DlgGeoLocationRisk())
                Assert.Equal(zoneRisk.RiskValue, Shown<GeoLocationRisk>(zoneRisks).Single(r => r.ID == zoneRisk.ID).RiskValue, 9);

            using (var vesselRisks = new DlgVesselRiskView())
            {
                VesselRiskView risk = Shown<VesselRiskView>(vesselRisks).Single();
                Assert.Equal(tanker.MMSI, risk.MMSI);
                // Opened from the ribbon, the grid shows its column at index 5.
                Assert.True(GridOf(vesselRisks).Columns[5].Visible);
            }
            // Opened from a map query, the view shows the queried risks as given, without their status column.
            var queried = new List<VesselRiskView>();
            // The list is empty, so the grid must show no rows, whatever the database holds.
            using (var vesselRisks = new DlgVesselRiskView(queried, "Risk of Spill Accident (integrated)"))
            {
                Assert.Empty(Shown<VesselRiskView>(vesselRisks));
                Assert.False(GridOf(vesselRisks).Columns[5].Visible);
            }
        }
    }
}
