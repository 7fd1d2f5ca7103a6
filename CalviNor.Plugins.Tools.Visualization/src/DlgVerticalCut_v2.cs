/*
 * Drives a tool window that slices 3D grid-based HDF data shown on the map and opens the result in
 * a new map window. ValidateWindow runs every HDF grid, vector and particle layer in the map
 * through VerifyFiles, which sorts the 3D ones into three lists, and the Load handler binds
 * whatever those lists hold to the combo boxes. Whenever the selected source changes,
 * updateMinMaxValues loads that file's grid into _currentGrid and resets the spinner ranges, and
 * choosing a color file narrows the vector and particle lists to files on the same grid. Spinner
 * and radio changes redraw a preview cut line on geoTempLayer, and the cut button fills the shared
 * config and builds the cut layers on a background task, or cancels one that is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.GIS.UI;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.Business;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Navigator;
using DotSpatial.Projections.Forms;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Tools;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// Tool used to perform a vertical cut in a gridBased HDFFile and represetnt it on a new Window
    /// </summary>
    public partial class DlgVerticalCut_v2 : GenericMapToolWindow
    {
        #region Local variables
        /// <summary>
        /// Grid of the file chosen in updateMinMaxValues, kept after that file is closed; null
        /// means no source is selected, which disables the coordinate and cut groups. Its JUB, IUB
        /// and projection string set the spinner ranges and place the preview cut line.
        /// </summary>
        private Grid _currentGrid;
        /// <summary>
        /// Single configuration shared by the distortion text box binding and the cut button, which
        /// writes the start and end indices and the direction into it before handing it to
        /// LayerFactory.
        /// </summary>
        VerticalCutConfiguration config = new VerticalCutConfiguration();
        /// <summary>
        /// Color (grid data) layers that VerifyFiles accepted as cuttable. ValidateWindow requires
        /// at least one entry, and Load binds this list to the color combo box.
        /// </summary>
        private System.Collections.Generic.IList<CalviNor.GIS.LayerManager.PresistableLayer> hdfColorFilesCutable = new System.Collections.Generic.List<CalviNor.GIS.LayerManager.PresistableLayer>();
        /// <summary>
        /// Vector layers accepted by VerifyFiles. updateVectorBindingSource filters this list
        /// against the selected color file and rebinds the arrows combo box to the result, leaving
        /// this list itself unchanged.
        /// </summary>
        private System.Collections.Generic.IList<CalviNor.GIS.LayerManager.PresistableLayer> hdfVectorFilesCutable = new System.Collections.Generic.List<CalviNor.GIS.LayerManager.PresistableLayer>();
        /// <summary>
        /// Particle layers accepted by VerifyFiles, filtered by updateParticleBindingSource in the
        /// same way as the vector list.
        /// </summary>
        private System.Collections.Generic.IList<CalviNor.GIS.LayerManager.PresistableLayer> hdfParticleFilesCutable = new System.Collections.Generic.List<CalviNor.GIS.LayerManager.PresistableLayer>();

        /// <summary>
        /// Returns an empty string when the window can open, otherwise the message to show. It
        /// first needs at least one HDF grid, vector or particle layer in the map, then runs each
        /// such layer through VerifyFiles and requires at least one 3D color layer; vector and
        /// particle files alone are not enough.
        /// </summary>
        public override string ValidateWindow()
        {
            // Sum of the three layer counts, so any single nonzero count passes: 0 grid, 2 vector
            // and 0 particle layers give 2 and checking continues.
            if (LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFGridDataAnimation).Count +
                LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFVectorAnimation).Count +
                LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFParticleAnimation).Count == 0)
            {
                return "Need to have at least one hdf layer in map (polygon, vector or particle)";
            }
            // Binds config here as well as in Load, so the distortion text box has a data object
            // from this point on.
            verticalCutConfigurationBindingSource.DataSource = config;
            // Each candidate is opened and tested; VerifyFiles appends accepted layers to the
            // matching list, adding to whatever the lists already hold.
            foreach (var pl in LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFGridDataAnimation))
            {
                VerifyFiles(pl);
            }
            foreach (var pl in LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFVectorAnimation))
            {
                VerifyFiles(pl);
            }
            foreach (var pl in LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFParticleAnimation))
            {
                VerifyFiles(pl);
            }
            // Reached when layers exist but none has the vertical grid, water-point mask and 3D
            // parameter that VerifyFiles looks for.
            if (hdfColorFilesCutable.Count == 0 && hdfVectorFilesCutable.Count == 0 && hdfParticleFilesCutable.Count == 0)
            {
                return "HDF contains no 3D data";
            }
            // A cut needs a color file, because the vector and particle lists are later filtered
            // against the selected color file's grid.
            if (hdfColorFilesCutable.Count == 0)
            {
                return "Need to provide at least one 3D polygon (color) HDF for the vertical cut ";
            }

            return string.Empty;
        }

        /// <summary>
        /// Opens the layer's HDF file and adds the layer to the list for its type when the file has
        /// a /Grid/VerticalZ group, a /Grid/WaterPoints3D dataset and a 3D parameter. An empty
        /// translated X name for a vector layer leaves it out, and any exception is shown in a
        /// message box with the layer left out.
        /// </summary>
        public void VerifyFiles(CalviNor.GIS.LayerManager.PresistableLayer pl)
        {
            try
            {
                // The lock on the HDFReader type object serialises this file access with any other
                // code that locks the same object.
                lock (typeof(HDFReader))
                {
                    var proj4 = pl.Layer.Proj4Projection;
                    // Lat/lon projections load the grid in geographic coordinates; an empty
                    // projection string leaves geo false.
                    bool geo = false;
                    if (!string.IsNullOrEmpty(proj4))
                    {
                        geo = DotSpatial.Projections.ProjectionInfo.FromProj4String(proj4).IsLatLon;
                    }

                    string gridRootPath = pl.GetHDFRootGroup();
                    using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(pl.FileName, gridRootPath, geo))
                    {
                        // Both checks are used below: the VerticalZ group and the WaterPoints3D
                        // dataset must exist for any layer type to be accepted.
                        bool zFound = hdf.GetReader(pl.FileName).CheckIfGroupExists("/Grid/VerticalZ");
                        bool maskFound = hdf.GetReader(pl.FileName).CheckIfDataSetExists("/Grid/WaterPoints3D");
                        bool is3D = false;
                        if (pl.LayerType == PresistableLayer.LayerTypes.HDFGridDataAnimation)
                        {
                            HDFGridDataAnimation hdfgda = pl.Layer as HDFGridDataAnimation;
                            string name = hdfgda.ParameterName;
                            // The parameter counts as 3D only when its dataset has rank 3; a
                            // missing dataset leaves is3D false.
                            HDFDataSet dataset = hdf.HDFDataSets.FirstOrDefault(x => x.Parameter.Name == name);
                            if (dataset != null)
                            {
                                is3D = dataset.Rank == 3;
                            }
                        }
                        else if (pl.LayerType == PresistableLayer.LayerTypes.HDFVectorAnimation)
                        {
                            HDFVectorAnimation hdfgda = pl.Layer as HDFVectorAnimation;
                            string parameter_x, parameter_y, parameter_z;
                            // The vector parameter name is split into its X and Y component names;
                            // the Z component name is derived from the X one below.
                            ParameterManager.Instance.TranslateXYNames(hdfgda.ParameterName, out parameter_x, out parameter_y);
                            if (parameter_x.Length == 0)
                            {
                                return;
                            }
                            // Path-style names swap the /X/ segment for /Z/. Other names swap the
                            // last character: a trailing U becomes W, so a name ending in U turns
                            // into the same name ending in W, and any other last character becomes
                            // Z.
                            if (parameter_x.Contains("/"))
                            {
                                parameter_z = parameter_x.Replace("/X/", "/Z/");
                            }
                            else
                            {
                                if (parameter_x.EndsWith("U"))
                                {
                                    parameter_z = parameter_x.Substring(0, parameter_x.Length - 1) + "W";
                                }
                                else
                                {
                                    parameter_z = parameter_x.Substring(0, parameter_x.Length - 1) + "Z";
                                }
                            }

                            HDFDataSet dataset_x = hdf.HDFDataSets.FirstOrDefault(x => x.Parameter.Name == parameter_x);
                            HDFDataSet dataset_y = hdf.HDFDataSets.FirstOrDefault(x => x.Parameter.Name == parameter_y);
                            HDFDataSet dataset_z = hdf.HDFDataSets.FirstOrDefault(x => x.Parameter.Name == parameter_z);
                            // All three components must exist and be rank 3, so a vector field
                            // with only X and Y components is rejected.
                            if (dataset_x != null && dataset_y != null && dataset_z != null &&
                                dataset_x.Rank == 3 && dataset_y.Rank == 3 && dataset_z.Rank == 3)
                            {
                                is3D = true;
                            }
                        }
                        else if (pl.LayerType == PresistableLayer.LayerTypes.HDFParticleAnimation)
                        {
                            // Particle layers are taken as 3D without a dataset check, but still
                            // need the vertical grid and mask found above.
                            is3D = true;
                        }

                        // Only layers passing all three tests are stored, each in the list
                        // matching its type.
                        if (zFound && maskFound && is3D)
                        {
                            if (pl.LayerType == PresistableLayer.LayerTypes.HDFGridDataAnimation)
                            {
                                hdfColorFilesCutable.Add(pl);
                            }
                            else if (pl.LayerType == PresistableLayer.LayerTypes.HDFVectorAnimation)
                            {
                                hdfVectorFilesCutable.Add(pl);

                            }
                            else if (pl.LayerType == PresistableLayer.LayerTypes.HDFParticleAnimation)
                            {
                                hdfParticleFilesCutable.Add(pl);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported per layer, so one bad file does not stop ValidateWindow from
                // checking the remaining layers.
                System.Windows.Forms.MessageBox.Show("Error ocurred in verifying files!\n" + ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ConstructorAndLoad
        /// <summary>
        /// Builds the designer controls; the spinner ValueChanged handler is not attached here but
        /// through enableUpdateEvents.
        /// </summary>
        public DlgVerticalCut_v2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the three lists, enables each source only when its list has entries, then sizes
        /// the spinners and starts watching selection changes. Color and arrow sources are checked
        /// on when available; the particle source is only enabled, so it starts unchecked. Errors
        /// are shown in a message box.
        /// </summary>
        private void DlgVerticalCut_Load(object sender, EventArgs e)
        {
            try
            {
                verticalCutConfigurationBindingSource.DataSource = config;
                presistableLayerBindingSourceColor.DataSource = hdfColorFilesCutable;
                if(presistableLayerBindingSourceColor.Count == 0)
                {
                    presistableLayerKryptonComboBox.Enabled = false;
                    kryptonCheckBoxColor.Enabled = false;
                }
                else
                {
                    kryptonCheckBoxColor.Checked = true;
                }
                presistableLayerBindingSourceArrows.DataSource = hdfVectorFilesCutable;
                if(presistableLayerBindingSourceArrows.Count == 0)
                {
                    kryptonComboBoxArrows.Enabled = false;
                    kryptonCheckBoxArrows.Enabled = false;
                }
                else
                {
                    kryptonCheckBoxArrows.Checked = true;
                }
                presistableLayerBindingSourceParticle.DataSource = hdfParticleFilesCutable;
                if (presistableLayerBindingSourceParticle.Count == 0)
                {
                    kryptonComboBoxParticle.Enabled = false;
                    kryptonCheckBoxParticle.Enabled = false;
                }
                else
                {
                   kryptonCheckBoxParticle.Enabled = true;
                }
                // The cut button needs at least one checked source; the three checkbox handlers
                // keep this rule afterwards.
                kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked || kryptonCheckBoxParticle.Checked;
                // enableUpdateEvents adds one subscription and disableUpdateEvents removes one, so
                // the later calls in updateMinMaxValues and the radio handler come in
                // disable/enable pairs to keep the spinner handler attached exactly once.
                enableUpdateEvents();
                updateMinMaxValues();
                // Selection handlers are attached only after the initial binding, so binding the
                // lists above does not trigger reloads.
                presistableLayerBindingSourceColor.CurrentChanged += new EventHandler(presistableLayerBindingSourceColor_CurrentChanged);
                presistableLayerBindingSourceArrows.CurrentChanged += new EventHandler(presistableLayerBindingSourceArrows_CurrentChanged);
                presistableLayerBindingSourceParticle.CurrentChanged += new EventHandler(presistableLayerBindingSourceParticle_CurrentChanged);
                // Runs the color selection logic once by hand so the vector and particle lists are
                // filtered against the first color file.
                this.presistableLayerBindingSourceColor_CurrentChanged(false, null);
                // Adds the scratch layer that shows the preview cut line on this window's map.
                LayerManager.InsertTopLayer(geoTempLayer);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error ocurred in load!\n" + ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
          
        }

        /// <summary>
        /// A new particle selection reloads the grid, but updateMinMaxValues uses it only when the
        /// color and arrows checkboxes are both off.
        /// </summary>
        private void presistableLayerBindingSourceParticle_CurrentChanged(object sender, EventArgs e)
        {
            updateMinMaxValues();
        }

        /// <summary>
        /// A new arrows selection reloads the grid, used only when the color checkbox is off.
        /// </summary>
        private void presistableLayerBindingSourceArrows_CurrentChanged(object sender, EventArgs e)
        {
            updateMinMaxValues();
        }

        /// <summary>
        /// A new color file reloads the grid and refilters the vector and particle lists so they
        /// only offer files that match its grid.
        /// </summary>
        private void presistableLayerBindingSourceColor_CurrentChanged(object sender, EventArgs e)
        {
            updateMinMaxValues();
            if (hdfVectorFilesCutable.Count > 0)
            {
                updateVectorBindingSource();
            }
            if (hdfParticleFilesCutable.Count > 0)
            {
                updateParticleBindingSource();
            }
        }

        /// <summary>
        /// Rebinds the arrows combo box to the vector layers whose grid matches the selected color
        /// file: same ILB, IUB, JLB and JUB, same number of layers, and at least one time instant
        /// in common. Each vector file is opened with the geo flag of the color file. When none
        /// match, the arrows source is disabled and unchecked; otherwise it is enabled and checked,
        /// which through its CheckedChanged handler also updates the cut button.
        /// </summary>
        private void updateVectorBindingSource()
        {
            try
            {
                if (presistableLayerBindingSourceColor.Current != null)
                {
                    string path = ((CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current).FileName;
                    var proj4 = ((CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current).Layer.Proj4Projection;
                    bool geo = false;
                    if (!string.IsNullOrEmpty(proj4))
                    {
                        geo = DotSpatial.Projections.ProjectionInfo.FromProj4String(proj4).IsLatLon;
                    }
                    IList<PresistableLayer> hdfVectorFilesCompatible = new List<PresistableLayer>();
                    string gridRootPath = ((CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current).GetHDFRootGroup();
                    using (var hdfColor = HDFFileHandler.LoadGridBasedHDFFile(path, gridRootPath, geo))
                    {
                        Grid gridColor = hdfColor.Grid;
                        foreach (PresistableLayer vectorPv in hdfVectorFilesCutable)
                        {
                            string gridRootPathVector = vectorPv.GetHDFRootGroup();
                            using (var hdfVector = HDFFileHandler.LoadGridBasedHDFFile(vectorPv.FileName, gridRootPathVector, geo))
                            {
                                Grid gridVector = hdfVector.Grid;
                                // For example, two grids of the same extent with 10 layers each
                                // still fail this test if their instant lists share no value.
                                if (gridVector.ILB == gridColor.ILB && gridVector.IUB == gridColor.IUB &&
                                    gridVector.JLB == gridColor.JLB && gridVector.JUB == gridColor.JUB &&
                                    hdfColor.NumberOfLayers == hdfVector.NumberOfLayers &&
                                    hdfColor.Instants.Intersect(hdfVector.Instants).Any())
                                {
                                    hdfVectorFilesCompatible.Add(vectorPv);
                                }
                            }
                        }
                        presistableLayerBindingSourceArrows.DataSource = hdfVectorFilesCompatible;
                        // ResetBindings makes the combo box reread the new list.
                        presistableLayerBindingSourceArrows.ResetBindings(false);
                        if (presistableLayerBindingSourceArrows.Count == 0)
                        {
                            kryptonComboBoxArrows.Enabled = false;
                            kryptonCheckBoxArrows.Enabled = false;
                            kryptonCheckBoxArrows.Checked = false;
                        }
                        else
                        {
                            kryptonComboBoxArrows.Enabled = true;
                            kryptonCheckBoxArrows.Enabled = true;
                            kryptonCheckBoxArrows.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same filter as updateVectorBindingSource, applied to particle files and the particle
        /// combo box; a match checks the particle source on, even though Load leaves it unchecked.
        /// </summary>
        private void updateParticleBindingSource()
        {
            try
            {
                if (presistableLayerBindingSourceColor.Current != null)
                {
                    string path = ((CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current).FileName;
                    var proj4 = ((CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current).Layer.Proj4Projection;
                    bool geo = false;
                    if (!string.IsNullOrEmpty(proj4))
                    {
                        geo = DotSpatial.Projections.ProjectionInfo.FromProj4String(proj4).IsLatLon;
                    }
                    IList<PresistableLayer> hdfParticleFilesCompatible = new List<PresistableLayer>();
                    string gridRootPath = ((CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current).GetHDFRootGroup();
                    using (var hdfColor = HDFFileHandler.LoadGridBasedHDFFile(path, gridRootPath, geo))
                    {
                        Grid gridColor = hdfColor.Grid;
                        foreach (PresistableLayer particlePv in hdfParticleFilesCutable)
                        {
                            string gridRootPathParticle = particlePv.GetHDFRootGroup();
                            using (var hdfParticle = HDFFileHandler.LoadGridBasedHDFFile(particlePv.FileName, gridRootPathParticle, geo))
                            {
                                Grid gridParticle = hdfParticle.Grid;
                                if (gridParticle.ILB == gridColor.ILB && gridParticle.IUB == gridColor.IUB &&
                                    gridParticle.JLB == gridColor.JLB && gridParticle.JUB == gridColor.JUB &&
                                    hdfColor.NumberOfLayers == hdfParticle.NumberOfLayers &&
                                    hdfColor.Instants.Intersect(hdfParticle.Instants).Any())
                                {
                                    hdfParticleFilesCompatible.Add(particlePv);
                                }
                            }
                        }
                        presistableLayerBindingSourceParticle.DataSource = hdfParticleFilesCompatible;
                        presistableLayerBindingSourceParticle.ResetBindings(false);
                        if (presistableLayerBindingSourceParticle.Count == 0)
                        {
                            kryptonComboBoxParticle.Enabled = false;
                            kryptonCheckBoxParticle.Enabled = false;
                            kryptonCheckBoxParticle.Checked = false;
                        }
                        else
                        {
                            kryptonComboBoxParticle.Enabled = true;
                            kryptonCheckBoxParticle.Enabled = true;
                            kryptonCheckBoxParticle.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picks the source whose grid drives the spinners: the selected color file if its checkbox
        /// is on, else the arrows file, else the particle file. It loads that file's grid into
        /// _currentGrid, sets each spinner range from 1 to the grid's upper bound, and resets the
        /// cut to the horizontal layout. With no usable source _currentGrid stays null and the
        /// coordinate and cut groups are disabled.
        /// </summary>
        private void updateMinMaxValues()
        {
            CalviNor.GIS.LayerManager.PresistableLayer pl = null;
            if (kryptonCheckBoxColor.Checked)
            {
                if (presistableLayerBindingSourceColor.Current != null)
                {
                    pl = (CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceColor.Current;
                }
            }
            else if (kryptonCheckBoxArrows.Checked)
            {
                if (presistableLayerBindingSourceArrows.Current != null)
                {
                    pl = (CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceArrows.Current;
                }
            }
            else if (kryptonCheckBoxParticle.Checked)
            {
                if (presistableLayerBindingSourceParticle.Current != null)
                {
                    pl = (CalviNor.GIS.LayerManager.PresistableLayer)presistableLayerBindingSourceParticle.Current;
                }
            }
            // Cleared first so an empty selection leaves no grid from an earlier source.
            _currentGrid = null;
            if (pl != null && !string.IsNullOrEmpty(pl.FileName))
            {
                // Spinner events are detached while the ranges change, so clamping values to new
                // ranges does not redraw the cut line with half-set limits.
                disableUpdateEvents();
                //Read first grid and init Studio Values
                bool geo = false;
                if (!string.IsNullOrEmpty(pl.Layer.Proj4Projection))
                {
                    DotSpatial.Projections.ProjectionInfo proj = DotSpatial.Projections.ProjectionInfo.FromProj4String(pl.Layer.Proj4Projection);
                    if (proj != null)
                    {
                        geo = proj.IsLatLon;
                    }
                }

                string gridRootPath = pl.GetHDFRootGroup();
                using (var fileGB = HDFFileHandler.LoadGridBasedHDFFile(pl.FileName, gridRootPath, geo))
                {
                    _currentGrid = fileGB.Grid;
                    if(_currentGrid != null)
                    {
                        _currentGrid.ProjProjectionString = pl.Layer.Proj4Projection;
                        // Ranges are 1-based: for a grid with JUB 50, IUB 40 and 10 layers, X runs
                        // 1..50, Y 1..40 and Z 1..10. updateCutLineLayer subtracts 1 to get the
                        // 0-based cell index.
                        kryptonNumericUpDownStartX.Minimum = 1;
                        kryptonNumericUpDownStartX.Maximum = fileGB.Grid.JUB;
                        kryptonNumericUpDownEndX.Minimum = 1;
                        kryptonNumericUpDownEndX.Maximum = fileGB.Grid.JUB;
                        kryptonNumericUpDownStartY.Minimum = 1;
                        kryptonNumericUpDownStartY.Maximum = fileGB.Grid.IUB;
                        kryptonNumericUpDownEndY.Minimum = 1;
                        kryptonNumericUpDownEndY.Maximum = fileGB.Grid.IUB;
                        kryptonNumericUpDownStartZ.Minimum = 1;
                        kryptonNumericUpDownStartZ.Maximum = fileGB.NumberOfLayers;
                        kryptonNumericUpDownEndZ.Minimum = 1;
                        kryptonNumericUpDownEndZ.Maximum = fileGB.NumberOfLayers;
                    }
                }
                enableUpdateEvents();
                // Setting Checked to true raises no event when it is already true, so the handler
                // is called directly below to reset the spinner values.
                kryptonRadioButton1.Checked = true;
                if (_currentGrid != null)
                {
                    kryptonRadioButton1_CheckedChanged(this, null);
                }
            }
            // The coordinate group and the group holding the cut button are usable only with a
            // loaded grid, which the cut code reads.
            kryptonHeaderGroup4.Enabled = _currentGrid != null;
            kryptonHeaderGroup3.Enabled = _currentGrid != null;
        }

        /// <summary>
        /// While a cut runs, the button cancels it through cts and restores the idle label and
        /// icon. Otherwise it copies each checked source (file, parameter, root group and a cloned
        /// style), writes the spinner values into config, rejects a one-cell cut line, and runs
        /// LayerFactory.CreateVerticalCutLayers on a background task that fills a new map window's
        /// LayerManager. Without cancellation the window is then docked and shown; after
        /// cancellation its layers and controls are disposed.
        /// </summary>
        private async void kryptonButton1_Click(object sender, EventArgs e)
        {
            if(runningBackgroundTask == true)
            {
                cts.Cancel();
                kryptonLabel5.Text = "Press to create cut window ->";
                kryptonButtonDoCut.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
            }
            else
            {
                MapWindow3 mapWindow = new MapWindow3();
                try
                {
                    // _currentGrid is set here because the group holding this button is enabled
                    // only when a grid is loaded.
                    config.Geographic = _currentGrid.GeographicCoordinates;
                    string colorFileName = string.Empty;
                    string parameterName = string.Empty;
                    string colorRootGroup = string.Empty;
                    LayerStyle colorStyle = null;
                    if (kryptonCheckBoxColor.Checked)
                    {
                        CalviNor.GIS.LayerManager.PresistableLayer pl = presistableLayerBindingSourceColor.Current as CalviNor.GIS.LayerManager.PresistableLayer;
                        HDFGridDataAnimation hdfgda = pl.Layer as HDFGridDataAnimation;
                        colorFileName = hdfgda.FileName;
                        parameterName = hdfgda.ParameterName;
                        colorRootGroup = pl.GetHDFRootGroup();
                        // Styles are cloned so the cut window's settings, such as drawing
                        // non-compute points in dark gray, leave the source layer's style
                        // unchanged.
                        colorStyle = pl.LayerStyle.Clone();
                        colorStyle.DrawNonComputePoints = kryptonCheckBox1.Checked;
                        colorStyle.NonComputePointsColor = System.Drawing.Color.DarkGray;
                    }
                    string arrowsFileName = string.Empty;
                    string arrowParameter = string.Empty;
                    string arrowRootGroup = string.Empty;
                    LayerStyle arrowStyle = null;
                    if (kryptonCheckBoxArrows.Checked)
                    {
                        CalviNor.GIS.LayerManager.PresistableLayer pl = presistableLayerBindingSourceArrows.Current as CalviNor.GIS.LayerManager.PresistableLayer;
                        HDFVectorAnimation hdfgda = pl.Layer as HDFVectorAnimation;
                        arrowsFileName = hdfgda.FileName;
                        arrowParameter = hdfgda.ParameterName;
                        arrowRootGroup = pl.GetHDFRootGroup();
                        arrowStyle = pl.LayerStyle.Clone();
                    }
                    string particleFileName = string.Empty;
                    string particleParameterName = string.Empty;
                    string particleRootGroup = string.Empty;
                    LayerStyle particleStyle = null;
                    if (kryptonCheckBoxParticle.Checked)
                    {
                        CalviNor.GIS.LayerManager.PresistableLayer pl = presistableLayerBindingSourceParticle.Current as CalviNor.GIS.LayerManager.PresistableLayer;
                        HDFParticleAnimation hdfgda = pl.Layer as HDFParticleAnimation;
                        particleFileName = hdfgda.FileName;
                        particleParameterName = hdfgda.ParameterName;
                        particleRootGroup = pl.GetHDFRootGroup();
                        particleStyle = pl.LayerStyle.Clone();
                    }
                    // Spinner axes map to grid indices: Y gives I, X gives J and Z gives K, all
                    // still 1-based.
                    config.StartI = Convert.ToInt32(kryptonNumericUpDownStartY.Value);
                    config.StartJ = Convert.ToInt32(kryptonNumericUpDownStartX.Value);
                    config.StartK = Convert.ToInt32(kryptonNumericUpDownStartZ.Value);
                    config.EndI = Convert.ToInt32(kryptonNumericUpDownEndY.Value);
                    config.EndJ = Convert.ToInt32(kryptonNumericUpDownEndX.Value);
                    config.EndK = Convert.ToInt32(kryptonNumericUpDownEndZ.Value);
                    // The first radio button selects a cut along a row (Horizontal in config), the
                    // second a cut along a column.
                    if (kryptonRadioButton1.Checked)
                    {
                        config.CutDirection = VerticalCutConfiguration.VerticalCutDirections.Horizontal;
                    }
                    else
                    {
                        config.CutDirection = VerticalCutConfiguration.VerticalCutDirections.Vertical;
                    }

                    // A horizontal cut needs EndX to differ from StartX and a vertical one EndY to
                    // differ from StartY; StartX 7 and EndX 7 give a difference of 0, and the cut
                    // stops here.
                    if ((config.CutDirection == VerticalCutConfiguration.VerticalCutDirections.Horizontal && (Convert.ToInt32(kryptonNumericUpDownEndX.Text) - Convert.ToInt32(kryptonNumericUpDownStartX.Text)) == 0) ||
                        (config.CutDirection == VerticalCutConfiguration.VerticalCutDirections.Vertical && (Convert.ToInt32(kryptonNumericUpDownEndY.Text) - Convert.ToInt32(kryptonNumericUpDownStartY.Text)) == 0))
                    {
                        System.Windows.Forms.MessageBox.Show("Cut line with only one cell. Please select a line with at least two cells", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    // Source and coordinate groups are locked while the task runs so config and
                    // the selections stay fixed; the button stays live as the cancel control.
                    kryptonHeaderGroup1.Enabled = false;
                    kryptonHeaderGroup4.Enabled = false;
                    kryptonLabel5.Text = "Press to cancel ->";
                    kryptonButtonDoCut.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Cancel3;
                    StartProgress(100); ;
                    // Progress from the background task reaches ReportProgressUpdate through
                    // progressIndicator_ProgressChanged.
                    progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);
                    mapWindow.MapControl.ShowMouseCoordinates = false;
                    mapWindow.CloseButton = true;
                    mapWindow.CloseButtonVisible = true;
                    mapWindow.HideOnClose = false;
                    // The cut window gets its own LayerManager tied to its own map, sharing only
                    // the style manager with this window.
                    mapWindow.LayerManager = new LayerManager(true);
                    mapWindow.StyleManager = this.StyleManager;
                    mapWindow.TabText = "Vertical Cut";
                    mapWindow.CloseButton = true;
                    mapWindow.LayerManager.Map = mapWindow.Map;
                    // Layer building runs off the UI thread; the await resumes here when the task
                    // completes, fails or stops on the cts token.
                    await System.Threading.Tasks.Task.Factory.StartNew(() => LayerFactory.CreateVerticalCutLayers(mapWindow.LayerManager, this.StyleManager, config,
                        colorFileName, parameterName, colorRootGroup, colorStyle,
                        arrowsFileName, arrowParameter, arrowRootGroup, arrowStyle,
                        particleFileName, particleParameterName, particleRootGroup, particleStyle, progressIndicator, cts.Token));
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                // The cancellation flag decides between showing the new window and tearing it
                // down.
                if (!cts.IsCancellationRequested)
                {
                    mapWindow.Show(this.DockPanel);
                    mapWindow.FormClosing += mapWindow_FormClosing;
                    mapWindow.LayerManager.ForceRefresh(true, false);
                }
                else
                {
                    mapWindow.LayerManager.RemoveAllLayers();
                    mapWindow.LayerManager = null;
                    mapWindow.MapControl.Dispose();
                    mapWindow.Dispose();
                }
                // The idle label, icon and enabled groups are restored whether the cut finished or
                // was cancelled.
                kryptonLabel5.Text = "Press to create cut window ->";
                kryptonButtonDoCut.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
                kryptonHeaderGroup1.Enabled = true;
                kryptonHeaderGroup4.Enabled = true;
                EndProgress();
            }
            
        }

        /// <summary>
        /// Passes the (percent, message) pair straight to ReportProgressUpdate.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }

        /// <summary>
        /// Rebuilds the single CutLine geometry in geoTempLayer from the centers of the cells on
        /// the chosen row or column, reprojects it when a transformation is found, and refreshes
        /// the map. Spinner values are 1-based and are converted to 0-based indices. Errors show
        /// only their message.
        /// </summary>
        private void updateCutLineLayer()
        {
            try
            {
                NamedGeometryProvider dataProvider = (NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource;
                // The provider's geometries are cleared first so only the current line is drawn;
                // with no grid the map is refreshed with no line at all.
                dataProvider.NamedGeometryCollection.NamedGeometries.Clear();
                //Prepare a scratch workbench to hold the data and draw it on the map
                if (_currentGrid != null)
                {
                    IList<Coordinate> coors = new List<Coordinate>();
                    if (kryptonRadioButton1.Checked)
                    {
                        // Horizontal case: row i is fixed from StartY and the line runs along
                        // columns; StartX 1 and EndX 5 give j from 0 to 4, five cell centers.
                        int startJ = Convert.ToInt32(kryptonNumericUpDownStartX.Value) - 1;
                        int endJ = Convert.ToInt32(kryptonNumericUpDownEndX.Value) - 1;
                        int i = Convert.ToInt32(kryptonNumericUpDownStartY.Value) - 1;
                        if (endJ > _currentGrid.JUB - 1)
                        {
                            throw new Exception("Can not select a profile of only one cell wide. chose another direction or select a new grid.");
                        }
                        for (int j = startJ; j <= endJ; j++)
                        {
                            coors.Add(_currentGrid.GetCenter(i, j));
                        }
                    }
                    else
                    {
                        // Vertical case: column j is fixed from StartX and the line runs along
                        // rows from StartY to EndY.
                        int j = Convert.ToInt32(kryptonNumericUpDownStartX.Value) - 1;
                        int startI = Convert.ToInt32(kryptonNumericUpDownStartY.Value) - 1;
                        int endI = Convert.ToInt32(kryptonNumericUpDownEndY.Value) - 1;
                        if (endI > _currentGrid.IUB - 1)
                        {
                            throw new Exception("Can not select a profile of only one cell wide. chose another direction or select a new grid.");
                        }
                        for (int i = startI; i <= endI; i++)
                        {
                            coors.Add(_currentGrid.GetCenter(i, j));
                        }
                    }
                    // Target projection is WGS84 when mouse coordinates are shown in WGS84, else
                    // the layer manager's projection, else an empty string; the source is the
                    // projection stored on the grid in updateMinMaxValues.
                    string target = "";
                    string source = _currentGrid.ProjProjectionString;
                    if (LayerManager.TransformMouseCoordinatesToWGS84)
                    {
                        target = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                    }
                    else if(LayerManager.ProjectionInfo != null)
                    {
                        target = LayerManager.ProjectionInfo.ToProj4String();
                    }
                    var transform = GIS.LayerManager.LayerManager.CreateCoordinateTransformationBetweenLayers(source, target);
                    // With no transformation the cell centers are used as they are.
                    if(transform == null)
                    {
                        dataProvider.NamedGeometryCollection.NamedGeometries.Add(new NamedGeometry("CutLine",
                          NetTopologySuite.Geometries.GeometryFactory.Default.CreateLineString(coors.ToArray())));
                    }
                    else
                    {
                        dataProvider.NamedGeometryCollection.NamedGeometries.Add(new NamedGeometry("CutLine",
                            DotSpatial.Projections.GeometryTransform.TransformLineString(NetTopologySuite.Geometries.GeometryFactory.Default.CreateLineString(coors.ToArray()), transform.Source, transform.Target, NetTopologySuite.Geometries.GeometryFactory.Default)));
                    }
                }
                LayerManager.ForceRefresh();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the closed cut window's layers, drops its LayerManager and disposes its map
        /// control.
        /// </summary>
        void mapWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            MapWindow3 mapWindow = sender as MapWindow3;
            mapWindow.LayerManager.RemoveAllLayers();
            mapWindow.LayerManager = null;
            mapWindow.MapControl.Dispose();
        }

        /// <summary>
        /// The cut button stays enabled while at least one of the three sources is checked.
        /// </summary>
        private void kryptonCheckBoxColor_CheckedChanged(object sender, EventArgs e)
        {

            kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked || kryptonCheckBoxParticle.Checked;
        }

        private void kryptonCheckBoxArrows_CheckedChanged(object sender, EventArgs e)
        {
            kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked || kryptonCheckBoxParticle.Checked;
        }

        /// <summary>
        /// Resets the X and Y spinner ranges from _currentGrid and lays out the fields for the
        /// chosen direction, then redraws the cut line. Horizontal cuts fix a row in StartY
        /// (labelled Cut), hide EndY and span X from 1 to its maximum; vertical cuts fix a column
        /// in StartX, hide EndX and span Y. EndZ is set to the top layer in both cases. Events are
        /// detached so these changes do not each redraw the line.
        /// </summary>
        private void kryptonRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (_currentGrid != null)
            {
                disableUpdateEvents();
                kryptonNumericUpDownStartX.Minimum = 1;
                kryptonNumericUpDownStartX.Maximum = _currentGrid.JUB;
                kryptonNumericUpDownEndX.Minimum = 1;
                kryptonNumericUpDownEndX.Maximum = _currentGrid.JUB;
                kryptonNumericUpDownStartY.Minimum = 1;
                kryptonNumericUpDownStartY.Maximum = _currentGrid.IUB;
                kryptonNumericUpDownEndY.Minimum = 1;
                kryptonNumericUpDownEndY.Maximum = _currentGrid.IUB;
                if (kryptonRadioButton1.Checked)
                {
                    kryptonLabel3.Visible = false;
                    kryptonNumericUpDownEndY.Visible = false;
                    kryptonLabel7.Visible = true;
                    kryptonNumericUpDownEndX.Visible = true;
                    // The fixed row defaults to the middle: a Maximum of 40 gives floor(20) + 1 =
                    // 21, and 31 gives floor(15.5) + 1 = 16.
                    kryptonNumericUpDownStartY.Value = Math.Floor(kryptonNumericUpDownStartY.Maximum / 2) + 1;
                    kryptonLabel8.Text = "Cut";
                    kryptonLabel2.Text = "Start X";
                    kryptonNumericUpDownStartX.Value = 1;
                    kryptonNumericUpDownEndX.Value = kryptonNumericUpDownEndX.Maximum;
                    kryptonNumericUpDownEndZ.Value = kryptonNumericUpDownEndZ.Maximum;
                }
                else
                {
                    kryptonLabel3.Visible = true;
                    kryptonNumericUpDownEndY.Visible = true;
                    kryptonLabel7.Visible = false;
                    kryptonNumericUpDownEndX.Visible = false;
                    kryptonNumericUpDownStartX.Value = Math.Floor(kryptonNumericUpDownStartX.Maximum / 2) + 1;
                    kryptonLabel8.Text = "Start Y";
                    kryptonLabel2.Text = "Cut";
                    kryptonNumericUpDownStartY.Value = 1;
                    kryptonNumericUpDownEndY.Value = kryptonNumericUpDownEndY.Maximum;
                    kryptonNumericUpDownEndZ.Value = kryptonNumericUpDownEndZ.Maximum;
                }
                enableUpdateEvents();
                updateCutLineLayer();
            }
        }

        /// <summary>
        /// Ties the start and end limits together so the start stays below the end: StartX can go
        /// no higher than one below EndX and EndX no lower than one above StartX, or StartY and
        /// EndY for vertical cuts. For example EndX 20 and StartX 1 give StartX.Maximum 19 and
        /// EndX.Minimum 2. Math.Max with JLB + 1 or ILB + 1 keeps the start maximum from dropping
        /// below that bound. The line is then redrawn.
        /// </summary>
        private void kryptonNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (kryptonRadioButton1.Checked)
            {
                kryptonNumericUpDownStartX.Maximum = Math.Max(kryptonNumericUpDownEndX.Value - 1, _currentGrid.JLB + 1);
                kryptonNumericUpDownEndX.Minimum = kryptonNumericUpDownStartX.Value + 1;
            }
            else
            {
                kryptonNumericUpDownStartY.Maximum = Math.Max(kryptonNumericUpDownEndY.Value - 1, _currentGrid.ILB + 1);
                kryptonNumericUpDownEndY.Minimum = kryptonNumericUpDownStartY.Value + 1;
            }
            updateCutLineLayer();
        }

        /// <summary>
        /// Attaches the shared ValueChanged handler to the four X and Y spinners; the Z spinners
        /// get none.
        /// </summary>
        private void enableUpdateEvents()
        {
            kryptonNumericUpDownStartX.ValueChanged += new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
            kryptonNumericUpDownEndX.ValueChanged += new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
            kryptonNumericUpDownStartY.ValueChanged += new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
            kryptonNumericUpDownEndY.ValueChanged += new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
        }

        /// <summary>
        /// Removes one subscription from each of the four spinners, the counterpart of
        /// enableUpdateEvents.
        /// </summary>
        private void disableUpdateEvents()
        {
            kryptonNumericUpDownStartX.ValueChanged -= new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
            kryptonNumericUpDownEndX.ValueChanged -= new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
            kryptonNumericUpDownStartY.ValueChanged -= new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
            kryptonNumericUpDownEndY.ValueChanged -= new System.EventHandler(this.kryptonNumericUpDown_ValueChanged);
        }
        #endregion

        /// <summary>
        /// Detaches the spinner handler and the color and arrows selection handlers as the window
        /// closes.
        /// </summary>
        private void DlgVerticalCut_v2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            disableUpdateEvents();
            presistableLayerBindingSourceColor.CurrentChanged -= presistableLayerBindingSourceColor_CurrentChanged;
            presistableLayerBindingSourceArrows.CurrentChanged -= presistableLayerBindingSourceArrows_CurrentChanged;
        }

        /// <summary>
        /// Same button rule as the color and arrows checkbox handlers.
        /// </summary>
        private void kryptonCheckBoxParticle_CheckedChanged(object sender, EventArgs e)
        {
            kryptonButtonDoCut.Enabled = kryptonCheckBoxColor.Checked || kryptonCheckBoxArrows.Checked || kryptonCheckBoxParticle.Checked;
        }

    }
}
