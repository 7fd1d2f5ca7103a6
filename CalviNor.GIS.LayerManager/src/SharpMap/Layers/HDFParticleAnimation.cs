/*
 * Builds a time-based animation as a group of point layers, one per HDF dataset of the chosen
 * parameter, each tagged with that dataset's instant. The first constructor loads the file, tracks
 * the lowest and highest Z over all particles, and enables only the first layer; the second builds
 * the same group from existing FastPointLayers. Render draws only the enabled children, and
 * switching which child is enabled is handed to AnimationHelperClass. Loading, rendering, styling
 * and disposal all lock the Layers collection. The constructor arguments are joined with '$' so
 * RebuildFromInfo can split them back into a new instance.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeoAPI.Geometries;

namespace SharpMap.Layers
{
    /// <summary>
    /// Class containing an animation based on HDF files containing points and values
    /// </summary>
    public class HDFParticleAnimation : LayerGroup, IDisposable, ITimeBasedAnimation, IStyledLayer, IPresistableLayer
    {
        //Constructor parameters
      

        private string connectionInfo;
        /// <summary>
        /// Kept here and pushed to every child layer by the LayerStyle setter.
        /// </summary>
        private LayerStyle layerStyle;
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public string FileName { get; set; }
        public string ParameterName { get; set; }
        public bool UseLatLon { get; set; }
        /// <summary>
        /// Filled in the same order as Layers, so index i of both refers to the same dataset.
        /// MinInstant and MaxInstant read the first and last entries, which are the earliest and
        /// latest only when datasets arrive in time order.
        /// </summary>
        private IList<DateTime> instants = new List<DateTime>();

        public HDFParticleAnimation(string layerName, string fileName, string parameter, bool useLatLon, string rootGroup, string proj4String)
            : base(layerName)
        {
            // Starting at 0 means the range always includes 0. For example, Z values from 3 to 9
            // give MinValue 0 and MaxValue 9.
            MinValue = 0;
            MaxValue = 0;

            //Record parameters for serialize/deserialize
            FileName = fileName;
            ParameterName = parameter;
            UseLatLon = useLatLon;
            // The field order must match the split indices in RebuildFromInfo, and no part may
            // contain '$' if the split is to recover it.
            connectionInfo = fileName + "$" + parameter + "$" + useLatLon.ToString() + "$" + rootGroup + "$" + proj4String;
            //Load the HDF file
            lock (Layers)
            {
                // The file is disposed at the end of this block, so particles are copied into an
                // array for each layer before it closes.
                using (var hdfFile = HDFFileHandler.LoadParticleBasedHDFFile(fileName, rootGroup, useLatLon, true))
                {
                    var dataSets = hdfFile.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter));
                    foreach (var set in dataSets)
                    {

                        var particles = hdfFile.GetParticles(set.FullDataSetPath, set.Parameter.Name, useLatLon);
                        // The sort is only used to read the smallest Z (first) and the largest Z
                        // (last).
                        var sortedParticles = particles.OrderBy(p => p.Z).ToList();
                        if (sortedParticles.Count > 0)
                        {
                            MinValue = Math.Min(MinValue, sortedParticles[0].Z);
                            MaxValue = Math.Max(MaxValue, sortedParticles[sortedParticles.Count - 1].Z);
                        }
                        //Generate a layer for dataset
                        var layer = new FastPointLayer(set.FullDataSetPath, particles.ToArray(), proj4String);
                        layer.Instant = set.DataSetInstant;

                        //Set enabled flags to enable first layer, disable all others
                        if (Layers.Count == 0)
                        {
                            layer.Enabled = true;
                        }
                        else
                        {
                            layer.Enabled = false;
                        }

                        
                        Layers.Add(layer);
                        instants.Add(set.DataSetInstant);
                    }
                }
            }

        }

        /// <summary>
        /// This path never sets connectionInfo, FileName, ParameterName or UseLatLon, so
        /// ConstructorInfo returns null. The layers' Enabled flags are left as passed in.
        /// </summary>
        public HDFParticleAnimation(string layerName, IList<FastPointLayer> particulateProperty)
            : base(layerName)
        {
            MinValue = 0;
            MaxValue = 0;

            foreach (FastPointLayer layer in particulateProperty)
            {
                var XYZPoints = new List<IPoint>();

                // The cast throws InvalidCastException if XYZPoints is not a GeometryCollection or
                // any member is not a point.
                foreach (IGeometry geometry in ((NetTopologySuite.Geometries.GeometryCollection)layer.XYZPoints).Geometries)
                {
                    var point = (IPoint)geometry;
                    XYZPoints.Add(point);
                }

                if (XYZPoints.Any())
                {
                    var sortedParticles = XYZPoints.OrderBy(p => p.Z).ToList();
                    if (sortedParticles.Count > 0)
                    {
                        MinValue = Math.Min(MinValue, sortedParticles[0].Z);
                        MaxValue = Math.Max(MaxValue, sortedParticles[sortedParticles.Count - 1].Z); 
                    }
                }

                // A layer without an Instant ends construction with InvalidOperationException,
                // which keeps instants aligned with Layers.
                Layers.Add(layer);
                if (layer.Instant.HasValue)
                    instants.Add(layer.Instant.Value);
                else
                    throw new InvalidOperationException("Particle layer without instant");
            }
        }

        public override void Render(System.Drawing.Graphics g, Map map)
        {
           // Locks the same collection as the constructor, Dispose and the style setter, so
           // rendering does not run while those change it.
           lock (Layers)
           {
             
                foreach (var layer in Layers)
                {
                    if (layer.Enabled)
                        layer.Render(g, map);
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

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }
       
        #region IDisposable Members

        public void Dispose()
        {
           // Each non-null child is disposed and the list is then cleared, so a later Render draws
           // nothing.
           lock (Layers)
            {
                foreach (var layer in Layers)
                    if (layer != null)
                        layer.Dispose();
                Layers.Clear();
            }
        }

        #endregion

        public override GeoAPI.Geometries.Envelope Envelope
        {
            get
            {
                if (Layers.Count > 0)
                {
                    //Clone first layer and expand to add subsequent layers
                    var result = Layers[0].Envelope.Clone();
                    foreach (var layer in Layers)
                    {
                        result.ExpandToInclude(layer.Envelope);
                    }
                    return result;
                }
                else
                    return null;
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
               
                //Set style for all layers
                lock (Layers)
                {

                    // The cast throws InvalidCastException if any child is not a FastPointLayer.
                    foreach (FastPointLayer layer in Layers)
                    {
                        layer.LayerStyle = value;
                    }
                }

            }
        }

        #region IPresistableLayer Members

        public string ConstructorInfo
        {
            get { return connectionInfo; }
        }

        /// <summary>
        /// A fifth part is optional; four-part strings rebuild with an empty proj4String.
        /// Convert.ToBoolean parses the "True" or "False" text written by bool.ToString.
        /// </summary>
        public static HDFParticleAnimation RebuildFromInfo(string layerName, string info)
        {
            var split = info.Split('$');
            return new HDFParticleAnimation(layerName,
                split[0],
                split[1],
                Convert.ToBoolean(split[2]),
                split[3],
                 split.Count() == 5 ? split[4] : string.Empty);

        }

        #endregion 
    }
}
