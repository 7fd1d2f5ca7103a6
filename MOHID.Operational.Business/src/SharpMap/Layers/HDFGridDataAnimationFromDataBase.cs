/*
 * Animates gridded HDF data over time for one model domain and parameter. The database supplies
 * the list of time instants and where each file lives. The data set list is fetched lazily and
 * refreshed by the accessors that need it. Each instant's grid is loaded on demand into a
 * FastGridDataLayer, and the group's Layers collection serves as a bounded cache keyed by data set
 * ID. SetLayerVisibility enables only the layer nearest the display time and preloads its
 * neighbours on a background task, then Render draws that single enabled layer. The constructor
 * arguments are joined into a '$'-separated string so that RebuildFromInfo can recreate the layer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using Common.Logging;
using GeoAPI.Geometries;
using OpenTK.Graphics;
using OpenTK.Platform;
using SharpMap.Base;

namespace SharpMap.Layers
{
    // This layer overrides SharpMap/Layers and builds and displays animation based on HDF file and time instants from database.
    // The idea is to have each time instant pre-calculated and stored in database along with directory and filename of file containing
    // the actual data.

    public class HDFGridDataAnimationFromDataBase : LayerGroup, IDisposable, ITimeBasedAnimation, IStyledLayer, IPresistableLayer
    {        
        /// <summary>
        /// One buffer ID object handed to every layer built by loadLayerFromFile, so all cached
        /// grids refer to the same shared vertex buffer ID.
        /// </summary>
        private readonly SharedVertexBufferID _sharedVertexBufferID = new SharedVertexBufferID();
        /// <summary>
        /// Guards the Layers cache and the data set refresh. C# locks are reentrant, so
        /// addLayerToCache can run inside the lock already held by SetLayerVisibility.
        /// </summary>
        private readonly object _lockObject = new object();
        private readonly object _cacheLocker = new object();
        /// <summary>
        /// Guards the lazily computed envelope separately, so computing it does not hold the cache
        /// lock for its whole duration.
        /// </summary>
        private readonly object _envelopeLocker = new object();

        /// <summary>
        /// MinInstant takes First and MaxInstant takes Last, so the code relies on this list being
        /// in ascending instant order.
        /// </summary>
        private IList<HDFDataSet> _hdfDataSets;
        /// <summary>
        /// Null means the list has never been fetched, which forces a fetch on first use.
        /// </summary>
        private DateTime? lastUpDateTime;
        private Envelope _envelope;
        public bool disposed;

        public string ModelDomain { get; set; }
        public string ParameterName { get; set; }
        public string Mapping { get; set; }
        public int Slice { get; set; }
        public bool UseLatLon { get; set; }
        public string RootGroup { get; set; }
        public IGraphicsContext GraphicsContext { get; set; }
        public IWindowInfo WindowInfo { get; set; }

        private ILog _logger = LogManager.GetLogger(typeof(HDFGridDataAnimationFromDataBase));

        public HDFGridDataAnimationFromDataBase(string layerName, string modelDomain, string parameterName,
            string mapping, int slice, bool useLatLon, string rootGroup) : base(layerName)
        {
            LayerName = layerName;
            ModelDomain = modelDomain;
            ParameterName = parameterName;
            Mapping = mapping;
            Slice = slice;
            UseLatLon = useLatLon;
            RootGroup = rootGroup;
            // For example, domain "A", parameter "B", mapping "M", slice 0, useLatLon true and
            // root "R" give "A$B$M$0$True$R". Bool.ToString writes "True", which Convert.ToBoolean
            // parses back in RebuildFromInfo.
            _connectionInfo = modelDomain + "$" + parameterName + "$" + mapping + "$" + slice + "$" + useLatLon + "$" + rootGroup;
        }

        /// <summary>
        /// Style given to every layer created later; it stays null until the LayerStyle setter
        /// runs.
        /// </summary>
        private CalviNor.GIS.LayerManager.Style.LayerStyle layerStyle = null;

        private void updateDataSets()
        {
            lock (_lockObject)
            {
                // The data set list is fetched on first use and refreshed at most once every ten
                // minutes. Cached layers are named by data set ID, so they are disposed and cleared
                // with each refresh and rebuilt from the new list.
                if (lastUpDateTime == null || lastUpDateTime < DateTime.Now.AddMinutes(-10))
                {
                    _hdfDataSets = global::MOHID.Operational.Business.ModelledHDFFileHandler.GetDataSetsByModelDomainAndParameter(ModelDomain, ParameterName);
                    lastUpDateTime = DateTime.Now;
                    // Each cached layer is disposed before the list is cleared, so its grid
                    // resources are released and not just dropped.
                    foreach (var cachedLayer in Layers)
                    {
                        ((DisposableObject)cachedLayer).Dispose();
                    }
                    Layers.Clear();
                }
            }
        }

        public override void Render(Graphics g, Map map)
        {
            lock (_lockObject)
            {
                // SingleOrDefault needs at most one enabled layer. SetLayerVisibility keeps that
                // rule by disabling all layers before it enables one.
                var layer = Layers.SingleOrDefault(x => x.Enabled);
                if (layer != null)
                {
                    layer.Render(g, map);
                }
            }
        }

        public DateTime? MinInstant
        {
            get
            {
                updateDataSets();

                // An empty data set list gives null rather than letting First throw.
                if (_hdfDataSets.Count > 0)
                {
                    return _hdfDataSets.Select(x => x.DataSetInstant).First();
                }

                return null;
            }
        }

        public DateTime? MaxInstant
        {
            get
            {
                updateDataSets();

                if (_hdfDataSets.Count > 0)
                {
                    return _hdfDataSets.Select(x => x.DataSetInstant).Last();
                }

                return null;
            }
        }

        public IList<DateTime> Instants
        {
            get
            {
                updateDataSets();

                // Each call builds a new list, so callers cannot change the cached data sets
                // through it.
                return _hdfDataSets.Select(x => x.DataSetInstant).ToList();
            }
            set
            {
                // Instants come only from the database, so assigning them always throws.
                throw new InvalidOperationException("Not possible to change instants");
            }
        }

        /// <summary>
        /// Layers loaded in cache and displayed.
        /// </summary>
        public void SetLayerVisibility()
        {
            // Called outside the lock because updateDataSets takes the same lock itself.
            updateDataSets();

            lock (_lockObject)
            {
                // All layers are disabled first, so at most one ends up enabled and Render's
                // SingleOrDefault holds.
                foreach (var layer in Layers)
                {
                    layer.Enabled = false;
                }

                // Gets dataset nearest to the display time that is within 3 times the offset
                var nearByDataSets = _hdfDataSets.Where(x => ((x.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration() < TimeSpan.FromHours(DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalHours * 3))).ToList();
                // With a maximum offset of 1 hour the window is under 3 hours. A data set 2h59m
                // away qualifies, while one exactly 3h away does not, because the comparison is
                // strict.
                HDFDataSet nearestDataSet = null;

                if (nearByDataSets.Count > 0)
                {
                    nearestDataSet = nearByDataSets.OrderBy(x => (x.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration()).First();
                }

                // Enables only one layer: the one that is nearest to the current day.
                if (nearestDataSet != null)
                {
                    // Returns null when the file is missing. Then no layer is enabled and Render
                    // draws nothing.
                    var fastGridDataLayer = addLayerToCache(nearestDataSet);
                    if (fastGridDataLayer != null)
                    {
                        fastGridDataLayer.Enabled = true;
                    }

                    // Loads other layers within displayed range.
                    Task.Factory.StartNew(() =>
                    {
                        foreach (var nearByDataSet in nearByDataSets.Where(nearByDataSet => nearByDataSet.ID != nearestDataSet.ID))
                        {
                            addLayerToCache(nearByDataSet);
                        }
                    });
                }
            }
        }

        // The enabled layer is never the one evicted.
        private FastGridDataLayer addLayerToCache(HDFDataSet nearestDataSet)
        {
            lock (_lockObject)
            {
                // Tries to find layer in cache
                var newLayer = Layers.SingleOrDefault(x => x.LayerName == Convert.ToString(nearestDataSet.ID)) as FastGridDataLayer;

                // If not created, creates layer e adds to cache.
                if (newLayer == null)
                {
                    // The file is read while the lock is held, so Render and other cache calls
                    // block until the load finishes.
                    newLayer = loadLayerFromFile(nearestDataSet);

                    if (newLayer != null)
                    {
                        // The earliest-added disabled layer is evicted only when more than ten are
                        // already cached, so the cache holds at most eleven right after an add.
                        if (Layers.Count > 10)
                        {
                            // Only a disabled layer can be evicted. If every layer were enabled,
                            // nothing would be removed and the cache would grow by one.
                            var first = Layers.FirstOrDefault(x => !x.Enabled);
                            if (first != null) Layers.Remove(first);
                            if (first != null) ((DisposableObject)first).Dispose();
                        }

                        Layers.Add(newLayer);
                        Console.WriteLine("Added Instant to cache: " + newLayer.Instant.Value.ToString("yyyy MM dd HH:mm"));
                    }
                }

                return newLayer;
            }
        }

        /// <summary>
        /// Returns null when the file for the data set does not exist. Callers treat null as
        /// "nothing to show".
        /// </summary>
        private FastGridDataLayer loadLayerFromFile(HDFDataSet dataSet)
        {
            FastGridDataLayer newLayer = null;

            string filename = global::MOHID.Operational.Business.ModelledHDFFileHandler.GetFileNameOfFromDataSet(dataSet);

            if (File.Exists(filename))
            {
                var stopWatch = Stopwatch.StartNew();

                // The using block closes the HDF file once the grid data has been read into memory
                // for the layer.
                using (var hdfFile = HDFFileHandler.OpenGridBasedHDFFile(filename, RootGroup, UseLatLon))
                {
                    var gridData = hdfFile.GetGridData(dataSet.FullDataSetPath, Mapping, Slice);
                    // The grid is stamped with the database instant, and that value is what the
                    // cache log line at the add prints.
                    gridData.Instant = dataSet.DataSetInstant;

                    newLayer = new FastGridDataLayer(Convert.ToString(dataSet.ID), gridData)
                    {
                        Enabled = false,
                        SharedVertexBufferId = _sharedVertexBufferID,
                        LayerStyle = layerStyle,
                        GraphicsContext = GraphicsContext,
                        WindowInfo = WindowInfo
                    };
                }

                _logger.Info("Finished loading new layer. Elapsed " + stopWatch.ElapsedMilliseconds);
            }
            else
            {
                _logger.Warn("File not found: " + filename);
            }
            return newLayer;
        }

        /// <summary>
        /// Finds the data set nearest to an arbitrary instant, loading it into the cache if needed.
        /// It returns a new layer that shares the cached layer's GridData. The clone is not added
        /// to Layers and gets no shared buffer ID or graphics context. It copies only the style and
        /// this group's visibility range. The result is null when no data set lies within the
        /// window or its file is missing.
        /// </summary>
        public ILayer GetLayerCloneForInstant(DateTime instant)
        {
            FastGridDataLayer thisInstantLayer = null;

            updateDataSets();

            // Gets dataset nearest to the given instant that is within 3 times the offset
            {
                var nearByDataSets = _hdfDataSets.Where(x => ((x.DataSetInstant - instant).Duration() < TimeSpan.FromHours(DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalHours * 3))).ToList();
                HDFDataSet nearestDataSet = null;

                if (nearByDataSets.Count > 0)
                {
                    nearestDataSet = nearByDataSets.OrderBy(x => (x.DataSetInstant - instant).Duration()).First();
                }

                // Clones only one layer: the one that is nearest to the given instant.
                if (nearestDataSet != null)
                {
                    var fastGridDataLayer = addLayerToCache(nearestDataSet);
                    if (fastGridDataLayer != null)
                    {
                        thisInstantLayer = new FastGridDataLayer(fastGridDataLayer.LayerName + "_Clone", fastGridDataLayer.GridData)
                        {
                            LayerStyle = fastGridDataLayer.LayerStyle,
                            MaxVisible = this.MaxVisible,
                            MinVisible = this.MinVisible
                        }; ;
                    }

                    // Loads other layers within displayed range.
                    Task.Factory.StartNew(() =>
                    {
                        // The neighbours are preloaded as in SetLayerVisibility, so stepping
                        // through nearby instants finds them already cached.
                        foreach (var nearByDataSet in nearByDataSets.Where(nearByDataSet => nearByDataSet.ID != nearestDataSet.ID))
                        {
                            addLayerToCache(nearByDataSet);
                        }
                    });
                }
            }

            return thisInstantLayer;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls harmless. Layers are disposed and cleared only
        /// when disposing is true.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Every cached layer is cast to FastGridDataLayer, because loadLayerFromFile
                    // is the only source of layers in this cache.
                    foreach (var layer in Layers)
                    {
                        ((FastGridDataLayer)layer).Dispose();
                    }

                    Layers.Clear();
                }

                disposed = true;
            }
        }

        ~HDFGridDataAnimationFromDataBase()
        {
            Dispose();
        }

        #endregion

        #region Layer properties

        public override Envelope Envelope
        {
            get
            {
                lock (_envelopeLocker)
                {
                    // The envelope is computed once, from the first data set, and then reused. It
                    // stays null while there are no data sets or the file is missing, so the next
                    // call tries again.
                    if (_envelope == null)
                    {
                        updateDataSets();

                        if (_hdfDataSets.Count > 0)
                        {
                            string filename = global::MOHID.Operational.Business.ModelledHDFFileHandler.GetFileNameOfFromDataSet(_hdfDataSets[0]);

                            if (File.Exists(filename))
                            {
                                using (var hdfFile = HDFFileHandler.OpenGridBasedHDFFile(filename, RootGroup, UseLatLon))
                                {
                                    // The envelope comes from the grid of the first data set, so
                                    // every instant is assumed to cover the same extent.
                                    _envelope = hdfFile.GetGridData(_hdfDataSets[0].FullDataSetPath, Mapping, Slice).Grid.Envelope;
                                }
                            }
                        }
                    }
                }

                return _envelope;
            }
        }

        public LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                layerStyle = value;
                // Existing cached layers get the new style immediately. Layers loaded later pick
                // it up from the field in loadLayerFromFile.
                foreach (FastGridDataLayer layer in Layers)
                {
                    layer.LayerStyle = value;
                }
            }
        }

        #endregion

        #region IPresistableLayer Members

        public string ConstructorInfo
        {
            get { return _connectionInfo; }
        }

        private readonly string _connectionInfo;

        /// <summary>
        /// Expects the six '$'-separated parts in constructor order: domain, parameter, mapping,
        /// slice, useLatLon, root group. A '$' inside any of those values would shift every later
        /// field.
        /// </summary>
        public static HDFGridDataAnimationFromDataBase RebuildFromInfo(string layerName, string info)
        {
            string[] paramStr = info.Split(new[] { '$' });
            return new HDFGridDataAnimationFromDataBase(layerName, paramStr[0], paramStr[1], paramStr[2],
                Convert.ToInt32(paramStr[3]), Convert.ToBoolean(paramStr[4]), paramStr[5]);
        }

        #endregion
    }
}
