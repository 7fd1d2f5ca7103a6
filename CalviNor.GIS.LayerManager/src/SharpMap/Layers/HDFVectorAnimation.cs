/*
 * Builds a time-based animation from an HDF5 file: X and Y component datasets are paired by index,
 * each pair is loaded as a FastGridVectorFieldLayer, and each layer's instant is kept in a
 * parallel list. Only the first layer starts enabled, and SetLayerVisibility leaves the choice of
 * visible layer to AnimationHelperClass. The Style, Theme and LayerStyle setters copy the new
 * value to every child layer. The constructor arguments are saved as a '$'-joined string that
 * RebuildFromInfo splits to build the animation again. Construction, rendering, disposal and
 * LayerStyle changes all lock on Layers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;

using GeoAPI.Geometries;

using NetTopologySuite.Geometries;

using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using SharpMap.Utilities.Wrappers;


namespace SharpMap.Layers
{
    public class HDFVectorAnimation : LayerGroup, IDisposable, ITimeBasedAnimation, IPresistableLayer, IStyledLayer
    {
        private VectorStyle style;
        private ITheme theme;
        private string connectionInfo;
        private LayerStyle layerStyle;
        /// <summary>
        /// Both bounds start at 0 and are only widened by each loaded field, so the range always
        /// includes 0: fields ranging from 2 to 5 give MinValue 0 and MaxValue 5.
        /// </summary>
        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        /// <summary>
        /// The foreach casts each child to VectorFieldLayer, so a child of any other type throws
        /// InvalidCastException.
        /// </summary>
        public VectorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                foreach (VectorFieldLayer layer in Layers)
                {
                    layer.Style = style;
                }
            }
        }
        public ITheme Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                foreach (VectorFieldLayer layer in Layers)
                {
                    layer.Theme = theme;
                }
            }
        }

        /// <summary>
        /// HDF5 file name
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// HDF5 dataset path
        /// </summary>
        public string ParameterName { get; set; }


        /// <summary>
        /// Without both startDate and endDate every dataset is loaded; skipInstantsStep keeps one
        /// instant in every step; a non-null newClippedGrid clips each field before it becomes a
        /// layer.
        /// </summary>
        public HDFVectorAnimation(string layerName, string fileName, string parameter, string mapping, int slice, bool useLatLon, string rootGroup, DateTime? startDate = null, DateTime? endDate = null, int skipInstantsStep = 1, Grid newClippedGrid = null) :
            base(layerName)
        {
            this.instants = new List<DateTime>();

            MinValue = 0;
            MaxValue = 0;
            FileName = fileName;
            ParameterName = parameter;

            // Only these six values are stored, so the date range, skip step and clip grid are not
            // kept; none of them may contain '$', or RebuildFromInfo would split them wrongly.
            connectionInfo = fileName + '$' + parameter + '$' + mapping + '$' + slice + '$' + useLatLon + '$' + rootGroup;
            String parameterXName, parameterYName;
            // The X and Y component parameter names are derived from the one parameter name, then
            // looked up separately below.
            ParameterManager.Instance.TranslateXYNames(parameter, out parameterXName, out parameterYName);

            lock (Layers) // Very important for Webservices and multithreading!
            {

                // The file is disposed once every layer has been built, so each layer's data must
                // already be read by GetVectorField inside this block.
                using (var file = HDFFileHandler.LoadGridBasedHDFFile(fileName, rootGroup, useLatLon))
                {
                    IList<HDFDataSet> xParameterDatasets = new List<HDFDataSet>();
                    IList<HDFDataSet> yParameterDatasets = new List<HDFDataSet>();

                    // Both bounds are inclusive, and a single given date is ignored, which loads
                    // every instant.
                    if (startDate.HasValue && endDate.HasValue)
                    {
                        // With no skipping the filtered lists keep the file's own dataset order,
                        // which therefore sets the layer order.
                        if (skipInstantsStep == 1)
                        {


                            var tmpXdsl = file.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterXName));
                            xParameterDatasets = (from x in tmpXdsl
                                                  where ((x.DataSetInstant.CompareTo(startDate) >= 0) && (x.DataSetInstant.CompareTo(endDate) <= 0))
                                                  select x).ToList();
                            var tmpYdsl = file.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterYName));
                            yParameterDatasets = (from x in tmpYdsl
                                                  where ((x.DataSetInstant.CompareTo(startDate) >= 0) && (x.DataSetInstant.CompareTo(endDate) <= 0))
                                                  select x).ToList();

                        }
                        else
                        {

                            // Both lists are sorted by instant, then every step-th index is taken:
                            // 10 instants with step 3 keep indices 0, 3, 6 and 9.
                            var tmpXdsl = file.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterXName));
                            List<HDFDataSet> allXParameterDatasets = (from x in tmpXdsl
                                                                      where ((x.DataSetInstant.CompareTo(startDate) >= 0) && (x.DataSetInstant.CompareTo(endDate) <= 0))
                                                                      select x).OrderBy(x => x.DataSetInstant).ToList();
                            var tmpYdsl = file.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterYName));
                            List<HDFDataSet> allYParameterDatasets = (from x in tmpYdsl
                                                                      where ((x.DataSetInstant.CompareTo(startDate) >= 0) && (x.DataSetInstant.CompareTo(endDate) <= 0))
                                                                      select x).OrderBy(x => x.DataSetInstant).ToList();

                            // The Y list is read at the same index as the X list, so the two must
                            // line up one-to-one; a shorter Y list throws
                            // ArgumentOutOfRangeException.
                            for (int i = 0; i < allXParameterDatasets.Count; i += skipInstantsStep)
                            {
                                xParameterDatasets.Add(allXParameterDatasets[i]);
                                yParameterDatasets.Add(allYParameterDatasets[i]);
                            }
                        }
                    }
                    else
                    {
                        xParameterDatasets = file.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterXName));
                        yParameterDatasets = file.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterYName));
                    }



                    // The loop count comes from the X list alone, and each X dataset is paired
                    // with the Y dataset at the same position.
                    for (int iParameter = 0; iParameter < xParameterDatasets.Count; iParameter++)
                    {
                        var datasetX = xParameterDatasets[iParameter];
                        var datasetY = yParameterDatasets[iParameter];
                        GridVectorField layerData;
                        if (newClippedGrid != null)
                        {
                            var newLayerData = file.GetVectorField(datasetX.FullDataSetPath, datasetY.FullDataSetPath, mapping, slice);
                            layerData = GridDataHandler.ClipGridVector(newLayerData, newClippedGrid);
                        }
                        else
                        {
                            layerData = file.GetVectorField(datasetX.FullDataSetPath, datasetY.FullDataSetPath, mapping, slice);
                        }

                        // Update Mininum and Maximum Values
                        MinValue = Math.Min(MinValue, layerData.Mininum);
                        // The field's own Mininum and Maximum widen the group range, so one legend
                        // range can cover all instants.
                        MaxValue = Math.Max(MaxValue,layerData.Maximum);

                        //SHARPMAP LAYER
                        var layer = new FastGridVectorFieldLayer(
                            datasetX.FullDataSetPath + '-' + datasetY.FullDataSetPath, layerData);
                        layer.Instant = datasetX.DataSetInstant;
                        // Only the first layer added is enabled, so the animation first shows the
                        // first instant in list order.
                        if (this.Layers.Count == 0)
                            layer.Enabled = true;
                        else
                            layer.Enabled = false;

                        this.Layers.Add(layer);
                        // Instants are appended in step with Layers, so instants[i] belongs to
                        // Layers[i]; MinInstant and MaxInstant give the earliest and latest only
                        // when the datasets were loaded in time order.
                        this.instants.Add(datasetX.DataSetInstant);

                        datasetX = null;
                        datasetY = null;
                        layerData = null;

                    }
                }
            }
        }
        private IList<DateTime> instants = new List<DateTime>();
        /// <summary>
        /// Takes layers that are already built; each is added before its Instant is checked, so a
        /// layer with no instant is already in Layers when InvalidOperationException is thrown.
        /// MinValue and MaxValue stay 0, and the layers keep their own Enabled flags.
        /// </summary>
        public HDFVectorAnimation(string layerName, IList<FastGridVectorFieldLayer> fastGridVectorFieldLayers) : base(layerName)
        {

            MinValue = 0;
            MaxValue = 0;

            foreach (FastGridVectorFieldLayer fastGridVectorFieldLayer in fastGridVectorFieldLayers)
            {
                this.Layers.Add(fastGridVectorFieldLayer);
                if (fastGridVectorFieldLayer.Instant.HasValue)
                    this.instants.Add(fastGridVectorFieldLayer.Instant.Value);
                else
                    throw new InvalidOperationException("FastGridVectorFieldLayer without instant");
            }

        }

        /// <summary>
        /// Only enabled children are drawn, under the same lock the constructor and Dispose take,
        /// so the list cannot change during a draw.
        /// </summary>
        public override void Render(Graphics g, SharpMap.Map map)
        {

            lock (Layers)
            {
                foreach (FastGridVectorFieldLayer layer in Layers)
                {
                    if (layer.Enabled) layer.Render(g, map);
                }
            }
        }

        #region "ITimeBasedLayer"



        /// <summary>
        /// Reads the first stored instant, null when nothing was loaded; no sorting is done here.
        /// </summary>
        public DateTime? MinInstant
        {
            get
            {
                if (instants.Count > 0)
                    return instants[0];

                else
                    return null;
            }
        }

        public DateTime? MaxInstant
        {
            get
            {
                if (instants.Count > 0)
                    return instants[instants.Count - 1];
                else
                    return null;
            }
        }

        /// <summary>
        /// The setter replaces the list without touching Layers, so a caller must keep it the same
        /// length and order as the layers.
        /// </summary>
        public IList<DateTime> Instants
        {
            get { return instants; }
            set { instants = value; }
        }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }

        #endregion

        /// <summary>
        /// Every child is cast to IDisposable in the foreach, and the group is empty afterwards.
        /// </summary>
        public void Dispose()
        {
            lock (Layers)
            {
                foreach (IDisposable layer in this.Layers)
                    if (layer != null)
                        layer.Dispose();
                this.Layers.Clear();
            }
        }

        /// <summary>
        /// The first child's envelope stands for the whole group, since every instant shares one
        /// grid; null when the group is empty.
        /// </summary>
        public override Envelope Envelope
        {

            get
            {
                if (this.Layers.Count > 0)
                    return this.Layers[0].Envelope;

                else
                    return null;
            }
        }
        /// <summary>
        /// Stores the style and hands the same object to every child under the Layers lock.
        /// </summary>
        public LayerStyle LayerStyle
        {
            get { return layerStyle; }
            set
            {
                layerStyle = value;

                lock (Layers)
                {
                    foreach (FastGridVectorFieldLayer layer in Layers)
                    {

                        layer.LayerStyle = value;
                    }
                }
            }
        }

        public string ConstructorInfo
        {
            get { return connectionInfo; }
        }


        /// <summary>
        /// Expects the six '$'-separated fields written by the first constructor, with "True" or
        /// "False" for the lat/lon flag; the rebuilt animation loads every instant unclipped.
        /// </summary>
        public static HDFVectorAnimation RebuildFromInfo(string layerName, string info)
        {
            string[] parameters = info.Split('$');

            return new HDFVectorAnimation(layerName,
                                      parameters[0],
                                      parameters[1],
                                      parameters[2],
                                      Convert.ToInt32(parameters[3]),
                                      Convert.ToBoolean(parameters[4]),
                                      parameters[5]);
        }
    }
}
