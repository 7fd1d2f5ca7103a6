/*
 * Keeps an ordered list of persistable layers in step with a SharpMap Map, and attaches coordinate
 * transformations so each layer is drawn in one map projection, which is taken from the first
 * layer added. Each add, insert, move or remove edits Layers first. OnLayerListChanged then
 * rebuilds the map's foreground and background collections in reverse list order, recomputes the
 * legend bitmaps and raises LayerListChanged. The fireEvents flag suppresses that whole rebuild
 * during bulk loads. Save and Load pass the manager through XmlSerializer, with Deserialize
 * patching old style type names in the file and recreating label layers. Helper methods convert
 * geometries, points, coordinates and envelopes from the map projection to WGS84.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using CalviNor.Utils;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using DotSpatial.Projections;
using SharpMap;
using SharpMap.Base;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Rendering.Decoration;
using SharpMap.Rendering.Decoration.ScaleBar;
using CalviNor.Generic.Interfaces;
using Common.Logging;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle the PresistableLayer entries held in Layers when Save
    /// and Load pass a whole manager through it.
    /// </summary>
    [XmlInclude(typeof (PresistableLayer))]
    [Serializable()]
    public class LayerManager
    {
        /// <summary>
        /// A public static handler field rather than an event, so it is shared by every
        /// LayerManager instance and any caller can assign or replace it;
        /// RegisterNewLayerManagerInWMSServer is what invokes it.
        /// </summary>
        public static EventHandler<NewLayerManagerRegistrationEventArgs> NewLayerManagerRegistration; // WMS server

        public class NewLayerManagerRegistrationEventArgs : EventArgs
        {
            public string Name { get; set; }
            public LayerManager LayerManager { get; set; }
        }

        /// <summary>
        /// Passes the manager both as sender and inside the event args; with no handler attached
        /// the call returns without doing anything.
        /// </summary>
        public static void RegisterNewLayerManagerInWMSServer(string name, LayerManager layerManager)
        {
            if (NewLayerManagerRegistration == null)
                return;
            NewLayerManagerRegistration(layerManager,
                                        new NewLayerManagerRegistrationEventArgs {Name = name, LayerManager = layerManager});
        }
        /// <summary>
        /// Raised at the end of a fired OnLayerListChanged, and by the display-time handler with
        /// both flags false and no map rebuild.
        /// </summary>
        public event EventHandler<LayerManagerEvent> LayerListChanged;

        #region fields
        /// <summary>
        /// Index 0 is the top of the stack: InsertTopLayer inserts there, and OnLayerListChanged
        /// reverses the list into the map collections, so Layers [A,B,C] becomes Map.Layers
        /// [C,B,A].
        /// </summary>
        private List<PresistableLayer> layers;
        /// <summary>
        /// Filled by UpdateLegendEntries with one bitmap per visible, styled layer that is shown in
        /// the legend, in Layers order.
        /// </summary>
        private IList<System.Drawing.Bitmap> legendsEntries = new List<System.Drawing.Bitmap>();
        private bool transformMouseCoordinatesToWGS84;
        private bool showInDecimalDegrees;
        /// <summary>
        /// Null means the map has no projection: layers then get no transformation, Map.SRID is -1
        /// and the WGS84 helpers return their input unchanged.
        /// </summary>
        private ProjectionInfo projectionInfo = null;
        /// <summary>
        /// Built lazily on first access of GoogleMercatorToWgs84 and then reused.
        /// </summary>
        private ICoordinateTransformation googletowgs84;
        /// <summary>
        /// The four extent fields are persisted: Serialize fills them from the map's current
        /// envelope, and LoadLayerManagerFromXML zooms the map back to them.
        /// </summary>
        private double xmin;
        private double xmax;
        private double ymin;
        private double ymax;
        private Semaphore _semaphore;
        /// <summary>
        /// LayerHelper entries whose LayerSelected flag LoadLayerManagerFromXML clears, then sets
        /// again for each name found among the loaded layers.
        /// </summary>
        private IList<LayerHelper> allLayersAvailable;
        /// <summary>
        /// When false, OnLayerListChanged does nothing at all: no map rebuild, no legend update and
        /// no LayerListChanged event.
        /// </summary>
        private bool fireEvents = true;
        private DateTime? lastWmsServerUpdateTime;

        #endregion

        #region constructors

        /// <summary>
        /// Leaves Map null. XmlSerializer and Save use this constructor. Members that dereference
        /// Map, such as OnLayerListChanged and NorthArrow, need a Map assigned before they run.
        /// </summary>
        public LayerManager()
        {
            layers = new List<PresistableLayer>();
            allLayersAvailable = new List<LayerHelper>();
            ShowInDecimalDegrees = true;
        }

        /// <summary>
        /// Chains to the default constructor, then creates the Map that later layer changes are
        /// mirrored into.
        /// </summary>
        public LayerManager(int width, int height)
            : this()

        {
            this.Map = new SharpMap.Map(new Size(1024, 1024));
        }

        public LayerManager(bool activateDisplayTimeEvent)
            : this()
        {
            // Subscribes to the DateTimeManager singleton, so display-time changes reach this
            // instance through Instance_DisplayTimeChanged.
            if (activateDisplayTimeEvent)
                DateTimeManager.Instance.DisplayTimeChanged +=
                    Instance_DisplayTimeChanged;
        }

        /// <summary>
        /// Runs in three steps. It first updates the visibility of time-based layers, then asks
        /// each business-object layer to reload its objects, and last raises LayerListChanged with
        /// both flags false. The map collections themselves are not rebuilt.
        /// </summary>
        void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {
            
            
            UpdateLayerVisibility();
           
            
            foreach (PresistableLayer layer in BusinessObjectLayers)
            {
                // Every entry typed BusinessObjectLayer is expected to hold a layer implementing
                // IBusinessObjectLayer, since the cast result is used directly.
                var bLayer =
                            layer.Layer as IBusinessObjectLayer;
                        bLayer.DoRefreshObjects();
            }
         if (LayerListChanged!=null)
            this.LayerListChanged(this,
                    new LayerManagerEvent(false, false));
        }

        public void UpdateLayerVisibility()
        {
            foreach (var layer in TimeBasedLayers)
            {
                layer.SetLayerVisibility();
            }
        }

        #endregion

        #region properties

        public List<PresistableLayer> Layers
        {
            get { return layers; }
            set { layers = value; }
        }

        [XmlIgnore()]
        public List<ITimeBasedAnimation> TimeBasedLayers
        {
            get
            {
                // Recomputed on every read as a new list filtered by runtime type, so adding to or
                // removing from the result leaves Layers unchanged.
                return Layers.Where(l => l.Layer is ITimeBasedAnimation).Select(l => l.Layer as ITimeBasedAnimation).ToList();
            }
        }

        [XmlIgnore()]
        public List<PresistableLayer> BusinessObjectLayers
        {
            get
            {
                // Filters on the stored LayerType tag rather than the layer's runtime type, and
                // returns a fresh list on each read.
                return
                    Layers.Where(l => l.LayerType == PresistableLayer.LayerTypes.BusinessObjectLayer).ToList();
            }
        }

        

        [XmlIgnore()]
        public IList<Bitmap> LegendsEntries
        {
            get { return legendsEntries; }
            set { legendsEntries = value; }
        }

        public bool TransformMouseCoordinatesToWGS84
        {
            get { return transformMouseCoordinatesToWGS84; }
            set { transformMouseCoordinatesToWGS84 = value; }
        }

        public bool ShowInDecimalDegrees
        {
            get { return showInDecimalDegrees; }
            set { showInDecimalDegrees = value; }
        }


        public bool MapInWebMercator
        {
            get
            {
                // The equality is decided by CoordinateSystemsAreEqual, which compares the two
                // systems' ESRI strings; with no projection the result is false.
                return (projectionInfo != null &&
                        CoordinateSystemsAreEqual(projectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator));
            }
        }

        [XmlIgnore()]
        public ProjectionInfo ProjectionInfo
        {
            get { return projectionInfo; }
            // The field is assigned before the loop because applyTransformationToSingleLayer reads
            // it. Every existing layer is re-transformed, then Map.SRID is set to 900913 for a
            // WebMercator projection and to -1 otherwise, including null.
            set
            {
                projectionInfo = value;
                foreach (var layer in Layers)
                {
                    applyCoordinateTransformation(layer.Layer);
                }
                if (Map!=null)
                { if (projectionInfo!=null && CoordinateSystemsAreEqual(projectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator))
                        this.Map.SRID = 900913;
                    else
                        this.Map.SRID = -1;
                }
             }
        }

        public bool IsGeographic
        {
            get
            {
                // A null projection counts as not geographic.
                if (projectionInfo != null && projectionInfo.IsLatLon)
                    return true;
                return false;
            }
        }

       

        [XmlIgnore()]
        public Map Map { get; set; }

        /// <summary>
        /// The transformation from WebMercator to WGS1984 is built once on first read and the same
        /// instance is returned afterwards.
        /// </summary>
        public ICoordinateTransformation GoogleMercatorToWgs84
        {
            get
            {
                if (googletowgs84 == null)
                {
                    CoordinateTransformation cth = new CoordinateTransformation();
                    cth.Source = DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator;
                    cth.Target = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984;
                    googletowgs84 = cth;
                }
                return googletowgs84;
            }
        }

        public double MinX
        {
            get { return xmin; }
            set { xmin = value; }
        }

        public double MaxX
        {
            get { return xmax; }
            set { xmax = value; }
        }

        public double MinY
        {
            get { return ymin; }
            set { ymin = value; }
        }

        public double MaxY
        {
            get { return ymax; }
            set { ymax = value; }
        }

        /// <summary>
        /// ProjectionInfo is XmlIgnore, so this string is how the projection is written to and read
        /// back from the XML file. Its setter goes through the ProjectionInfo setter, so the layers
        /// present at that moment are re-transformed.
        /// </summary>
        public string ProjectionInfoString
        {
            get
            {
                if (ProjectionInfo != null)
                    return ProjectionInfo.ToProj4String();
                return string.Empty;
            }
            set
            {
                // A null or empty value clears the projection instead of parsing.
                if (string.IsNullOrEmpty(value))
                    ProjectionInfo = null;
                else
                {
                    try
                    {
                        // The value is only lower-cased, with no trim, so it must match this exact
                        // Mercator string including its leading space. A match maps to the
                        // predefined WebMercator system instead of parsing the proj4 string.
                        if (value.ToLower() ==
                            " +x_0=0 +y_0=0 +lon_0=0 +lat_1=0 +proj=merc +datum=wgs84 +no_defs")
                        {
                            ProjectionInfo = DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator;
                        }
                        else
                        {
                            ProjectionInfo = ProjectionInfo.FromProj4String(value);
                        }
                    }
                    catch (Exception)
                    {
                        // A string that fails to parse clears the projection instead of throwing
                        // out of the setter.
                        ProjectionInfo = null;
                    }
                }
            }
        }

        public static string WGS84_Proj4String
        {
            get
            {
                return DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            }
        }

        public NorthArrow NorthArrow
        {
            get
            {
                // Reads Map without a null check. It returns null when there is no north arrow,
                // and SingleOrDefault throws if the decorations hold more than one.
                return Map.Decorations.Where(d => d is NorthArrow).Select(d => d as NorthArrow).SingleOrDefault();
            }
        }

        public ScaleBar ScaleBar
        {
            get
            {
                // Returns null when there is no Map or no scale bar; SingleOrDefault throws if
                // there is more than one scale bar.
                if (Map != null)
                    return
                        Map.Decorations.Where(d => d is ScaleBar).Select(d => d as ScaleBar).SingleOrDefault();
                return null;
            }
        }

        [XmlIgnore()]
        public IList<LayerHelper> AllLayersAvailable
        {
            get { return allLayersAvailable; }
            set { allLayersAvailable = value; }
        }

        [XmlIgnore()]
        public DateTime? LastWmsServerUpdateTime
        {
            get { return lastWmsServerUpdateTime; }
            set { lastWmsServerUpdateTime = value; }
        }

        #endregion

        #region public stuff

        /// <summary>
        /// Moving down means toward the end of the list, which is drawn lower. For example, index 1
        /// of three goes to index 2. The last layer stays where it is, and no event fires for it.
        /// </summary>
        public void MoveLayerDown(PresistableLayer Layer)
        {
            int idx = Layers.IndexOf(Layer);
            if (idx < Layers.Count - 1)
            {
                Layers.RemoveAt(idx);
                Layers.Insert(idx + 1, Layer);
                this.OnLayerListChanged(false, false);
            }
        }

        /// <summary>
        /// Moves one step toward index 0, the top; the first layer stays where it is, and no event
        /// fires for it.
        /// </summary>
        public void MoveLayerUp(PresistableLayer Layer)
        {
            int idx = Layers.IndexOf(Layer);
            if (idx > 0)
            {
                Layers.RemoveAt(idx);
                Layers.Insert(idx - 1, Layer);
                this.OnLayerListChanged(false, false);
            }
        }

        /// <summary>
        /// Rebuilds the map's layer collections from scratch after any change to Layers. The flags
        /// are only passed on to the event, apart from the first-layer zoom.
        /// </summary>
        private void OnLayerListChanged(bool LayerAdded, bool LayerRemoved)
        {
            if (fireEvents)
            {
                // All three map collections are emptied so the rebuild cannot leave duplicates.
                // VariableLayers is cleared and not refilled here.
                Map.Layers.Clear();
                Map.VariableLayers.Clear();
                Map.BackgroundLayer.Clear();
                foreach (var layer in Layers)
                {
                    // Tile, tiled WMS and background-image-collection layers go to the background
                    // collection and all others to the foreground. Inserting each at 0 reverses
                    // the list order. This type test must match the one in removeLayerFromMap, or
                    // removal looks in the wrong collection.
                    if (layer.Layer is TileAsyncLayer ||
                        layer.Layer is TileLayer ||
                        layer.Layer is TiledWmsLayer ||
                        layer.LayerType == PresistableLayer.LayerTypes.BackgroundImageCollection
                        )
                        Map.BackgroundLayer.Insert(0, layer.Layer);
                    else
                        Map.Layers.Insert(0, layer.Layer);

                    if (layer.Visible && layer.LayerStyle!=null && (layer.ShowInLegend))
                        legendsEntries.Add(layer.LayerStyle.GetLegend(layer.LegendEntry, layer.LegendHeight));
                }
                try
                {
                    // The map zooms to its extents only when the first layer goes into an empty
                    // manager. Any exception from zooming is swallowed so the legend update and
                    // the event still run.
                    if (Layers.Count == 1 && LayerAdded)
                        Map.ZoomToExtents();
                }
                catch (Exception)
                {
                }
                UpdateLegendEntries();
                if (LayerListChanged != null)
                    LayerListChanged(this, new LayerManagerEvent(LayerAdded, LayerRemoved));
            }
        }

        /// <summary>
        /// Clears the bitmaps and rebuilds them. A layer contributes only when it is visible, has a
        /// LayerStyle and has ShowInLegend set, so hidden layers drop out of the legend on the next
        /// call.
        /// </summary>
        public void UpdateLegendEntries()
        {
            legendsEntries.Clear();
            foreach (var layer in Layers)
            {
                if (layer.Visible && layer.LayerStyle!=null && (layer.ShowInLegend))
                    legendsEntries.Add(layer.LayerStyle.GetLegend(layer.LegendEntry, layer.LegendHeight));
            }
        }

        /// <summary>
        /// Works in a fixed order: off the map, out of the list, then optionally disposed. The
        /// disposal applies only when the layer derives from DisposableObject, and afterwards the
        /// PresistableLayer no longer references it. With fireEvent false, the map collections are
        /// not rebuilt.
        /// </summary>
        public void RemoveLayer(PresistableLayer layer, bool fireEvent=true, bool disposeLayer=true)
        {
            removeLayerFromMap(layer);
            Layers.Remove(layer);
            if (disposeLayer)
            {
                if (layer.Layer is DisposableObject)
                    (layer.Layer as DisposableObject).Dispose();
                layer.Layer = null;
            }
            if (fireEvent)
                OnLayerListChanged(false, true);
        }

        /// <summary>
        /// Does nothing when there is no Map. It uses the same background-or-foreground test as
        /// OnLayerListChanged, and logs failures instead of rethrowing them.
        /// </summary>
        private void removeLayerFromMap(PresistableLayer Layer)
        {
            if (Map != null)
            {
                try
                {
                    if (Layer.Layer is TileAsyncLayer ||
                        Layer.Layer is TileLayer ||
                        Layer.Layer is TiledWmsLayer ||
                        Layer.LayerType == PresistableLayer.LayerTypes.BackgroundImageCollection)
                        Map.BackgroundLayer.Remove(Layer.Layer);
                    else
                        Map.Layers.Remove(Layer.Layer);
                }
                catch (Exception e)
                {
                    ILog log = LogManager.GetLogger(typeof(LayerManager));
                    log.Error("Error remove layer from map", e);
                }
            }
        }

        public void InsertTopLayer(PresistableLayer NewLayer)
        {
            InsertTopLayer(NewLayer, true);
        }

        /// <summary>
        /// The layer goes into the list before setMapProjection runs, because that method reads
        /// Layers[0] only when the list holds exactly one entry. After that, the new layer gets a
        /// transformation to whatever projection is current.
        /// </summary>
        public void InsertTopLayer(PresistableLayer NewLayer, bool fireRefreshEvent)
        {
            Layers.Insert(0, NewLayer);
            setMapProjection();
            applyCoordinateTransformation(NewLayer.Layer);
            if (fireRefreshEvent)
                OnLayerListChanged(true, false);
        }

        public void InsertLayer(int idx, PresistableLayer NewLayer)
        {
            // List.Insert throws when idx is negative or greater than Count. The event always
            // fires here.
            Layers.Insert(idx, NewLayer);
            setMapProjection();
            applyCoordinateTransformation(NewLayer.Layer);
            OnLayerListChanged(true, false);
        }

        /// <summary>
        /// Appends the layer at the bottom. Only the first layer into an empty manager sets the map
        /// projection.
        /// </summary>
        public void AddLayer(PresistableLayer NewLayer)
        {
            Layers.Add(NewLayer);
            setMapProjection();
            applyCoordinateTransformation(NewLayer.Layer);
            OnLayerListChanged(true, false);
        }

        /// <summary>
        /// Passing fireEvent false adds the layer and its transformation without rebuilding the
        /// map. Bulk loaders then call ForceRefresh once at the end.
        /// </summary>
        public void AddLayer(PresistableLayer NewLayer, bool fireEvent)
        {
            Layers.Add(NewLayer);
            setMapProjection();
            applyCoordinateTransformation(NewLayer.Layer);
            if (fireEvent)
                OnLayerListChanged(true, false);
        }


        /// <summary>
        /// Keeps taking Layers[0] until the list is empty. Each layer is disposed when it
        /// implements IDisposable, and one event with LayerRemoved true follows.
        /// </summary>
        public void RemoveAllLayers()
        {
            while (Layers.Count > 0)
            {
                PresistableLayer layer = Layers[0];
                removeLayerFromMap(layer);
                Layers.Remove(layer);
                if (layer.Layer is IDisposable)
                    (layer.Layer as IDisposable).Dispose();
                layer.Layer = null;
                layer = null;
            }
            // Clears the field directly rather than through the setter, so Map.SRID and the scale
            // bar keep their last values until a new first layer sets them.
            projectionInfo = null;
            OnLayerListChanged(false, true);
        }

        public void RemoveAllTemporaryLayers()
        {
            // A snapshot taken with ToList, because the loop removes entries from Layers and
            // enumerating Layers itself would then throw. The event fires even when no temporary
            // layers exist.
            IList<PresistableLayer> templayers = Layers.Where(x => x.TemporaryLayer).ToList();
            foreach (PresistableLayer layer in templayers)
            {
                removeLayerFromMap(layer);
                Layers.Remove(layer);
                if (layer.Layer is IDisposable)
                    (layer.Layer as IDisposable).Dispose();
                layer.Layer = null;
            }
            OnLayerListChanged(false, true);
        }

        /// <summary>
        /// Acts only when the list holds exactly one layer, so the first layer added decides the
        /// projection. Adding a second layer keeps it, and an empty Proj4Projection on the first
        /// layer leaves the map without one.
        /// </summary>
        private void setMapProjection()
        {
            if (Layers.Count == 1)
            {
                if (String.IsNullOrEmpty(Layers[0].Layer.Proj4Projection))
                {
                    projectionInfo = null;
                }
                else
                {
                    // Both sides are upper-cased and trimmed, so case and surrounding spaces are
                    // ignored here. A match selects the predefined WebMercator system.
                    if (Layers[0].Layer.Proj4Projection.ToUpper().Trim() ==
                        " +x_0=0 +y_0=0 +lon_0=0 +lat_1=0 +proj=merc +datum=wgs84 +no_defs".ToUpper().Trim())
                        projectionInfo = DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator;
                    else
                        projectionInfo =
                            DotSpatial.Projections.ProjectionInfo.FromProj4String(Layers[0].Layer.Proj4Projection);
                }
                // Writes the field rather than the property, so other layers are not
                // re-transformed here. Callers apply the transformation to the new layer right
                // after this call.
                if (this.Map!=null)
                {
                    if (projectionInfo!=null && CoordinateSystemsAreEqual(projectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator))
                        this.Map.SRID = 900913;
                    else
                        this.Map.SRID = -1;
                }
                if (this.ScaleBar!=null)
                {
                    // ScaleBar units depend on whether the map projection is lat/lon; only the
                    // units Degree and Meter are set here.
                    if (IsGeographic)
                        this.ScaleBar.MapUnit = (int)SharpMap.Rendering.Decoration.ScaleBar.Unit.Degree;
                    else
                        this.ScaleBar.MapUnit = (int)SharpMap.Rendering.Decoration.ScaleBar.Unit.Meter;
                }

               
            }
        }

        /// <summary>
        /// Only goes one level into a group and handles its children that are Layer instances. A
        /// layer that is neither a LayerGroup nor a Layer is left untouched.
        /// </summary>
        void applyCoordinateTransformation(ILayer layer)
        {
            //force reload of layer after changing projection

            if(layer is LayerGroup)
            {

                foreach(ILayer l in (layer as LayerGroup).Layers)
                    if (l is Layer)
                        applyTransformationToSingleLayer(l);
            } else if (layer is Layer)
            {

                applyTransformationToSingleLayer(layer);
            }

        }

        /// <summary>
        /// Chooses among three cases. With no layer projection or no map projection, the
        /// transformation is cleared. When both are equal as normalized proj4 strings, it is also
        /// cleared, though a raster proxy is still reset. When they differ, a raster proxy is
        /// reprojected, and any other layer gets a transformation from its own projection to the
        /// map projection.
        /// </summary>
        public  void applyTransformationToSingleLayer(ILayer layer)
        {

            if (String.IsNullOrEmpty(layer.Proj4Projection) || projectionInfo==null)
            {if (layer is Layer)
                    (layer as Layer).CoordinateTransformation = null;
                 
            }
            else
            {
                // Parsing the layer's string and printing it again normalizes it, so the
                // comparison below sees two ToProj4String outputs rather than hand-written text.
                var layerProj = ProjectionInfo.FromProj4String(layer.Proj4Projection);
                if (layerProj.ToProj4String() == this.ProjectionInfo.ToProj4String())
                {
                    if (layer is Layer)
                        (layer as Layer).CoordinateTransformation=null;
                    // Even with matching projections, a raster proxy is passed to
                    // applyRasterTransformation, so its inner raster is reset to its own declared
                    // projection.
                    if (layer is GdalRasterLayerCachingProxy)
                    {
                        (layer as GdalRasterLayerCachingProxy).CoordinateTransformation=null;
                        applyRasterTransformation(layer as GdalRasterLayerCachingProxy);
                    }
                     
                }
                else
                {
                        if (layer is GdalRasterLayerCachingProxy)
                        {
                            applyRasterTransformation(layer as GdalRasterLayerCachingProxy);

                        }
                        else
                        {
                        


                            // A transformation from the layer's projection to the map projection,
                            // used when the layer is drawn.
                            CoordinateTransformation cth = new CoordinateTransformation();
                            cth.Source = layerProj;
                            cth.Target = ProjectionInfo;
                             (layer as Layer).CoordinateTransformation=cth;
                        }
                }
            }
        }


        /// <summary>
        /// When a transformation is present, this variant builds a new proxy from the inner
        /// raster's file and original projection. It then reprojects to the map whenever the map's
        /// proj4 string differs from that original.
        /// </summary>
        void applyRasterTransformationOld(GdalRasterLayerCachingProxy layer)
        {
            
            if (layer.CoordinateTransformation != null)
            {
                //reset to original projection
                
                
                string originalProjDef = layer.InnerLayer.OriginalProj4Projection;
                layer = new GdalRasterLayerCachingProxy(new GdalRasterLayer(layer.LayerName, layer.InnerLayer.Filename));
                layer.Proj4Projection = originalProjDef; //defined in xml file
                layer.InnerLayer.OriginalProj4Projection = originalProjDef;  //as reset
                layer.InnerLayer.Proj4Projection = layer.Proj4Projection;
                layer.InnerLayer.Projection = DotSpatial.Projections.ProjectionInfo.FromProj4String(layer.Proj4Projection).ToEsriString();
                layer.CoordinateTransformation = null;
                layer.InnerLayer.ResetEnvolope();
                layer.InnerLayer.ReprojectToMap(null);
                
            }

            if (ProjectionInfoString != layer.InnerLayer.OriginalProj4Projection)
            {
                layer.InnerLayer.ReprojectToMap(this.ProjectionInfo);
                layer.Proj4Projection = ProjectionInfo.ToProj4String();
                layer.InnerLayer.Proj4Projection = layer.Proj4Projection;
                layer.InnerLayer.Projection = DotSpatial.Projections.ProjectionInfo.FromProj4String(layer.Proj4Projection).ToEsriString();
                CoordinateTransformation cth = new CoordinateTransformation();
                cth.Source = DotSpatial.Projections.ProjectionInfo.FromProj4String(layer.InnerLayer.OriginalProj4Projection);
                cth.Target = ProjectionInfo;
                layer.CoordinateTransformation = cth;
                
            }
        }

        /// <summary>
        /// First it always resets the inner raster to its own declared projection by resetting the
        /// envelope and reprojecting to null. Then, if the map projection differs, it reprojects
        /// the raster to the map and attaches a transformation from the raster's projection to the
        /// map's.
        /// </summary>
        void applyRasterTransformation(GdalRasterLayerCachingProxy layer)
        {

            {
                //reset to original projection
               
                layer.InnerLayer.ResetEnvolope();
                layer.InnerLayer.ReprojectToMap(null);
                layer.InnerLayer.Proj4Projection = layer.Proj4Projection;
                layer.InnerLayer.Projection = DotSpatial.Projections.ProjectionInfo.FromProj4String(layer.Proj4Projection).ToEsriString();
                
                
            }

            // A plain string comparison rather than CoordinateSystemsAreEqual, so two equal
            // systems written differently still count as different and trigger a reprojection.
            if (ProjectionInfoString != layer.InnerLayer.Proj4Projection)
            {
                layer.InnerLayer.ReprojectToMap(this.ProjectionInfo);
                
                CoordinateTransformation cth = new CoordinateTransformation();
                
                cth.Source = DotSpatial.Projections.ProjectionInfo.FromProj4String(layer.InnerLayer.Proj4Projection);
                cth.Target = ProjectionInfo;
                layer.CoordinateTransformation = cth;

            }
        }
#endregion
        #region transformations

        /// <summary>
        /// Returns the same instance unless three things hold: mouse transformation is enabled, a
        /// projection is set, and its proj4 string differs from WGS1984's. Only then does it build
        /// a new geometry in WGS84.
        /// </summary>
        public IGeometry GetTransformedGeometry(IGeometry worldPos)
        {
            IGeometry transformedGeom = worldPos;
            if (TransformMouseCoordinatesToWGS84 && ProjectionInfo != null &&
                ProjectionInfo.ToProj4String() != DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String())
                transformedGeom = DotSpatial.Projections.GeometryTransform.TransformGeometry(worldPos, ProjectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984,
                                                     GeometryFactory.Default);
            return transformedGeom;
        }

        /// <summary>
        /// Like GetTransformedGeometry, this converts from the map projection to WGS84.
        /// </summary>
        public IPoint GetTransformedPoint(IPoint worldGeo)
        {
            IPoint transformedGeom = worldGeo;
            if (TransformMouseCoordinatesToWGS84 && ProjectionInfo != null &&
                ProjectionInfo.ToProj4String() != DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String())
                transformedGeom = DotSpatial.Projections.GeometryTransform.TransformPoint(worldGeo, ProjectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984,
                                                     GeometryFactory.Default);
            return transformedGeom;
        }

        /// <summary>
        /// Same as GetTransformedPoint: the source is the map projection.
        /// </summary>
        public Coordinate GetTransformedCoordiante(Coordinate worldGeo)
        {
            // Unlike the geometry and point versions, the coordinate is transformed without a
            // GeometryFactory; it goes back unchanged under the same three conditions.
            Coordinate transformedGeom = worldGeo;
            if (TransformMouseCoordinatesToWGS84 && ProjectionInfo != null &&
                ProjectionInfo.ToProj4String() != DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String())
                transformedGeom = DotSpatial.Projections.GeometryTransform.TransformCoordinate(worldGeo, ProjectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984);
            return transformedGeom;
        }

        /// <summary>
        /// Does not check TransformMouseCoordinatesToWGS84: any envelope is converted whenever a
        /// non-WGS84 projection is set.
        /// </summary>
        public Envelope GetTransformedEnvelope(Envelope worldBox)
        {
            Envelope transformedbox = worldBox;
            if (ProjectionInfo != null &&
                ProjectionInfo.ToProj4String() != DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String())
              transformedbox= DotSpatial.Projections.GeometryTransform.TransformBox(worldBox, ProjectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984);
            return transformedbox;
        }
        #endregion

        public void ForceRefresh()
        {
            // Triggers a full rebuild without the first-layer zoom, because LayerAdded is false.
            this.OnLayerListChanged(false, false);
        }

        public void ForceRefresh(bool layerAdded, bool layerRemoved)
        {
            this.OnLayerListChanged(layerAdded, layerRemoved);
        }

        /// <summary>
        /// Returns the first match in list order and skips entries whose Layer is null; null when
        /// no name matches.
        /// </summary>
        public PresistableLayer GetLayerByName(string p)
        {
            foreach (var persistableLayer in Layers)
            {
                if (persistableLayer.Layer != null && persistableLayer.LayerName == p)
                    return persistableLayer;
            }
            return null;
        }

        /// <summary>
        /// Only vector layers with EditEnable are searched, optionally only visible ones. Each row
        /// must carry an IDrawableBusinessObject in its NamedGeometry column, since that value is
        /// cast directly.
        /// </summary>
        public IList<SelectedBusinessPair> GetGeometryObjectsInBoundingBox(Envelope box, bool checkOnlyVisibleLayers=false)
        {
            IList<PresistableLayer> cLayers = Layers.Where(l => l.LayerType == PresistableLayer.LayerTypes.VectorLayer &&
                                                                   l.EditEnable).ToList();
            if (checkOnlyVisibleLayers)
              cLayers = cLayers.Where(l=>l.Visible).ToList();
            IList<SelectedBusinessPair> res = new List<SelectedBusinessPair>();
            foreach (var persistableLayer in cLayers)
            {
                var dataSet = new FeatureDataSet();
                (persistableLayer.Layer as VectorLayer).ExecuteIntersectionQuery(box,dataSet);
                foreach (FeatureDataTable featureDataTable in dataSet.Tables)
                {
                    foreach (FeatureDataRow dataRow in featureDataTable)
                    {
                        var namedGeometryObject =
                            new SelectedBusinessPair(persistableLayer,
                                                     (IDrawableBusinessObject) dataRow["NamedGeometry"]);

                        res.Add(namedGeometryObject);
                    }
                }
            }

            return res;
        }

        public IList<SelectedBusinessPair> GetBusinessObjectsInBoundingBox(Envelope boundingBox, bool checkOnlyVisibleLayers = false)
        {
            // Business-object layers are kept only when IsSelectable is set, which requires each
            // such layer to implement IBusinessObjectLayer.
            IList<PresistableLayer> cLayers =
                Layers.Where(
                    (l =>
                     l.LayerType == PresistableLayer.LayerTypes.BusinessObjectLayer &&
                     (l.Layer as IBusinessObjectLayer).IsSelectable)).ToList();
            if (checkOnlyVisibleLayers)
                cLayers = cLayers.Where(l => l.Visible).ToList();
            IList<SelectedBusinessPair> res = new List<SelectedBusinessPair>();
            foreach (var persistableLayer in cLayers)
            {
                var dataSet = new FeatureDataSet();
                (persistableLayer.Layer as VectorLayer).ExecuteIntersectionQuery(boundingBox,dataSet);
                foreach (FeatureDataTable featureDataTable in dataSet.Tables)
                {
                    foreach (FeatureDataRow dataRow in featureDataTable)
                    {
                        // The type test also rejects null, so rows without a drawable business
                        // object in the Object column are skipped silently.
                        if (dataRow["Object"] is IDrawableBusinessObject)
                        {
                            var businessObject =
                                new SelectedBusinessPair(persistableLayer,
                                        (IDrawableBusinessObject) dataRow["Object"]);

                            res.Add(businessObject);
                        }
                    }
                }
            }
            return res;
        }
       
        /// <summary>
        /// The match is on the exact runtime type of the data source, so a provider derived from
        /// the given type does not match. Non-vector layers are skipped.
        /// </summary>
        public IList<PresistableLayer> GetLayerByProvider(Type Provider)
        {
            IList<PresistableLayer> res = new List<PresistableLayer>();
            foreach (var persistableLayer in Layers)
            {
                if (persistableLayer.IsVectorLayer)
                    if ((persistableLayer.Layer as VectorLayer).DataSource.GetType() == Provider)
                        res.Add(persistableLayer);
            }
            return res;
        }

        public IList<PresistableLayer> GetLayerByType(PresistableLayer.LayerTypes LayerType)
        {
            IList<PresistableLayer> res = new List<PresistableLayer>();
            foreach (var persistableLayer in Layers)
            {
                if (persistableLayer.LayerType == LayerType)
                    res.Add(persistableLayer);
            }
            return res;
        }
        /// <summary>
        /// Exact runtime type match, so subclasses are not included; every entry must have a
        /// non-null Layer.
        /// </summary>
        public IList<PresistableLayer> GetLayerByType(Type type)
        {
            IList<PresistableLayer> res = new List<PresistableLayer>();
            foreach (var persistableLayer in Layers)
            {
                if (persistableLayer.Layer.GetType()==type)
                    res.Add(persistableLayer);
            }
            return res;
        }

        /// <summary>
        /// Builds a separate manager to serialize. Non-label layers come first and label layers
        /// last, each group keeping its order, and temporary layers are dropped.
        /// </summary>
        public void Save(string fileName)
        {

            LayerManager lm = new LayerManager();
            var labels = Layers.Where(x => x.LayerType == PresistableLayer.LayerTypes.LabelLayer).ToList();
            var descendingLayers = Layers.Where(x => !(x.LayerType == PresistableLayer.LayerTypes.LabelLayer)).ToList();

            lm.Layers = (descendingLayers.Union(labels)).Where(x => !x.TemporaryLayer).ToList();
            // The setter re-applies transformations to these same PresistableLayer objects, which
            // are shared with this manager. Map is assigned only afterwards, so the SRID branch is
            // skipped on the copy.
            lm.ProjectionInfo = ProjectionInfo != null ? ProjectionInfo.Copy() : null;
            // Sharing the Map lets Serialize record the current view extent.
            lm.Map = this.Map;
            lm.TransformMouseCoordinatesToWGS84 = TransformMouseCoordinatesToWGS84;
            lm.ShowInDecimalDegrees = ShowInDecimalDegrees;
            LayerManager.Serialize(fileName,lm);
        }

        /// <summary>
        /// Deserialize returns an empty manager on any failure, so a bad or missing file gives no
        /// layers rather than an exception. Entries named TemporaryGeometryLayer are filtered out.
        /// </summary>
        public static LayerManager Load(string fileName)
        {
            LayerManager lm =  LayerManager.Deserialize(fileName);
            lm.Layers = lm.Layers.Where(obj => obj.LayerDisplayName != "TemporaryGeometryLayer").ToList();
            return lm;
            
        }

        public void LoadLayerManagerFromXML(string xmlFile)
        {
           
                // With fireEvents false, the RemoveLayer and AddLayer calls below only edit the
                // list and dispose layers; the map is rebuilt once at the end.
                fireEvents = false;
                while (Layers.Count > 0)
                    RemoveLayer(Layers[0], true, true);
                
                foreach (LayerHelper lh in AllLayersAvailable)
                {
                    lh.LayerSelected = false;
                }
                LayerManager lmtmp = Load(xmlFile);
                // Set before adding layers so each added layer is transformed against the file's
                // projection. setMapProjection then overwrites it from the first added layer,
                // which is why it is assigned again after the loop.
                ProjectionInfo = lmtmp.ProjectionInfo != null ? lmtmp.ProjectionInfo.Copy() : null;
                // A missing file has already yielded an empty manager from Load, so this check
                // only skips an empty loop.
                if (System.IO.File.Exists(xmlFile))
                {
                    foreach (var persistableLayer in lmtmp.Layers)
                    {
                        AddLayer(persistableLayer, false);
                    }
                }
                foreach (LayerHelper lh in AllLayersAvailable)
                {
                    if (GetLayerByName(lh.LayerName) != null)
                        lh.LayerSelected = true;
                }
                // Re-applies the saved projection and re-transforms all loaded layers. This undoes
                // the projection that setMapProjection derived from the first added layer.
                ProjectionInfo = lmtmp.ProjectionInfo != null ? lmtmp.ProjectionInfo.Copy() : null;
                MinX = lmtmp.MinX;
                MinY = lmtmp.MinY;
                MaxX = lmtmp.MaxX;
                MaxY = lmtmp.MaxY;
            
                // NetTopologySuite's Envelope takes x1, x2, y1, y2, which is why MaxX comes before
                // MinY. Map must already exist.
                Map.ZoomToBox(new Envelope(MinX, MaxX, MinY, MaxY));
                fireEvents = true;
               // One rebuild with LayerAdded true. If exactly one layer was loaded,
               // OnLayerListChanged zooms to its extents and replaces the box restored above.
               ForceRefresh(true, true);
               
           
        }

        /// <summary>
        /// Records the map's current envelope corners in the extent fields, then writes every
        /// public read-write property not marked XmlIgnore, including ProjectionInfoString and the
        /// extent. Errors are logged, not rethrown.
        /// </summary>
        static void Serialize(string file, LayerManager layerManager)
        {
            try
            {
                
                if (layerManager.Map != null)
                {
                    layerManager.MinX = layerManager.Map.Envelope.Min().X;
                    layerManager.MinY = layerManager.Map.Envelope.Min().Y;
                    layerManager.MaxX = layerManager.Map.Envelope.Max().X;
                    layerManager.MaxY = layerManager.Map.Envelope.Max().Y;
                }
                XmlSerializer serializer = new XmlSerializer(layerManager.GetType());

               
                // File.CreateText replaces any existing file at this path.
                TextWriter writer =File.CreateText(file);
  serializer.Serialize(writer, layerManager);
  writer.Flush();
  writer.Close();
   
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(typeof(LayerManager));
                log.Error("Error on LayerManager - Serialize", e);
              
            }
        }

        /// <summary>
        /// Three stages: the file on disk is patched for old style names, then deserialized, then
        /// label layers are rebuilt and empty entries dropped. Any exception is logged and yields a
        /// new empty manager.
        /// </summary>
        static LayerManager Deserialize(string file)
        {
            StreamReader reader = null;
            try
            {
                
                #region Compatibility Hack: Error correction for old ASM/AsmCDF-files
                
                var lines = File.ReadAllLines(file);
                var b =  new string[lines.Length];
                
                // The copy starts equal to the input, so lines without a match are written back
                // unchanged.
                lines.CopyTo(b, 0);

                var ss1 =  "<LayerStyle xsi:type=\"SimpleNetworkLayerStyle\">";
                var ss2 =  "<LayerStyle xsi:type=\"NetworkLayerStyle\">";
                var ss1r = "<LayerStyle xsi:type=\"SimpleVectorLayerStyle\">";
                var ss2r = "<LayerStyle xsi:type=\"GradientLayerStyle\">";
                //search old xml declarations for "NetworkLayerStyle" and "SimpleNetworkLayerStyle" and replace by "GradientLayerStyle" and "SimpleVectorLayerStyle".

                for (var i = 0; i < lines.Length; i++)
                {
                   if (lines[i].Contains(ss1))
                   {
                       b[i] = lines[i].Replace(ss1, ss1r);
                   }
                   if (lines[i].Contains(ss2))
                   {
                       b[i] = lines[i].Replace(ss2, ss2r);
                   }
                 }
                
                // The patched lines are written back to the source file before parsing, so the
                // correction stays on disk.
                File.WriteAllLines(file,b);
                #endregion


                XmlSerializer serializer = new XmlSerializer(typeof(LayerManager));
                reader=File.OpenText(file);
                LayerManager lm =(LayerManager) serializer.Deserialize(reader);
                reader.Close();
                // ToArray takes a snapshot, because the loop removes entries from lm.Layers.
                foreach (var layerToDelete in  
                                    lm.Layers.Where(x => x.LayerType == PresistableLayer.LayerTypes.LabelLayer).
                                       ToArray())
                {
                     
                    // A stored label entry's FileName holds the name of the layer it labels. A new
                    // label layer is built from that layer, given the stored style and put on top.
                    // No event fires, since lm has no Map.
                    var fileLayer = lm.GetLayerByName(layerToDelete.FileName);
                    lm.Layers.Remove(layerToDelete);
                    var l = LayerFactory.CreateLabelLayer(fileLayer);
                    
                    l.LayerStyle =  layerToDelete.LayerStyle;
                    lm.InsertTopLayer(l, false);
                }
                // Entries whose Layer was not rebuilt during deserialization are removed, so later
                // loops can dereference Layer.
                lm.Layers =lm.Layers.Where(l => !(l.Layer==null)).ToList();
                foreach (var persistableLayer in lm.Layers)
                {
                    // Every loaded layer gets SRID 4326 regardless of its stored Proj4Projection.
                    persistableLayer.Layer.SRID = 4326;
                }
                return lm;
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(typeof(LayerManager));
                log.Error("Error on LayerManager - Deserialize", e);
                
                return new LayerManager();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        void RebuildLabelLayers()
        {
            

        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal. Otherwise the ESRI strings are
        /// compared, so systems that print the same ESRI string count as equal even when their
        /// proj4 text differs.
        /// </summary>
        public static bool CoordinateSystemsAreEqual(ProjectionInfo projectionInfo1, ProjectionInfo projectionInfo2)
        {
            if (projectionInfo1 == null && projectionInfo2 == null)
                return true;
            else if (projectionInfo1 != null && projectionInfo2 == null)
                return false;
            else if (projectionInfo1 == null && projectionInfo2 != null)
                return false;
            return (projectionInfo1.ToEsriString() == projectionInfo2.ToEsriString());
        }

      
        /// <summary>
        /// Returns null when either string is empty or both describe the same system; otherwise it
        /// returns a transformation from source to target.
        /// </summary>
        public static CoordinateTransformation CreateCoordinateTransformationBetweenLayers(string proj4Source, string proj4Target)
        {
            CoordinateTransformation cth = null;
            if (!String.IsNullOrEmpty(proj4Source) && !String.IsNullOrEmpty(proj4Target))
            {
                var sourceProj = DotSpatial.Projections.ProjectionInfo.FromProj4String(proj4Source);
                var targetProj = DotSpatial.Projections.ProjectionInfo.FromProj4String(proj4Target);
                // After upper-casing and trimming, the fixed Mercator string on either side is
                // replaced by the predefined WebMercator system before the equality test.
                if (proj4Source.ToUpper().Trim() ==
                    " +x_0=0 +y_0=0 +lon_0=0 +lat_1=0 +proj=merc +datum=WGS84 +no_defs".ToUpper().Trim())
                {
                    sourceProj = DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator;

                }
                if (proj4Target.ToUpper().Trim() ==
                    " +x_0=0 +y_0=0 +lon_0=0 +lat_1=0 +proj=merc +datum=wgs84 +no_defs".ToUpper().Trim())
                {
                    targetProj = DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator;

                }
                if (!CoordinateSystemsAreEqual(sourceProj, targetProj))
                {
                    cth = new CoordinateTransformation();
                    cth.Source = (sourceProj);
                    cth.Target = (targetProj);
                }
            }
            return cth;
        }
     
        /// <summary>
        /// Converts a square of 2*radius pixels around the image point into world coordinates. For
        /// point (100,50) and radius 5, the pixel corners are (95,45) and (105,55). Envelope orders
        /// the corners itself, so the image's downward y axis does not matter.
        /// </summary>
        public Envelope ImageBBToWorldBB(PointF imageP, float radius)
        {
            Coordinate topLeft = Map.ImageToWorld(new PointF(imageP.X - radius, imageP.Y - radius));
            Coordinate bottomRight = Map.ImageToWorld(new PointF(imageP.X + radius, imageP.Y + radius));
            Envelope box = new Envelope(topLeft, bottomRight);
            return box;
        }




        public void InsertBottomLayer(PresistableLayer NewLayer)
        {
            InsertBottomLayer(NewLayer, true);
        }

        /// <summary>
        /// Bottom means the end of the list, which OnLayerListChanged places first in the map
        /// collections.
        /// </summary>
        public void InsertBottomLayer(PresistableLayer NewLayer, bool fireRefreshEvent)
        {
            Layers.Add(NewLayer);
            setMapProjection();
            applyCoordinateTransformation(NewLayer.Layer);
            if (fireRefreshEvent)
                OnLayerListChanged(true, false);
        }

        /// <summary>
        /// Under a WebMercator or geographic map, a temporary layer is declared as WGS1984 data.
        /// Otherwise it uses the map projection, and without one the layer's projection is left as
        /// it was.
        /// </summary>
        public void SetDefaultProjectionOnTemporaryLayer(PresistableLayer geoTempLayer)
        {
            if (MapInWebMercator || IsGeographic)
                geoTempLayer.Layer.Proj4Projection = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
            else if (ProjectionInfo != null)
                geoTempLayer.Layer.Proj4Projection = ProjectionInfo.ToProj4String();
        }

        public void SetGeographicWgs84ProjectionOnLayer(PresistableLayer layer)
        {
            
                layer.Layer.Proj4Projection = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
        }

        /// <summary>
        /// Returns null when there is no projection, or when the projection already equals WGS1984,
        /// so callers must treat null as no transformation needed.
        /// </summary>
        public CoordinateTransformation GetCoordinateTransformationFromWGS84()
        {
            CoordinateTransformation cth = null;
            if (ProjectionInfo != null && !CoordinateSystemsAreEqual(ProjectionInfo,DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984))
            {
                cth = new CoordinateTransformation();
                cth.Source = (DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984);
                cth.Target = (ProjectionInfo);
            }
            return cth;
        }

        /// <summary>
        /// Under a WebMercator map, new layers are declared as WGS1984, the same as
        /// SetDefaultProjectionOnTemporaryLayer does. Otherwise they get the map projection, or an
        /// empty string without one.
        /// </summary>
        public string GetProjInfoForNewLayers()
        {
            ProjectionInfo pi = ProjectionInfo;
            if (MapInWebMercator)
                pi = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984;
            if (pi != null)
                return pi.ToProj4String();
            return string.Empty;
        }

        public string WGS84Proj4String()
        {
            return DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
        }

        #region static stuff

       

        /// <summary>
        /// Checks run in order and the first match wins, because an `is` test also matches
        /// subclasses. A vector layer picks its icon by data source type, and an unrecognized layer
        /// gets the generic Layers icon.
        /// </summary>
        internal static Bitmap GetLayerIconForLayer(ILayer layer)
        {
            if (layer is VectorLayer)
            {
                var vectorLayer = layer as VectorLayer;
                if (vectorLayer.DataSource is ShapeFile)
                {
                    return Resource1.SHP;
                }
                    
                if (vectorLayer.DataSource is HGTProvider)
                {
                    return Resource1.HGT;
                }
                    
                return Resource1.Geometry;
            }
            if (layer is HDFGridAnimation 
                || layer is HDFGridDataAnimation)
            {
                return Resource1.Gr__D;
            }
            if (layer is GridDataLayer 
              || layer is FastGridDataLayer)
            {
                return Resource1.Grid_Data;
            }
            if (layer is FastGridLayer)
            {
                return Resource1.Grid;
            }
            if (layer is FastRasterLayer || 
                layer is GdalRasterLayer)
            {
                return Resource1.Raster;
            }
            if (layer is WmsLayer || 
                layer is TileAsyncLayer ||
                layer is TiledWmsLayer)
            {
                return Resource1.Background1;
            }
            if (layer is FastPointLayer)
            {
                return Resource1.XYZ;
            }
            return Resource1.Layers;
        }
        #endregion

    }
}
