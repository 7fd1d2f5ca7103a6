/*
 * Lets the user build an animated map layer from modelled HDF results listed in the operational
 * database, for either scalar or vector data. The constructor loads the saved styles. Load fills
 * the domain list, attaches the change handlers and picks the styles that fit the layer type. A
 * domain change fetches that domain's datasets into a shared field and rebuilds the parameter
 * list. A parameter change opens the matching HDF file to set the layer range and the mapping
 * list, and OK turns these choices into a layer inserted above the existing ones.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.GIS.UI;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using SharpMap.Layers;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;


namespace CalviNor.Plugins.Tool.Database
{
    /// <summary>
    /// Here we have two types of layers
    /// Scalar and vectorial
    /// </summary>
    public  class DlgLayerFromDataBase : CalviNor.Generic.UI.Controls.GenericForm
    {

        /// <summary>
        /// Set once in the constructor; Load, both change handlers and the OK handler branch on it,
        /// and each throws NotImplementedException for any value other than ScalarLayer or
        /// VectorLayer.
        /// </summary>
        CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes _layerType;
        /// <summary>
        /// Receives the finished layer in btnOK_Click; nothing else in the dialog uses it.
        /// </summary>
        CalviNor.GIS.LayerManager.LayerManager _layerManager;
        /// <summary>
        /// Holds every stored style; Load filters it down to gradient or arrow styles by layer
        /// type.
        /// </summary>
        CalviNor.GIS.LayerManager.StyleManager _styleManager;

        /// <summary>
        /// Datasets of the current domain, refreshed on every domain change and read by the
        /// parameter handler.
        /// </summary>
        IList<HDFDataSet> dataSetsByModelDomain;

        /// <summary>
        /// Owns the binding sources created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox modelDomainKryptonComboBox;
        /// <summary>
        /// Bound to the same modelDomainBindingSource as the domain combo, so both move together;
        /// this one shows CronExpression of the current domain.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        /// <summary>
        /// Its current item drives modelDomainBindingSource_CurrentChanged and supplies the domain
        /// name for the layer.
        /// </summary>
        private BindingSource modelDomainBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox2;
        /// <summary>
        /// Refilled by the domain handler; its current item drives
        /// parameterBindingSource_CurrentChanged and is read again by OK.
        /// </summary>
        private BindingSource parameterBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        /// <summary>
        /// Layer index passed to the animation; its range and enabled state are set by the
        /// parameter handler.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox layerStyleKryptonComboBox;
        /// <summary>
        /// Its current item is the style given to the new layer.
        /// </summary>
        private BindingSource layerStyleBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Not tied to a binding source; its DataSource is set directly to the mapping elements of
        /// the opened HDF file.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxMapping;
        
        /// <summary>
        /// The style list is loaded from StyleManager.xml in the configuration folder each time the
        /// dialog is built.
        /// </summary>
        public DlgLayerFromDataBase(CalviNor.GIS.LayerManager.LayerManager layerManager, CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes layerType)
        {
            // Must run first, since it creates the binding sources and controls used below and
            // wires the Load event.
            InitializeComponent();

            _layerManager = layerManager;
            _layerType = layerType;
            // Loaded before the form is shown, so Load can read the styles.
            _styleManager = StyleManager.Load(System.IO.Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationConfigurationFolder, "StyleManager.xml"));

        }
      


        /// <summary>
        /// Fills the domains, hooks the change handlers, then loads the styles that match the layer
        /// type.
        /// </summary>
        private void DlgExtractHDFFromIndexedHDF_Load(object sender, EventArgs e)
        {
            // Ordering by name fixes both the combo order and which domain is current first, so
            // the first domain alphabetically drives the initial parameter list.
            IOperationalDAL dbConnection = new OperationalDAL(scope);
            modelDomainBindingSource.DataSource = dbConnection.ModelDomain.GetAll().OrderBy(d => d.Name).ToList();
            // An empty domain list would leave nothing for the parameter and OK logic to work on.
            if (modelDomainBindingSource.Count == 0)
            {
                MessageBox.Show("No model domains defined!\nTool will exit.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting DialogResult during Load ends the modal dialog before the user can
                // choose anything.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            // Handlers are attached only after the domain list is filled, so that fill does not
            // reach them; the explicit call below does the first population instead.
            modelDomainBindingSource.CurrentChanged += modelDomainBindingSource_CurrentChanged;
            // Attached before the first domain population, so replacing the parameter list there
            // also sets the layer range and mapping list.
            parameterBindingSource.CurrentChanged += parameterBindingSource_CurrentChanged;
            
            // Init layer type binding
            modelDomainBindingSource_CurrentChanged(null, null);

            if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.ScalarLayer)
            {
                // Scalar layers are drawn with gradient styles only.
                layerStyleBindingSource.DataSource = _styleManager.GetByStyleType(StyleManager.LayerStyleTypes.GradientLayerStyle);
                // A fresh style with range 0 to 1 is put first and selected, so a default exists
                // even when no stored style of this type is found.
                layerStyleBindingSource.Insert(0, new GradientLayerStyle("New Style",0,1));
                layerStyleBindingSource.Position = 0;
            }
            else if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.VectorLayer)
            {
                // Vector layers are drawn with arrow styles only.
                layerStyleBindingSource.DataSource = _styleManager.GetByStyleType(StyleManager.LayerStyleTypes.ArrowLayerStyle);
                // Same as the scalar branch: a new arrow style with range 0 to 1 is added at the
                // top and selected.
                layerStyleBindingSource.Insert(0, new ArrowLayerStyle(0,1));
                layerStyleBindingSource.Position = 0;
            }
            else
            {
                // Thrown from Load, outside any catch in this method.
                throw new NotImplementedException("Not Implemented layer type");
            }
        }

        /// <summary>
        /// Rebuilds the parameter list for the selected domain. Scalar layers list every parameter.
        /// Vector layers list only parameters whose U or X component exists.
        /// </summary>
        void modelDomainBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Catches failures from the dataset query and name lookups so a bad domain only shows
            // a message.
            try
            {
                // Get available datasets based on the available domains
                if (modelDomainBindingSource.Current != null)
                {
                    ModelDomain m = modelDomainBindingSource.Current as ModelDomain;
                    // Stored in the field because the parameter handler later searches this same
                    // list for the selected parameter's dataset.
                    dataSetsByModelDomain = ModelledHDFFileHandler.GetDataSetsByModelDomain(m.Name);

                    // With zero datasets the parameter list keeps its previous contents and only a
                    // message is shown.
                    if (dataSetsByModelDomain.Count > 0)
                    {
                        if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.ScalarLayer)
                        {
                            // Distinct collapses repeated parameters before binding the list.
                            parameterBindingSource.DataSource = dataSetsByModelDomain.Select(x => x.Parameter).Distinct().ToList();
                        }
                        else if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.VectorLayer)
                        {
                            IList<Parameter> filteredParams = new List<Parameter>();
                            // For example, "Velocity U" and "Velocity V" give one entry: only the
                            // U name matches, and its base name "Velocity" is looked up and added.
                            foreach(Parameter p in dataSetsByModelDomain.Select(x => x.Parameter).Distinct())
                            {
                                // Only the U or X half of a pair is matched, and the last two
                                // characters are cut to get the base name, e.g. "Velocity U"
                                // becomes "Velocity". The list holds the base parameters, not the
                                // components.
                                if (p.Name.ToUpper().EndsWith(" U") || p.Name.ToUpper().EndsWith(" X"))
                                {
                                    filteredParams.Add(ParameterManager.Instance.GetByName(p.Name.Substring(0, p.Name.Length -2)));
                                }
                            }
                            // Replacing the data source moves the current parameter, which runs
                            // the parameter handler.
                            parameterBindingSource.DataSource = filteredParams;
                        }
                        else
                        {
                            throw new NotImplementedException("Not Implemented");
                        }

                    }
                    else
                    {
                        // Shown on each switch to an empty domain.
                        MessageBox.Show("No datasets found for the selected domain.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, because this method also runs from Load.
                MessageBox.Show("Error in processing domain. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Sets the layer range and the mapping list from the results file of the selected
        /// parameter.
        /// </summary>
        private void parameterBindingSource_CurrentChanged(object sender, EventArgs e)
        {

            try
            {
                // Null when the parameter list is empty.
                if (parameterBindingSource.Current != null)
                {
                    Parameter parameter = parameterBindingSource.Current as Parameter;
                    HDFDataSet dataset = null;

                    // Scalar lookup matches by parameter ID; vector lookup below matches by name.
                    if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.ScalarLayer)
                    {
                        // First throws when no dataset has this parameter ID. The exception is
                        // caught below.
                        dataset = dataSetsByModelDomain.First(x => x.Parameter.ID == parameter.ID);
                    }
                    else if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.VectorLayer)
                    {
                        string name, magnitudeName;
                        // Only the first translated name is used here; the second is used when the
                        // layer is built.
                        ParameterManager.Instance.TranslateXYNames(parameter.Name, out name, out magnitudeName);
                        // The base name is translated back to a component name, and the dataset of
                        // that component supplies the file. First throws when nothing matches, and
                        // the catch below reports it.
                        dataset = dataSetsByModelDomain.First(x => x.Parameter.Name == ParameterManager.Instance.GetByName(name).Name);
                    }
                    else
                    {
                        throw new NotImplementedException("Not implemented");
                    }
                    
                    // get number of layers from the hdf
                    using (GridBasedHDFFile HDF = HDFFileHandler.OpenGridBasedHDFFile(dataset.HDFFile.Path, "/Results", true))
                    {
                        // The HDF file is opened at "/Results" and disposed at the end of the
                        // using block, so it stays open only while these controls are set.
                        if (HDF.Is3D)
                        {
                            // Minimum and Maximum are set before Value, because a value outside
                            // the range would throw. For a file with 10 layers the range is 1 to
                            // 10 and the value is 10.
                            kryptonNumericUpDown1.Minimum = 1;
                            kryptonNumericUpDown1.Maximum = HDF.NumberOfLayers;
                            // Defaults to the last layer. Range is 1 to NumberOfLayers.
                            kryptonNumericUpDown1.Value = HDF.NumberOfLayers;
                            kryptonNumericUpDown1.Enabled = true;
                        }
                        else
                        {
                            // For 2D files the spin box is disabled, but its value is still passed
                            // when the layer is built.
                            kryptonNumericUpDown1.Enabled = false;
                        }
                        
                        // Mapping names come from the file of the chosen parameter. The OK handler
                        // reads the selection as a string.
                        kryptonComboBoxMapping.DataSource = HDF.MappingElements;
                    }
                }
                else
                {
                    // With no parameter the spin box is disabled, and the mapping list keeps what
                    // it last held.
                    kryptonNumericUpDown1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Failures here, such as no matching dataset or an unreadable file, leave the
                // controls as they were.
                MessageBox.Show("Error in processing parameters. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Builds an animated layer from the selected domain, parameter, mapping, layer and style,
        /// and puts it on top of the map.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception in building or inserting the layer is turned into a message instead of
            // escaping the dialog.
            try
            {
                if (modelDomainBindingSource.Current != null && parameterBindingSource.Current != null)
                {
                    ModelDomain md = modelDomainBindingSource.Current as ModelDomain;
                    Parameter parameter = parameterBindingSource.Current as Parameter;
                    // Null when no mapping is selected or the item is not a string.
                    string mapping = kryptonComboBoxMapping.SelectedItem as string;
                    // For example, domain "Tagus" with parameter "Temperature" gives "Tagus
                    // [Temperature]".
                    string layerName = md.Name + " [" + parameter.DisplayName + "]";
                    // Assigned in both supported branches; the third branch throws, so PL is never
                    // used unset.
                    PresistableLayer PL;

                    if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.ScalarLayer)
                    {
                        // The spin box value is converted to int; for a 2D file the disabled box
                        // still gives its last value.
                        HDFGridDataAnimationFromDataBase gridData = new HDFGridDataAnimationFromDataBase(layerName, md.Name, parameter.Name, mapping, Convert.ToInt32(kryptonNumericUpDown1.Value), true, "/Results");
                        List<FeatureColumn> columns = new List<FeatureColumn>();
                        // One column, range 0 to 1, that is also passed as the active column.
                        columns.Add(new FeatureColumn("Value",0,1));
                        // The chosen style goes both into the constructor and onto the property
                        // below.
                        PL = new PresistableLayer(PresistableLayer.LayerTypes.GridAnimation, gridData, (layerStyleBindingSource.Current as LayerStyle), columns, columns[0]);
                    }
                    else if (_layerType == CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.VectorLayer)
                    {
                        string name, magnitudeName;
                        // Both translated names are passed on, so the vector animation gets the
                        // component name and the magnitude name.
                        ParameterManager.Instance.TranslateXYNames(parameter.Name, out name, out magnitudeName);
                        List<FeatureColumn> columns = new List<FeatureColumn>();
                        // Vector layers use a single "Modulus" column as the active column.
                        columns.Add(new FeatureColumn("Modulus",0,1));
                        // Uses the same "/Results" group, mapping and layer value as the scalar
                        // branch.
                        HDFVectorAnimationFromDataBase gridData = new HDFVectorAnimationFromDataBase(layerName, md.Name, name, magnitudeName, mapping, Convert.ToInt32(kryptonNumericUpDown1.Value), true, "/Results");
                        PL = new PresistableLayer(PresistableLayer.LayerTypes.VectorAnimation, gridData, (layerStyleBindingSource.Current as LayerStyle), columns, columns[0]);
                    }
                    else
                    {
                        throw new NotImplementedException("Not implemented");
                    }
                    // Sets the style again on the built layer, using the same current item as the
                    // constructor.
                    PL.LayerStyle = (layerStyleBindingSource.Current as LayerStyle);
                    // The new layer goes above all existing layers.
                    _layerManager.InsertTopLayer(PL);
                }
                else
                {
                    // Checks are made in order, so with both missing only the domain warning
                    // shows.
                    if (modelDomainBindingSource.Current == null)
                    {
                        MessageBox.Show("No Model Domain selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Setting DialogResult to None keeps the dialog open. The return also
                        // skips the base OK handler, which only runs on success or after an
                        // exception.
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                    else if (parameterBindingSource.Current == null)
                    {
                        MessageBox.Show("No Parameter selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Same as the domain case: the dialog stays open and the base OK handler
                        // is skipped.
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Also catches the NotImplementedException thrown above for an unknown layer type.
                MessageBox.Show("Error in processing request. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after a successful insert and also after the error message above.
            base.btnOK_Click(sender, e);
        }

        
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts, images and positions come from the resource file. The three data
        /// combos bind to binding sources whose item types are set here, the mapping combo stays
        /// unbound, and Load is wired to DlgExtractHDFFromIndexedHDF_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLayerFromDataBase));
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.layerStyleKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.layerStyleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonComboBox2 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.modelDomainKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.modelDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxMapping = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup3);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxMapping);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.layerStyleKryptonComboBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDown1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBox2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.modelDomainKryptonComboBox);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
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
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonNumericUpDown1
            // 
            resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
            this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
            // 
            // kryptonComboBox2
            // 
            this.kryptonComboBox2.DataSource = this.parameterBindingSource;
            this.kryptonComboBox2.DisplayMember = "DisplayName";
            this.kryptonComboBox2.DropDownWidth = 403;
            resources.ApplyResources(this.kryptonComboBox2, "kryptonComboBox2");
            this.kryptonComboBox2.Name = "kryptonComboBox2";
            this.kryptonComboBox2.ValueMember = "ID";
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(CalviNor.Shared.Domain.Parameter);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // modelDomainKryptonComboBox
            // 
            this.modelDomainKryptonComboBox.DataSource = this.modelDomainBindingSource;
            this.modelDomainKryptonComboBox.DisplayMember = "Name";
            this.modelDomainKryptonComboBox.DropDownWidth = 403;
            resources.ApplyResources(this.modelDomainKryptonComboBox, "modelDomainKryptonComboBox");
            this.modelDomainKryptonComboBox.Name = "modelDomainKryptonComboBox";
            this.modelDomainKryptonComboBox.ValueMember = "BoundaryConditions";
            // 
            // modelDomainBindingSource
            // 
            this.modelDomainBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DataSource = this.modelDomainBindingSource;
            this.kryptonComboBox1.DisplayMember = "CronExpression";
            this.kryptonComboBox1.DropDownWidth = 403;
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.ValueMember = "BoundaryConditions";
            // 
            // kryptonComboBoxMapping
            // 
            resources.ApplyResources(this.kryptonComboBoxMapping, "kryptonComboBoxMapping");
            this.kryptonComboBoxMapping.DropDownWidth = 212;
            this.kryptonComboBoxMapping.Name = "kryptonComboBoxMapping";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // DlgLayerFromDataBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.KeyPreview = true;
            this.Name = "DlgLayerFromDataBase";
            this.Load += new System.EventHandler(this.DlgExtractHDFFromIndexedHDF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxMapping)).EndInit();
            this.ResumeLayout(false);

        }
        
    }
}
