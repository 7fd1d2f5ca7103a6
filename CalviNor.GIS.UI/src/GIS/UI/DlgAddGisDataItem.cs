/*
 * Dialog that lets the user pick a GIS data file of the kind given by GisDataItemType, inspects
 * it, and adds it as a styled layer on top of the layer manager. On Load it gets a file path
 * (asking through openFile if none was preset), and names the layer after the file. It then runs
 * setUpFeatures, which parses the file into feature columns, a projection and a license message,
 * and it offers a style list that fits the type. On OK it checks the license message and the layer
 * name, builds the layer through a per-type factory, applies name, file, visibility range and
 * projection, and inserts the layer. GisDataItemType, LayerManager and StyleManager must all be
 * set before the form loads, because Load and OK read them.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using CalviNor.Generic.UI.Controls;
using System.ComponentModel;

namespace CalviNor.GIS.UI
{
    public partial class DlgAddGisDataItem : GenericForm
    {

        #region Properties

        /// <summary>
        /// Target of the new layer; btnOK_Click also scans its Layers for an existing layer with
        /// the same name, so it must be assigned before OK is pressed.
        /// </summary>
        private LayerManager.LayerManager layerManager;

        public LayerManager.LayerManager LayerManager
        {
            get { return layerManager; }
            set { layerManager = value; }
        }


        /// <summary>
        /// Layer built in btnOK_Click; kept in a field so the error handler can remove it from the
        /// manager if it was inserted before the failure.
        /// </summary>
        private PresistableLayer layer;

        /// <summary>
        /// Supplies the style lists bound to the style combo during Load, so it must be set before
        /// the form is shown.
        /// </summary>
        private StyleManager styleManager;
        public StyleManager StyleManager
        {
            get { return styleManager; }
            set { styleManager = value; }
        }

        /// <summary>
        /// Columns offered in the feature combo through featureColumnBindingSource; setUpFeatures
        /// adds to this list for most types, but the shapefile case replaces it with a new list.
        /// </summary>
        private List<FeatureColumn> featureColumns = new List<FeatureColumn>();

        /// <summary>
        /// Kind of data being added; it picks the dialog filter, the parsing in setUpFeatures, the
        /// style list in Load and the factory in btnOK_Click.
        /// </summary>
        private GisDataItemTypes gisDataItemType;

        public GisDataItemTypes GisDataItemType
        {
            get { return gisDataItemType; }
            set { gisDataItemType = value; }
        }


        /// <summary>
        /// Path of the data file; if it is still null or empty when the form loads, the user is
        /// asked to choose one.
        /// </summary>
        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Projection read from the file or its sidecar; it stays null when the file has none, and
        /// Load hands it to the projection control.
        /// </summary>
        ProjectionInfo pInfo = null;

        /// <summary>
        /// Result of the grid point license check; any non-empty text blocks OK. Only the Raw and
        /// GridData branches of setUpFeatures set it.
        /// </summary>
        private string licenseError;
        #endregion

        private KryptonLabel kryptonLabel3;
        private KryptonTextBox kryptonTextBoxMinVisibility;
        private KryptonLabel kryptonLabel2;
        private KryptonTextBox kryptonTextBoxMaxVisibility;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox kryptonTextBoxLayerName;
        protected System.Windows.Forms.OpenFileDialog openFileDialog1;
        private KryptonLabel kryptonLabelFeature;
        private KryptonComboBox kryptonComboBoxFeature;
        private BindingSource featureColumnBindingSource;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonComboBox layerStyleKryptonComboBox;
        private BindingSource layerStyleBindingSource;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel5;
        private UCProjection ucProjection1;


        public DlgAddGisDataItem()
        {
            InitializeComponent();
            CreateScope = false;
        }

        private void DlgAddGisDataItem_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where there is no file, layer manager or style manager to
            // work with.
            if (!DesignMode)
            {

                // A caller that presets FileName skips the file dialog, which also skips the
                // feature-control changes openFile makes for shapefiles.
                if (String.IsNullOrEmpty(fileName))
                {
                    fileName = openFile();
                    // A cancelled file dialog returns null here, and the form closes before it is
                    // ever shown.
                    if (String.IsNullOrEmpty(fileName))
                    {
                        Close();
                        return;
                    }
                }
                // Default layer name is the bare file name, e.g. "C:\data\depth.xyz" gives
                // "depth".
                this.kryptonTextBoxLayerName.Text = Path.GetFileNameWithoutExtension(fileName);
                // The maximum visibility defaults to 1e10, which prints as "10000000000", so the
                // layer stays visible at almost any scale. It is formatted with the current
                // culture, the same culture double.Parse uses in btnOK_Click.
                this.kryptonTextBoxMaxVisibility.Text = 1e10.ToString();
                try
                {
                    // Parse errors, including the InvalidDataException messages built in
                    // setUpFeatures, are shown to the user and the form closes.
                    setUpFeatures();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }

                try
                {
                    // Preselects the projection found in the file, or null when none was found, so
                    // the user can confirm or change it.
                    ucProjection1.SelectedCoordinateSystem = pInfo;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Internal Error");
                    Close();
                    return;
                }

                switch (GisDataItemType)
                {
                    case GisDataItemTypes.Raw:
                        {
                            layerStyleBindingSource.DataSource = StyleManager.SimpleVectorLayerStyles;
                            break;
                        }
                    // Gridded and XYZ data get the graded styles, plus a default gradient spanning
                    // the current feature column's range. That gradient is inserted at index 0 and
                    // selected. The column is the single "Value" column that setUpFeatures adds
                    // for these two types; values from 2 to 40 would give a gradient over 2..40.
                    case GisDataItemTypes.GridData:
                    case GisDataItemTypes.XYZ:
                        {
                            layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.VectorGradedLayerStyle);
                            FeatureColumn fc = this.featureColumnBindingSource.Current as FeatureColumn;
                            this.layerStyleBindingSource.Insert(0, StyleFactory.GetDefaultGradientStyle(fc.Minimum, fc.Maximum));
                            this.layerStyleBindingSource.Position = 0;
                            break;
                        }
                    case GisDataItemTypes.DrainageNetwork:
                        {
                            layerStyleBindingSource.DataSource = StyleManager.SimpleDrainageNetworkStyles;
                            break;
                        }
                    case GisDataItemTypes.MeasuredCrossSection:
                        {
                            layerStyleBindingSource.DataSource = StyleManager.SimpleVectorLayerStyles;
                            break;
                        }
                    case GisDataItemTypes.ShapeFile:
                        {
                            layerStyleBindingSource.DataSource = StyleManager.SimpleVectorLayerStyles;
                            break;
                        }
                    case GisDataItemTypes.Geometry:
                        {
                            layerStyleBindingSource.DataSource = StyleManager.SimpleVectorLayerStyles;
                            break;
                        }

                }
            }
        }


        /// <summary>
        /// Sets the dialog title and filter for the current type, then shows the dialog; it returns
        /// the chosen path, or null if the user did not confirm.
        /// </summary>
        private string openFile()
        {
            switch (GisDataItemType)
            {
                case GisDataItemTypes.XYZ:
                    {
                        openFileDialog1.Title = "Select XYZ File";
                        openFileDialog1.Filter = "XYZ Files|*.xyz|All Files|*.*";
                        break;
                    }
                case GisDataItemTypes.Raw:
                    {
                        openFileDialog1.Title = "Select Grid";
                        openFileDialog1.Filter = "Grid Files|*.grd|All Files|*.*";
                        break;
                    }
                case GisDataItemTypes.GridData:
                    {
                        openFileDialog1.Title = "Select Grid Data";
                        openFileDialog1.Filter = "Grid Data Files|*.dat|All Files|*.*";
                        break;
                    }
                case GisDataItemTypes.DrainageNetwork:
                    {
                        openFileDialog1.Title = "Select Drainage Network";
                        openFileDialog1.Filter = "Drainage Network Files|*.dnt|All Files|*.*";
                        break;
                    }
                case GisDataItemTypes.MeasuredCrossSection:
                    {
                        openFileDialog1.Title = "Select Measured Cross Section";
                        // Cross sections and GridData both default to *.dat, so only the chosen
                        // type tells the two apart.
                        openFileDialog1.Filter = "Cross Section Files|*.dat|All Files|*.*";
                        break;
                    }
                case GisDataItemTypes.ShapeFile:
                    {
                        openFileDialog1.Title = "Select Shapefile";
                        openFileDialog1.Filter = "Shape Files|*.shp|All Files|*.*";
                        // Only the shapefile case makes the feature label and combo visible,
                        // letting the user choose an attribute column.
                        this.kryptonLabelFeature.Visible = true;
                        this.kryptonComboBoxFeature.Visible = true;
                        break;
                    }
                case GisDataItemTypes.Geometry:
                    {
                        openFileDialog1.Title = "Select Geometry Layer";
                        // The first filter entry joins all four geometry extensions so every
                        // supported file shows up at once.
                        openFileDialog1.Filter = "All Geometry Files|*.xml;*.xyz;*.xy;*.lin|XML Geometry Files|*.xml|Point Files|*.xyz|Line Files|*.lin|Polygon Files|*.xy|All Files|*.*";
                        break;
                    }
            }
            // Any result other than OK, including Cancel or closing the dialog, is treated as no
            // file.
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return null;
            return openFileDialog1.FileName;
        }




        /// <summary>
        /// Parses fileName according to the type and fills the dialog state that Load and
        /// btnOK_Click rely on: featureColumns and its binding, pInfo and licenseError. Types that
        /// have no selectable column disable the feature controls. Exceptions are left to Load,
        /// which shows them; the network, XYZ and shapefile cases first wrap them in an
        /// InvalidDataException naming the file.
        /// </summary>
        private void setUpFeatures()
        {
            switch (GisDataItemType)
            {
                case GisDataItemTypes.Raw:
                    {
                        // A raw grid is read only for its header data: the optional proj4 string
                        // and the IUB by JUB size used in the license check.
                        Grid g = new Grid(fileName);
                        if (!String.IsNullOrEmpty(g.ProjProjectionString))
                            pInfo = ProjectionInfo.FromProj4String(g.ProjProjectionString);
                        kryptonComboBoxFeature.Enabled = false;
                        kryptonLabelFeature.Enabled = false;

                        // The point count is IUB * JUB; a 200 by 300 grid is checked as 60000
                        // points, and any message returned is kept for btnOK_Click.
                        this.licenseError = LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(g.IUB * g.JUB);
                        break;
                    }
                case GisDataItemTypes.GridData:
                    {
                        GridData gd = new GridData(fileName);
                        if (!String.IsNullOrEmpty(gd.Grid.ProjProjectionString))
                            pInfo = ProjectionInfo.FromProj4String(gd.Grid.ProjProjectionString);
                        // One "Value" column spanning the data minimum and maximum; Load uses its
                        // range for the default gradient.
                        featureColumns.Add(new FeatureColumn("Value", gd.Mininum, gd.Maximum));
                        featureColumnBindingSource.DataSource = featureColumns;
                        
                        this.licenseError = LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(gd.Grid.IUB * gd.Grid.JUB);
                        break;
                    }
                case GisDataItemTypes.DrainageNetwork:
                    {
                        try
                        {
                            // The network file is opened here only to read its projection, so a
                            // bad file is reported before OK.
                            Network g = new Network(fileName);
                            if (!String.IsNullOrEmpty(g.ProjProjectionString))
                            {
                                pInfo = ProjectionInfo.FromProj4String(g.ProjProjectionString);
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            throw new InvalidDataException(String.Format("The specified file {0} is not a valid network file", fileName), ex);
                        }
                        kryptonComboBoxFeature.Enabled = false;
                        kryptonLabelFeature.Enabled = false;
                        break;
                    }
                // Cross sections are not read at this stage, so pInfo stays null and no columns
                // are offered.
                case GisDataItemTypes.MeasuredCrossSection:
                    {

                        kryptonComboBoxFeature.Enabled = false;
                        kryptonLabelFeature.Enabled = false;
                        break;
                    }
                case GisDataItemTypes.XYZ:
                    {
                        try
                        {
                            XYZPoints g = XYZPoints.CreateFromFile(fileName);
                            if (!String.IsNullOrEmpty(g.ProjProjectionString))
                            {
                                pInfo = ProjectionInfo.FromProj4String(g.ProjProjectionString);
                            }
                            // Same single "Value" column as GridData, taken from the XYZ points'
                            // minimum and maximum.
                            featureColumns.Add(new FeatureColumn("Value", g.Minimum, g.Maximum));
                            featureColumnBindingSource.DataSource = featureColumns;
                        }
                        catch (Exception ex)
                        {
                            throw new InvalidDataException(String.Format("The file {0} is not a valid XYZ file.\nCheck it the file contains <begin_xyz> / <end_xyz> block and has no TABs.\n", fileName), ex);
                        }
                        

                        break;
                    }
                case GisDataItemTypes.ShapeFile:
                    {

                        try
                        {
                            // The attribute columns of the shapefile replace the list, and the
                            // binding source is pointed at the new list.
                            featureColumns = ShapefileHandler.GetShapefileFeatureColumns(fileName).ToList();
                            featureColumnBindingSource.DataSource = featureColumns;
                        }
                        catch (Exception ex)
                        {
                            throw new InvalidDataException(
                                String.Format("The specified file {0} is not a valid shapefile", fileName), ex);
                        }
                        // Selects the first attribute column when there is one; a shapefile with
                        // no columns shows an error and asks the form to close.
                        if (featureColumnBindingSource.List.Count > 0)
                        {
                            featureColumnBindingSource.Position = 0;
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.DlgAddGisDataItem_setUpFeatures_No_data_in_shapefile ,
                                Properties.Resources.DlgAddGisDataItem_setUpFeatures_Erro, MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                            this.Close();
                        }
          


          

                        try
                        {
                            // The projection comes from the sidecar file, found by lowercasing the
                            // path and replacing ".shp". For example, "Data\Rivers.SHP" becomes
                            // "data\rivers.prj". Only its first line is read as an ESRI projection
                            // string. Any failure here is ignored and leaves pInfo unchanged.
                            String prjFile = fileName.ToLower().Replace(".shp", ".prj");
                            if (File.Exists(prjFile))
                            {
                                using (StreamReader sr = File.OpenText(prjFile))
                                {
                                    pInfo = ProjectionInfo.FromEsriString(sr.ReadLine());
                                    sr.Close();
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                        
                        break;
                    }
                case GisDataItemTypes.Geometry:
                    {
                        // Geometry files get two columns. "ID" runs from 1 to the geometry count,
                        // so three geometries give 1..3. "Name" holds the geometry names. Setting
                        // Position to 1 makes Name the default selection.
                        NamedGeometryCollection ab = NamedGeometryCollection.Load(fileName);
                        featureColumns.Add(new FeatureColumn("ID", 1d, (double)ab.NamedGeometries.Count));
                        featureColumns.Add(new FeatureColumn("Name", ab.NamedGeometries.Select(s => s.Name).ToList()));
                        featureColumnBindingSource.DataSource = featureColumns;
                        featureColumnBindingSource.Position = 1;
                        if (!String.IsNullOrEmpty(ab.Proj4String))
                            pInfo = ProjectionInfo.FromProj4String(ab.Proj4String);
                        break;
                    }
            }
        }

        /// <summary>
        /// Validates, builds and inserts the layer. The license message takes priority over a name
        /// clash. The name check uses exact, case-sensitive string equality against every existing
        /// layer.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {

            bool conflict = false;
            foreach (PresistableLayer pl in layerManager.Layers)
            {
                if (pl.LayerName == kryptonTextBoxLayerName.Text)
                {
                    conflict = true;
                    break;
                }
            }
            if (!String.IsNullOrEmpty(licenseError))
            {
                MessageBox.Show(licenseError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (conflict)
            {
                MessageBox.Show(Properties.Resources.DlgAddGisDataItem_btnOK_Click_Layer_with_this_name_already_exists,
                    Properties.Resources.DlgAddGisDataItem_btnOK_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting DialogResult to None keeps a modal WinForms form open, so the user can
                // rename the layer. Neither this branch nor the license branch reaches
                // base.btnOK_Click.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                try
                {
                    switch (GisDataItemType)
                    {
                        case GisDataItemTypes.XYZ:
                            {
                                // Only the XYZ factory gets the projection directly; it receives
                                // an empty string when no coordinate system is selected.
                                layer = LayerFactory.XYZLayer(FileName, layerStyleBindingSource.Current as LayerStyle, featureColumns,
                                    featureColumnBindingSource.Current as FeatureColumn,
                                    ucProjection1.SelectedCoordinateSystem == null ? String.Empty : ucProjection1.SelectedCoordinateSystem.ToProj4String());

                                RecentFileManager.Instance.AddFile(FileName, FileTypes.XYZ);
                                break;
                            }
                        case GisDataItemTypes.Raw:
                            {
                                layer = LayerFactory.GridLayer(FileName, layerStyleBindingSource.Current as LayerStyle);
                                RecentFileManager.Instance.AddFile(FileName, FileTypes.Grid);
                                break;
                            }
                        case GisDataItemTypes.GridData:
                            {
                                layer = LayerFactory.GridDataLayer(FileName,
                                    layerStyleBindingSource.Current as LayerStyle, featureColumns,
                                    featureColumnBindingSource.Current as FeatureColumn);
                                RecentFileManager.Instance.AddFile(FileName, FileTypes.Grid_Data);
                                break;
                            }
                        case GisDataItemTypes.MeasuredCrossSection:
                            {
                                // Cross sections use a separate factory with no style. They are
                                // also the one type not added to the recent-files list.
                                layer = SharpMap.MOHID.MOHIDLayerFactory.MeasuredCrossSection(FileName, null);
                                break;
                            }
                        case GisDataItemTypes.DrainageNetwork:
                            {
                                layer = LayerFactory.DrainageNetworkLayer(FileName, layerStyleBindingSource.Current as LayerStyle);
                                RecentFileManager.Instance.AddFile(FileName, FileTypes.NetworkSolved_DNT);
                                break;
                            }
                        case GisDataItemTypes.ShapeFile:
                            {
                                layer = LayerFactory.ShapeFileLayer(FileName, featureColumnBindingSource.Current as FeatureColumn, (List<FeatureColumn>)(featureColumnBindingSource.List), layerStyleBindingSource.Current as LayerStyle);
                                RecentFileManager.Instance.AddFile(FileName, FileTypes.ShapeFile);
                                break;
                            }
                        case GisDataItemTypes.Geometry:
                            {
                                layer = LayerFactory.GeometryLayer(FileName, layerStyleBindingSource.Current as LayerStyle,
                                    featureColumns, featureColumnBindingSource.Current as FeatureColumn);
                                RecentFileManager.Instance.AddFile(FileName, FileTypes.GeometryFile);
                                break;
                            }
                        default:
                            {
                                // An unlisted type throws inside the try block and ends up in the
                                // same error handling as a failed factory call.
                                throw new NotImplementedException("Unhandled gis type");
                            }
                    }

                    // A selected coordinate system overrides any projection the factory set; with
                    // none selected, the factory's value is kept.
                    if (ucProjection1.SelectedCoordinateSystem != null)
                        layer.Layer.Proj4Projection = ucProjection1.SelectedCoordinateSystem.ToProj4String();


                    layer.Layer.LayerName = kryptonTextBoxLayerName.Text;
                    layer.FileName = FileName;
                    // Both visibility boxes go through double.Parse, so a non-numeric entry throws
                    // here. That happens before the layer is inserted, and the catch block handles
                    // it.
                    layer.MinVisibility = double.Parse(kryptonTextBoxMinVisibility.Text);
                    layer.MaxVisibility = double.Parse(kryptonTextBoxMaxVisibility.Text);
                    // Insertion is the last step, so a layer is added only once every property
                    // above has been set successfully.
                    this.layerManager.InsertTopLayer(layer);

                }
                catch (Exception ex)
                {
                    // Takes back the layer if it already reached the manager. The user then
                    // chooses among Yes, No and Cancel, and only Yes shows the full exception
                    // text.
                    if (layerManager.Layers.Contains(layer))
                        layerManager.RemoveLayer(layer, true, true);
                    if (MessageBox.Show(Properties.Resources.DlgAddGisDataItem_btnOK_Click_1,
                        CalviNor.GIS.UI.Properties.Resources.DlgAddGisDataItem_btnOK_Click_Error, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error) == DialogResult.Yes)
                        MessageBox.Show(ex.ToString(),
                            CalviNor.GIS.UI.Properties.Resources.DlgAddGisDataItem_btnOK_Click_Details, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();


                }
                // Runs after success and after the error path alike, since it sits outside the try
                // block.
                base.btnOK_Click(sender, e);
            }
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAddGisDataItem));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.ucProjection1 = new CalviNor.GIS.UI.UCProjection();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.layerStyleKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.layerStyleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonTextBoxLayerName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxMaxVisibility = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelFeature = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxFeature = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.featureColumnBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxMinVisibility = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFeature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.featureColumnBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.ucProjection1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.layerStyleKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxLayerName);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxMaxVisibility);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelFeature);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxFeature);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxMinVisibility);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // ucProjection1
            // 
            resources.ApplyResources(this.ucProjection1, "ucProjection1");
            this.ucProjection1.Name = "ucProjection1";
            this.ucProjection1.SelectedCoordinateSystem = null;
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // layerStyleKryptonComboBox
            // 
            resources.ApplyResources(this.layerStyleKryptonComboBox, "layerStyleKryptonComboBox");
            this.layerStyleKryptonComboBox.DataSource = this.layerStyleBindingSource;
            this.layerStyleKryptonComboBox.DisplayMember = "Name";
            this.layerStyleKryptonComboBox.DropDownWidth = 300;
            this.layerStyleKryptonComboBox.Name = "layerStyleKryptonComboBox";
            this.layerStyleKryptonComboBox.ValueMember = "Name";
            // 
            // layerStyleBindingSource
            // 
            this.layerStyleBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.LayerStyle);
            // 
            // kryptonTextBoxLayerName
            // 
            resources.ApplyResources(this.kryptonTextBoxLayerName, "kryptonTextBoxLayerName");
            this.kryptonTextBoxLayerName.Name = "kryptonTextBoxLayerName";
            // 
            // kryptonTextBoxMaxVisibility
            // 
            resources.ApplyResources(this.kryptonTextBoxMaxVisibility, "kryptonTextBoxMaxVisibility");
            this.kryptonTextBoxMaxVisibility.Name = "kryptonTextBoxMaxVisibility";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabelFeature
            // 
            resources.ApplyResources(this.kryptonLabelFeature, "kryptonLabelFeature");
            this.kryptonLabelFeature.Name = "kryptonLabelFeature";
            this.kryptonLabelFeature.Values.Text = resources.GetString("kryptonLabelFeature.Values.Text");
            // 
            // kryptonComboBoxFeature
            // 
            resources.ApplyResources(this.kryptonComboBoxFeature, "kryptonComboBoxFeature");
            this.kryptonComboBoxFeature.DataSource = this.featureColumnBindingSource;
            this.kryptonComboBoxFeature.DisplayMember = "Name";
            this.kryptonComboBoxFeature.DropDownWidth = 250;
            this.kryptonComboBoxFeature.Name = "kryptonComboBoxFeature";
            this.kryptonComboBoxFeature.ValueMember = "DistinctStringValues";
            // 
            // featureColumnBindingSource
            // 
            this.featureColumnBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.FeatureColumn);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonTextBoxMinVisibility
            // 
            resources.ApplyResources(this.kryptonTextBoxMinVisibility, "kryptonTextBoxMinVisibility");
            this.kryptonTextBoxMinVisibility.Name = "kryptonTextBoxMinVisibility";
            // 
            // DlgAddGisDataItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.Name = "DlgAddGisDataItem";
            this.Load += new System.EventHandler(this.DlgAddGisDataItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxFeature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.featureColumnBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }



}
