/*
 * Builds a curvilinear grid around a single-polygon layer by running an external gridgen
 * executable. The user picks a polygon, marks corner vertices as Left or Right markers on a
 * temporary point layer, sets grid and output-coordinate options, then presses Process.
 * kryptonButtonbtnProcess_Click copies the control values into fields and writes two files into a
 * temp folder: the polygon, with corner flags in its Z values, and a config file. It then runs
 * processGrid on a worker thread, which starts the executable and shows its output in a preview
 * grid layer. kryptonButtonSave_Click writes that grid and the converted polygon to a chosen file
 * and adds both as layers, and closing the window removes the marker and preview layers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.Shared.Domain;
using CalviNor.GIS.LayerManager;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using SharpMap.Rendering.Thematics;
using DotSpatial.Projections;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.LicenseManager;
using SharpMap.Data.Providers;
using Common.Logging;
using SharpMap.Layers;
using SharpMap.Styles;
using SharpMap.Data;
using CalviNor.Utils;
using MOHID.Studio.Configuration;

namespace MOHID.Studio.UI.Tools
{
    public partial class DlgConstructCurvilinearGrid : GenericMapToolWindow
    {
        /// <summary>
        /// Corner flags written into the Z value of polygon vertices and read back from polygon
        /// files. A marker named "Right" is written as -1 (LEFT), any other marker as +1 (RIGHT),
        /// and reading a file maps -1 back to "Right" and +1 back to "Left", so the round trip
        /// keeps each name.
        /// </summary>
        private const int LEFT = -1;
        private const int RIGHT = 1;

        /// <summary>
        /// Set by the Left/Right buttons just before the map switches to point drawing;
        /// MapBox_GeometryDefined reads it to name the marker it adds.
        /// </summary>
        int leftOrRight;

        /// <summary>
        /// Grid loaded from the executable's output; null until a run succeeds and reset to null at
        /// the start of each run, so the Save button and kryptonButtonSave_Click only act on the
        /// latest result.
        /// </summary>
        Grid grd;

        /// <summary>
        /// Preview layer holding the generated grid. The first successful run creates it, later
        /// runs replace its grid, and failed runs, saving with "Yes", or closing the window remove
        /// it.
        /// </summary>
        PresistableLayer presistableLayer;
        /// <summary>
        /// Set to the base window's progressIndicator on each Process click; processGrid reports
        /// through it from the worker thread.
        /// </summary>
        IProgress<Tuple<int, string>> progress;

        /// <summary>
        /// Column and row counts written as nx and ny. They come from the NX/NY controls, but when
        /// refining from a grid they are overwritten with that grid's JUB and IUB.
        /// </summary>
        int collumns;

        int rows;

        /// <summary>
        /// Option flags copied from the check boxes on the UI thread before the worker starts, so
        /// processGrid never touches the controls for them.
        /// </summary>
        bool thin;
        bool checksimplepoly;
        bool newton;
        bool nodesfromprecision;
        bool useregulargriddims;

        /// <summary>
        /// Precision parsed from the text box, plus the quadrature node count and NPPE value
        /// written to the config file.
        /// </summary>
        double eps;
        int npts;
        int nnodes;
        int nppe;


        /// <summary>
        /// Number of distinct exterior-ring vertices (ring length minus the closing duplicate), set
        /// by AddCornersToPolygon.
        /// </summary>
        int numPoints;

        /// <summary>
        /// Paths inside tempDirectory: gridout is the executable's output grid, cornersout the
        /// rectangle file named in the config, inputPoly the polygon with corner flags, inputGrid
        /// the normalised refinement grid, and configFile the parameter file passed as the only
        /// argument.
        /// </summary>
        string gridout;
        string cornersout;

        string inputPoly;
        string inputGrid;
        string configFile;

        /// <summary>
        /// Centroid of the polygon's bounding box in WGS84, written to the config as latitude and
        /// longitude.
        /// </summary>
        double latitude;

        double longitude;

        /// <summary>
        /// Value written as coordtip: 4 for the first coordinate option, 2 for the second, 5 for
        /// the third.
        /// </summary>
        int coordTip;

        /// <summary>
        /// UTM zone from the zone control, or -999 when the UTM option is not chosen; the zone line
        /// is only written when coordTip is 2.
        /// </summary>
        int utmZone;

        /// <summary>
        /// True only for the first coordinate option; adds the "geographic 0.0 -90.0" line to the
        /// config.
        /// </summary>
        bool geographic;

        /// <summary>
        /// Proj4 string of the output coordinate system. The polygon is reprojected into it and it
        /// is written to the config; it stays empty when no matching system is found.
        /// </summary>
        string outputProj4ProjectionString;

        /// <summary>
        /// Working folder for every gridgen input and output file, created on load if missing.
        /// </summary>
        string tempDirectory;



        public DlgConstructCurvilinearGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a message explaining why the tool cannot run, or an empty string once some
        /// Geometry layer holds exactly one geometry and that geometry is a polygon; it applies the
        /// same test Load uses to fill the polygon list.
        /// </summary>
        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry).Count == 0)
            {
                return "No Geometry layers available! \nPlease load/create a polygon layer first with a single polygon.";
            }

            bool atLestOnePolygon = false;
            foreach (var item in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry))
            {
                // Each Geometry layer is assumed to be a VectorLayer backed by a
                // NamedGeometryProvider.
                var ngp = (item.Layer as VectorLayer).DataSource as NamedGeometryProvider;
                if (ngp.NamedGeometryCollection.NamedGeometries.Count == 1 && ngp.NamedGeometryCollection.NamedGeometries[0].Geometry is IPolygon)
                {
                    atLestOnePolygon = true;
                    break;
                }
            }
            if(!atLestOnePolygon)
            {
                return "Geometry layers need to have a single polygon! \nPlease load/create a polygon layer with a single polygon first.";
            }

            return "";
        }

        /// <summary>
        /// Sets up the window. It picks the default output coordinate option from the map
        /// projection, creates and styles the temporary marker layer, fills the polygon and grid
        /// lists, and ensures the temp folder exists. The CurrentChanged handlers are attached
        /// before each DataSource is assigned, so the first selection is also processed.
        /// </summary>
        private void DlgConstructCurvilinearGrid_Load(object sender, EventArgs e)
        {
            // The file name controls stay hidden and Save stays disabled until a grid has been
            // generated.
            fileNameTextBox.Visible = false;
            kryptonLabel7.Visible = false;
            kryptonButtonSave.Enabled = false;

            // Geographic and Web Mercator maps default to geographic output, projections whose
            // proj4 string mentions utm default to UTM, and anything else defaults to grid (map)
            // coordinates.
            if (LayerManager.IsGeographic || LayerManager.MapInWebMercator)
            {
                this.kryptonComboBoxCoordinates.SelectedIndex = 0;
            }
            else if(LayerManager.ProjectionInfo != null && LayerManager.ProjectionInfo.ToProj4String().ToLower().Contains("utm"))
            {
                this.kryptonComboBoxCoordinates.SelectedIndex = 1;

                // The hemisphere comes from substring matches on the lower-cased proj4 string;
                // when neither "north" nor "south" appears, north is used.
                if(LayerManager.ProjectionInfo.ToProj4String().ToLower().Contains("north"))
                {
                    kryptonRadioButtonNorth.Checked = true;
                }
                else if(LayerManager.ProjectionInfo.ToProj4String().ToLower().Contains("south"))
                {
                    kryptonRadioButtonSouth.Checked = true;
                }
                else
                {
                    kryptonRadioButtonNorth.Checked = true;
                }
                if(LayerManager.ProjectionInfo.Zone != null)
                {
                    this.kryptonNumericUpDownUTM.Text = Convert.ToString(LayerManager.ProjectionInfo.Zone);
                }
            }
            else
            {
                this.kryptonComboBoxCoordinates.SelectedIndex = 2;
            }

            // geoTempLayer holds the Left/Right corner markers as named points; the custom theme
            // draws each one with a pin chosen by its name.
            geoTempLayer = LayerFactory.EmptyGeometryLayer(Path.Combine(ConfigurationBase.ApplicationTempFolder, "TemporaryGeometryLayer.xml"), StyleManager);

            (geoTempLayer.Layer as VectorLayer).Theme = new CustomTheme(getStyleMethod);
        
            LayerManager.SetDefaultProjectionOnTemporaryLayer(geoTempLayer);
            geoTempLayer.TemporaryLayer = true;

            LayerManager.InsertTopLayer(geoTempLayer);

            presistableLayerBindingSourcePolys.CurrentChanged += presistableLayerBindingSourcePolys_CurrentChanged;
            List<PresistableLayer> list = new List<PresistableLayer>();
            // Only layers with exactly one polygon are offered, matching ValidateWindow.
            foreach(var plObj in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry))
            {
                var ngp = (plObj.Layer as VectorLayer).DataSource as NamedGeometryProvider;
                if (ngp.NamedGeometryCollection.NamedGeometries.Count == 1 && ngp.NamedGeometryCollection.NamedGeometries[0].Geometry is IPolygon)
                {
                    list.Add(plObj);
                }
            }
            presistableLayerBindingSourcePolys.DataSource = list.ToList();
            // The list is reused for the grid layers; it can be cleared because the binding source
            // above was given a separate copy from ToList.
            list.Clear();

            presistableLayerBindingSourceGrid.CurrentChanged += presistableLayerBindingSourceGrid_CurrentChanged;
            // Each grid file is opened to read its type; VARI_GRID grids are left out because
            // ConvertGridToUnitary accepts only regular grids.
            foreach (var pLayer in LayerManager.GetLayerByType(typeof(FastGridLayer)))
            {
                var g = new Grid(pLayer.FileName);
                if(g.GridType != Grid.GridTypes.VARI_GRID)
                {
                    list.Add(pLayer);
                }
            }
            presistableLayerBindingSourceGrid.DataSource = list;

            tempDirectory = Path.Combine(ConfigurationBase.ApplicationTempFolder, "GridGen");
            if (!Directory.Exists(tempDirectory))
            {
                Directory.CreateDirectory(tempDirectory);
            }

            namedGeometryBindingSourceRight.CurrentChanged += namedGeometryBindingSource_CurrentChanged;

            // Default save name inside the configured root folder; kryptonButtonSave_Click uses it
            // to prefill the save dialog.
            fileNameTextBox.Text = Path.Combine(MOHID.Studio.Configuration.Configuration.CurrentConfiguration.MohidRootFolder, "CurvilinearGrid.grd");

            // Called with nulls so the visibility and enabled state of the dimension and node
            // controls match the designer defaults.
            kryptonRadioButtonNewGrid_CheckedChanged(null, null);
            kryptonCheckBox4_CheckedChanged(null, null);
        }
        /// <summary>
        /// Theme callback for the marker layer. Column 1 of the feature row holds the marker name:
        /// "Right" gets the blue pin and anything else the red pin, the same colours as the two
        /// buttons.
        /// </summary>
        private SharpMap.Styles.VectorStyle getStyleMethod(SharpMap.Data.FeatureDataRow fdr)
        {
            SharpMap.Styles.VectorStyle style = new SharpMap.Styles.VectorStyle();
            if (Convert.ToString(fdr.ItemArray[1]) == "Right")
            {
                style.Symbol = MOHID.Studio.UI.Properties.Resources.bluepin;
            }
            else
            {
                style.Symbol = MOHID.Studio.UI.Properties.Resources.redpin;
            }
            return style;
        }

        /// <summary>
        /// Remove and Clean act on the marker list, so they are enabled only while it has a current
        /// row.
        /// </summary>
        void namedGeometryBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            kryptonButtonRemove.Enabled = (namedGeometryBindingSourceRight.Current == null ? false : true);
            kryptonButtonClean.Enabled = (namedGeometryBindingSourceRight.Current == null ? false : true);
        }

        /// <summary>
        /// Rebuilds the corner markers when another polygon is selected. It clears the temp layer,
        /// then reads the polygon file's &lt;beginpolygon&gt;..&lt;endpolygon&gt; block and turns
        /// each vertex line whose third value is -1 or +1 into a marker. For example, "10.5 20.3
        /// -1" becomes a "Right" marker at (10.5, 20.3), reprojected into the marker layer's
        /// projection. Any failure, such as a file without that block format or an unparsable
        /// number, is shown in a message box.
        /// </summary>
        private void presistableLayerBindingSourcePolys_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                var nGeomprovider = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;
                nGeomprovider.NamedGeometryCollection.NamedGeometries.Clear();

                var presistableLayerPoly = presistableLayerBindingSourcePolys.Current as PresistableLayer;
                var npolys = (presistableLayerPoly.Layer as VectorLayer).DataSource as NamedGeometryProvider;

                string nname = null;
                Coordinate nlocation = null;

                using (EnterData data = new EnterData(presistableLayerPoly.FileName, FileAccess.Read, true))
                {
                    if(data.ExtractBlock("<beginpolygon>", "<endpolygon>"))
                    {
                        EnterDataBlock limits = data.GetReadingLimits();
                        for (int i = limits.StartLine; i <= limits.EndLine; i++)
                        {
                            // Lines are split on single spaces, so only lines with exactly three
                            // tokens (x, y, flag) are considered; flag 0 or two-value lines add no
                            // marker.
                            string[] split = data.GetFullLine(i).Split(' ');
                            if(split.Length == 3)
                            {
                                if (Convert.ToDouble(split[2]) == LEFT || Convert.ToDouble(split[2]) == RIGHT)
                                {
                                    if (Convert.ToDouble(split[2]) == LEFT)
                                    {
                                        nname = "Right";
                                    }
                                    else
                                    {
                                        nname = "Left";
                                    }
                                    // Markers are stored in WGS84 when the map reports mouse
                                    // coordinates in WGS84, otherwise in the marker layer's own
                                    // projection; AddCornersToPolygon and MapBox_GeometryDefined
                                    // make the same choice.
                                    string transdef = geoTempLayer.Layer.Proj4Projection;
                                    if (LayerManager.TransformMouseCoordinatesToWGS84)
                                    {
                                        transdef = LayerManager.WGS84_Proj4String;
                                    }
                                    CoordinateTransformation trans = LayerManager.CreateCoordinateTransformationBetweenLayers(presistableLayerPoly.ProjectionInfoString, transdef);
                                    nlocation = new Coordinate(Convert.ToDouble(split[0]), Convert.ToDouble(split[1]));
                                    if (trans != null)
                                    {
                                        nlocation = GeometryTransform.TransformCoordinate(nlocation, trans.Source, trans.Target);
                                    }
                                    nGeomprovider.AddNamedGeometry(new NamedGeometry(nname, NetTopologySuite.Geometries.GeometryFactory.Default.CreatePoint(nlocation)));
                                }
                            }
                        }
                    }
                }

                // The grid is rebound to the provider's list and reset so the new markers appear,
                // and the map is refreshed to redraw the pins.
                namedGeometryBindingSourceRight.DataSource = nGeomprovider.NamedGeometryCollection.NamedGeometries;
                namedGeometryBindingSourceRight.ResetBindings(false);
                LayerManager.ForceRefresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not process Polygon \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void presistableLayerBindingSourceGrid_CurrentChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Removes the temporary marker layer and, if present, the preview grid layer, so neither
        /// remains on the map after the window closes.
        /// </summary>
        private void DlgConstructCurvilinearGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (LayerManager.Layers.Contains(geoTempLayer))
            {
                LayerManager.RemoveLayer(geoTempLayer, true, true);
            }
            if (presistableLayer != null && LayerManager.Layers.Contains(presistableLayer))
            {
                LayerManager.RemoveLayer(presistableLayer, true, true);
            }

        }

        /// <summary>
        /// Runs the whole generation. It disables the option groups, copies every control value
        /// into fields, builds the corner-flagged polygon and optional normalised grid, writes the
        /// config file, then awaits processGrid on a worker thread. Validation failures throw and
        /// are shown in one message box. Both the success and failure paths then re-enable the
        /// groups and stop the progress bar.
        /// </summary>
        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            kryptonHeaderGroup1.Enabled = false;
            kryptonHeaderGroup2.Enabled = false;
            kryptonHeaderGroup3.Enabled = false;
            kryptonHeaderGroup4.Enabled = false;
            kryptonHeaderGroup6.Enabled = false;

            progressBarForTools.Style = ProgressBarStyle.Marquee;
            progressBarForTools.Visible = true;

            StartProgress(100);
            progress = progressIndicator;

            // Status text arrives through this handler; it marshals to the UI thread because
            // processGrid reports from a worker.
            progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);

            progress.Report(new Tuple<int, string>(10, "Preparing files"));


            try
            {
               
                // Control values are read here on the UI thread because processGrid runs on a
                // worker and uses only these fields.
                this.thin = this.kryptonCheckBoxThin.Checked;
                this.checksimplepoly = this.kryptonCheckBoxSimplePolygon.Checked;
                this.newton = this.kryptonCheckBoxNewton.Checked;
                this.nodesfromprecision = this.kryptonCheckBoxPrecision.Checked;
                this.useregulargriddims = this.kryptonRadioButtonRefineRegularGrid.Checked;
                
                // Control Text is parsed rather than Value; an unparsable entry throws and lands
                // in the catch below.
                nnodes = Convert.ToInt32(this.kryptonNumericUpDownNodes.Text);
                nppe = Convert.ToInt32(this.kryptonNumericUpDownNPPE.Text);
                collumns = Convert.ToInt32(this.kryptonNumericUpDownNX.Text);
                rows = Convert.ToInt32(this.kryptonNumericUpDownNY.Text);

                eps = Convert.ToDouble(this.kryptonTextBoxPrecision.Text);
                
                gridout = Path.Combine(tempDirectory, "CurvilinearGrid.grd");
                cornersout = Path.Combine(tempDirectory, "rectangle.xy");
                inputPoly = Path.Combine(tempDirectory, "ConvertedPolygon.xy");
                inputGrid = Path.Combine(tempDirectory, "ConvertedGrid.grd");

                configFile = Path.Combine(tempDirectory, "prm.1");

                // With precision-based nodes the count is -log10(eps) rounded by Convert.ToInt32:
                // "1e-12" gives 12 and "1e-3" gives 3. This value bypasses the Nodes control, so
                // its 5–20 range does not apply.
                if (this.nodesfromprecision)
                {
                    nnodes = Convert.ToInt32(-Math.Log10(eps));
                }

                // These defaults hold unless a branch below replaces them; utmZone stays -999
                // unless UTM is chosen.
                utmZone = -999;
                geographic = false;
                outputProj4ProjectionString = string.Empty;
                if (this.kryptonComboBoxCoordinates.SelectedIndex == 0)
                {
                    coordTip = 4;
                    geographic = true;
                    outputProj4ProjectionString = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                }
                else if (this.kryptonComboBoxCoordinates.SelectedIndex == 1)
                {
                    coordTip = 2;
                    string north = string.Empty;
                    utmZone = Convert.ToInt32(this.kryptonNumericUpDownUTM.Text);
                    if (this.kryptonRadioButtonNorth.Checked)
                    {
                        north = "N";
                    }
                    else if(this.kryptonRadioButtonSouth.Checked)
                    {
                        north = "S";
                    }
                    // Builds a DotSpatial UTM name such as "WGS1984UTMZone29N" for zone 29 north;
                    // when the lookup returns null, the output proj4 string stays empty.
                    string strUTMProjectionName = "WGS1984UTMZone" + utmZone.ToString() + north;
                    var utm = KnownCoordinateSystems.Projected.UtmWgs1984.GetProjection(strUTMProjectionName);
                    if (utm != null)
                    {
                        outputProj4ProjectionString = utm.ToProj4String();
                    }
                    
                }
                else if (this.kryptonComboBoxCoordinates.SelectedIndex == 2)
                {
                    coordTip = 5;
                    // Grid coordinates reuse the map projection and are refused when that
                    // projection is geocentric or lat/long. With no map projection set, the string
                    // stays empty.
                    if (LayerManager.ProjectionInfo != null)
                    {
                        if (LayerManager.ProjectionInfo.Geoc || LayerManager.ProjectionInfo.IsLatLon)
                        {
                            throw new Exception("Using grid coordinates will use map coordinate system and only metric systems are allowed. \nChange map coordinate system to metric or choose another type of coordinate.");
                        }
                        outputProj4ProjectionString = LayerManager.ProjectionInfo.ToProj4String();
                    }
                }
                else
                {
                    throw new NotImplementedException("Invalid selection");
                }


                var presistableLayerPoly = presistableLayerBindingSourcePolys.Current as PresistableLayer;
                var npolys = (presistableLayerPoly.Layer as VectorLayer).DataSource as NamedGeometryProvider;

                // The layer was filtered to hold exactly one polygon, so index 0 is the boundary.
                var boundaryPolygon = npolys.NamedGeometryCollection.NamedGeometries[0].Geometry as IPolygon;

                // Normalize puts the polygon's rings into NetTopologySuite's canonical orientation
                // and start vertex before the corners are matched and the vertices written out.
                boundaryPolygon.Normalize();

                // Produces the boundary in the output projection with Z set to -1, +1 or 0 for
                // each vertex; it is saved as the input polygon file for the executable.
                IPolygon fullBoundaryPolygonWithCorners = AddCornersToPolygon(boundaryPolygon, presistableLayerPoly.ProjectionInfoString, outputProj4ProjectionString);

                var namedGeometryCollection = new NamedGeometryCollection
                {
                    Proj4String = outputProj4ProjectionString
                };
                namedGeometryCollection.AddNamedGeometry(new NamedGeometry("Polygon", fullBoundaryPolygonWithCorners));
                namedGeometryCollection.SaveAs(inputPoly);

                bool useinputGrid = false;
                // When refining from an existing grid, its node positions are rescaled into the
                // unit square and saved as inputGrid, and its dimensions replace the NX/NY values.
                if (this.useregulargriddims)
                {
                    if (presistableLayerBindingSourceGrid.Current != null)
                    {
                        var selectedGrid = presistableLayerBindingSourceGrid.Current as PresistableLayer;
                        var tempGrid = ConvertGridToUnitary(selectedGrid.FileName);
                        if (tempGrid == null)
                        {
                            throw new Exception("Input Grid needs to be regular. Choose another grid.");
                        }
                        useinputGrid = true;
                        tempGrid.GridType = Grid.GridTypes.VARI_GRID;
                        tempGrid.FileName = inputGrid;
                        tempGrid.Save();
                        this.collumns = tempGrid.JUB;
                        this.rows = tempGrid.IUB;
                    }
                    else
                    {
                        throw new Exception("Option to refine grid active but no grid selected. Please select a grid or choose the option to create new grid.");
                    }
                }
                
                // The centroid of the polygon's bounding box is moved to WGS84, so the config
                // always receives longitude and latitude in degrees whatever the output
                // projection.
                CoordinateTransformation trans = LayerManager.CreateCoordinateTransformationBetweenLayers(presistableLayerPoly.ProjectionInfoString, LayerManager.WGS84_Proj4String);
                var centroid = boundaryPolygon.Envelope.Centroid;
                if (trans != null)
                {
                    centroid = GeometryTransform.TransformPoint(boundaryPolygon.Envelope.Centroid, trans.Source, trans.Target, NetTopologySuite.Geometries.GeometryFactory.Default);
                }
                this.longitude = centroid.X;
                this.latitude = centroid.Y;

                // Every line is inserted at index 0, so the file comes out in reverse order of
                // these statements: input, output, optional grid, nx, ny, nnodes, nppe, precision,
                // newton, thin, checksimplepoly, rectangle, coordtip, optional zone, longitude,
                // latitude, proj4string, then optional geographic.
                List<string> contents = new List<string>();

                if (this.geographic)
                {
                    contents.Insert(0, "geographic 0.0 -90.0");
                }
                contents.Insert(0, "proj4string " + outputProj4ProjectionString);
                contents.Insert(0, "latitude " + latitude);
                contents.Insert(0, "longitude " + longitude);
                if (this.coordTip == 2)
                {
                    contents.Insert(0, "zone " + utmZone);
                }
                contents.Insert(0, "coordtip " + coordTip);

                contents.Insert(0, "rectangle " + cornersout);
                // Boolean options are written as 0 or 1 through Convert.ToInt32.
                contents.Insert(0, "checksimplepoly " + Convert.ToInt32(checksimplepoly));
                contents.Insert(0, "thin " + Convert.ToInt32(thin));
                contents.Insert(0, "newton " + Convert.ToInt32(newton));
                contents.Insert(0, "precision " + eps);
                contents.Insert(0, "nppe " + nppe);
                contents.Insert(0, "nnodes " + nnodes);
                contents.Insert(0, "ny " + rows);
                contents.Insert(0, "nx " + collumns);

                if (useinputGrid)
                {
                    contents.Insert(0, "grid " + inputGrid);
                }
                contents.Insert(0, "output " + gridout);
                contents.Insert(0, "input " + inputPoly);

                File.WriteAllLines(configFile, contents);

                // processGrid runs off the UI thread so the window stays responsive while the
                // executable runs; execution resumes here on the UI thread afterwards.
                await Task.Factory.StartNew(() => processGrid());

                // Save is enabled only when processGrid left a loaded grid in grd.
                kryptonButtonSave.Enabled = grd != null;
            }
            catch(Exception ex)
            {
                progressBarForTools.Visible = false;
                MessageBox.Show("Could not process Curvilinear Grid \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            kryptonHeaderGroup1.Enabled = true;
            kryptonHeaderGroup2.Enabled = true;
            kryptonHeaderGroup3.Enabled = true;
            kryptonHeaderGroup4.Enabled = true;
            kryptonHeaderGroup6.Enabled = true;

            EndProgress();
            progressBarForTools.Visible = false;
        }

        /// <summary>
        /// Updates the status label with the report's message; when called from the worker thread
        /// it re-invokes itself on the UI thread first.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => progressIndicator_ProgressChanged(sender, e)));
                return;
            }
            kryptonLabelStatus.Text = e.Item2;
        }

        /// <summary>
        /// Returns a copy of a regular grid with node coordinates rescaled into the unit square by
        /// the bounding box of its boundary polygon, or null when the file is already a VARI_GRID.
        /// For example, with X from 100 to 300 a node at X = 200 becomes 0.5. The rescaled arrays
        /// become a new variable grid.
        /// </summary>
        private Grid ConvertGridToUnitary(string gridFileName)
        {
            Grid tempGrid = null;
            var origGrid = new Grid(gridFileName);
            if (origGrid.GridType == Grid.GridTypes.VARI_GRID)
            {
                return tempGrid;
            }

            // The temp arrays are sized to match the connection arrays exactly, since
            // GetUpperBound returns the last index.
            var tempX = new double[origGrid.ConnectionX.GetUpperBound(0)+1, origGrid.ConnectionX.GetUpperBound(1)+1];
            var tempY = new double[origGrid.ConnectionY.GetUpperBound(0)+1, origGrid.ConnectionY.GetUpperBound(1)+1];


            // Only the exterior ring's vertices are scanned, so its bounding box defines the 0 and
            // 1 ends of each axis.
            var boundaryRing = origGrid.BoundaryPolygon.ExteriorRing;
            int boundaryPoints = boundaryRing.NumPoints;
            double minValueX = double.MaxValue;
            double minValueY = double.MaxValue;
            double maxValueX = double.MinValue;
            double maxValueY = double.MinValue;
            for (int i = 0; i < boundaryPoints; i++)
            {
                Coordinate c = boundaryRing.GetCoordinateN(i);
                if (c.X < minValueX)
                {
                    minValueX = c.X;
                }
                if (c.X > maxValueX)
                {
                    maxValueX = c.X;
                }
                if (c.Y < minValueY)
                {
                    minValueY = c.Y;
                }
                if (c.Y > maxValueY)
                {
                    maxValueY = c.Y;
                }

            }

            for (int i = 0; i < origGrid.ConnectionX.GetUpperBound(0) + 1; i++)
            {
                for (int j = 0; j < origGrid.ConnectionX.GetUpperBound(1) + 1; j++)
                {
                    tempX[i, j] = ((origGrid.ConnectionX[i, j] - minValueX) / (maxValueX - minValueX));
                    tempY[i, j] = ((origGrid.ConnectionY[i, j] - minValueY) / (maxValueY - minValueY));
                }
            }

            tempGrid = Grid.BuildVariableGridFromConnections(tempX, tempY, 5);

            return tempGrid;
        }

        /// <summary>
        /// Returns the boundary polygon in the output projection, with each vertex's Z set to a
        /// corner flag. A vertex within 1e-10 of a marker, compared in the polygon's own
        /// projection, gets -1 for a "Right" marker and +1 otherwise; every other vertex gets 0.
        /// With no markers, mindist stays at double.MaxValue, so every vertex gets 0.
        /// </summary>
        IPolygon AddCornersToPolygon(IPolygon boundaryPolygon, string boundaryPolygonProjection, string outputProjection)
        {
            // A closed ring repeats its first coordinate at the end, so the last element is
            // excluded here and restored at the end.
            numPoints = boundaryPolygon.ExteriorRing.Coordinates.Length-1;

            Coordinate[] points = new Coordinate[numPoints + 1];

            double x;
            double y;
            double newY;

            var nglp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;

            string transdef = geoTempLayer.Layer.Proj4Projection;
            if (LayerManager.TransformMouseCoordinatesToWGS84)
            {
                transdef = LayerManager.WGS84_Proj4String;
            }
            // transTemp moves markers from their stored projection into the polygon's so distances
            // are measured in the polygon's units; trans then moves vertices into the output
            // projection.
            CoordinateTransformation transTemp = LayerManager.CreateCoordinateTransformationBetweenLayers(transdef, boundaryPolygonProjection);
            CoordinateTransformation trans = LayerManager.CreateCoordinateTransformationBetweenLayers(boundaryPolygonProjection, outputProjection);

            for (int index = 0; index < numPoints; index++ )
            {
                x = boundaryPolygon.ExteriorRing.Coordinates[index].X;
                y = boundaryPolygon.ExteriorRing.Coordinates[index].Y;

                double mindist = double.MaxValue;
                NamedGeometry closestGeom = null;
                foreach(NamedGeometry item in nglp.NamedGeometryCollection.NamedGeometries)
                {
                    var p = item.Geometry as IPoint;
                    if (p != null)
                    {
                        var pointToCompare = p;
                        if (transTemp != null)
                        {
                            pointToCompare = GeometryTransform.TransformPoint(p, transTemp.Source, transTemp.Target, NetTopologySuite.Geometries.GeometryFactory.Default);
                        }
                        double pDist = pointToCompare.Distance(NetTopologySuite.Geometries.GeometryFactory.Default.CreatePoint(new Coordinate(x, y)));
                        if(pDist < mindist)
                        {
                            mindist = pDist;
                            closestGeom = item;
                        }
                    }
                }

                // Only an exact coincidence counts as a corner, which is why
                // MapBox_GeometryDefined snaps clicked points onto polygon vertices.
                if(mindist < 1e-10)
                {
                    if (closestGeom.Name == "Right")
                    {
                        newY = LEFT;
                    }
                    else
                    {
                        newY = RIGHT;
                    }
                }
                else
                {
                    newY = 0;
                }

                if (trans != null)
                {
                    points[index] = GeometryTransform.TransformCoordinate(new Coordinate(x,y), trans.Source, trans.Target);
                }
                else
                {
                    points[index] = new Coordinate(x,y);
                }
                // Z is set after the projection step, so the corner flag is not subject to the
                // coordinate transform.
                points[index].Z = newY;

            }

            // The ring is closed by reusing the first coordinate, which already carries its Z
            // flag.
            points[numPoints] = points[0];

            return NetTopologySuite.Geometries.GeometryFactory.Default.CreatePolygon(points);
        }

        /// <summary>
        /// Runs on a worker thread. It starts the executable in the temp folder with the config
        /// file as its only argument and collects stdout and stderr. When the combined output does
        /// not contain "error" it loads gridout into grd and shows it in the preview layer.
        /// Otherwise the output text becomes the exception message, and the catch drops a preview
        /// layer left without a grid.
        /// </summary>
        void processGrid()
        {
            progress.Report(new Tuple<int, string>(20, "Executing gridgen..."));
            using (Process p = new Process())
            {
                p.StartInfo.WorkingDirectory = tempDirectory;
                p.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridGen", "gridgen_new.exe");
                // When the executable is missing, the method returns early and skips the refresh
                // and the final status report below.
                if (!File.Exists(p.StartInfo.FileName))
                {
                    MessageBox.Show("Executable to run curvilinear grids not found : \n" + p.StartInfo.FileName, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                p.StartInfo.Arguments = "\"" + configFile + "\"";
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;

                // Cleared before running so a failed run leaves no previous grid available to
                // Save.
                grd = null;

                try
                {
                    p.Start();
                    StringBuilder sb = new StringBuilder();
                    // Both pipes are drained asynchronously before WaitForExit, so the child
                    // cannot block on a full output buffer while this thread waits for it to exit.
                    var stdoutTask = p.StandardOutput.ReadToEndAsync();
                    var stderrTask = p.StandardError.ReadToEndAsync();
                    p.WaitForExit();

                    // Both streams are read while the process runs and collected after it exits.
                    sb.Append(stdoutTask.Result);
                    sb.Append(stderrTask.Result);

                    // Success is judged only by whether the lowercase text "error" appears
                    // anywhere in the combined output; the check is case-sensitive.
                    if (!sb.ToString().Contains("error"))
                    {
                        grd = new Grid(gridout);
                        if (grd != null)
                        {
                            // The first successful run creates the "New Grid" preview layer on top
                            // of the map. Later runs swap the grid inside that layer and re-apply
                            // its projection from the new grid.
                            if (presistableLayer == null)
                            {
                                var fgl = new FastGridLayer("New Grid", grd);
                                LayerStyle style = new SimpleVectorLayerStyle("Default Simple Style", SimpleVectorLayerStyle.GeometryTypes.Polygon)
                                {
                                    CacheOnGpu = true
                                };
                                presistableLayer = new PresistableLayer(PresistableLayer.LayerTypes.FastGrid, fgl, style);
                                base.LayerManager.InsertTopLayer(presistableLayer);
                            }
                            else
                            {
                                (presistableLayer.Layer as FastGridLayer).Grid = grd;
                                presistableLayer.ProjectionInfoString = grd.ProjProjectionString;
                                LayerManager.applyTransformationToSingleLayer(presistableLayer.Layer as Layer);
                            }

                        }
                        else if (presistableLayer != null)
                        {
                            base.LayerManager.RemoveLayer(presistableLayer, true, true);
                            presistableLayer = null;
                        }
                    }
                    else
                    {
                        throw new Exception(sb.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // A preview layer is kept only if a grid was loaded before the failure.
                    if (grd == null && presistableLayer != null)
                    {
                        base.LayerManager.RemoveLayer(presistableLayer, true, true);
                        presistableLayer = null;
                    }
                    LogManager.GetLogger(typeof(DlgConstructCurvilinearGrid)).Error("An unexpected error has occurred while trying run gridgen!", ex);
                    MessageBox.Show("An unexpected error has occurred while trying run gridgen!  \n" + ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            // Runs after both success and handled failure, so the map redraws and the status line
            // returns to its idle text.
            LayerManager.ForceRefresh();
            progress.Report(new Tuple<int, string>(100, "Finished. Press button to execute"));
        }

        /// <summary>
        /// Remembers the current map tool and switches to point drawing. The point the user then
        /// draws arrives in MapBox_GeometryDefined, tagged by leftOrRight.
        /// </summary>
        private void kryptonButtonRight_Click(object sender, EventArgs e)
        {
            leftOrRight = RIGHT;
            previousTool = MapBox.ActiveTool;
            MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.DrawPoint;
        }

        private void kryptonButtonLeft_Click(object sender, EventArgs e)
        {
            leftOrRight = LEFT;
            previousTool = MapBox.ActiveTool;
            MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.DrawPoint;
        }

        /// <summary>
        /// Adds a Left or Right corner marker for a point drawn on the map. The click is moved into
        /// the polygon's projection and snapped to the nearest exterior-ring vertex, then moved
        /// into the marker layer's projection and added under the chosen name. Holding Ctrl keeps
        /// point drawing active for further corners; otherwise the previous tool is restored.
        /// </summary>
        protected override void MapBox_GeometryDefined(GeoAPI.Geometries.IGeometry geometry)
        {
            var nglp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;

            string name = "";
            if (leftOrRight == LEFT)
            {
                name = "Left";
            }
            else
            {
                name = "Right";
            }

            var presistableLayerPoly = presistableLayerBindingSourcePolys.Current as PresistableLayer;
            var npolys = (presistableLayerPoly.Layer as VectorLayer).DataSource as NamedGeometryProvider;

            var boundaryPolygon = npolys.NamedGeometryCollection.NamedGeometries[0].Geometry as IPolygon;
            var clickPoint = geometry as IPoint;

            var pointLoc = clickPoint;
            // The clicked point is in map coordinates; it is reprojected so distances to the
            // vertices use the polygon's own units.
            CoordinateTransformation trans = LayerManager.CreateCoordinateTransformationBetweenLayers(LayerManager.ProjectionInfoString, presistableLayerPoly.ProjectionInfoString);
            if (trans != null)
            {
                pointLoc = GeometryTransform.TransformPoint(clickPoint, trans.Source, trans.Target, NetTopologySuite.Geometries.GeometryFactory.Default);
            }

            double mindist = double.MaxValue;
            Coordinate closestpoint = null;
            Coordinate cpLocation = new Coordinate(pointLoc.X, pointLoc.Y);
            // The ring's closing coordinate duplicates the first, so a click near the start vertex
            // still resolves to that vertex.
            foreach (var item in boundaryPolygon.ExteriorRing.Coordinates)
            {
                double pDist = item.Distance(cpLocation);
                if(pDist < mindist)
                {
                    mindist = pDist;
                    closestpoint = item;
                }
            }
            string transdef = geoTempLayer.Layer.Proj4Projection;
            if (LayerManager.TransformMouseCoordinatesToWGS84)
            {
                transdef = LayerManager.WGS84_Proj4String;
            }
            trans = LayerManager.CreateCoordinateTransformationBetweenLayers(presistableLayerPoly.ProjectionInfoString, transdef);
            Coordinate transclosestpoint = closestpoint;
            if (trans != null)
            {
                transclosestpoint = GeometryTransform.TransformCoordinate(closestpoint, trans.Source, trans.Target);
            }
            nglp.AddNamedGeometry(new NamedGeometry(name, NetTopologySuite.Geometries.GeometryFactory.Default.CreatePoint(transclosestpoint)));
            namedGeometryBindingSourceRight.DataSource = nglp.NamedGeometryCollection.NamedGeometries;
            namedGeometryBindingSourceRight.ResetBindings(false);
            if (Control.ModifierKeys != Keys.Control)
            {
                MapBox.ActiveTool = previousTool;
            }
            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Deletes the selected marker from the temp layer and rebinds the list so the grid and map
        /// drop it.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            var nglp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;

            var selected = namedGeometryBindingSourceRight.Current as NamedGeometry;
            nglp.RemovedNamedGeometry(selected);
            namedGeometryBindingSourceRight.DataSource = nglp.NamedGeometryCollection.NamedGeometries;
            namedGeometryBindingSourceRight.ResetBindings(false);

            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Bound to the precision check box: the Nodes control is editable only when nodes are not
        /// derived from precision.
        /// </summary>
        private void kryptonCheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            this.kryptonNumericUpDownNodes.Enabled = !kryptonCheckBoxPrecision.Checked;
        }

        /// <summary>
        /// Shows the column and row inputs for "Define Dimension" and the grid selector for
        /// "Dimension Based on Grid". It warns when the grid option is chosen while no eligible
        /// grid is loaded.
        /// </summary>
        private void kryptonRadioButtonNewGrid_CheckedChanged(object sender, EventArgs e)
        {
            kryptonNumericUpDownNX.Visible = kryptonRadioButtonNewGrid.Checked;
            kryptonNumericUpDownNY.Visible = kryptonRadioButtonNewGrid.Checked;
            kryptonLabelPoly.Visible = !kryptonRadioButtonNewGrid.Checked;
            kryptonComboBoxRegGrid.Visible = !kryptonRadioButtonNewGrid.Checked;

            if(!kryptonRadioButtonNewGrid.Checked && presistableLayerBindingSourceGrid.Count == 0)
            {
                MessageBox.Show("To refine from grid need to load a grid first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Removes every corner marker from the temp layer and refreshes the list and map.
        /// </summary>
        private void kryptonButtonClean_Click(object sender, EventArgs e)
        {
            var nglp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;
            nglp.NamedGeometryCollection.NamedGeometries.Clear();
            namedGeometryBindingSourceRight.DataSource = nglp.NamedGeometryCollection.NamedGeometries;
            namedGeometryBindingSourceRight.ResetBindings(false);

            LayerManager.ForceRefresh();
        }

        /// <summary>
        /// Zone and hemisphere apply only to the UTM option (index 1), so they are disabled for the
        /// other two.
        /// </summary>
        private void kryptonComboBoxCoordinates_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.kryptonNumericUpDownUTM.Enabled = this.kryptonComboBoxCoordinates.SelectedIndex == 1;
            this.kryptonRadioButtonNorth.Enabled = this.kryptonComboBoxCoordinates.SelectedIndex == 1;
            this.kryptonRadioButtonSouth.Enabled = this.kryptonComboBoxCoordinates.SelectedIndex == 1;
        }

        /// <summary>
        /// Saves the generated grid after a license check on its node count, IUB × JUB; a 25 × 25
        /// grid counts 625. It also copies the converted polygon beside it as
        /// &lt;name&gt;_ConvertedPoly.xy, so "Bay.grd" gets "Bay_ConvertedPoly.xy". Both files are
        /// then added as layers at index 1 unless a layer of that name exists, and the user is
        /// asked whether to drop the preview layer and close.
        /// </summary>
        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            if (grd == null)
            {
                MessageBox.Show("Grid not ready to save");
                return;
            }

            var sizeCheck = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(grd.IUB * grd.JUB);

            if (!String.IsNullOrEmpty(sizeCheck))
            {
                MessageBox.Show(sizeCheck, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string aux = "";
            // Set only after the grid file is written, so a cancelled dialog or a failed save adds
            // no layers.
            bool noError = false;
            try
            {
                saveFileDialog1.FileName = fileNameTextBox.Text;
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    grd.FileName = saveFileDialog1.FileName;
                    grd.Save();
                    noError = true;
                    RecentFileManager.Instance.AddFile(grd.FileName, FileTypes.MOHIDStudio, FileSubTypes.Grid);

                    aux = Path.Combine(Path.GetDirectoryName(saveFileDialog1.FileName), Path.GetFileNameWithoutExtension(saveFileDialog1.FileName) + "_ConvertedPoly.xy");
                    File.Copy(inputPoly, aux, true);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save grid. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            if (noError)
            {
                // The saved grid's layer clones the preview layer's style, so it is drawn the same
                // way as the preview.
                PresistableLayer pl = LayerFactory.GridLayer(grd.FileName, presistableLayer.LayerStyle.Clone());
                if (LayerManager.GetLayerByName(pl.LayerName) == null)
                {
                    base.LayerManager.InsertLayer(1, pl);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_1 + " \n " + pl.LayerName, Properties.Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_Add_Layer, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The copied polygon file is loaded with the first polygon style the style manager
                // offers.
                pl = LayerFactory.GeometryLayer(aux, StyleManager.GetByLayerType(PresistableLayer.LayerTypes.Polygon)[0]);
                if (LayerManager.GetLayerByName(pl.LayerName) == null)
                {
                    base.LayerManager.InsertLayer(1, pl);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_1 + " \n " + pl.LayerName, Properties.Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_Add_Layer, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Answering Yes removes the preview layer and closes the window, which also
                // removes the marker layer.
                if (MessageBox.Show(Properties.Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_2, Properties.Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_Points, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    base.LayerManager.RemoveLayer(presistableLayer, true, true);
                    this.Close();
                }
            }

        }
    }
}
