/*
 * Animates a vector field over time by pairing the X and Y component data sets of one model domain
 * and showing the pair nearest the display time. updateDataSets refreshes both data set lists from
 * ModelledHDFFileHandler once they are more than ten minutes old, and discards every cached child
 * layer when it does. SetLayerVisibility and GetLayerCloneForInstant pick the nearest X and Y data
 * sets inside a time window and fetch or load a FastGridVectorFieldLayer through addLayerToCache.
 * Each also starts a background task that caches the other nearby instants. Render draws the
 * single enabled child, and the constructor arguments are joined with '$' so that RebuildFromInfo
 * can recreate the layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using common = Common.Logging;
using OpenTK.Platform;
using OpenTK.Graphics;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using GeoAPI.Geometries;
using MOHID.Operational.Business;
using System.IO;

namespace SharpMap.Layers
{
    /// <summary>
    /// A layer group whose children are cached FastGridVectorFieldLayer instances, one per X data
    /// set ID, and at most one of them is enabled for rendering.
    /// </summary>
    public class HDFVectorAnimationFromDataBase : LayerGroup, IDisposable, ITimeBasedAnimation, IStyledLayer, IPresistableLayer
    {
        /// <summary>
        /// The constructor arguments joined by '$'. The field order must match the indexes that
        /// RebuildFromInfo reads back.
        /// </summary>
        private readonly String _connectionInfo;
        /// <summary>
        /// X and Y component data sets, replaced together by updateDataSets. MinInstant, MaxInstant
        /// and Instants read only the X list.
        /// </summary>
        IList<HDFDataSet> _hdfDataSetsX;
        IList<HDFDataSet> _hdfDataSetsY;
        /// <summary>
        /// Computed lazily by Envelope from the first X data set. It stays null when no file is
        /// found, so the next read tries again.
        /// </summary>
        Envelope _envelope;


        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public string ModelDomain { get; set; }
        public string ParameterNameX { get; set; }
        public string ParameterNameY { get; set; }
        public String Mapping { get; set; }
        public int Slice { get; set; }
        public bool UseLatLon { get; set; }
        public String RootGroup { get; set; }

        public IGraphicsContext GraphicsContext { get; set; }
        public IWindowInfo WindowInfo { get; set; }



        common.ILog _logger = common.LogManager.GetLogger(typeof(HDFVectorAnimationFromDataBase));

        /// <summary>
        /// _lockObject guards the data set lists and Layers. _cacheLocker is only ever taken inside
        /// it, and _envelopeLocker guards _envelope alone.
        /// </summary>
        readonly object _lockObject = new object();
        readonly object _cacheLocker = new object();
        readonly object _envelopeLocker = new object();

        public HDFVectorAnimationFromDataBase(String layerName, String modelDomain, String parameterX, String parameterY, String mapping, int slice, bool useLatLon, String rootGroup)
            : base(layerName)
        {
            this.LayerName = layerName;
            this.MinValue = 0.0;
            this.MaxValue = 0.0;

            ModelDomain = modelDomain;
            ParameterNameX = parameterX;
            ParameterNameY = parameterY;
            Mapping = mapping;
            Slice = slice;
            UseLatLon = useLatLon;
            RootGroup = rootGroup;

            // For example, domain "D", parameters "u" and "v", mapping "M", slice 0, lat/lon true
            // and group "/R" give "D$u$v$M$0$True$/R".
            _connectionInfo = modelDomain + "$" + ParameterNameX + "$" + ParameterNameY + "$" + mapping + "$" + slice.ToString() + "$" + useLatLon.ToString() + "$" + rootGroup;
        }

        /// <summary>
        /// Null until the first refresh, so the first call to updateDataSets always loads the
        /// lists.
        /// </summary>
        DateTime? lastUpDateTime;
        private void updateDataSets()
        {
            lock (_lockObject)
            {
                // If the lists were loaded at 12:00, a call at 12:05 keeps them and a call at
                // 12:11 reloads them.
                if (!lastUpDateTime.HasValue || lastUpDateTime < DateTime.Now.AddMinutes(-10))
                {
                    _hdfDataSetsX = ModelledHDFFileHandler.GetDataSetsByModelDomainAndParameter(ModelDomain, ParameterNameX);
                    _hdfDataSetsY = ModelledHDFFileHandler.GetDataSetsByModelDomainAndParameter(ModelDomain, ParameterNameY);
                    lastUpDateTime = DateTime.Now;
                    // Cached layers are keyed on data set IDs from the old lists, so they are
                    // disposed, dropped and rebuilt on demand from the new lists.
                    foreach (FastGridVectorFieldLayer layer in this.Layers)
                    {
                        layer.Dispose();
                    }
                    this.Layers.Clear();
                }
            }
        }

        public override void Render(System.Drawing.Graphics g, Map map)
        {
            lock (_lockObject)
            {
                // SingleOrDefault throws if more than one child is enabled. SetLayerVisibility
                // keeps this from happening by disabling all children before it enables one.
                Layer firstOrDefault = Layers.SingleOrDefault(x => x.Enabled);
                if (firstOrDefault != null)
                {
                    firstOrDefault.Render(g, map);
                }
            }
        }


        public DateTime? MinInstant
        {
            get
            {
                updateDataSets();
                // Returns the instant of the first X data set in the order the handler returned
                // them, without computing a minimum. Returns null when the list is empty.
                return _hdfDataSetsX.Count > 0 ? _hdfDataSetsX.Select(x => x.DataSetInstant).First() : new Nullable<DateTime>();
            }
        }

        public DateTime? MaxInstant
        {
            get
            {
                updateDataSets();
                // Returns the instant of the last X data set in handler order. Returns null when
                // the list is empty.
                return _hdfDataSetsX.Count > 0 ? _hdfDataSetsX.Select(x => x.DataSetInstant).Last() : new Nullable<DateTime>();
            }
        }

        public IList<DateTime> Instants
        {
            get { updateDataSets(); return (from hdfDataSet in _hdfDataSetsX select hdfDataSet.DataSetInstant).ToList(); }
            // The instants always come from the data sets, so any assignment throws.
            set { throw new InvalidOperationException("Not possible to change instants"); }
        }

        /// <summary>
        /// Disables every cached layer, then enables the one whose X and Y data sets lie nearest
        /// DateTimeManager's display time, loading it first if needed.
        /// </summary>
        public void SetLayerVisibility()
        {
            updateDataSets();
            lock (_lockObject)
            {
                //Get nearest dataset from this time and check if it exists locally
                foreach (Layer layer in Layers)
                {
                    layer.Enabled = false;
                }
                // The window is three times MaxOffsetFromDisplayTime on either side. With an
                // offset of 1 h and a display time of 12:00, data sets strictly between 09:00 and
                // 15:00 are kept.
                var nearByDataSetsX = _hdfDataSetsX.Where(x => (x.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration() < TimeSpan.FromHours(DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalHours * 3)).ToList();
                HDFDataSet nearestDataSetX = null;
                if (nearByDataSetsX.Count > 0)
                {
                    // OrderBy is stable, so when two data sets are equally distant, the one
                    // earlier in the list wins.
                    nearestDataSetX = nearByDataSetsX.OrderBy(x => (x.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration()).First();
                }



                var nearByDataSetsY = _hdfDataSetsY.Where(x => (x.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration() < TimeSpan.FromHours(DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalHours * 3)).ToList();
                HDFDataSet nearestDataSetY = null;
                if (nearByDataSetsY.Count > 0)
                {
                    nearestDataSetY = nearByDataSetsY.OrderBy(x => (x.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration()).First();
                }

                // The nearest X and Y are chosen independently, so their instants can differ. When
                // either is missing, nothing is enabled.
                if (nearestDataSetX != null && nearestDataSetY != null)
                {
                    // This loads on the calling thread while the lock is held, which can mean
                    // reading an HDF file.
                    var vectorLayer = addLayerToCache(nearestDataSetX, nearestDataSetY);
                    if (vectorLayer != null)
                        vectorLayer.Enabled = true;

                    //cache other datasets
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        // Pairs each X data set with the Y data set of the same instant; X data
                        // sets without one are skipped.
                        for (int i = 0; i < nearByDataSetsX.Count; i++)
                        {
                            // The nearest instant is already cached. Each addLayerToCache call in
                            // this task waits on _lockObject until the caller has released it.
                            if (nearByDataSetsX[i].ID != nearestDataSetX.ID)
                            {
                                var dataSetY = nearByDataSetsY.FirstOrDefault(y => y.DataSetInstant == nearByDataSetsX[i].DataSetInstant);
                                if (dataSetY != null)
                                    addLayerToCache(nearByDataSetsX[i], dataSetY);
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Returns the cached layer for the X data set, or loads, stores and returns a new one.
        /// Returns null when the file is missing.
        /// </summary>
        private FastGridVectorFieldLayer addLayerToCache(HDFDataSet nearestDataSetX, HDFDataSet nearestDataSetY)
        {
            // Background caching tasks take _lockObject before this lock, in the same order as
            // SetLayerVisibility.
            lock (_lockObject)
            lock (_cacheLocker)
            {
                // The cache key is the X data set ID alone, so a cached layer is reused whatever Y
                // data set is passed.
                FastGridVectorFieldLayer layerFromFile = Layers.SingleOrDefault(x => x.LayerName == Convert.ToString(nearestDataSetX.ID)) as FastGridVectorFieldLayer;
                if (layerFromFile == null)
                {
                    layerFromFile = loadLayerFromFile(nearestDataSetX, nearestDataSetY);
                    if (layerFromFile != null)
                    {
                        // Evicts the earliest-added disabled layer once more than 10 are held, so the cache
                        // never exceeds 11 layers.
                        if (Layers.Count > 10)
                        {
                            var firstLayer = Layers.FirstOrDefault(x => !x.Enabled);
                            if (firstLayer != null)
                                Layers.Remove(firstLayer);
                            // The evicted layer is disposed only after it has left Layers, so
                            // Render can no longer reach it.
                            if (firstLayer != null)
                                firstLayer.Dispose();
                        }
                        Layers.Add(layerFromFile);
                        // Instant is always set by loadLayerFromFile, so Value is safe to read
                        // here.
                        Console.WriteLine("Added Instant to cache: " + layerFromFile.Instant.Value.ToString("yyyy MM dd HH:mm"));
                    }
                }
                return layerFromFile;
            }
        }

        /// <summary>
        /// Opens only the X data set's file and reads both the X and Y paths from it. The new layer
        /// starts disabled and takes the group's current style and graphics context.
        /// </summary>
        private FastGridVectorFieldLayer loadLayerFromFile(HDFDataSet dataSetX, HDFDataSet dataSetY)
        {
            FastGridVectorFieldLayer layerFromFile = null;
            var fileX = ModelledHDFFileHandler.GetFileNameOfFromDataSet(dataSetX);
            if (File.Exists(fileX))
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // The using block closes the HDF file once the vector field has been read into
                // vectorData.
                using (var hdfFileX = HDFFileHandler.OpenGridBasedHDFFile(fileX, RootGroup, UseLatLon))
                {
                    var vectorData = hdfFileX.GetVectorField(dataSetX.FullDataSetPath, dataSetY.FullDataSetPath, Mapping, Slice);
                    vectorData.Instant = dataSetX.DataSetInstant;
                    layerFromFile = new FastGridVectorFieldLayer(Convert.ToString(dataSetX.ID), vectorData);
                    layerFromFile.Instant = dataSetX.DataSetInstant;
                    layerFromFile.Enabled = false;
                    layerFromFile.LayerStyle = this.layerStyle;
                    layerFromFile.GraphicsContext = GraphicsContext;
                    layerFromFile.WindowInfo = WindowInfo;
                }
                // The elapsed time in milliseconds covers opening the file, reading it and
                // building the layer.
                _logger.Info("Finished loading new layer. Elapsed " + watch.ElapsedMilliseconds);
            }
            else
            {
                _logger.Warn("File not found: " + fileX);
            }
            return layerFromFile;
        }

        /// <summary>
        /// Uses the same nearest-pair selection as SetLayerVisibility, but for the given instant
        /// and without enabling or disabling anything. Returns a new layer built on the cached
        /// layer's field, or null when no pair or file exists.
        /// </summary>
        public ILayer GetLayerCloneForInstant(DateTime instant)
        {
            FastGridVectorFieldLayer resultLayer = null;
            updateDataSets();
            {
                var nearByDataSetsX = _hdfDataSetsX.Where(x => (x.DataSetInstant - instant).Duration() < TimeSpan.FromHours(DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalHours * 3)).ToList();
                HDFDataSet nearestDataSetX = null;
                if (nearByDataSetsX.Count > 0)
                {
                    nearestDataSetX = nearByDataSetsX.OrderBy(x => (x.DataSetInstant - instant).Duration()).First();
                }



                var nearByDataSetsY = _hdfDataSetsY.Where(x => (x.DataSetInstant - instant).Duration() < TimeSpan.FromHours(DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalHours * 3)).ToList();
                HDFDataSet nearestDataSetY = null;
                if (nearByDataSetsY.Count > 0)
                {
                    nearestDataSetY = nearByDataSetsY.OrderBy(x => (x.DataSetInstant - instant).Duration()).First();
                }

                if (nearestDataSetX != null && nearestDataSetY != null)
                {
                    var layerFile = addLayerToCache(nearestDataSetX, nearestDataSetY);
                    if (layerFile != null)
                    {

                        // The clone takes this group's visibility range rather than the cached
                        // layer's, and "_Clone" keeps its name from matching a cache key.
                        resultLayer = new FastGridVectorFieldLayer(layerFile.LayerName + "_Clone", layerFile.GridVectorField)
                        {
                            LayerStyle = layerFile.LayerStyle,
                            MaxVisible = this.MaxVisible,
                            MinVisible = this.MinVisible
                        };

                    }

                    //cache other datasets
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        // Same background caching as in SetLayerVisibility: each X data set that
                        // has a Y data set with the same instant is cached.
                        for (int i = 0; i < nearByDataSetsX.Count; i++)
                        {
                            if (nearByDataSetsX[i].ID != nearestDataSetX.ID)
                            {
                                var dataSetY = nearByDataSetsY.FirstOrDefault(y => y.DataSetInstant == nearByDataSetsX[i].DataSetInstant);
                                if (dataSetY != null)
                                    addLayerToCache(nearByDataSetsX[i], dataSetY);
                            }
                        }
                    });
                }
            }

            return resultLayer;
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool disposed = false;
        /// <summary>
        /// Disposes and removes all child layers on the first call only. The disposed flag makes
        /// later calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // This is where you dispose your managed resource
                    foreach (FastGridVectorFieldLayer layer in base.Layers)
                    {
                        layer.Dispose();
                    }
                    base.Layers.Clear();
                }
                disposed = true;
            }
        }

        ~HDFVectorAnimationFromDataBase()
        {
            Dispose();
        }
        #endregion

        /// <summary>
        /// Taken from the grid of the first X data set and then kept. Returns null while there are
        /// no data sets or the file is absent.
        /// </summary>
        public override Envelope Envelope
        {
            get
            {
                lock (_envelopeLocker)
                {
                    if (_envelope == null)
                    {
                        // updateDataSets takes _lockObject, so this path holds _envelopeLocker and
                        // then _lockObject.
                        updateDataSets();
                        if (_hdfDataSetsX.Count > 0)
                        {
                            {
                                //Get File with matching time from host;
                                var fileX = ModelledHDFFileHandler.GetFileNameOfFromDataSet(_hdfDataSetsX[0]);
                                if (File.Exists(fileX))
                                {
                                    using (var hdfFileX = HDFFileHandler.OpenGridBasedHDFFile(fileX, RootGroup, UseLatLon))
                                    {
                                        _envelope = hdfFileX.GetGridData(_hdfDataSetsX[0].FullDataSetPath, Mapping, Slice).Grid.Envelope;
                                    }
                                }
                            }
                        }
                    }
                }
                return _envelope;
            }
        }

        LayerStyle layerStyle;
        /// <summary>
        /// The setter pushes the style to every cached layer. Layers loaded later get it in
        /// loadLayerFromFile.
        /// </summary>
        public LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                layerStyle = value;
                foreach (var layer in Layers)
                {
                    ((FastGridVectorFieldLayer)layer).LayerStyle = value;
                }
            }
        }


        /// <summary>
        /// Returns the '$'-joined string built in the constructor, which RebuildFromInfo accepts.
        /// </summary>
        public string ConstructorInfo
        {
            get { return _connectionInfo; }
        }

        /// <summary>
        /// Splits on '$' and reads seven fields in constructor order. Fewer fields throw
        /// IndexOutOfRangeException, and slice and lat/lon must parse as Int32 and Boolean.
        /// </summary>
        public static HDFVectorAnimationFromDataBase RebuildFromInfo(string layerName, string info)
        {
            var split = info.Split('$');
            return new HDFVectorAnimationFromDataBase(layerName, split[0], split[1], split[2], split[3], Convert.ToInt32(split[4]), Convert.ToBoolean(split[5]), split[6]);
        }



    }
}
