/*
 * Builds a vertical cut along a chosen line from an HDF color layer, an animation arrows layer or
 * both, and shows the result in a new docked map window. On load, binding sources are filled from
 * LayerManager, vector layers are kept only if their first geometry is a line string, and
 * CurrentChanged handlers are wired up. Any change of layer or line reruns updateMinMaxValues,
 * which writes the Z range and inversion into the shared config that the text boxes and a checkbox
 * are bound to. The button either starts CreateVerticalFile on a worker task and loads the result
 * into the new window, or cancels the running task through cts.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.GIS.UI;
using CalviNor.Plugins.Tools.Visualization.Properties;
using CalviNor.Shared.Business;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.UI.Forms;
using SharpMap.Layers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.Plugins.Tools.Visualization
{
     public partial class DlgVerticalCut : GenericMapToolWindow
    {
        /// <summary>
        /// Returns an empty string when at least one HDF-type layer is loaded, and a message
        /// otherwise.
        /// </summary>
        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(PresistableLayer.LayerTypes.HDF).Count == 0)
                return "Need a polygon HDF Layer in map";

            return "";
        }
       
         /// <summary>
         /// Filled once in Load; its order must match presistableLayerBindingSourceLines, because
         /// the lines handler indexes it by that source's Position.
         /// </summary>
         IList<PresistableLayer> lineLayers = new List<PresistableLayer>() ;

        /// <summary>
        /// Shared by the bound controls, updateMinMaxValues and CreateVerticalFile, so user edits
        /// and computed Z ranges both end up in the cut request.
        /// </summary>
        VerticalCutConfiguration config = new VerticalCutConfiguration();

        public DlgVerticalCut()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// The order of steps matters: the config is bound first, and the lines handler is
        /// subscribed before its DataSource is set. The color and arrows handlers are subscribed
        /// only at the end, after their sources are filled and their checkboxes are set.
        /// </summary>
        private void DlgVerticalCut_Load(object sender, EventArgs e)
        {
            verticalCutConfigurationBindingSource.DataSource = this.config;
            presistableLayerBindingSourceColor.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.HDF);
            // With no HDF layers, the color option is disabled; otherwise it starts checked.
            if (presistableLayerBindingSourceColor.Count == 0)
            {
                presistableLayerKryptonComboBox.Enabled = false;
                kryptonCheckBoxColor.Enabled = false;
            }
            else
            {
                kryptonCheckBoxColor.Checked = true;
            }

            presistableLayerBindingSourceArrows.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Animation);
            if (presistableLayerBindingSourceArrows.Count == 0)
            {
                kryptonComboBoxArrows.Enabled = false;
                kryptonCheckBoxArrows.Enabled = false;
            }
            else
            {
                kryptonCheckBoxArrows.Checked = true;
            }

            foreach (PresistableLayer layer in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Vector))
            {
                // A layer counts as a line layer only when it has at least one geometry and the
                // first one is an ILineString; later geometries are not inspected.
                var prov = (layer.Layer as VectorLayer).DataSource as SharpMap.Data.Providers.NamedGeometryProvider;
                if (prov.NamedGeometryCollection.NamedGeometries.Count > 0 && prov.NamedGeometryCollection.NamedGeometries[0].Geometry is ILineString)
                    lineLayers.Add(layer);
            }
            // Subscribing before assigning DataSource lets that assignment fill
            // namedGeometryBindingSource with the first line layer's geometries.
            presistableLayerBindingSourceLines.CurrentChanged += presistableLayerBindingSourceLines_CurrentChanged;
            presistableLayerBindingSourceLines.DataSource = lineLayers;

            namedGeometryBindingSource.CurrentChanged += namedGeometryBindingSource_CurrentChanged;
            // The handler ignores its arguments, so it is called directly to compute the Z range
            // for whatever geometry is current after loading.
            namedGeometryBindingSource_CurrentChanged(null,null);

            kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked;

            updateMinMaxValues();
            presistableLayerBindingSourceColor.CurrentChanged += presistableLayerBindingSourceColor_CurrentChanged;
            presistableLayerBindingSourceArrows.CurrentChanged += presistableLayerBindingSourceArrows_CurrentChanged;
        }

        void presistableLayerBindingSourceArrows_CurrentChanged(object sender, EventArgs e)
        {
            updateMinMaxValues();
        }

        void presistableLayerBindingSourceColor_CurrentChanged(object sender, EventArgs e)
        {
            updateMinMaxValues();
        }

        void presistableLayerBindingSourceLines_CurrentChanged(object sender, EventArgs e)
        {
            // Position is -1 when the list is empty, and lineLayers cannot be indexed then.
            if (presistableLayerBindingSourceLines.Position < 0)
                return;
            namedGeometryBindingSource.DataSource = ((lineLayers[presistableLayerBindingSourceLines.Position].Layer as VectorLayer).DataSource as SharpMap.Data.Providers.NamedGeometryProvider).NamedGeometryCollection.NamedGeometries;
        }


        void namedGeometryBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            updateMinMaxValues();
        }

        /// <summary>
        /// The range source is the color layer if its box is checked, otherwise the arrows layer.
        /// Nothing changes when no geometry is current or no file is selected.
        /// </summary>
        void updateMinMaxValues()
        {
            if (namedGeometryBindingSource.Current != null)
            {
                string file = "";
                bool isLatLong = false;
                if (kryptonCheckBoxColor.Checked)
                {
                    file = (presistableLayerBindingSourceColor.Current as PresistableLayer).FileName;
                    // Lat/long is taken from the layer's Proj4 string; without one, the file is
                    // treated as projected.
                    if (!string.IsNullOrEmpty((presistableLayerBindingSourceColor.Current as PresistableLayer).Layer.Proj4Projection))
                    {
                        var inInfo = ProjectionInfo.FromProj4String((presistableLayerBindingSourceColor.Current as PresistableLayer).Layer.Proj4Projection);
                        isLatLong = inInfo.IsLatLon;
                    }
                }
                else if (kryptonCheckBoxArrows.Checked)
                {
                    file = (presistableLayerBindingSourceArrows.Current as PresistableLayer).FileName;
                    if (!string.IsNullOrEmpty((presistableLayerBindingSourceArrows.Current as PresistableLayer).Layer.Proj4Projection))
                    {
                        var inInfo = ProjectionInfo.FromProj4String((presistableLayerBindingSourceArrows.Current as PresistableLayer).Layer.Proj4Projection);
                        isLatLong = inInfo.IsLatLon;
                    }
                }
                if (!string.IsNullOrEmpty(file))
                {
                    double minZ, maxZ;
                    // The line is sampled at config.DensifyFactor to get the top and bottom Z
                    // values the file holds along it.
                    HDFFileHandler.GetLineTopAndBottomValues(file, isLatLong, (namedGeometryBindingSource.Current as NamedGeometry).Geometry, this.config.DensifyFactor, out minZ, out maxZ);
                    // For a normal range the values are negated, swapped and rounded inward. For
                    // example, minZ 2.3 and maxZ 47.6 give MinZ -47 and MaxZ -3. Inverted is
                    // cleared only for files whose name starts with "Porous Media", which
                    // overrides the checkbox bound to Inverted.
                    if (maxZ > minZ)
                    {
                        if (Path.GetFileName(file).StartsWith("Porous Media"))
                            this.config.Inverted = false;
                        else
                            this.config.Inverted = true;

                        this.config.MinZ = -1 * Math.Floor(maxZ);
                        this.config.MaxZ = -1 * Math.Ceiling(minZ);
                    }
                    else
                    {
                        // When maxZ is not above minZ, the values are used without negation. For
                        // example, 5.2 and 5.2 give MinZ 5 and MaxZ 6.
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                        this.config.Inverted = false;
                        this.config.MinZ = Math.Floor(maxZ);
                        this.config.MaxZ = Math.Ceiling(minZ);
                    }
                    // Makes the bound text boxes and checkbox re-read the updated config values.
                    verticalCutConfigurationBindingSource.ResetBindings(false);
                   
                }

            }
        }


        /// <summary>
        /// The same button toggles: while a task runs, a click only requests cancellation through
        /// cts and resets the label. The awaiting click then finishes the cleanup below.
        /// </summary>
        async private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonLabel5.Text = "Press to create cut window ->";
                kryptonButtonDoCut.Values.Image = Resources.Execute;
            }
            else
            {
                MapWindow3 mapWindow = new MapWindow3();


                // GetTempFileName creates an empty file; it is deleted so CreateVerticalFile
                // writes to a path that does not yet exist.
                string tempFileName = Path.GetTempFileName();
                string colorFileName = string.Empty;
                string parameterName = string.Empty;
                string arrowsFileName = string.Empty;
                string arrowParameter = string.Empty;

                LayerStyle arrowStyle = null;
                LayerStyle colorStyle = null;
                bool failed = false;
                try
                {
                    if (File.Exists(tempFileName))
                    {
                        File.Delete(tempFileName);
                    }

                    // Geographic comes from the color layer's projection when it has one; the
                    // arrows layer supplies it only if the color layer did not.
                    this.config.Geographic = false;
                    bool configSet = false;
                    if (kryptonCheckBoxColor.Checked)
                    {
                        PresistableLayer layer = presistableLayerBindingSourceColor.Current as PresistableLayer;
                        HDFGridDataAnimation hdfLayer = layer.Layer as HDFGridDataAnimation;
                        colorFileName = hdfLayer.FileName;
                        parameterName = hdfLayer.ParameterName;
                        // The styles are cloned so that changing the non-compute-point settings
                        // does not alter the source layers.
                        colorStyle = hdfLayer.LayerStyle.Clone();
                        colorStyle.DrawNonComputePoints = kryptonCheckBox1.Checked;
                        colorStyle.NonComputePointsColor = Color.DarkGray;

                        if (!string.IsNullOrEmpty(layer.Layer.Proj4Projection))
                        {
                            var info = ProjectionInfo.FromProj4String(layer.Layer.Proj4Projection);
                            this.config.Geographic = info.IsLatLon;
                            configSet = true;
                        }
                    }
                    if (kryptonCheckBoxArrows.Checked)
                    {
                        PresistableLayer layer = presistableLayerBindingSourceArrows.Current as PresistableLayer;
                        HDFVectorAnimation hdfLayer = layer.Layer as HDFVectorAnimation;
                        arrowsFileName = hdfLayer.FileName;
                        arrowParameter = hdfLayer.ParameterName;
                        arrowStyle = hdfLayer.LayerStyle.Clone();
                        if (!configSet && !string.IsNullOrEmpty(layer.Layer.Proj4Projection))
                        {
                            var info = ProjectionInfo.FromProj4String(layer.Layer.Proj4Projection);
                            this.config.Geographic = info.IsLatLon;
                            configSet = true;
                        }
                    }


                    // The option groups stay disabled for the whole run, so the inputs the task
                    // reads cannot change under it.
                    kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup4.Enabled = false;
                    kryptonLabel5.Text = "Press to cancel ->";
                    kryptonButtonDoCut.Values.Image = Resources.Cancel3;

                    StartProgress(100);
                    progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

     
                    mapWindow.CloseButton = true;
                    mapWindow.CloseButtonVisible = true;
                    mapWindow.HideOnClose = false;
                    // The new window gets its own LayerManager, tied to its map only after Show.
                    mapWindow.LayerManager = new CalviNor.GIS.LayerManager.LayerManager(true);
                    mapWindow.StyleManager = this.StyleManager;
                    mapWindow.TabText = "Vertical Cut";
                    mapWindow.CloseButton = true;
                    mapWindow.Show(this.DockPanel);
                    mapWindow.FormClosing += mapWindow_FormClosing;
                    mapWindow.LayerManager.Map = mapWindow.Map;

   
                    // The file is built on a worker task and reports through progressIndicator. An
                    // exception thrown there reaches the catch below through await.
                    await Task.Factory.StartNew(() =>
                    {
                        HDFFileHandler.CreateVerticalFile(tempFileName, config, colorFileName, parameterName, arrowsFileName, arrowParameter, (namedGeometryBindingSource.Current as NamedGeometry).Geometry, progressIndicator, cts.Token);
                    });
                }
                catch (Exception ex)
                {
                    failed = true;
                    MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


               

                // Result layers are added only if the run neither failed nor was cancelled. Both
                // read the same temp file under "/Results" with "WaterPoints2D". The arrows layer
                // is inserted on top so it draws over the color layer.
                if (!failed && !cts.IsCancellationRequested)
                {
                    if (!string.IsNullOrEmpty(colorFileName))
                    {
                        HDFGridDataAnimation newLayer = new HDFGridDataAnimation("Color", tempFileName, parameterName, "WaterPoints2D", 0, config.Geographic, "/Results", false, null, null, 1, null);
                        PresistableLayer pl = new PresistableLayer(PresistableLayer.LayerTypes.HDF, newLayer);
                        pl.LayerStyle = colorStyle;
                        mapWindow.LayerManager.AddLayer(pl);
                    }

                    if (!string.IsNullOrEmpty(arrowsFileName))
                    {
                        HDFVectorAnimation newLayer = new HDFVectorAnimation("Vector", tempFileName, arrowParameter, "WaterPoints2D", 0, config.Geographic, "/Results", null, null, 1, null);
                        PresistableLayer pl = new PresistableLayer(PresistableLayer.LayerTypes.Animation, newLayer);
                        pl.LayerStyle = arrowStyle;
                        mapWindow.LayerManager.InsertTopLayer(pl);
                    }

                }



                // The temp file is deleted and the UI restored whether the run succeeded, failed
                // or was cancelled.
                if (File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }
                kryptonLabel5.Text = "Press to create cut window ->";
                kryptonButtonDoCut.Values.Image = Resources.Execute;

                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup4.Enabled = true;
                EndProgress();
            }
        }

        /// <summary>
        /// Passes each progress tuple from the worker unchanged to the window's progress display.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }

        /// <summary>
        /// HideOnClose is false, so the cut window really closes; its layers are cleared and its
        /// map control disposed here.
        /// </summary>
        void mapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            MapWindow3 win = sender as MapWindow3;
            win.LayerManager.RemoveAllLayers();
            win.LayerManager = null;
            win.MapControl.Dispose();
        }

        /// <summary>
        /// The cut button stays enabled only while at least one of the color and arrows options is
        /// checked.
        /// </summary>
        private void kryptonCheckBoxColor_CheckedChanged(object sender, EventArgs e)
        {
            kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked;
        }

        private void kryptonCheckBoxArrows_CheckedChanged(object sender, EventArgs e)
        {
            kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked;
        }

   

    }
}
