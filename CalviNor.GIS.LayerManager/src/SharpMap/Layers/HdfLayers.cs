/*
 * Builds time-animated map layers from HDF files as three layer groups: gridded data, network data
 * and network vector fields. Each file-based constructor opens the file, reads every dataset of
 * the named parameter into one child layer, widens MinValue/MaxValue, and records that dataset's
 * instant in a parallel list. Only the first child starts enabled, and switching the visible step
 * is left to AnimationHelperClass.SetLayerVisibility. Rendering, styling and disposal lock the
 * Layers collection and pass the call on to the children. Each class joins its constructor
 * arguments with '$' into ConstructorInfo, and RebuildFromInfo splits that string by position to
 * call the constructor again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CalviNor.Shared.Domain;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.GIS.LayerManager;

namespace SharpMap.Layers
{
    public partial class HDFGridDataAnimation:LayerGroup, IDisposable, ITimeBasedAnimation, IStyledLayer, IPresistableLayer
    {
        /// <summary>
        /// Holds the arguments joined with '$' in the order file, parameter, mapping, slice,
        /// useLatLon, rootGroup; RebuildFromInfo reads the tokens by these positions.
        /// </summary>
        private string connectionInfo;
        /// <summary>
        /// Both bounds start at 0 and only widen, so the range always includes zero: children
        /// spanning 5 to 20 give MinValue 0 and MaxValue 20.
        /// </summary>
        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        public string FileName { get; set; }

        public string ParameterName { get; set; }

        public string Mapping { get; set; }

        public bool UseLatLon { get; set; }

        public int Slice { get; set; }
        private CalviNor.GIS.LayerManager.Style.LayerStyle layerStyle;

        /// <summary>
        /// Loads one FastGridDataLayer per dataset of the parameter. startDate and endDate filter
        /// only when both are given. skipInstantsStep thins that filtered set, and newClippedGrid
        /// clips each grid. None of these last four are kept in connectionInfo, so a rebuilt layer
        /// loads all datasets unclipped.
        /// </summary>
        public HDFGridDataAnimation(string layerName, string fileName, string parameter, string mapping, int slice, bool useLatLon, string rootGroup, bool loadAsProxy = false, DateTime? startDate = null, DateTime? endDate = null, int skipInstantsStep=1, Grid newClippedGrid = null)
            : base(layerName)
        {
            MinValue = 0;
            MaxValue = 0;
            FileName = fileName;
            ParameterName = parameter;
            Mapping = mapping;
            UseLatLon = useLatLon;
            Slice = slice;
            // Splitting this string back on '$' only returns the right fields when no argument
            // itself contains '$'.
            connectionInfo = fileName + "$" + parameter + "$" + mapping + "$" + slice.ToString() + "$" + useLatLon.ToString() + "$" + rootGroup;
            {
                // Children are added while holding the same lock that Render, LayerStyle and
                // Dispose take.
                lock (this.Layers)
                {
                    // The file is disposed when the using block ends, after every dataset has been
                    // read into grid data.
                    using (GridBasedHDFFile hdfFile = HDFFileHandler.LoadGridBasedHDFFile(fileName, rootGroup, useLatLon))
                    {
                        IList<HDFDataSet> datasets = new List<HDFDataSet>();
                        // The date bounds are inclusive at both ends, so a dataset stamped exactly
                        // at startDate or endDate is kept.
                        if (startDate.HasValue && endDate.HasValue)
                        {
                            // With a step of 1 the filtered datasets keep the order the file
                            // returns them in; they are not sorted.
                            if (skipInstantsStep == 1)
                                datasets = new List<HDFDataSet>(hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter)).Where(x => x.DataSetInstant.CompareTo(startDate) >= 0 && x.DataSetInstant.CompareTo(endDate) <= 0));
                            else
                            {
                                // Datasets are sorted by instant and then every
                                // skipInstantsStep-th one is taken, starting at index 0: seven
                                // datasets with a step of 3 keep indexes 0, 3 and 6.
                                var datasetsLight = new List<HDFDataSet>(hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter)).Where(x => x.DataSetInstant.CompareTo(startDate) >= 0 && x.DataSetInstant.CompareTo(endDate) <= 0).OrderBy(x => x.DataSetInstant));
                                for (int i = 0; i < datasetsLight.Count; i += skipInstantsStep)
                                {
                                    datasets.Add(datasetsLight[i]);
                                }
                            }
                        }
                        else
                        {
                            // Without both dates, every dataset for the parameter is used in file
                            // order, and skipInstantsStep has no effect.
                            datasets = hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter));
                        }
                        // One SharedVertexBufferID instance is created here and assigned to every
                        // child built in this loop.
                        var sharedVertexBufferId = new SharedVertexBufferID();
                        foreach (HDFDataSet dataSet in datasets)
                        {
                            GridData gridData;
                            if (newClippedGrid != null)
                            {
                                // When clipping, the full grid is read first and ClipGridData then
                                // produces the clipped grid that the layer shows.
                                var gridBottomData = hdfFile.GetGridData(dataSet.FullDataSetPath, mapping, slice);
                                gridData = GridDataHandler.ClipGridData(gridBottomData, newClippedGrid);
                            }
                            else
                                gridData = hdfFile.GetGridData(dataSet.FullDataSetPath, mapping, slice);
                            // The dataset's instant is stamped on the grid data. The second
                            // constructor depends on this, because it rejects grid data without an
                            // instant.
                            gridData.Instant = dataSet.DataSetInstant;
                            MinValue = Math.Min(MinValue, gridData.Mininum);
                            MaxValue = Math.Max(MaxValue, gridData.Maximum);
                            var layer = new FastGridDataLayer(dataSet.FullDataSetPath, gridData);
                            layer.SharedVertexBufferId = sharedVertexBufferId;
                            // Only the first child added is enabled, so the first loaded step is
                            // the one that draws until visibility is changed.
                            if (this.Layers.Count == 0)
                            {
                                layer.Enabled = true;
                            }
                            else
                                layer.Enabled = false;
                            this.Layers.Add(layer);
                            // Instants grow alongside Layers, one entry per child in the same
                            // loop.
                            this.instants.Add(dataSet.DataSetInstant);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MinInstant and MaxInstant read the first and last entries. They are the earliest and
        /// latest times only when this list is in time order, and only the skip path sorts it.
        /// </summary>
        private IList<DateTime> instants = new List<DateTime>();

        /// <summary>
        /// Set once disposal has run, so a second Dispose call does nothing.
        /// </summary>
        public bool disposed = false;
        
        /// <summary>
        /// Wraps grid layers that are already built. This constructor sets no connectionInfo, so
        /// ConstructorInfo returns null, and it leaves each layer's Enabled flag unchanged.
        /// </summary>
        public HDFGridDataAnimation(string layerName, IList<FastGridDataLayer> gridDataLayers)
            : base(layerName)
        {
            MinValue = 0;
            MaxValue = 0;
            {
                foreach (FastGridDataLayer layer in gridDataLayers)
                {
                    MinValue = Math.Min(MinValue, layer.GridData.Mininum);
                    MaxValue = Math.Max(MaxValue, layer.GridData.Maximum);
                    this.Layers.Add(layer);
                    // A layer without an instant throws here. Layers added earlier in the loop
                    // stay in the group.
                    if (layer.GridData.Instant.HasValue)
                        instants.Add(layer.GridData.Instant.Value);
                    else 
                        throw new InvalidOperationException("GridData without instant");
                }
            }
        }

        /// <summary>
        /// Draws only enabled children, under the Layers lock so that loading or disposal cannot
        /// change the collection during the loop.
        /// </summary>
        public override void Render(Graphics g, SharpMap.Map map)
        {
            lock (this.Layers)
            {
                // Each enabled child is cast to ITimeBasedLayer, so a child that does not
                // implement it throws InvalidCastException.
                foreach (ITimeBasedLayer layer in this.Layers.Where(x => x.Enabled))
                    layer.Render(g, map);
            }
        }

        /// <summary>
        /// Both return null when no instants were loaded.
        /// </summary>
        public DateTime? MinInstant { get { if (instants.Count > 0) return instants[0]; else return null; } }
        public DateTime? MaxInstant { get { if (instants.Count > 0) return instants[instants.Count - 1]; else return null; } }
        /// <summary>
        /// The setter replaces the instant list without touching Layers, so the two can stop
        /// matching one to one.
        /// </summary>
        public IList<DateTime> Instants { get { return instants; } set { instants = value; } }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }

        /// <summary>
        /// Disposes the children and tells the GC that the finalizer no longer needs to run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Since the finalizer calls the public Dispose, disposing is true on that path as well.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    lock (this.Layers)
                    {
                        foreach (Layer layer in this.Layers)
                            if (layer != null)
                                layer.Dispose();
                        // The collection is cleared so that Envelope returns null and Render draws
                        // nothing afterwards.
                        this.Layers.Clear();
                    }
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~HDFGridDataAnimation()
        {
            Dispose();
        }

        /// <summary>
        /// Uses the first child's extent as the group's extent, and returns null when the group is
        /// empty.
        /// </summary>
        public override GeoAPI.Geometries.Envelope Envelope
        {
            get { if (this.Layers.Count > 0) return this.Layers[0].Envelope; return null; }
        }

        /// <summary>
        /// The getter returns only the last value set here. A child whose style was changed
        /// directly is not reflected.
        /// </summary>
        public CalviNor.GIS.LayerManager.Style.LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                // The value is stored first and then pushed to every child under the lock; each
                // child is cast to FastGridDataLayer.
                layerStyle = value;
                lock (this.Layers)
                {
                    foreach (FastGridDataLayer lay in this.Layers)
                    {
                       lay.LayerStyle = value;
                    }
                }
            }
        }

        public string ConstructorInfo
        {
            get
            {
                return connectionInfo;
            }
        }

        /// <summary>
        /// Needs at least six '$'-separated tokens. Fewer raise IndexOutOfRangeException, and a bad
        /// slice or flag token makes Convert throw FormatException.
        /// </summary>
        public static HDFGridDataAnimation RebuildFromInfo(string layerName, string info)
        {
            
            string[] infoTokens = info.Split('$');
            return new HDFGridDataAnimation(layerName, infoTokens[0], infoTokens[1], infoTokens[2],Convert.ToInt32(infoTokens[3]), Convert.ToBoolean(infoTokens[4]), infoTokens[5]);
        }

    }

    /// <summary>
    /// Holds a network-based parameter as one FastNetworkDataLayer per dataset, with the same
    /// enabling, range and instant rules as the grid animation.
    /// </summary>
    public class HDFNetworkAnimation:LayerGroup, IDisposable, ITimeBasedAnimation, IStyledLayer, IPresistableLayer
    {
        /// <summary>
        /// Holds five tokens: file, parameter, mapping, useLatLon, rootGroup. There is no slice,
        /// unlike the grid form.
        /// </summary>
        private string connectionInfo;
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public string FileName { get; set; }
        public string ParameterName { get; set; }

        private IList<DateTime> instants = new List<DateTime>();

        /// <summary>
        /// Loads every dataset of the parameter in file order, with no date filter, thinning or
        /// clipping.
        /// </summary>
        public HDFNetworkAnimation(string layerName, string fileName, string parameter, string mapping, bool useLatLon, string rootGroup)
            : base(layerName)
        {
            MinValue = 0;
            MaxValue = 0;
            FileName = fileName;
            ParameterName = parameter;
            connectionInfo = fileName + "$" + parameter + "$" + mapping + "$" + useLatLon.ToString()+ "$"+rootGroup;
            lock (this.Layers)
            {
                using (NetworkBasedHDFFile hdfFile = HDFFileHandler.LoadNetworkBasedHDFFile(fileName, rootGroup, useLatLon))
                {
                    foreach (HDFDataSet dataSet in hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter)))
                    {
                        // Each dataset's network data is read through its full dataset path.
                        NetworkData networkData = hdfFile.GetNetworkData(null, dataSet.FullDataSetPath);
                        MinValue = Math.Min(MinValue, networkData.Mininum);
                        MaxValue = Math.Max(MaxValue, networkData.Maximum);
                        var layer = new FastNetworkDataLayer(dataSet.FullDataSetPath, networkData);
                        // The instant is stamped through the layer's NetworkData after the layer
                        // is built, which is the same object passed to the constructor.
                        layer.NetworkData.Instant = dataSet.DataSetInstant;
                        if (this.Layers.Count == 0)
                        {
                            layer.Enabled = true;
                        }
                        else
                            layer.Enabled = false;
                        this.Layers.Add(layer);
                        instants.Add(dataSet.DataSetInstant);
                    }
                }
            }
        }

        /// <summary>
        /// Every child, enabled or not, is cast to FastNetworkDataLayer before its Enabled flag is
        /// checked.
        /// </summary>
        public override void Render(Graphics g, SharpMap.Map map)
        {
            lock (this.Layers)
            {
                foreach (FastNetworkDataLayer layer in this.Layers)
                    if (layer.Enabled)
                        layer.Render(g, map);
            }
        }

        /// <summary>
        /// Has no disposed flag and no finalizer. A repeat call loops over the already cleared
        /// collection and does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this.Layers)
            {
                foreach (FastNetworkDataLayer layer in this.Layers)
                    if (layer != null)
                        layer.Dispose();
                this.Layers.Clear();
            }
        }

        public override GeoAPI.Geometries.Envelope Envelope
        {
            get { if (this.Layers.Count > 0) return this.Layers[0].Envelope; return null; }
        }

        public DateTime? MinInstant { get { if (instants.Count > 0) return instants[0]; else return null; } }
        public DateTime? MaxInstant { get { if (instants.Count > 0) return instants[instants.Count - 1]; else return null; } }
        public IList<DateTime> Instants { get { return instants; } set { instants = value; } }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }

        private CalviNor.GIS.LayerManager.Style.LayerStyle layerStyle;
        public CalviNor.GIS.LayerManager.Style.LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                layerStyle = value;
                lock (this.Layers)
                {
                    // Children are reached through IStyledLayer, so each must implement it or the
                    // cast throws.
                    foreach (IStyledLayer lay in this.Layers)
                    {
                        lay.LayerStyle = value;
                    }
                }
            }
        }

        public string ConstructorInfo
        {
            get
            {
                return connectionInfo;
            }
        }

        /// <summary>
        /// Needs five tokens, with the boolean at index 3.
        /// </summary>
        public static HDFNetworkAnimation RebuildFromInfo(string layerName, string info)
        {

            string[] infoTokens = info.Split('$');
            return new HDFNetworkAnimation(layerName, infoTokens[0], infoTokens[1], infoTokens[2], Convert.ToBoolean(infoTokens[3]), infoTokens[4]);
        }
    }

    /// <summary>
    /// Holds a network vector-field parameter as one FastNetworkVectorFieldLayer per dataset,
    /// following the same loading, enabling and range rules.
    /// </summary>
    public class HDFNetworkVectorAnimation : LayerGroup, IDisposable, ITimeBasedAnimation, IStyledLayer, IPresistableLayer
    {
        /// <summary>
        /// Holds four tokens: file, parameter, useLatLon, rootGroup. Neither mapping nor slice is
        /// part of it.
        /// </summary>
        private string connectionInfo;
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public string FileName { get; set; }
        public string ParameterName { get; set; }

        private IList<DateTime> instants = new List<DateTime>();

        public HDFNetworkVectorAnimation(string layerName, string fileName, string parameter, bool useLatLon, string rootGroup)
            : base(layerName)
        {
            MinValue = 0;
            MaxValue = 0;
            FileName = fileName;
            ParameterName = parameter;
            connectionInfo = fileName + "$" + parameter  + "$" + useLatLon.ToString() + "$" + rootGroup;
            lock (this.Layers)
            {
                using (NetworkBasedHDFFile hdfFile = HDFFileHandler.LoadNetworkBasedHDFFile(fileName, rootGroup, useLatLon))
                {
                    foreach (HDFDataSet dataSet in hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter)))
                    {
                        // MinValue and MaxValue widen with the field's Mininum and Maximum values,
                        // starting from zero.
                        NodeVectorField networkData = hdfFile.GetVectorField(dataSet.FullDataSetPath);
                        MinValue = Math.Min(MinValue, networkData.Mininum);
                        MaxValue = Math.Max(MaxValue, networkData.Maximum);
                        var layer = new FastNetworkVectorFieldLayer(dataSet.FullDataSetPath, networkData);
                        // The instant is set on the layer itself, not on the field data.
                        layer.Instant = dataSet.DataSetInstant;
                        if (this.Layers.Count == 0)
                        {
                            layer.Enabled = true;
                        }
                        else
                            layer.Enabled = false;
                        this.Layers.Add(layer);
                        instants.Add(dataSet.DataSetInstant);
                    }
                }
            }
        }

        public override void Render(Graphics g, SharpMap.Map map)
        {
            lock (this.Layers)
            {
                // Every child is cast to FastNetworkVectorFieldLayer before its Enabled flag is
                // checked.
                foreach (FastNetworkVectorFieldLayer layer in this.Layers)
                    if (layer.Enabled)
                        layer.Render(g, map);
            }
        }

        /// <summary>
        /// Disposes and clears the children under the lock. A second call finds nothing to dispose.
        /// </summary>
        public void Dispose()
        {
            lock (this.Layers)
            {
                foreach (FastNetworkVectorFieldLayer layer in this.Layers)
                    if (layer != null)
                        layer.Dispose();
                this.Layers.Clear();
            }
        }

        public override GeoAPI.Geometries.Envelope Envelope
        {
            get { if (this.Layers.Count > 0) return this.Layers[0].Envelope; return null; }
        }

        public DateTime? MinInstant { get { if (instants.Count > 0) return instants[0]; else return null; } }
        public DateTime? MaxInstant { get { if (instants.Count > 0) return instants[instants.Count - 1]; else return null; } }
        public IList<DateTime> Instants { get { return instants; } set { instants = value; } }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }

        private CalviNor.GIS.LayerManager.Style.LayerStyle layerStyle;
        public CalviNor.GIS.LayerManager.Style.LayerStyle LayerStyle
        {
            get
            {
                return layerStyle;
            }
            set
            {
                // Here the field is assigned inside the lock, so a Render in progress finishes
                // before the new style is stored and applied.
                lock (this.Layers)
                {
                    layerStyle = value;
                    foreach (FastNetworkVectorFieldLayer lay in this.Layers)
                    {
                        lay.LayerStyle = value;
                    }
                }
            }
        }

        public string ConstructorInfo
        {
            get
            {
                return connectionInfo;
            }
        }

        /// <summary>
        /// Needs four tokens, with the boolean at index 2.
        /// </summary>
        public static HDFNetworkVectorAnimation RebuildFromInfo(string layerName, string info)
        {

            string[] infoTokens = info.Split('$');
            return new HDFNetworkVectorAnimation(layerName, infoTokens[0], infoTokens[1], Convert.ToBoolean(infoTokens[2]), infoTokens[3]);
        }
    }
}
