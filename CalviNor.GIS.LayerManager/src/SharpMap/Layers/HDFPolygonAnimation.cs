/*
 * Animates one fixed set of polygons whose fill colour changes over time. The constructor reads
 * the polygons and the file's instant list, then stores each dataset's value list in polygonValues
 * under the instant at the same position. SetLayerVisibility sets currentTimeIndex to the instant
 * nearest the display time that lies within the allowed offset. Render then fills each polygon
 * with the colour its value gets from the style at that instant, and draws nothing while no
 * instant is selected. The constructor arguments are joined with '$' for RebuildFromInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using CalviNor.Shared.Business;
using SharpMap.Rendering;
using CalviNor.GIS.LayerManager.Style;
using System.Drawing;
using DotSpatial.Projections;
using CalviNor.GIS.LayerManager;
using CalviNor.Utils;
using SharpMap.Layers;

namespace SharpMap.Layers
{
    /// <summary>
    /// Class containing an animation based on HDF files containing polygons and values
    /// </summary>
    public class HDFPolygonAnimation : Layer,   ITimeBasedAnimation, IPresistableLayer, IStyledLayer
    {
        //Constructor parameters
        private string connectionInfo;
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public string FileName { get; set; }
        public string ParameterName { get; set; }
        /// <summary>
        /// The polygon order here is the index used into each value list during Render.
        /// </summary>
        private IList<IPolygon> polygons;
        private IList<DateTime> instants;
        private LayerStyle layerStyle;
        /// <summary>
        /// Keyed by instant, so Add throws ArgumentException if two datasets map to the same
        /// instant.
        /// </summary>
        private IDictionary<DateTime, IList<double>> polygonValues = new Dictionary<DateTime, IList<double>>();
        /// <summary>
        /// Computed on first read of Envelope and reused afterwards.
        /// </summary>
        private Envelope envelope = null;
        /// <summary>
        /// -1 means no instant is within range; Render then draws nothing.
        /// </summary>
        private int currentTimeIndex = -1;
        /// <summary>
        /// Set only by Dispose(bool); nothing else reads or releases anything.
        /// </summary>
        public bool disposed = false;

        public HDFPolygonAnimation(string layerName, string fileName, string parameter, string rootGroup)
            : base()
        {
            base.LayerName = layerName;
            MinValue = 0;
            MaxValue = 0;

            //Record parameters for serialize/deserialize
            FileName = fileName;
            ParameterName = parameter;
            // Three '$'-separated parts, matching the indices read in RebuildFromInfo.
            connectionInfo = fileName + "$" + parameter + "$" + rootGroup;
            //Load the HDF file
            using (var hdfFile = HDFFileHandler.LoadPolygonBasedHDFFile(fileName, rootGroup, true))
            {
                var dataSets = hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter));
                polygons = hdfFile.GetPolygons();
                instants = hdfFile.GetInstantsInFileInstant();
                
                int i = 0;
                foreach (var set in dataSets)
                {
                    var polygonsValues = hdfFile.GetPolygonValues(set.FullDataSetPath);
                    // Starting from 0, the range always includes 0. An empty value list makes
                    // Min() throw InvalidOperationException.
                    MinValue = Math.Min(MinValue,polygonsValues.Min());
                    MaxValue = Math.Max(MaxValue,polygonsValues.Max());
                    // Datasets are paired with instants by position. More datasets than instants
                    // throws ArgumentOutOfRangeException.
                    polygonValues.Add(instants[i],polygonsValues);
                    i++;
                }
               
            }
        }
        /// <summary>
        /// Renders the layer
        /// </summary>
        /// <param name="g">Graphics object reference</param>
        /// <param name="map">Map which is rendered</param>
        public override void Render(System.Drawing.Graphics g, Map map)
        {
            if (currentTimeIndex != -1)
            {
                int counter = 0;
                
                // A dark grey pen of width 1 outlines every polygon on each render.
                Pen borderPen = new Pen(Color.DarkGray, 1);
                foreach (var polygon in polygons)
                {
                    // counter walks the value list in step with the polygon list.
                    var value = polygonValues[instants[currentTimeIndex]][counter];
                    RGBAHelper.RGBAStructure rgba;
                    // Any other style, including null, falls back to deep pink.
                    if (LayerStyle is IValueBasedLayerStyle)
                        rgba = ((IValueBasedLayerStyle)LayerStyle).GetRGBA(value);
                    else
                        rgba = RGBAHelper.GetFromColor(Color.DeepPink); //fallback style

                    var brush = new SolidBrush(Color.FromArgb(rgba.A, rgba.R, rgba.G, rgba.B));
                    // Without a transformation, polygons are drawn as stored. Otherwise each one
                    // is transformed again on every render.
                    if (base.CoordinateTransformation == null)
                        VectorRenderer.DrawPolygon(g, polygon, brush, borderPen, true, map);
                    else
                    {
                        var polygonInCorrectCRS = GeometryTransform.TransformGeometry(polygon, CoordinateTransformation.Source, CoordinateTransformation.Target, CoordinateTransformation.SourceFactory) as IPolygon;
                        VectorRenderer.DrawPolygon(g, polygonInCorrectCRS, brush, borderPen, true, map);
                    }
                    counter++;
                }
            }
        }

        public DateTime? MinInstant
        {
            get { return instants.Count > 0 ? instants[0] : (DateTime?)null; }
        }

        public DateTime? MaxInstant
        {
            get { return instants.Count > 0 ? instants[instants.Count - 1] : (DateTime?)null; }
        }

        public IList<DateTime> Instants
        {
            get
            {
                return instants;
            }
            set
            {
                this.instants = value;
            }
        }

        /// <summary>
        /// Example: instants 10:00, 10:30 and 11:00, display time 10:40, maximum offset 15 minutes.
        /// 10:00 is 40 minutes away and is skipped, 10:30 is 10 minutes away and gives index 1, and
        /// 11:00 is 20 minutes away and is skipped, so the result is 1. Because of the strict &lt;,
        /// ties keep the earlier instant.
        /// </summary>
        public void SetLayerVisibility()
        {
            currentTimeIndex = -1;
            var counter = 0;
            var minDelta = TimeSpan.MaxValue;
            foreach (var instant in instants)
            {
                // Duration takes the absolute difference, so instants before and after the display
                // time are treated alike.
                var diff = instant - DateTimeManager.Instance.DisplayTime;
                if (diff.Duration() <= DateTimeManager.Instance.MaxOffsetFromDisplayTime)
                {
                    if (currentTimeIndex == -1)
                    {
                        currentTimeIndex = counter;
                        minDelta = diff.Duration();
                    }
                    else
                    {
                        if ((instant - DateTimeManager.Instance.DisplayTime).Duration() < minDelta)
                        {
                            currentTimeIndex = counter;
                            minDelta = (instant - DateTimeManager.Instance.DisplayTime).Duration();
                        }
                    }
                }
                counter++;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The flag is set before finalization is suppressed, so a later finalizer run has
            // nothing to do.
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                //No managed resources
            }
            disposed = true;
        }

        #endregion

        #region Destructor
        /// <summary>
        /// Calls the public Dispose, which only sets the flag.
        /// </summary>
        ~HDFPolygonAnimation()
        {
            Dispose();
        }
        #endregion


        public override Envelope Envelope
        {
            get
            {
                // The envelope is built once. If polygons is null, an empty envelope is cached and
                // returned from then on.
                if (envelope == null)
                {
                    envelope = new Envelope();
                    if (polygons != null)
                    {
                        foreach (var polygon in polygons)
                        {
                            envelope.ExpandToInclude(polygon.EnvelopeInternal);
                        }
                    }
                }
                return envelope;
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
                // Only stored here; Render reads it on each draw, so a new style shows on the next
                // render.
                layerStyle = value;
            }
        }
        #region IPresistableLayer Members

        public string ConstructorInfo
        {
            get { return connectionInfo; }
        }

        /// <summary>
        /// The info must have at least three parts, or the indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static HDFPolygonAnimation RebuildFromInfo(string layerName, string info)
        {
            var split = info.Split('$');
            return new HDFPolygonAnimation(layerName,
                split[0],
                split[1],
                split[2]);
        }
        #endregion 
    }

}
