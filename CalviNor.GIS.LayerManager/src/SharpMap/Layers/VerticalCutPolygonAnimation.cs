/*
 * Builds an animated vertical section of one result parameter, with one child layer per time step
 * of a grid-based HDF file. For each result dataset, the constructor cuts the grid along a line
 * and wraps the resulting polygons in a provider. It enables only the first layer and records that
 * step's time. It then rescales every polygon coordinate, including those of the bottom profile,
 * to a common 1000 by 500 drawing frame. Layers and Instants are filled in the same order, so an
 * index in one refers to the same time step in the other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using SharpMap.Data.Providers;
using SharpMap.UI;

namespace SharpMap.Layers
{
    public class VerticalCutPolygonAnimation : LayerGroup, ITimeBasedAnimation
    {
        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _parameterName;
        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        private IMultiPolygon _bottomPolygon;
        public IMultiPolygon BottomPolygon
        {
            get { return _bottomPolygon; }
            set { _bottomPolygon = value; }
        }


        public VerticalCutPolygonAnimation(string layerName)
            : base(layerName)
        {

        }
        
        /// <summary>
        /// The HDF file is opened and disposed within this constructor; the views built here keep
        /// their own polygon data.
        /// </summary>
        public VerticalCutPolygonAnimation(string layerName, string fileName, string parameter, string mapping, ILineString cutLine, bool useLatLon)
            : this(layerName)
        {
            FileName = fileName;
            ParameterName = parameter;
            using (GridBasedHDFFile gHdf = HDFFileHandler.LoadGridBasedHDFFile(fileName, "/Results", useLatLon))
            {
                IList<HDFDataSet> resultParameterDataSets = gHdf.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameter));

                // These start at opposite extremes so that the first view's MinY and MaxY replace
                // them.
                double minZ = double.MaxValue;
                double maxZ = double.MinValue;
                double totalX = 0;
                GridDataLayer gdl;
                VerticalCutView vcv;
                
                foreach (HDFDataSet resultParameterDataSet in resultParameterDataSets)
                {   
                    gdl = new GridDataLayer(resultParameterDataSet.FullDataSetPath);
                    vcv = new VerticalCutView(gHdf, cutLine, mapping, resultParameterDataSet.FullDataSetPath);
                    // Only the last view's totalX remains after the loop and becomes the
                    // horizontal divisor for every layer.
                    totalX = vcv.totalX;
                    gdl.Instant = resultParameterDataSet.DataSetInstant;
                    // The first dataset becomes the visible layer and also supplies the bottom
                    // profile; the layers after it start hidden.
                    if (this.Layers.Count == 0)
                    {
                        gdl.Enabled = true;
                        gdl.DataSource = new VerticalCutProvider(vcv.DataPolygon);
                        BottomPolygon = vcv.BottomPolygon;
                    }
                    else
                    {
                        gdl.Enabled = false;
                        gdl.DataSource = new VerticalCutProvider(vcv.DataPolygon);
                    }
                    Layers.Add(gdl);
                    // Instants are appended in dataset order; nothing sorts them here.
                    Instants.Add(resultParameterDataSet.DataSetInstant);
                    minZ = Math.Min(vcv.MinY, minZ);
                    maxZ = Math.Max(vcv.MaxY, maxZ);
                }
                VerticalCutProvider vcp;
                IPolygon polygon;
                Coordinate coordinate;
                foreach (Layer layer in Layers)
                {
                    gdl = (GridDataLayer)layer;
                    vcp = gdl.DataSource as VerticalCutProvider;
                    foreach (IGeometry geom in vcp.MultiPolygon.Geometries)
                    {
                        polygon = (IPolygon)geom;
                        foreach (Coordinate c in polygon.Coordinates)
                        {
                            coordinate = c;
                            // X becomes a share of 1000: with totalX = 250, X = 100 maps to 400.
                            coordinate.X = coordinate.X / totalX * 1000;
                            // Y is divided by the depth range without subtracting minZ: with minZ
                            // = -20 and maxZ = 30, Y = -10 maps to -100. If the range is zero, the
                            // double division gives infinity or NaN.
                            coordinate.Y = coordinate.Y / (maxZ - minZ) * 500;
                        }
                    }
                }

                // The bottom profile uses the same factors so it lines up with the data polygons.
                // With no datasets, BottomPolygon is still null and this loop is skipped.
                if (BottomPolygon != null)
                foreach (IGeometry geom in BottomPolygon.Geometries)
                {
                    polygon = (IPolygon)geom;
                    foreach (Coordinate c in polygon.Coordinates)
                    {
                        coordinate = c;
                        coordinate.X = coordinate.X / totalX * 1000;
                        coordinate.Y = coordinate.Y / (maxZ - minZ) * 500;
                    }
                }
            }
        }

        public override void Render(Graphics g, SharpMap.Map map)
        {
            // Every child is cast to GridDataLayer, and only the enabled ones are drawn, normally
            // the current time step.
            foreach (GridDataLayer layer in Layers)
            {
                if (layer.Enabled)
                    layer.Render(g, map);
            }
        }

        #region ITimeBasedAnimatio interface members

        public DateTime? MinInstant
        {
            get
            {
                // The first and last added instants count as the minimum and maximum, which holds
                // only when datasets arrive in time order.
                if (instants.Count > 0)
                    return instants[0];
                return null;

            }
        }

        public DateTime? MaxInstant
        {
            get
            {
                if (instants.Count > 0)
                    return instants[instants.Count - 1];
                return null;
            }
        }

        /// <summary>
        /// Replacing this list through the setter breaks the index match with Layers unless the new
        /// list keeps the same order.
        /// </summary>
        private IList<DateTime> instants = new List<DateTime>();
        public IList<DateTime> Instants
        {
            get
            {
                return instants;
            }
            set
            {
                instants = value;
            }
        }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }

        /// <summary>
        /// Every non-null child is disposed and then the group is emptied; this class never
        /// disposes BottomPolygon.
        /// </summary>
        public void Dispose()
        {
            foreach (Layer layer in Layers)
                if (layer != null)
                    ((IDisposable)layer).Dispose();
            Layers.Clear();
        }

        public override Envelope Envelope
        {
            get
            {
                // Only the first child's extent is reported, since all time steps share the same
                // scaled frame; with no children the result is null.
                if (Layers.Count > 0)
                    return Layers[0].Envelope;
                return null;

            }
        }
        #endregion
    }
}
