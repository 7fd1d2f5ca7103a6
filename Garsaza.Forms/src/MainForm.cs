/*
 * Runs the main window of a vessel-risk map viewer. The constructor checks the database,
 * initializes the GIS module inside the dock panel and starts mapLoader, which builds the base
 * map, shapefile and business-object layers on a worker thread; its completed handler then zooms
 * to the configured region. After that, each DisplayTimeChanged event from DateTimeManager runs
 * backgroundWorker, which reloads vessel positions, vessel risks and geo-location risks into the
 * layer providers and then touches the layer timer on the UI thread. Symbol-provider methods turn
 * each business object into a VectorStyle, and vessel styles are cached by position ID. Map query
 * results open detail dialogs, or, while one of the two mutually exclusive Analyze toggles is
 * checked, highlight the related vessels or geo locations and show the impact window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garsaza.Business;
using Garsaza.DAL;
using Garsaza.Domain;
using Garsaza.UI;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.GIS.UI;
using CalviNor.VehicleTracking.Domain;
using CalviNor.VehicleTracking.UI;
using ComponentFactory.Krypton.Toolkit;
using DotSpatial.Projections;
using PT.FrameworkIntegration.DAL;
using SharpMap.Layers;
using SharpMap.Styles;
using SharpMap.Forms;
using log4net;
using SharpMap.Data.Providers;
using SharpMap.Data;
using CalviNor.Utils;
using CalviNor.GIS.UI.ViewWindows;
using SharpMap.Geometries;
using WeifenLuo.WinFormsUI.Docking;
using CalviNor.VehicleTracking.Business;
using MOHID.Operational.UI;
using CalviNor.Generic.UI.Controls;
using DotSpatial.Controls.RibbonControls;

namespace Garsaza.Forms
{
    public partial class MainForm : KryptonForm
    {
        #region private members
        /// <summary>
        /// Timestamp for the last time the data was fully refreshed
        /// </summary>
        DateTime lastCacheTime = DateTime.MinValue;

        /// <summary>
        /// Timestamp for the last time the map was refreshed
        /// </summary>
        DateTime displayTime = DateTime.MinValue;

        /// <summary>
        /// Cache containing VectorStyle and vesselID
        /// </summary>
        Dictionary<long, VectorStyle> cachedStyle = new Dictionary<long, VectorStyle>();

        /// <summary>
        /// Periodic data refresh worker, created in the constructor with cancellation support; it
        /// is started from Instance_DisplayTimeChanged and restarted from its own completed handler
        /// when a run was cancelled.
        /// </summary>
        BackgroundWorker backgroundWorker;

        /// <summary>
        /// One-shot worker that builds all map layers off the UI thread; its completed handler runs
        /// on the UI thread and wires up queries and time events.
        /// </summary>
        BackgroundWorker mapLoader = new BackgroundWorker();

        /// <summary>
        /// Hosts the map window, layer manager and style manager; all layers created here are
        /// registered through its LayerManager.
        /// </summary>
        GISModule gisModule = new GISModule();

        /// <summary>
        /// Data source behind the vessel position layer; updateDataProviders replaces its
        /// BusinessObjects list, and the analyze handlers walk that list to restyle vessels.
        /// </summary>
        BusinessObjectProvider<VehiclePosition> vesselPositionProvider;

        /// <summary>
        /// Assigned by reference inside generateGeoLocationViewLayer when the socio-economic layer
        /// is built.
        /// </summary>
        BusinessObjectProvider<GeoLocationView> socioEconomicProvider;

        /// <summary>
        /// Holds the ambiental index views; uncheckRibbonButtonAnalyzeVessels iterates its
        /// BusinessObjects to restyle them.
        /// </summary>
        BusinessObjectProvider<GeoLocationView> ambientalProvider;

        /// <summary>
        /// Backs the non-modelled coastal pollution layer; it starts empty and is filled by
        /// updateDataProviders for the current display time.
        /// </summary>
        BusinessObjectProvider<GeoLocationView> geoLocationRiskProvider;

        /// <summary>
        /// Backs the spill-accident layer; generateVesselRiskViewLayer assigns it through a ref
        /// parameter.
        /// </summary>
        BusinessObjectProvider<VesselRiskView> vesselRiskSpillAccidentProvider;

        /// <summary>
        /// Shared logger; the database check, map loading and map completion failures are all
        /// reported through it.
        /// </summary>
        private ILog logger = LogManager.GetLogger("Garsaza");

        /// <summary>
        /// Layer names are the keys used by GetLayerByName and by the LayerName comparisons in
        /// mapBox_MapQueried, so renaming one string changes both the displayed name and which
        /// query branch fires.
        /// </summary>
        private string layerNameAmbientalRisk = "ISL";

        private string layerNameSocioEconomicRisk = "ISOEC";

        /// <summary>
        /// This name and layerNameRiskCoastPollutionModelled are not used by any method in this
        /// form.
        /// </summary>
        private string layerNameTonnageBeachedOil = "Tonnage of Beached Oil per km";

        private string layerNameRiskCoastPollutionNonModelled = "Non-Modelled Risk of Coastal Pollution (integrated)";

        private string layerNameRiskCoastPollutionModelled = "Modelled Risk of Coastal Pollution (integrated)";

        private string layerNameRiskSpillAccident = "Risk of Spill Accident (integrated)";

        /// <summary>
        /// Name of the vessel layer; mapLoader_RunWorkerCompleted looks the layer up by this name
        /// to make it the default query layer.
        /// </summary>
        private string layerNameVesselPostion = "Vessel Position";

        /// <summary>
        /// Created in mapLoader_DoWork and compared by reference against CurrentQueryLayer to
        /// detect vessel queries.
        /// </summary>
        PresistableLayer layerVesselPosition;

        /// <summary>
        /// Returned by generateGeoLocationViewLayer; set as the query layer while the Analyze
        /// GeoLocations toggle is on.
        /// </summary>
        PresistableLayer layerAmbientalRisk;

        PresistableLayer layerSocioEconomicRisk;

        PresistableLayer layerTonnageBeachedOil;

        PresistableLayer layerRiskCoastPollutionNonModelled;

        PresistableLayer layerRiskCoastPollutionModelled;

        /// <summary>
        /// Filled through the ref parameter of generateVesselRiskViewLayer.
        /// </summary>
        PresistableLayer layerRiskSpillAccident;

        /// <summary>
        /// Shown only during the constructor; it is passed to gisModule.InitializeModule so the
        /// module can post progress messages.
        /// </summary>
        SplashScreenHandler splash;

        /// <summary>
        /// When true, geoLocationSymbolProvider draws members of highlightedGeoLocations in the
        /// highlight style; it is set by a vessel query in analyze mode and cleared by
        /// uncheckRibbonButtonAnalyzeVessels.
        /// </summary>
        bool highlightGeoLocations = false;

        /// <summary>
        /// Geo locations returned by the impact window for the last analysed vessel query; it is
        /// never null because a null result is replaced with an empty list.
        /// </summary>
        IList<GeoLocationView> highlightedGeoLocations = new List<GeoLocationView>();

        /// <summary>
        /// Docked at the bottom only; shown by either analyze mode, hidden when both toggles are
        /// off, and closed when the form closes.
        /// </summary>
        VesselGeoLocationRiskImpactCollapsableWindow vesselGeoLocationRiskImpactCollapsableWindow = new VesselGeoLocationRiskImpactCollapsableWindow();

        #endregion private members

        /// <summary>
        /// The order matters: the designer controls, including dockPanel1, must exist before the
        /// GIS module is placed in the panel, and the module must be initialized before mapLoader
        /// starts adding layers to it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // The form opens maximized, whatever size the designer set.
            WindowState = FormWindowState.Maximized;

            // Sets the company type on the static database manager before any session is opened,
            // so checkForDataBase already runs with this setting.
            BDManagerBaseClass.CompanyType = BDManagerBaseClass.CompanyTypes.CalviNor;

            // On failure this logs and calls Application.Exit, but the constructor continues with
            // the remaining steps.
            checkForDataBase();

            // Splash screen stays up while the GIS module initializes and receives progress
            // messages through SetNewMessage.
            splash = new SplashScreenHandler("Starting Action Flood", "Version ", new Bitmap(Properties.Resources.SplashGarsaza), 8, false, true);
            splash.LaunchSplashScreen();
            splash.SetNewMessage("Starting Database Engine");

            // Initializes the GIS module inside dockPanel1 with the splash for progress; the null
            // and -99 arguments are passed as they stand.
            this.gisModule.InitializeModule(this.splash, this.dockPanel1, null, -99, CalviNorApplications.Garsaza);

            // Gives the map control the same LayerManager the loaders add layers to, so layers
            // added later appear in this control.
            this.gisModule.MapWindow.MapControl.LayerManager = this.gisModule.LayerManager;

            #region background loading of the map

            // Handlers are attached before RunWorkerAsync so the completed event cannot be missed.
            mapLoader.DoWork += new DoWorkEventHandler(mapLoader_DoWork);
            mapLoader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mapLoader_RunWorkerCompleted);
            // Loading continues in the background after the constructor returns; the layers appear
            // when mapLoader_RunWorkerCompleted runs.
            mapLoader.RunWorkerAsync();

            #endregion background loading of the map

            #region init background worker

            // Created after mapLoader has already started, and it is first run only once the
            // display time changes.
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            backgroundWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            // Needed for CancelAsync in Instance_DisplayTimeChanged; without it that call throws
            // InvalidOperationException.
            backgroundWorker.WorkerSupportsCancellation = true;

            #endregion init background worker

            // Restricts the impact window to the bottom dock area when it is shown later.
            this.vesselGeoLocationRiskImpactCollapsableWindow.DockAreas = DockAreas.DockBottom;
            
            // The splash closes before layers finish loading; the map window's own description
            // text reports progress from then on.
            splash.EndSplashScreen();
        }

        /// <summary>
        /// Checks that a database session can be opened, otherwise the application exits
        /// </summary>
        private void checkForDataBase()
        {
            // A session that can be opened and disposed is taken as proof that the database is
            // reachable.
            try
            {
                // false is passed as the only argument; the scope is disposed immediately because
                // it is used only as a connectivity test.
                using (BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    logger.Info("******* Application Started *******");
                }
            }
            catch (Exception ex)
            {
                logger.Error("--- Application Crash: ---\r\n Possible problem with the database connection", ex);
                // Exit requests shutdown once the message loop runs; it does not stop the
                // constructor that called this method.
                System.Windows.Forms.Application.Exit();
            }
        }

        #region basic event handlers

        /// <summary>
        /// Runs on the UI thread after the constructor, possibly before mapLoader has finished
        /// adding layers.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so the clock and GIS refresh do not run at design time.
            if (!this.DesignMode)
            {
                //Initialize the real time system
                DateTimeManager.Instance.InitializeRealTimeSystem();

                //Reset the Datetime manager
                DateTimeManager.Instance.ResetOffSet();

                //Start DateTimeManager                
                DateTimeManager.Instance.Start();

                //Set the update time interval
                DateTimeManager.Instance.DisplayStep = TimeSpan.FromHours(0.5);

                // Refresh happens before the map window is shown, so the window opens with the
                // module's current state.
                this.gisModule.RefreshModule();

                // ForceRefresh is skipped when no layer has been added yet, which can happen
                // because mapLoader may still be running; a second ForceRefresh in
                // mapLoader_RunWorkerCompleted covers that case.
                if (this.gisModule.LayerManager.Layers.Count > 0)
                {
                    //Refresh the layers to download necessary data
                    this.gisModule.LayerManager.ForceRefresh();
                }
                
                // Shows the map window as a docked document inside dockPanel1.
                this.gisModule.MapWindow.Show(this.dockPanel1);
            }        
        }

        #endregion basic event handlers

        #region map loader

        /// <summary>
        /// Backgroundworker is creating all the maplayers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mapLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the mapLoader thread, and any exception here is logged; a failure part way
            // through leaves the layers added so far and skips the rest.
            try
            {
                #region create the map

                // SetDescription reports each loading stage to the user in the map window.
                gisModule.MapWindow.SetDescription("Google Maps");

                // The base map layer is in Web Mercator, and this is why the completed handler
                // transforms the WGS84 region box before zooming.
                PresistableLayer mapLayer = LayerFactory.InitializeMapOsm();
                mapLayer.Layer.Proj4Projection = KnownCoordinateSystems.Projected.World.WebMercator.ToProj4String();
                // The base map is added with AddLayer, while later layers use InsertTopLayer, so
                // every business-object layer ends up above the base map and coastline.
                gisModule.LayerManager.AddLayer(mapLayer, false);
                mapLayer.Layer.Enabled = true;                

                #endregion create the map

                #region shallowWaterLayer
                gisModule.MapWindow.SetDescription("Coast (3 Miles Zone)");
                // Joins the shapes directory from this application's configuration with the
                // shallow-water file name from the vehicle-tracking configuration.
                var layerFile = Path.Combine(Garsaza.Business.Configuration.CurrentConfiguration.ShapesDirectory, CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.ShallowWaterLayerFilename);
                // If the shapefile yields no feature columns, features[0] throws and the catch
                // below logs it; no later layer is created then.
                List<FeatureColumn> features = ShapefileHandler.GetShapeFileFeatures(layerFile).ToList();
                // The first feature column is passed separately from the full column list, and the
                // layer uses the module's default simple vector style.
                PresistableLayer riskLayerShallowWater = LayerFactory.ShapeFileLayer(layerFile, features[0], features, gisModule.StyleManager.GetDefaultSimpleVectorStyle());
                riskLayerShallowWater.Layer.Proj4Projection = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                gisModule.LayerManager.AddLayer(riskLayerShallowWater, false);
                riskLayerShallowWater.Layer.Enabled = true;

                #endregion shallowWaterLayer

                // Layer creation order sets the draw order: each InsertTopLayer goes above the
                // previous one, so the spill-accident layer is lowest and vessel positions are
                // topmost.
                generateVesselRiskViewLayer(layerNameRiskSpillAccident, ref vesselRiskSpillAccidentProvider, ref layerRiskSpillAccident);

                // The socio-economic and ambiental lists are read from the database now, once;
                // unlike the other data layers, they are not reloaded on display time changes.
                layerSocioEconomicRisk = generateGeoLocationViewLayer(layerNameSocioEconomicRisk, ref socioEconomicProvider, socioEconomicSymbolProvider, socioEconomicViewList());

                layerAmbientalRisk = generateGeoLocationViewLayer(layerNameAmbientalRisk, ref ambientalProvider, ambientalSymbolProvider, ambientalViewList());

                // Starts with an empty list; updateDataProviders fills it for the current display
                // time when the layer is enabled.
                layerRiskCoastPollutionNonModelled = generateGeoLocationViewLayer(layerNameRiskCoastPollutionNonModelled, ref geoLocationRiskProvider, geoLocationSymbolProvider, new List<GeoLocationView>());

                gisModule.MapWindow.SetDescription(layerNameVesselPostion);
                // The provider begins with an empty list; the first positions arrive from the
                // updateDataProviders call below.
                vesselPositionProvider = new BusinessObjectProvider<VehiclePosition>(new BindingList<VehiclePosition>());
                layerVesselPosition = new PresistableLayer(PresistableLayer.LayerTypes.BusinessObject, new BusinessObjectLayer<VehiclePosition>(layerNameVesselPostion, vesselPositionProvider, vesselSymbolProvider));
                layerVesselPosition.Layer.Enabled = true;
                layerVesselPosition.Layer.Proj4Projection = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                // true is passed only for the vessel layer; the other InsertTopLayer calls pass
                // false.
                gisModule.LayerManager.InsertTopLayer(layerVesselPosition, true);

                // Loads the first data set on this worker thread, so the map has vessels and risks
                // before any display time change.
                updateDataProviders();
                // Mouse coordinates are converted to WGS84 even though the map itself is drawn in
                // Web Mercator.
                gisModule.LayerManager.TransformMouseCoordinatesToWGS84 = true;
            }
            catch (Exception ex)
            {
                logger.Error("Error loading map", ex);
            }
        }

        /// <summary>
        /// Builds a BusinessObject layer in WGS84 from the given views and inserts it on top; the
        /// new provider is passed back through the ref parameter, so the caller's field is
        /// replaced, and the layer is returned for the caller to store.
        /// </summary>
        private PresistableLayer generateGeoLocationViewLayer(string layerName, ref BusinessObjectProvider<GeoLocationView> layerProvider, BusinessObjectLayer<GeoLocationView>.GetSymbolDelegate symbolProvider, IList<GeoLocationView> list)
        {
            // Shows the layer being built in the map window's loading description.
            gisModule.MapWindow.SetDescription(layerName);
            // The provider's list is built from a copy of the passed list, so later changes to
            // that list do not affect the layer.
            layerProvider = new BusinessObjectProvider<GeoLocationView>(new BindingList<GeoLocationView>(new BindingList<GeoLocationView>(list)));
            PresistableLayer layer = new PresistableLayer(PresistableLayer.LayerTypes.BusinessObject, new BusinessObjectLayer<GeoLocationView>(layerName, layerProvider, symbolProvider));
            layer.Layer.Enabled = true;
            layer.Layer.Proj4Projection = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();            
            gisModule.LayerManager.InsertTopLayer(layer, false);
            return layer;
        }

        /// <summary>
        /// Same pattern as generateGeoLocationViewLayer for VesselGeoLocationRiskView, but the
        /// created layer is not returned; it can only be found later through the LayerManager.
        /// </summary>
        private void generateVesselGeoLocationRiskViewLayer(string layerName, ref BusinessObjectProvider<VesselGeoLocationRiskView> layerProvider, BusinessObjectLayer<VesselGeoLocationRiskView>.GetSymbolDelegate symbolProvider, IList<VesselGeoLocationRiskView> list)
        {
            gisModule.MapWindow.SetDescription(layerName);
            layerProvider = new BusinessObjectProvider<VesselGeoLocationRiskView>(new BindingList<VesselGeoLocationRiskView>(new BindingList<VesselGeoLocationRiskView>(list)));
            PresistableLayer layer = new PresistableLayer(PresistableLayer.LayerTypes.BusinessObject, new BusinessObjectLayer<VesselGeoLocationRiskView>(layerName, layerProvider, symbolProvider));
            layer.Layer.Enabled = true;
            layer.Layer.Proj4Projection = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            gisModule.LayerManager.InsertTopLayer(layer, false);
        }

        /// <summary>
        /// Creates an empty vessel-risk layer styled by vesselRiskSymbolProvider and returns both
        /// the provider and the layer through ref parameters.
        /// </summary>
        private void generateVesselRiskViewLayer(string layerName, ref BusinessObjectProvider<VesselRiskView> layerProvider, ref PresistableLayer layer)
        {
            gisModule.MapWindow.SetDescription(layerName);
            // Empty at creation; updateDataProviders swaps in VesselRiskViews for the display
            // time.
            layerProvider = new BusinessObjectProvider<VesselRiskView>(new BindingList<VesselRiskView>());
            layer = new PresistableLayer(PresistableLayer.LayerTypes.BusinessObject, new BusinessObjectLayer<VesselRiskView>(layerName, layerProvider, vesselRiskSymbolProvider));
            layer.Layer.Enabled = true;
            layer.Layer.Proj4Projection = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            gisModule.LayerManager.InsertTopLayer(layer, false);
        }

        /// <summary>
        /// Transfers all the layers to the form map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mapLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after mapLoader_DoWork, whether the loader succeeded or
            // failed.
            try
            {
                // Ends the loading state of the map window that SetDescription was updating.
                gisModule.MapWindow.FinishLoading();

                // BoundingBox takes west, south, east, north, read from the vehicle-tracking
                // configuration in degrees; for example, a region of -10 to -8 longitude and 37 to
                // 39 latitude gives a box from (-10, 37) to (-8, 39).
                var regionBox = new SharpMap.Geometries.BoundingBox(CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.DownloadRegionLongitudeWest, CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.DownloadRegionLatitudeSouth, CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.DownloadRegionLongitudeEast, CalviNor.VehicleTracking.Business.Configuration.CurrentConfiguration.DownloadRegionLatitudeNorth);

                // Converted from WGS84 degrees to Web Mercator because the map's base layer is in
                // Web Mercator.
                var projectedRegionBox = GeometryTransform.TransformBox(regionBox, KnownCoordinateSystems.Geographic.World.WGS1984, KnownCoordinateSystems.Projected.World.WebMercator);

                // Zooming is done after FinishLoading, so the view opens on the configured region
                // rather than the default extent.
                gisModule.MapWindow.LayerManager.Map.ZoomToBox(projectedRegionBox);

                //Refresh the layers to download the data
                gisModule.LayerManager.ForceRefresh();
            }
            catch (Exception ex)
            {
                // Errors are logged as fatal, but the query layer and event wiring below still
                // run.
                logger.Fatal("Error finish loading map", ex);
            }

                //force the layerVesselPosition to be the one to get queried
                gisModule.MapWindow.MapControl.SetQueryLayer(gisModule.LayerManager.GetLayerByName(layerNameVesselPostion));

                // Query results reach the form only through this handler; it is attached only once
                // the layers exist.
                gisModule.MapWindow.MapControl.mapBox.MapQueried += new MapBox.MapQueryHandler(mapBox_MapQueried);

                // Subscribed last, so data refreshes start only after all layers and providers
                // exist; updateDataProviders dereferences those layers by name.
                DateTimeManager.Instance.DisplayTimeChanged += new EventHandler<EventArgs>(Instance_DisplayTimeChanged);
        }

        /// <summary>
        /// Dispatches a map query by the current query layer: vessel and spill-accident queries
        /// open dialogs or run vessel analysis, and the three geo-location layers open the risk
        /// view dialog with their own flag. Each FeatureDataRow carries its business object in the
        /// "Object" column.
        /// </summary>
        void mapBox_MapQueried(FeatureDataTable data)
        {
            // Compared by reference with the stored layer object; the other branches compare by
            // LayerName.
            if (gisModule.MapWindow.MapControl.CurrentQueryLayer == layerVesselPosition)
            {
                // Checked has already been toggled by CheckOnClick before this runs, so it
                // reflects the current analyze mode.
                if (!this.ribbonButtonAnalyzeVessels.Checked)
                {
                    IList<Vessel> vessels = new List<Vessel>();

                    foreach (FeatureDataRow row in data.Rows)
                    {
                        VehiclePosition pos = row["Object"] as VehiclePosition;
                        vessels.Add(pos.Vehicle as Vessel);
                    }

                    // Plain mode: shows all vessels in the query result in one modal dialog.
                    DlgVessel vesselsDetail = new DlgVessel(vessels);
                    vesselsDetail.ShowDialog();
                }
                else
                {
                    // Analyze mode keeps whole positions rather than vessels, because the impact
                    // window computes affected geo locations from positions.
                    IList<VehiclePosition> vessels = new List<VehiclePosition>();

                    foreach (FeatureDataRow row in data.Rows)
                    {
                        VehiclePosition pos = row["Object"] as VehiclePosition;
                        vessels.Add(pos);
                    }

                    // May return null; the next line guards the stored list against that.
                    IList<GeoLocationView> affectedGeoLocations = this.vesselGeoLocationRiskImpactCollapsableWindow.GetGeoLocationsToHighlight(vessels);

                    // This flag stays set until analyze-vessels is unchecked, and while it is set
                    // geoLocationSymbolProvider draws only the affected geo locations in the
                    // highlight colour.
                    this.highlightedGeoLocations = affectedGeoLocations ?? new List<GeoLocationView>();
                    this.highlightGeoLocations = true;
                    foreach (GeoLocationView geo in affectedGeoLocations)
                    {
                        // The returned style is discarded; the highlight takes effect because
                        // ForceRefresh below redraws the layer, and geoLocationSymbolProvider then
                        // checks the flag and the list.
                        this.geoLocationSymbolProvider(geo);
                    }
                    // Redraws so the highlighted geo locations appear immediately.
                    this.gisModule.LayerManager.ForceRefresh();

                    // The impact window is shown docked at the bottom, as set in the constructor.
                    this.vesselGeoLocationRiskImpactCollapsableWindow.Show(this.dockPanel1);
                }
            }
            else if (gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameAmbientalRisk ||
                     gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameSocioEconomicRisk ||
                     gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameRiskCoastPollutionNonModelled)
            {
                // Built for every geo-location layer, although only the dialogs use it; the
                // ambiental analyze path builds its own list from the same rows.
                IList<GeoLocationView> geos = new List<GeoLocationView>();

                foreach (FeatureDataRow row in data.Rows)
                {
                    GeoLocationView pos = row["Object"] as GeoLocationView;
                    geos.Add(pos);
                }

                // The Analyze GeoLocations toggle applies only to the ambiental layer, which is
                // the layer it sets as the query layer.
                if (gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameAmbientalRisk)
                {                    
                    // Each named flag tells DlgGeoLocationRiskView which index it is showing.
                    if (!this.ribbonButtonAnalyzeGeoLocations.Checked)
                    {
                        using (DlgGeoLocationRiskView geoLocationRisk = new DlgGeoLocationRiskView(geos, isAmbiental: true))
                        {
                            geoLocationRisk.ShowDialog();
                        }
                    }
                    else
                    {
                        IList<GeoLocationView> affectedGeoLocations = new List<GeoLocationView>();

                        foreach (FeatureDataRow row in data.Rows)
                        {
                            GeoLocationView pos = row["Object"] as GeoLocationView;
                            affectedGeoLocations.Add(pos);
                        }

                        // Matches the selected geo locations against the vessel positions
                        // currently loaded in the provider.
                        IList<VehiclePosition> affectedVessels = this.vesselGeoLocationRiskImpactCollapsableWindow.GetVesselsToHighlight(affectedGeoLocations, this.vesselPositionProvider.BusinessObjects);

                        foreach (VehiclePosition vessel in affectedVessels)
                        {
                            // highlighted and forceUpdate are both true, so the cache is bypassed
                            // and the highlighted style is stored under the position ID; later
                            // plain calls return it from the cache until a cache miss recomputes
                            // it.
                            this.vesselSymbolProvider(vessel, true, true);
                        }
                        // ForceRefresh redraws with the cached highlighted vessel styles.
                        this.gisModule.LayerManager.ForceRefresh();

                        this.vesselGeoLocationRiskImpactCollapsableWindow.Show(this.dockPanel1);
                    }   
                }
                else if (gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameSocioEconomicRisk)
                {
                    using (DlgGeoLocationRiskView geoLocationRisk = new DlgGeoLocationRiskView(geos, isSocialEconomic: true))
                    {
                        geoLocationRisk.ShowDialog();
                    }
                }
                else if (gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameRiskCoastPollutionNonModelled)
                {
                    using (DlgGeoLocationRiskView geoLocationRisk = new DlgGeoLocationRiskView(geos, isNonModelling: true))
                    {
                        geoLocationRisk.ShowDialog();
                    }
                }
            }
            else if (gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName == layerNameRiskSpillAccident)
            {
                // Rows from the spill-accident layer carry VesselRiskView objects, not positions.
                IList<VesselRiskView> vesselRiskList = new List<VesselRiskView>();

                foreach (FeatureDataRow row in data.Rows)
                {
                    VesselRiskView pos = row["Object"] as VesselRiskView;
                    vesselRiskList.Add(pos);
                }

                // The layer name is passed to the dialog along with the risk views.
                using (DlgVesselRiskView vesselRisk = new DlgVesselRiskView(vesselRiskList, gisModule.MapWindow.MapControl.CurrentQueryLayer.LayerName))
                {
                    vesselRisk.ShowDialog();
                }
            }
        }

        #endregion map loader

        #region datetime manager

        /// <summary>
        /// Runs the refresh when idle; otherwise it cancels the running one, and the completed
        /// handler restarts it. The newest display time is then loaded instead of data for a stale
        /// time.
        /// </summary>
        void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {
            if (!backgroundWorker.IsBusy)
                backgroundWorker.RunWorkerAsync();
            else
                backgroundWorker.CancelAsync();
        }

        #endregion datetime manager

        #region background worker

        /// <summary>
        /// Reschedules itself on the UI thread with BeginInvoke when called from another thread, so
        /// TouchTimer always runs on the UI thread; BeginInvoke does not wait for it.
        /// </summary>
        private void updateMap()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    updateMap();
                };
                BeginInvoke(method);
            }
            else
            {
                VariableLayerCollection.TouchTimer();
            }
        }

        /// <summary>
        /// Reloads each enabled data layer for DateTimeManager's display time, using a back window
        /// of VesselBackWindowMinutes. Cancellation is checked before each of the three steps, so a
        /// cancelled run stops between steps and the providers already replaced keep their new
        /// data.
        /// </summary>
        private void updateDataProviders()
        {
            // CancellationPending is read from backgroundWorker even when mapLoader_DoWork calls
            // this method.
            if (backgroundWorker.CancellationPending) return;

            // need to refresh the data of all the vehicles
            if (this.layerVesselPosition.Layer.Enabled)
            {
                // The window is the configured minute count; for example, 30 loads positions from
                // up to 30 minutes before the display time.
                VehiclesAtInstantView vesselViews = new VehiclesAtInstantView(DateTimeManager.Instance.DisplayTime, TimeSpan.FromMinutes(Convert.ToInt32(Garsaza.Business.Configuration.CurrentConfiguration.VesselBackWindowMinutes)));
                // Assigning a new BindingList replaces the whole data set rather than editing
                // items, and disabled layers keep their old list.
                this.vesselPositionProvider.BusinessObjects = new BindingList<VehiclePosition>(vesselViews.VehiclesPositions);
            }

            if (backgroundWorker.CancellationPending) return;

            // update the risk impact view
            if (this.gisModule.MapWindow.LayerManager.GetLayerByName(this.layerNameRiskSpillAccident).Layer.Enabled)
            {
                // Same display time and back window as the vessel positions, so both layers
                // describe the same moment.
                VesselRiskView vesselRisk = new VesselRiskView(DateTimeManager.Instance.DisplayTime, TimeSpan.FromMinutes(Convert.ToInt32(Garsaza.Business.Configuration.CurrentConfiguration.VesselBackWindowMinutes)));
                this.vesselRiskSpillAccidentProvider.BusinessObjects = new BindingList<VesselRiskView>(vesselRisk.VesselRiskViews);
            }

            if (backgroundWorker.CancellationPending) return;

            // update the geolocation impact view
            if (this.gisModule.MapWindow.LayerManager.GetLayerByName(this.layerNameRiskCoastPollutionNonModelled).Layer.Enabled)
            {
                // A GeoLocationView built with a time and window computes GeoLocationRisks for
                // that period.
                GeoLocationView geoRisk = new GeoLocationView(DateTimeManager.Instance.DisplayTime, TimeSpan.FromMinutes(Convert.ToInt32(Garsaza.Business.Configuration.CurrentConfiguration.VesselBackWindowMinutes)));
                this.geoLocationRiskProvider.BusinessObjects = new BindingList<GeoLocationView>(geoRisk.GeoLocationRisks);
            }
        }

        /// <summary>
        /// A run counts as cancelled only if cancellation was requested by the time all steps
        /// returned or stopped early.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            updateDataProviders();
            if (backgroundWorker.CancellationPending) e.Cancel = true;
        }

        /// <summary>
        /// A cancelled run is restarted immediately, so the display time that triggered the cancel
        /// is loaded; a completed run updates the map.
        /// </summary>
        void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // Restarting from the completed handler is allowed because IsBusy is already false
                // here.
                backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Reached only when the run was not cancelled, which includes a run whose DoWork
                // threw; e.Error is not checked.
                if (!e.Cancelled)
                {
                    //Here the color and information of the Vehicles are being Updated
                    updateMap();
                }
            }
        }

        #endregion background worker

        #region symbol providers
        /// <summary>
        /// Socio-economic index views of all the active geo locations
        /// </summary>
        /// <returns></returns>
        private IList<GeoLocationView> socioEconomicViewList()
        {
            // Opens a session that is not closed at the end of the scope and reads every active
            // geo location with its indexes.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(closeSessionAtEnd: false))
            {
                IGarsazaDAL garsazaDal = new GarsazaDAL(session);
                IList<GeoLocationIndexes> list = garsazaDal.GeoLocationIndexes.GetAllActiveGeoLocation();
                IList<GeoLocationView> geoList = new List<GeoLocationView>();

                foreach (GeoLocationIndexes element in list)
                {
                    // Each view holds the geometry, the socio-economic index as its Value, the
                    // name and the ID of the geo location.
                    geoList.Add(new GeoLocationView(element.GeoLocation.Geometry, element.SocioEconomicIndex, element.GeoLocation.Name, element.GeoLocation.ID));
                }

                return geoList;
            }
        }

        /// <summary>
        /// Ambiental index views of all the active geo locations
        /// </summary>
        /// <returns></returns>
        private IList<GeoLocationView> ambientalViewList()
        {
            // Same query as socioEconomicViewList; only the index copied into Value differs.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(closeSessionAtEnd: false))
            {
                IGarsazaDAL garsazaDal = new GarsazaDAL(session);
                IList<GeoLocationIndexes> list = garsazaDal.GeoLocationIndexes.GetAllActiveGeoLocation();
                IList<GeoLocationView> geoList = new List<GeoLocationView>();

                foreach (GeoLocationIndexes element in list)
                {
                    // The ambiental index becomes Value, which ambientalSymbolProvider maps to a
                    // colour.
                    geoList.Add(new GeoLocationView(element.GeoLocation.Geometry, element.AmbientalIndex, element.GeoLocation.Name, element.GeoLocation.ID));
                }

                return geoList;
            }
        }

        /// <summary>
        /// Signature matching the layer's symbol delegate; plain draws never highlight and never
        /// force a cache update.
        /// </summary>
        private VectorStyle vesselSymbolProvider(VehiclePosition position)
        {

            return vesselSymbolProvider(position, false, false);
        }

        /// <summary>
        /// Need to be optimize because this is called on every WFS
        /// Other way to improve performance is only to call this methos on the inView objects
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        private VectorStyle vesselSymbolProvider(VehiclePosition position, bool highlighted, bool forceUpdate)
        {            
            // Created on every call, but replaced by the cached instance on a cache hit.
            VectorStyle vectorStyle = new VectorStyle();
            
            // A cached style is reused only if the display time is unchanged, the last recompute
            // was under a minute ago, the ID is cached, and neither highlight nor force is
            // requested. Any miss resets both timestamps for all positions. For example, a miss at
            // 10:00 lets calls until 10:01 reuse cached styles, including highlighted ones.
            if (!(DateTimeManager.Instance.DisplayTime == displayTime && lastCacheTime >= DateTime.Now.AddMinutes(-1) && cachedStyle.ContainsKey(position.ID) && !highlighted && !forceUpdate))
            {
                displayTime = DateTimeManager.Instance.DisplayTime;
                lastCacheTime = DateTime.Now;

                //its to draw anchorages or vehicles not moving
                if (position.VehicleStatusType == VehiclePosition.VehicleStatusTypes.NoUnderWay)
                {

                    // Not-under-way positions use the reference point symbol, no rotation and no
                    // offset, whatever the vessel type.
                    vectorStyle.SymbolOffset = new PointF(0, 0);
                    
                    vectorStyle.Symbol = Properties.Resources.ReferencePoint;
                }
                //its to draw vehicles that are moving
                else
                {
                    if (position.VehicleStatusType == VehiclePosition.VehicleStatusTypes.UnderWay)
                    {
                        // Rotation is the course minus 90 degrees, so a course of 90 gives
                        // rotation 0 and a course of 0 gives -90.
                        vectorStyle.SymbolRotation = (float)(position.Course - 90);
                        // Casts the vehicle to Vessel; the type then picks the colour group and
                        // the highlight variant.
                        vectorStyle.Symbol = vesselSymbolUnderway(((Vessel)position.Vehicle).VesselType, highlighted);
                        vectorStyle.SymbolOffset = new PointF(-2, 0);
                    }
                    else
                    {
                        // Statuses other than NoUnderWay and UnderWay use the anchored symbol for
                        // the vessel type, without rotation.
                        vectorStyle.Symbol = vesselSymbolAnchored(((Vessel)position.Vehicle).VesselType, highlighted);
                        vectorStyle.SymbolOffset = new PointF(0, 0);
                    }
                }

                // Entries are overwritten, never removed, so the cache grows with every distinct
                // position ID seen.
                if (cachedStyle.ContainsKey(position.ID))
                {
                    cachedStyle[position.ID] = vectorStyle;
                }
                else
                {
                    cachedStyle.Add(position.ID, vectorStyle);
                }
            }
            else
            {
                // Cache hit: the stored instance is returned, and the same VectorStyle object is
                // shared by all draws of that ID.
                cachedStyle.TryGetValue(position.ID, out vectorStyle);
            }
                        
            return vectorStyle;
        }

        /// <summary>
        /// Maps a vessel type to an anchored image; only the green, red, blue and magenta groups
        /// have highlight variants, so yellow, cyan and grey types look the same when highlighted.
        /// </summary>
        private Image vesselSymbolAnchored(Vessel.VesselTypes vesselType, bool highlight)
        {
            if
            (
                vesselType == Vessel.VesselTypes.BulkCarrier ||
                vesselType == Vessel.VesselTypes.ChemicalTanker ||
                vesselType == Vessel.VesselTypes.LPG_Tanker ||
                vesselType == Vessel.VesselTypes.TankShip ||
                vesselType == Vessel.VesselTypes.WePa ||
                vesselType == Vessel.VesselTypes.TugBarge
            )
            {
                if (highlight)
                    return Properties.Resources.VesselGreenAnchoredHighlight;
                else
                    return Properties.Resources.VesselGreenAnchored;
            }
            else if
            (
                vesselType == Vessel.VesselTypes.OilTanker ||
                vesselType == Vessel.VesselTypes.LNG_Tanker ||
                vesselType == Vessel.VesselTypes.Tanker93 ||
                vesselType == Vessel.VesselTypes.WaterThankTanker80 ||
                vesselType == Vessel.VesselTypes.WaterThankTanker90
            )
            {
                if (highlight)
                    return Properties.Resources.VesselRedAnchoredHighlight;
                else
                    return Properties.Resources.VesselRedAnchored;
            }
            else if (vesselType == Vessel.VesselTypes.ContainerShip)
            {
                if (highlight)
                    return Properties.Resources.VesselBlueAnchoredHighlight;
                else
                    return Properties.Resources.VesselBlueAnchored;
            }
            else if (vesselType == Vessel.VesselTypes.RefrigeratedCarg || vesselType == Vessel.VesselTypes.VehicleCarrier)
            {
                // No highlighted image exists for this group, so the highlight flag is ignored.
                return Properties.Resources.VesselYellowAnchored;
            }
            else if (vesselType == Vessel.VesselTypes.RoRo_CargoShip || vesselType == Vessel.VesselTypes.RoRo_VehicleCarrier)
            {
                return Properties.Resources.VesselCyanAnchored;
            }
            else if (vesselType == Vessel.VesselTypes.Unknown)
            {
                return Properties.Resources.VesselGreyAnchored;
            }
            //all the rest
            else
            {
                // Every type not listed above falls here, so newly added enum values are drawn
                // magenta.
                if (highlight)
                    return Properties.Resources.VesselMagentaAnchoredHighlight;
                else
                    return Properties.Resources.VesselMagentaAnchored;
            }
        }

        /// <summary>
        /// Same colour grouping as vesselSymbolAnchored, with underway images; this version also
        /// maps OilSpill to grey.
        /// </summary>
        private Image vesselSymbolUnderway(Vessel.VesselTypes vesselType, bool highlight)
        {
            if
            (
                vesselType == Vessel.VesselTypes.BulkCarrier ||
                vesselType == Vessel.VesselTypes.ChemicalTanker ||
                vesselType == Vessel.VesselTypes.LPG_Tanker ||
                vesselType == Vessel.VesselTypes.TankShip ||
                vesselType == Vessel.VesselTypes.WePa ||                
                vesselType == Vessel.VesselTypes.TugBarge
            )
            {
                if (highlight)
                    return Properties.Resources.VesselGreenUnderwayHighlight;
                else
                    return Properties.Resources.VesselGreenUnderway;
            }
            else if
            (
                vesselType == Vessel.VesselTypes.OilTanker ||
                vesselType == Vessel.VesselTypes.LNG_Tanker ||
                vesselType == Vessel.VesselTypes.Tanker93 ||
                vesselType == Vessel.VesselTypes.WaterThankTanker80 ||
                vesselType == Vessel.VesselTypes.WaterThankTanker90
            )
            {
                if (highlight)
                    return Properties.Resources.VesselRedUnderwayHighlight;
                else
                    return Properties.Resources.VesselRedUnderway;
            }
            else if (vesselType == Vessel.VesselTypes.ContainerShip)
            {
                if (highlight)
                    return Properties.Resources.VesselBlueUnderwayHighlight;
                else
                    return Properties.Resources.VesselBlueUnderway;
            }
            else if (vesselType == Vessel.VesselTypes.RefrigeratedCarg || vesselType == Vessel.VesselTypes.VehicleCarrier)
            {
                return Properties.Resources.VesselYellowUnderway;
            }
            else if (vesselType == Vessel.VesselTypes.RoRo_CargoShip || vesselType == Vessel.VesselTypes.RoRo_VehicleCarrier)
            {
                return Properties.Resources.VesselCyanUnderway;
            }
            else if (vesselType == Vessel.VesselTypes.Unknown)
            {
                return Properties.Resources.VesselGreyUnderway;
            }
            else if (vesselType == Vessel.VesselTypes.OilSpill)
            {
                // OilSpill uses the same grey image as Unknown.
                return Properties.Resources.VesselGreyUnderway;
            }
            //all the rest
            else
            {
                if (highlight)
                    return Properties.Resources.VesselMagentaUnderwayHighlight;
                else
                    return Properties.Resources.VesselMagentaUnderway;
            }
        }

        /// <summary>
        /// Colours a geo location outline by socio-economic value 1 to 5; anything else, including
        /// a value between two integers such as 2.5, keeps the white pen.
        /// </summary>
        private VectorStyle socioEconomicSymbolProvider(GeoLocationView geo)
        {
            VectorStyle vectorStyle = new VectorStyle();
            // Width comes from configuration and is shared by every pen in this method.
            float lineWidth = Configuration.CurrentConfiguration.PenLineWidth;
            Pen pen = new Pen(Color.FromArgb(255, 255, 255), lineWidth);

            // The range test lets values such as 2.5 through, but only exact integers match a
            // branch below.
            if (geo.Value >= 1 && geo.Value <= 5)
            {
                #region switch(geo.Risk)
                if (geo.Value == 1)
                    pen = new Pen(Color.FromArgb(119, 38, 105), lineWidth);

                else if (geo.Value == 2)
                    pen = new Pen(Color.FromArgb(0, 151, 212), lineWidth);

                else if (geo.Value == 3)
                    pen = new Pen(Color.FromArgb(0, 149, 32), lineWidth);

                else if (geo.Value == 4)
                    pen = new Pen(Color.FromArgb(225, 232, 0), lineWidth);

                else if (geo.Value == 5)
                    pen = new Pen(Color.FromArgb(214, 0, 24), lineWidth);
                #endregion 
            }

            vectorStyle.EnableOutline = true;
            vectorStyle.Line = pen;            
            return vectorStyle;
        }

        /// <summary>
        /// Same approach as socioEconomicSymbolProvider, over the ambiental scale 1 to 10; values
        /// outside it or non-integer values are drawn white.
        /// </summary>
        private VectorStyle ambientalSymbolProvider(GeoLocationView geo)
        {
            VectorStyle vectorStyle = new VectorStyle();
            float lineWidth = Configuration.CurrentConfiguration.PenLineWidth;
            Pen pen = new Pen(Color.FromArgb(255, 255, 255), lineWidth);

            if (geo.Value >= 1 && geo.Value <= 10)
            {
                #region switch(geo.Risk)
                if (geo.Value == 1)
                    pen = new Pen(Color.FromArgb(119, 38, 105), lineWidth);

                else if (geo.Value == 2)
                    pen = new Pen(Color.FromArgb(174, 153, 191), lineWidth);

                else if (geo.Value == 3)
                    pen = new Pen(Color.FromArgb(0, 151, 212), lineWidth);

                else if (geo.Value == 4)
                    pen = new Pen(Color.FromArgb(146, 209, 241), lineWidth);

                else if (geo.Value == 5)
                    pen = new Pen(Color.FromArgb(152, 206, 201), lineWidth);

                else if (geo.Value == 6)
                    pen = new Pen(Color.FromArgb(0, 149, 32), lineWidth);

                else if (geo.Value == 7)
                    pen = new Pen(Color.FromArgb(214, 186, 0), lineWidth);

                else if (geo.Value == 8)
                    pen = new Pen(Color.FromArgb(225, 232, 0), lineWidth);

                else if (geo.Value == 9)
                    pen = new Pen(Color.FromArgb(248, 163, 0), lineWidth);

                else if (geo.Value == 10)
                    pen = new Pen(Color.FromArgb(214, 0, 24), lineWidth);
                #endregion 
            }

            vectorStyle.EnableOutline = true;
            vectorStyle.Line = pen;            
            return vectorStyle;
        }

        /// <summary>
        /// Colours a geo location by its risk through the configured RiskLineStyle, at 3 pixels.
        /// During vessel analysis, geo locations in highlightedGeoLocations are drawn 5 pixels wide
        /// in tomato instead.
        /// </summary>
        private VectorStyle geoLocationSymbolProvider(GeoLocationView geo)
        {
            VectorStyle vectorStyle = new VectorStyle();

            // Normal geo locations are drawn 3 pixels wide with the configured risk colour. While
            // highlighting is on, the affected ones are drawn 5 pixels wide in tomato.
            int lineWidth = 3;
            double risk = geo.Value;


            // Contains relies on GeoLocationView equality, so the highlight applies only to
            // objects that compare equal to those returned by the impact window.
            if (highlightGeoLocations && highlightedGeoLocations.Contains(geo))
            {
                lineWidth = 5;
                vectorStyle.Line = new Pen(Color.Tomato, lineWidth);
            }
            else
            {
                vectorStyle.Line = new Pen(Configuration.CurrentConfiguration.RiskLineStyle.GetColor(risk), lineWidth);
            }
            
            return vectorStyle;
        }

        /// <summary>
        /// Picks a pen by GeoRisk in bands of 5, width 10 when highlighted or the configured width
        /// otherwise. For example, 12 gives the third colour and 30 gives red; anything outside 1
        /// to 100 stays white. No layer in this form uses it.
        /// </summary>
        private VectorStyle vesselGeoLocationRiskSymbolProvider(VesselGeoLocationRiskView geo, bool highlight)
        {
            VectorStyle vectorStyle = new VectorStyle();
            float lineWidth = 0;
            Pen pen;

            if (highlight)
                lineWidth = 10;
            else
                lineWidth = Configuration.CurrentConfiguration.PenLineWidth;

            pen = new Pen(Color.FromArgb(255, 255, 255), lineWidth);

            // The outer test excludes values below 1, so the first band only applies from 1 to
            // just under 5.
            if (geo.GeoRisk >= 1 && geo.GeoRisk <= 100)
            {
                #region switch(geo.Risk)
                if (geo.GeoRisk >= 0 && geo.GeoRisk < 5)
                    pen = new Pen(Color.FromArgb(119, 38, 105), lineWidth);

                else if (geo.GeoRisk >= 5 && geo.GeoRisk < 10)
                    pen = new Pen(Color.FromArgb(174, 153, 191), lineWidth);

                else if (geo.GeoRisk >= 10 && geo.GeoRisk < 15)
                    pen = new Pen(Color.FromArgb(0, 151, 212), lineWidth);

                else if (geo.GeoRisk >= 15 && geo.GeoRisk < 20)
                    pen = new Pen(Color.FromArgb(146, 209, 241), lineWidth);

                else if (geo.GeoRisk >= 20 && geo.GeoRisk < 25)
                    pen = new Pen(Color.FromArgb(152, 206, 201), lineWidth);

                else if (geo.GeoRisk >= 25)
                    pen = new Pen(Color.FromArgb(214, 0, 24), lineWidth);
                #endregion 
            }

            vectorStyle.EnableOutline = true;
            vectorStyle.Line = pen;
            return vectorStyle;
        }

        /// <summary>
        /// Styles a vessel-risk point: the raw risk value is mapped to a level, the level picks the
        /// symbol colour, and the movement status picks rotation and offset in the same way as
        /// vesselSymbolProvider.
        /// </summary>
        private VectorStyle vesselRiskSymbolProvider(VesselRiskView vesselRisk)
        {
            VectorStyle vectorStyle = new VectorStyle();

            // Converts RiskValue into a discrete level with the configured
            // GenericRiskTableRelation; the underway and anchored pickers expect levels 1 to 7.
            double risk = getVesselRiskLevel(vesselRisk.RiskValue);

            if (vesselRisk.VehiclePositionStatusType == VehiclePosition.VehicleStatusTypes.UnderWay)
            {
                // Same course-minus-90 rotation as vesselSymbolProvider, read from the attached
                // VehiclePosition.
                vectorStyle.SymbolRotation = (float)(vesselRisk.VehiclePosition.Course - 90);
                vectorStyle.Symbol = getVesselRiskSymbolUnderway(risk);
                vectorStyle.SymbolOffset = new PointF(-2, 0);
            }
            else
            {
                vectorStyle.Symbol = getVesselRiskSymbolAnchored(risk);
                vectorStyle.SymbolOffset = new PointF(0, 0);
            }
            
            return vectorStyle;
        }

        /// <summary>
        /// Delegates to RiskHandler with the configured from-to relation table; this form does not
        /// enforce the range of the result.
        /// </summary>
        private double getVesselRiskLevel(double value)
        {
            return (RiskHandler.GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.GenericRiskTableRelation, value));
        }

        /// <summary>
        /// Seven levels from blue for 1 to dark red for 7; any other value, including a
        /// non-integer, gives grey.
        /// </summary>
        private Image getVesselRiskSymbolUnderway(double value)
        {
            if (value == 1)
                return Properties.Resources.VesselBlueUnderway;

            else if (value == 2)
                return Properties.Resources.VesselGreenUnderway;

            else if (value == 3)
                return Properties.Resources.VesselYellowUnderway;

            else if (value == 4)
                return Properties.Resources.VesselLightOrangeUnderway;

            else if (value == 5)
                return Properties.Resources.VesselOrangeUnderway;

            else if (value == 6)
                return Properties.Resources.VesselRedUnderway;

            else if (value == 7)
                return Properties.Resources.VesselDarkRedUnderway;

            else
                return Properties.Resources.VesselGreyUnderway;
        }

        /// <summary>
        /// Anchored counterpart of getVesselRiskSymbolUnderway with the same level-to-colour
        /// mapping.
        /// </summary>
        private Image getVesselRiskSymbolAnchored(double value)
        {
            if (value == 1)
                return Properties.Resources.VesselBlueAnchored;

            else if (value == 2)
                return Properties.Resources.VesselGreenAnchored;

            else if (value == 3)
                return Properties.Resources.VesselYellowAnchored;

            else if (value == 4)
                return Properties.Resources.VesselLightOrangeAnchored;

            else if (value == 5)
                return Properties.Resources.VesselOrangeAnchored;

            else if (value == 6)
                return Properties.Resources.VesselRedAnchored;

            else if (value == 7)
                return Properties.Resources.VesselDarkRedAnchored;

            else
                return Properties.Resources.VesselGreyAnchored;
        }

        #endregion symbol providers

        /// <summary>
        /// Opens the vessel dialog with its parameterless constructor, not with a query selection.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            using (DlgVessel dlgVessel = new DlgVessel())
            {
                dlgVessel.ShowDialog();
            }
        }

        /// <summary>
        /// Closes the impact window and saves the application configuration as the form closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.vesselGeoLocationRiskImpactCollapsableWindow.Close();
            Garsaza.Business.Configuration.CurrentConfiguration.Save();
        }

        private void ribbonButtonAmbientalRisk_Click(object sender, EventArgs e)
        {
            // Without a geo list, the dialog is opened only with the ambiental flag.
            using (DlgGeoLocationRiskView geoLocationRisk = new DlgGeoLocationRiskView(isAmbiental: true))
            {
                geoLocationRisk.ShowDialog();

            }
        }

        private void ribbonButtonRiskSocioEconomic_Click(object sender, EventArgs e)
        {
            using (DlgGeoLocationRiskView geoLocationRisk = new DlgGeoLocationRiskView(isSocialEconomic: true))
            {
                geoLocationRisk.ShowDialog();

            }
        }

        private void ribbonButtonGeoLocationRisk_Click(object sender, EventArgs e)
        {
            // Uses DlgGeoLocationRisk, a different dialog from the view dialog used by the other
            // risk buttons.
            using (DlgGeoLocationRisk geoLocationRisk = new DlgGeoLocationRisk())
            {
                geoLocationRisk.ShowDialog();

            }
        }

        private void ribbonButtonVesselRisk_Click(object sender, EventArgs e)
        {
            using (DlgVesselRiskView vesselRisk = new DlgVesselRiskView())
            {
                vesselRisk.ShowDialog();
            }
        }

        private void ribbonButtonTimeSeriesWatcher_Click(object sender, EventArgs e)
        {
            // The same import dialog serves both watcher buttons; IsTheFileTypeTimeSeries is set
            // before ShowDialog to choose the file type.
            using (DlgImportFileFromDrive dlgImport = new DlgImportFileFromDrive())
            {
                dlgImport.IsTheFileTypeTimeSeries = true;
                dlgImport.ShowDialog();
            }
        }

        private void ribbonButtonHDFWatcher_Click(object sender, EventArgs e)
        {
            using (DlgImportFileFromDrive dlgImport = new DlgImportFileFromDrive())
            {
                // false selects the other watcher mode, labelled "Model Watcher" on the ribbon.
                dlgImport.IsTheFileTypeTimeSeries = false;
                dlgImport.ShowDialog();
            }
        }

        private void ribbonButtonModelDomain_Click(object sender, EventArgs e)
        {
            using (DlgModelDomain dlgModelDomain = new DlgModelDomain())
            {
                dlgModelDomain.ShowDialog();
            }
        }

        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            // Reads from a fixed path; if no file is there, a message box is shown and nothing is
            // parsed.
            if (!File.Exists(@"D:\temp\OilSpills.txt"))
            {
                System.Windows.Forms.MessageBox.Show("File not found: D:\\temp\\OilSpills.txt", "Oil file not found"); 
                return;
            }

            string filename = @"D:\temp\OilSpills.txt";
            // Parsing goes through the static OilSpillHandler; this handler does not refresh the
            // map afterwards.
            OilSpillHandler.parsingFile(filename);
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked, so true means the user just turned vessel
        /// analysis on. Turning it on switches off geo analysis and makes the vessel layer the
        /// query layer with the Query tool; turning it off undoes the highlight.
        /// </summary>
        private void ribbonButtonAnalyzeVessels_Click(object sender, EventArgs e)
        {
            if (this.ribbonButtonAnalyzeVessels.Checked)
            {
                if (this.ribbonButtonAnalyzeGeoLocations.Checked)
                {
                    // Keeps the two analyze modes mutually exclusive; switching geo analysis off
                    // also resets vessel styles and may hide the impact window.
                    uncheckRibbonButtonAnalyzeGeoLocations();
                }
                this.gisModule.MapWindow.MapControl.SetQueryLayer(this.layerVesselPosition);
                // Query mode means map clicks raise MapQueried for the vessel layer instead of
                // panning.
                this.gisModule.MapWindow.MapControl.mapBox.ActiveTool = MapBox.Tools.Query;
            }
            else
            {
                uncheckRibbonButtonAnalyzeVessels();
            }
        }

        /// <summary>
        /// Leaves vessel analysis: it unchecks the button, returns to Pan, and clears the highlight
        /// flag so geo locations are drawn normally again. The impact window is hidden only if geo
        /// analysis is also off.
        /// </summary>
        private void uncheckRibbonButtonAnalyzeVessels()
        {
            // disable layout updates
            ((Control)this.gisModule.MapWindow.MapControl).SuspendLayout();

            // Setting Checked in code is needed when this is called from the other toggle's
            // handler rather than from this button's click.
            this.ribbonButtonAnalyzeVessels.Checked = false;
            this.gisModule.MapWindow.MapControl.mapBox.ActiveTool = MapBox.Tools.Pan;
            // Clearing the flag is what removes the highlight; highlightedGeoLocations keeps its
            // old entries until the next vessel query replaces them.
            this.highlightGeoLocations = false;

            // Walks the ambiental views, although the highlight depends only on the flag cleared
            // above.
            foreach (GeoLocationView geo in this.ambientalProvider.BusinessObjects)
            {
                this.geoLocationSymbolProvider(geo);
            }

            // enable layout updates
            ((Control)this.gisModule.MapWindow.MapControl).ResumeLayout();

            // Redraws so the normal styles replace the highlighted ones; the two boolean arguments
            // are passed as they stand.
            this.gisModule.LayerManager.ForceRefresh(true, false);

            if (!this.ribbonButtonAnalyzeGeoLocations.Checked)
                this.vesselGeoLocationRiskImpactCollapsableWindow.Hide();
        }

        /// <summary>
        /// Mirror of ribbonButtonAnalyzeVessels_Click for the ambiental geo-location layer.
        /// </summary>
        private void ribbonButtonAnalyzeGeoLocations_Click(object sender, EventArgs e)
        {
            if (this.ribbonButtonAnalyzeGeoLocations.Checked)
            {
                if (this.ribbonButtonAnalyzeVessels.Checked) uncheckRibbonButtonAnalyzeVessels();

                // Only the ambiental layer is queried in this mode, which matches the branch of
                // mapBox_MapQueried that checks this toggle.
                this.gisModule.MapWindow.MapControl.SetQueryLayer(this.layerAmbientalRisk);
                this.gisModule.MapWindow.MapControl.mapBox.ActiveTool = MapBox.Tools.Query;

                
            }
            else
            {
                uncheckRibbonButtonAnalyzeGeoLocations();
                                
            }
        }

        /// <summary>
        /// Leaves geo analysis: it unchecks the button, returns to Pan, and forces every loaded
        /// vessel back to its normal style. The impact window is hidden only if vessel analysis is
        /// also off.
        /// </summary>
        private void uncheckRibbonButtonAnalyzeGeoLocations()
        {
            // disable layout updates
            ((Control)this.gisModule.MapWindow.MapControl).SuspendLayout();

            this.ribbonButtonAnalyzeGeoLocations.Checked = false;
            this.gisModule.MapWindow.MapControl.mapBox.ActiveTool = MapBox.Tools.Pan;

            foreach (VehiclePosition vessel in this.vesselPositionProvider.BusinessObjects)
            {
                // forceUpdate with highlighted false overwrites the cached highlighted style for
                // each loaded position, so the next draw shows the normal symbol without waiting
                // for the one-minute cache limit.
                this.vesselSymbolProvider(vessel, false, true);
            }

            // enable layout updates
            ((Control)this.gisModule.MapWindow.MapControl).ResumeLayout();

            // Redraws the map with the restored vessel styles while the Pan tool is active.
            this.gisModule.LayerManager.ForceRefresh(true, false);

            if (!this.ribbonButtonAnalyzeVessels.Checked)
                this.vesselGeoLocationRiskImpactCollapsableWindow.Hide();
        }
    }
}
