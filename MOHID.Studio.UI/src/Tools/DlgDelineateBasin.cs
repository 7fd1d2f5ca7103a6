/*
 * Runs an external basin-delineation program against a gridded topography layer and loads its
 * results back into the map. On load, the dialog binds the combo box to the grid layers and
 * inserts a temporary vector layer that holds the outlet point. The outlet can be picked on the
 * map or typed in, and both paths keep that layer's first geometry in step with the X/Y boxes. The
 * run button writes a keyword file into the application temp folder and launches the configured
 * executable there with redirected output. When the program exits with code 0, the dialog adds the
 * drainage network and delineation layers and copies the keyword file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using MOHID.Studio.Configuration;
using MOHID.Studio.UI.Properties;
using NetTopologySuite.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The Dialog for delineating a drainage basin
    /// </summary>
    public partial class DlgDelineateBasin : GenericMapToolWindow
    {
        private string helpText, helpTextTitle; private System.Drawing.Image helpImage; // help of the tool (older GenericMapToolWindow fields)
        private IList<IPoint> points = new List<IPoint>();

        public DlgDelineateBasin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the help fields and seeds the outlet boxes, then subscribes CurrentChanged before
        /// assigning DataSource. That order lets the assignment's change of current item reach the
        /// handler, which presets the output paths for the first grid layer.
        /// </summary>
        private void DlgDelineateBasin_Load(object sender, EventArgs e)
        {
            helpText = Resources.DlgDelineateBasin_DlgDelineateBasin_Load_1;
            helpImage = Resources.DelineateBasin;
            helpTextTitle = TabText;
            //initialize values
            double originX = 0;
            double originY = 0;
            // "N2" renders zero as 0.00, using the current culture's decimal separator.
            originXkryptonTextBox.Text = originX.ToString("N2");
            originYkryptonTextBox.Text = originY.ToString("N2");

            presistableLayerBindingSource.CurrentChanged += presistableLayerBindingSource_CurrentChanged;

            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            // The temporary outlet layer lives for as long as the dialog does;
            // DlgDefineComputePoints_FormClosing removes it again.
            LayerManager.InsertTopLayer(geoTempLayer);
            // These handlers are attached only after the seeding above, so setting the initial
            // text does not run outletPoint_TextChanged.
            originXkryptonTextBox.TextChanged += outletPoint_TextChanged;
            originYkryptonTextBox.TextChanged += outletPoint_TextChanged;
        }

        /// <summary>
        /// Moves the first named geometry of the temporary layer to the typed coordinates. If no
        /// point has been picked yet, the collection is empty and nothing moves, but the map is
        /// still refreshed.
        /// </summary>
        private void outletPoint_TextChanged(object sender, EventArgs e)
        {
            NamedGeometryProvider source = (NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource;

            if (source.NamedGeometryCollection.NamedGeometries.Count > 0)
            {
                //change only if exists 
                NamedGeometry geo = source.NamedGeometryCollection.NamedGeometries[0];
                double x = NumberConverter.ConvertToDouble(originXkryptonTextBox.Text);
                double y = NumberConverter.ConvertToDouble(originYkryptonTextBox.Text);
                geo.Geometry = new Point(x, y);
            }

            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Presets all six output paths into the folder of the selected grid's file, for example
        /// that folder plus "Delineation.xy". A null current item, or a layer that is not a
        /// FastGridDataLayer, leaves the text boxes as they are.
        /// </summary>
        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (presistableLayerBindingSource.Current != null)
            {
                var l = presistableLayerBindingSource.Current as PresistableLayer;

                if (l != null)
                {
                    var f = l.Layer as FastGridDataLayer;
                    if (f != null)
                    {
                        //preset filenames
                        string path = Path.GetDirectoryName(f.GridData.FileName);
                        fileNameTextBox.Text = Path.Combine(path, "Delineation.xy");
                        textBoxNetworkFile.Text = Path.Combine(path, "Drainage Network.dnt");
                        textBoxSlope.Text = Path.Combine(path, "CellSlope.dat");
                        textBoxArea.Text = Path.Combine(path, "DrainageArea.dat");
                        textBoxDirection.Text = Path.Combine(path, "DrainageDirection.dat");
                        textBoxBasinGeometry.Text = Path.Combine(path, "BasinGeometryInfo.dat");

                    }
                }
            }
        }

        /// <summary>
        /// Receives the point drawn on the map. The text-box handlers are detached while the
        /// coordinates are written, so outletPoint_TextChanged does not move the old point as a
        /// side effect. The pick mode is then ended and the previous tool restored. The temporary
        /// layer is cleared and given exactly one point, which keeps index 0 as the outlet that the
        /// other handlers read.
        /// </summary>
        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            IPoint p = (IPoint)LayerManager.GetTransformedGeometry(geometry);
            
            originXkryptonTextBox.TextChanged -= outletPoint_TextChanged;
            originYkryptonTextBox.TextChanged -= outletPoint_TextChanged;
            // Unlike the "N2" seed values, these are written at full precision.
            originXkryptonTextBox.Text = p.X.ToString();
            originYkryptonTextBox.Text = p.Y.ToString();
            originXkryptonTextBox.TextChanged += outletPoint_TextChanged;
            originYkryptonTextBox.TextChanged += outletPoint_TextChanged;
            kryptonCheckButton1.Checked = false;
            MapBox.ActiveTool = previousTool;

            //add the temp layer
            NamedGeometryProvider source = (NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource;
            source.NamedGeometryCollection.NamedGeometries.Clear();
            source.AddNamedGeometry(new NamedGeometry(p.ToString(), p));
            LayerManager.ForceRefresh();

        }

        /// <summary>
        /// Undoes the InsertTopLayer call made in DlgDelineateBasin_Load.
        /// </summary>
        private void DlgDefineComputePoints_FormClosing(object sender, FormClosingEventArgs e)
        {
            LayerManager.RemoveLayer(geoTempLayer);
        }


        /// <summary>
        /// Acts as a toggle. Checking stores the active tool and switches to point drawing;
        /// unchecking restores the stored tool. MapBox_GeometryDefined also restores it and
        /// unchecks the button once a point is drawn.
        /// </summary>
        private void kryptonCheckButton1_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButton1.Checked)
            {
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = MapBox.Tools.DrawPoint;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        /// <summary>
        /// Aborts with an error message if the configured executable path does not exist. Otherwise
        /// it writes Basin.dat as keyword/value lines, runs the program, shows its stdout and
        /// stderr in richTextBox1, and loads the outputs only on a clean exit.
        /// </summary>
        private void kryptonButton5_Click(object sender, EventArgs e)
        {
            if (!File.Exists(MOHID.Studio.Configuration.Configuration.CurrentConfiguration.BasinDelineator))
            {
                MessageBox.Show(String.Format(Resources.DlgDelineateBasin_kryptonButton5_Click_1,MOHID.Studio.Configuration.Configuration.CurrentConfiguration.BasinDelineator),
                    Resources.DlgDelineateBasin_kryptonButton5_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Create the enter data
            EnterData e1 = new EnterData(Path.Combine(ConfigurationBase.ApplicationTempFolder, "Basin.dat"),FileAccess.Write,true);
            
            //start basin process
            //Read lastlayer
            PresistableLayer lastLayer = presistableLayerBindingSource.Current as PresistableLayer;
            FastGridDataLayer grid = lastLayer.Layer as FastGridDataLayer;
            //write it to the file
            e1.WriteLine("TOPOGRAPHIC_FILE", grid.GridData.FileName);

            //read tresholdArea
            double value = NumberConverter.ConvertToDouble(kryptonTextBoxTresholdArea.Text);
            e1.WriteLine("TRESHOLD_AREA", value);
            //write it to the file
            e1.WriteLine("DELINEATE_BASIN", kryptonCheckBoxDelineateBasin.Checked);

            // These typed values are used only as a fallback, when the temporary layer holds no
            // picked point.
            double x = NumberConverter.ConvertToDouble(originXkryptonTextBox.Text);
            double y = NumberConverter.ConvertToDouble(originYkryptonTextBox.Text);

            //if check for delineate basin
            //if check for delineation write to file
            if (kryptonCheckBoxDelineateBasin.Checked)
            {
                //get outlet point
                NamedGeometryProvider p = (NamedGeometryProvider) ((VectorLayer) geoTempLayer.Layer).DataSource;
                //find the correct point 
                var outletPoint = p.NamedGeometryCollection.NamedGeometries.Count > 0
                    ? p.NamedGeometryCollection.NamedGeometries[0].Geometry as IPoint
                    : new Point(x, y);
                var outletGridPoint = grid.GridData.Grid.GetGridPoint(outletPoint);
                // A point outside the grid stops the run here, before Save, so no keyword file is
                // written and the program is not started.
                if (outletGridPoint == null)
                {
                    MessageBox.Show("Pick the outlet on the map, inside the grid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //write it to the file
                //+1 is needed to correct the index of the grid point
                e1.WriteLine("OUTLET_I", outletGridPoint.I + 1);
                // As an example, a grid point with I = 4 and J = 9 is written as OUTLET_I 5 and
                // OUTLET_J 10.
                e1.WriteLine("OUTLET_J", outletGridPoint.J + 1);

                // WRITE_DELINEATION can only be emitted inside the DELINEATE_BASIN branch, so a
                // delineation file is requested only when basin delineation is on.
                if (kryptonCheckBoxOutDelineation.Checked)
                {
                    //write it to the file
                    e1.WriteLine("WRITE_DELINEATION", kryptonCheckBoxOutDelineation.Checked);
                    //write it to the file
                    e1.WriteLine("DELINEATION_FILE", fileNameTextBox.Text);
                }
            }

            // Each optional output writes a flag plus a path keyword, and only when its box is
            // checked. An unchecked output writes neither line.
            if (kryptonCheckBoxDirection.Checked)
            {
                //write it to the file
                e1.WriteLine("DRAINAGE_DIRECTION", kryptonCheckBoxDirection.Checked);
                //write it to the file
                e1.WriteLine("DRAINAGE_DIRECTION_FILE", textBoxDirection.Text);
            }
            if (kryptonCheckBoxSlope.Checked)
            {
                //write it to the file
                e1.WriteLine("CELL_SLOPE", kryptonCheckBoxSlope.Checked);
                //write it to the file
                e1.WriteLine("CELL_SLOPE_FILE", textBoxSlope.Text);
            }
            if (kryptonCheckBoxArea.Checked)
            {
                //write it to the file
                e1.WriteLine("DRAINED_AREA", kryptonCheckBoxArea.Checked);
                //write it to the file
                e1.WriteLine("DRAINED_AREA_FILE", textBoxArea.Text);
            }
            if (kryptonCheckBoxNetworkFile.Checked)
            {
                //write it to the file
                e1.WriteLine("WRITE_REACHES", kryptonCheckBoxNetworkFile.Checked);
                //write it to the file
                e1.WriteLine("REACHES_FILE", textBoxNetworkFile.Text);
            }
            //save it
            e1.Save();

  
            //launch process 
            Process p1 = new Process();
            p1.StartInfo.FileName = MOHID.Studio.Configuration.Configuration.CurrentConfiguration.BasinDelineator;
            //working dir
            p1.StartInfo.WorkingDirectory = CalviNor.Utils.ConfigurationBase.ApplicationTempFolder;
            //redirect stdout and stderr
            p1.StartInfo.RedirectStandardOutput = true;
            p1.StartInfo.RedirectStandardError = true;
            // Redirecting standard output and error in System.Diagnostics.Process requires
            // UseShellExecute to be false.
            p1.StartInfo.UseShellExecute = false;
            p1.StartInfo.CreateNoWindow = true;
            //clear text
            richTextBox1.Clear();
            kryptonLabel3.Text = Resources.DlgDelineateBasin_kryptonButton5_Click_Processing;
            progressBarForTools.Style = ProgressBarStyle.Marquee;
            progressBarForTools.Value = 0;
            progressBarForTools.Visible = true;

            var output = new StringBuilder();
            var error = new StringBuilder();
            // These callbacks run on other threads, hence the locks. A null Data value marks the
            // end of the stream and is skipped.
            p1.OutputDataReceived += (s, a) => { if (a.Data != null) lock (output) output.AppendLine(a.Data); };
            p1.ErrorDataReceived += (s, a) => { if (a.Data != null) lock (error) error.AppendLine(a.Data); };
            //start
            p1.Start();
            // Both streams are read asynchronously, so neither pipe can fill up and block the
            // child while the dialog waits.
            p1.BeginOutputReadLine();
            p1.BeginErrorReadLine();
            //wait up to 60 seconds
            if (p1.WaitForExit(60000))
                p1.WaitForExit();
            //write stdout
            lock (output) richTextBox1.Text = output.ToString();
            lock (error) richTextBox1.Text += error.ToString();
            //stop updating progress bar
            progressBarForTools.Visible = false;
            kryptonLabel3.Text = Resources.DlgDelineateBasin_kryptonButton5_Click_Status;
            if (p1.HasExited && p1.ExitCode == 0)
            {
                //lets open the files
                try
                {
                    //drainage network
                    if (kryptonCheckBoxNetworkFile.Checked)
                    {
                        
                        // Prepends a COORDINATE_TYPE header (1 for geographic grids, 2 for
                        // projected) and rewrites the file before Network and the layer read it. A
                        // 10-line file becomes 11 lines with the header first.
                        if (File.Exists(textBoxNetworkFile.Text))
                        {
                            var lines = File.ReadAllLines(textBoxNetworkFile.Text).ToList();
                            if (grid.GridData.Grid.GeographicCoordinates)
                                //Lat long coordinates
                                lines.Insert(0, "COORDINATE_TYPE : 1");
                            else
                                //projected
                                lines.Insert(0, "COORDINATE_TYPE : 2");

                            File.WriteAllLines(textBoxNetworkFile.Text, lines);

                            //read network file
                            Network network = new Network(textBoxNetworkFile.Text);
                            //create features 
                            var feat = new List<FeatureColumn>();
                            feat.Add(new FeatureColumn("Node ID", 1, network.Nodes.Count));
                            var l = LayerFactory.DrainageNetworkLayer(textBoxNetworkFile.Text,
                                StyleFactory.GetDefaultNetworkStyle());
                            //add layer but before ask 
                            if (LayerManager.GetLayerByName(l.LayerName) == null)
                                LayerManager.InsertTopLayer(l);
                            else
                            {
                                if (MessageBox.Show(Resources.DlgDelineateBasin_kryptonButton5_Click_2,
                                        Resources.DlgDelineateBasin_kryptonButton5_Click_Replace_Layer,
                                        MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    //remove it first
                                    LayerManager.RemoveLayer(LayerManager.GetLayerByName(l.LayerName));
                                    LayerManager.InsertTopLayer(l);
                                }
                            }
                        }
                    }

                    //delineation 
                    if (kryptonCheckBoxDelineateBasin.Checked)
                    {
                        // The delineation output is converted into a named-geometry file in the
                        // system temp folder. The new layer is named after the output file and
                        // takes the grid's projection string.
                        if (File.Exists(fileNameTextBox.Text))
                        {
                            //it is a vector file, convert it first to a namedgeometry file (.xml: the extension names its format)
                            string tempFile = Path.ChangeExtension(Path.GetTempFileName(), ".xml");
                            GeometryHandler.ConvertPolyonToNamedGeometry(fileNameTextBox.Text, tempFile);
                            var feat = new List<FeatureColumn>();
                            var n = NamedGeometryCollection.Load(tempFile);
                            feat.Add(new FeatureColumn("ID", 1, n.NamedGeometries.Count));
                            feat.Add(new FeatureColumn("Name", n.NamedGeometries.Select(s => s.Name).ToList()));

                            var l = LayerFactory.GeometryLayer(tempFile, StyleManager.SimpleVectorLayerStyles[0], feat,
                                feat[1]);
                            l.LayerName = Path.GetFileNameWithoutExtension(fileNameTextBox.Text);
                            l.ProjectionInfoString = grid.GridData.Grid.ProjProjectionString;

                            //add layer but before ask 
                            if (LayerManager.GetLayerByName(l.LayerName) == null)
                                LayerManager.InsertTopLayer(l);
                            else
                            {
                                if (MessageBox.Show(Resources.DlgDelineateBasin_kryptonButton5_Click_3,
                                        Resources.DlgDelineateBasin_kryptonButton5_Click_Replace_Layer,
                                        MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    //remove it first
                                    LayerManager.RemoveLayer(LayerManager.GetLayerByName(l.LayerName));
                                    LayerManager.InsertTopLayer(l);
                                }
                            }
                        }
                    }
                    // This copies the keyword file written above, not a program output, and
                    // overwrites any existing file at the target path.
                    if (kryptonCheckBoxBasinGeometry.Checked)
                    {
                        //just copy the file 
                        File.Copy(e1.FileName,textBoxBasinGeometry.Text, true);
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }

        /// <summary>
        /// Starts the dialog at the current path; on Cancel the text box is left unchanged. Only
        /// the network file uses saveFileDialog2, while the other outputs share saveFileDialog1 and
        /// its settings.
        /// </summary>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            saveFileDialog2.FileName = textBoxNetworkFile.Text;
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                textBoxNetworkFile.Text = saveFileDialog2.FileName;

        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = textBoxSlope.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                textBoxSlope.Text = saveFileDialog1.FileName;
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = textBoxArea.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                textBoxArea.Text = saveFileDialog1.FileName;
        }

        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = textBoxDirection.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                textBoxDirection.Text = saveFileDialog1.FileName;
        }

        private void kryptonButton6_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = textBoxBasinGeometry.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                textBoxBasinGeometry.Text = saveFileDialog1.FileName;
        }

        /// <summary>
        /// Returns an error message when no FastGridDataLayer exists, and an empty string when at
        /// least one does.
        /// </summary>
        public override string ValidateWindow()
        {
            //No grid no processing
            if (LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0)
                return Resources.DlgDelineateBasin_ValidateWindow_1;
            return "";
        }

    }
}
