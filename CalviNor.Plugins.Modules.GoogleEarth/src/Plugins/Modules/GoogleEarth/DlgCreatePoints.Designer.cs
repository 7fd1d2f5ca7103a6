namespace CalviNor.Plugins.Modules.GoogleEarth
{
    partial class DlgCreatePoints
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCreatePoints));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonHeaderGroupCameraPositions = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonClearPositions = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonDeletePosition = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridViewCameraPositions = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cameraPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonButtonAddCameraPosition = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveFileDialogKml = new System.Windows.Forms.SaveFileDialog();
            this.kryptonHeaderGroupTour = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroupSaveCameraPositions = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupLoadCameraPositions = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.kryptonGroupTour = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxMaxOffset = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonSaveTour = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonPreviewTour = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonComboBoxCameraPositionTo = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cameraPositionDestinationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxCameraPositionFrom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cameraPositionOriginBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonNumericUpDownDuration = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonButtonClearTour = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonDeleteTour = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridViewToursPositions = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.OriginString = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewComboBoxColumn();
            this.DestinationString = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewNumericUpDownColumn();
            this.DateTimeBegin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTimeEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cameraTourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonTextBoxTourName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonTourAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerBeginDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerEndDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.saveFileDialogXml = new System.Windows.Forms.SaveFileDialog();
            this.loadFileDialogXml = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupCameraPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupCameraPositions.Panel)).BeginInit();
            this.kryptonHeaderGroupCameraPositions.Panel.SuspendLayout();
            this.kryptonHeaderGroupCameraPositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewCameraPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraPositionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupTour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupTour.Panel)).BeginInit();
            this.kryptonHeaderGroupTour.Panel.SuspendLayout();
            this.kryptonHeaderGroupTour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupTour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupTour.Panel)).BeginInit();
            this.kryptonGroupTour.Panel.SuspendLayout();
            this.kryptonGroupTour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCameraPositionTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraPositionDestinationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCameraPositionFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraPositionOriginBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewToursPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraTourBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanelMain
            // 
            this.kryptonPanelMain.Controls.Add(this.kryptonHeaderGroupTour);
            this.kryptonPanelMain.Controls.Add(this.kryptonHeaderGroupCameraPositions);
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)16;
            // 
            // kryptonHeaderGroupCameraPositions
            // 
            resources.ApplyResources(this.kryptonHeaderGroupCameraPositions, "kryptonHeaderGroupCameraPositions");
            this.kryptonHeaderGroupCameraPositions.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupCameraPositions.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupCameraPositions.Name = "kryptonHeaderGroupCameraPositions";
            // 
            // kryptonHeaderGroupCameraPositions.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroupCameraPositions.Panel, "kryptonHeaderGroupCameraPositions.Panel");
            this.kryptonHeaderGroupCameraPositions.Panel.Controls.Add(this.kryptonButtonClearPositions);
            this.kryptonHeaderGroupCameraPositions.Panel.Controls.Add(this.kryptonButtonDeletePosition);
            this.kryptonHeaderGroupCameraPositions.Panel.Controls.Add(this.kryptonDataGridViewCameraPositions);
            this.kryptonHeaderGroupCameraPositions.Panel.Controls.Add(this.kryptonButtonAddCameraPosition);
            this.kryptonHeaderGroupCameraPositions.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupCameraPositions.ValuesPrimary.Heading");
            this.kryptonHeaderGroupCameraPositions.ValuesPrimary.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.GoogleEarthMarker16;
            // 
            // kryptonButtonClearPositions
            // 
            resources.ApplyResources(this.kryptonButtonClearPositions, "kryptonButtonClearPositions");
            this.kryptonButtonClearPositions.Name = "kryptonButtonClearPositions";
            this.kryptonButtonClearPositions.Tag = "";
            this.kryptonButtonClearPositions.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_clear;
            this.kryptonButtonClearPositions.Values.Text = resources.GetString("kryptonButtonClearPositions.Values.Text");
            this.kryptonButtonClearPositions.Click += new System.EventHandler(this.kryptonButtonClearPositions_Click);
            // 
            // kryptonButtonDeletePosition
            // 
            resources.ApplyResources(this.kryptonButtonDeletePosition, "kryptonButtonDeletePosition");
            this.kryptonButtonDeletePosition.Name = "kryptonButtonDeletePosition";
            this.kryptonButtonDeletePosition.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_remove;
            this.kryptonButtonDeletePosition.Values.Text = resources.GetString("kryptonButtonDeletePosition.Values.Text");
            this.kryptonButtonDeletePosition.Click += new System.EventHandler(this.kryptonButtonDeletePosition_Click);
            // 
            // kryptonDataGridViewCameraPositions
            // 
            this.kryptonDataGridViewCameraPositions.AllowUserToAddRows = false;
            this.kryptonDataGridViewCameraPositions.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewCameraPositions.AllowUserToResizeColumns = false;
            this.kryptonDataGridViewCameraPositions.AllowUserToResizeRows = false;
            resources.ApplyResources(this.kryptonDataGridViewCameraPositions, "kryptonDataGridViewCameraPositions");
            this.kryptonDataGridViewCameraPositions.AutoGenerateColumns = false;
            this.kryptonDataGridViewCameraPositions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewCameraPositions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn});
            this.kryptonDataGridViewCameraPositions.DataSource = this.cameraPositionBindingSource;
            this.kryptonDataGridViewCameraPositions.Name = "kryptonDataGridViewCameraPositions";
            this.kryptonDataGridViewCameraPositions.RowHeadersVisible = false;
            this.kryptonDataGridViewCameraPositions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridViewCameraPositions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewCameraPositions.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridViewCameraPoints_CellDoubleClick);
            this.kryptonDataGridViewCameraPositions.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.kryptonDataGridViewCameraPositions_RowValidating);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // cameraPositionBindingSource
            // 
            this.cameraPositionBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.KMLCameraPositionView);
            // 
            // kryptonButtonAddCameraPosition
            // 
            resources.ApplyResources(this.kryptonButtonAddCameraPosition, "kryptonButtonAddCameraPosition");
            this.kryptonButtonAddCameraPosition.Name = "kryptonButtonAddCameraPosition";
            this.kryptonButtonAddCameraPosition.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_add;
            this.kryptonButtonAddCameraPosition.Values.Text = resources.GetString("kryptonButtonAddCameraPosition.Values.Text");
            this.kryptonButtonAddCameraPosition.Click += new System.EventHandler(this.kryptonButtonAddCameraPoint_Click);
            // 
            // saveFileDialogKml
            // 
            resources.ApplyResources(this.saveFileDialogKml, "saveFileDialogKml");
            // 
            // kryptonHeaderGroupTour
            // 
            this.kryptonHeaderGroupTour.AllowButtonSpecToolTips = true;
            resources.ApplyResources(this.kryptonHeaderGroupTour, "kryptonHeaderGroupTour");
            this.kryptonHeaderGroupTour.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroupSaveCameraPositions,
            this.buttonSpecHeaderGroupLoadCameraPositions});
            this.kryptonHeaderGroupTour.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupTour.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupTour.Name = "kryptonHeaderGroupTour";
            // 
            // kryptonHeaderGroupTour.Panel
            // 
            this.kryptonHeaderGroupTour.Panel.Controls.Add(this.kryptonGroupTour);
            this.kryptonHeaderGroupTour.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupTour.ValuesPrimary.Heading");
            this.kryptonHeaderGroupTour.ValuesPrimary.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.GoogleEarthTour16;
            // 
            // buttonSpecHeaderGroupSaveCameraPositions
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroupSaveCameraPositions, "buttonSpecHeaderGroupSaveCameraPositions");
            this.buttonSpecHeaderGroupSaveCameraPositions.UniqueName = "72A12812ACC44BBFFEB77B6286BE22A2";
            this.buttonSpecHeaderGroupSaveCameraPositions.Click += new System.EventHandler(this.buttonSpecHeaderGroupSaveCameraPositions_Click);
            // 
            // buttonSpecHeaderGroupLoadCameraPositions
            // 
            this.buttonSpecHeaderGroupLoadCameraPositions.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_browse12;
            this.buttonSpecHeaderGroupLoadCameraPositions.UniqueName = "664D5E4F26D8475E80AAD61275198093";
            this.buttonSpecHeaderGroupLoadCameraPositions.Click += new System.EventHandler(this.buttonSpecHeaderGroupLoadCameraPositions_Click);
            // 
            // kryptonGroupTour
            // 
            resources.ApplyResources(this.kryptonGroupTour, "kryptonGroupTour");
            this.kryptonGroupTour.Name = "kryptonGroupTour";
            // 
            // kryptonGroupTour.Panel
            // 
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonTextBoxMaxOffset);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonButtonSaveTour);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonButtonPreviewTour);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonComboBoxCameraPositionTo);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonComboBoxCameraPositionFrom);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonNumericUpDownDuration);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonButtonClearTour);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonButtonDeleteTour);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonDataGridViewToursPositions);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonTextBoxTourName);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonButtonTourAdd);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonDateTimePickerBeginDate);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonDateTimePickerEndDate);
            this.kryptonGroupTour.Panel.Controls.Add(this.kryptonLabel4);
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonTextBoxMaxOffset
            // 
            resources.ApplyResources(this.kryptonTextBoxMaxOffset, "kryptonTextBoxMaxOffset");
            this.kryptonTextBoxMaxOffset.Name = "kryptonTextBoxMaxOffset";
            // 
            // kryptonButtonSaveTour
            // 
            resources.ApplyResources(this.kryptonButtonSaveTour, "kryptonButtonSaveTour");
            this.kryptonButtonSaveTour.Name = "kryptonButtonSaveTour";
            this.kryptonButtonSaveTour.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_save;
            this.kryptonButtonSaveTour.Values.Text = resources.GetString("kryptonButtonSaveTour.Values.Text");
            this.kryptonButtonSaveTour.Click += new System.EventHandler(this.kryptonButtonSaveTour_Click);
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonButtonPreviewTour
            // 
            resources.ApplyResources(this.kryptonButtonPreviewTour, "kryptonButtonPreviewTour");
            this.kryptonButtonPreviewTour.Name = "kryptonButtonPreviewTour";
            this.kryptonButtonPreviewTour.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonPreviewTour.Values.Image")));
            this.kryptonButtonPreviewTour.Values.Text = resources.GetString("kryptonButtonPreviewTour.Values.Text");
            this.kryptonButtonPreviewTour.Click += new System.EventHandler(this.kryptonButtonTourPreview_Click);
            // 
            // kryptonComboBoxCameraPositionTo
            // 
            this.kryptonComboBoxCameraPositionTo.DataSource = this.cameraPositionDestinationBindingSource;
            this.kryptonComboBoxCameraPositionTo.DisplayMember = "Name";
            this.kryptonComboBoxCameraPositionTo.DropDownWidth = 56;
            resources.ApplyResources(this.kryptonComboBoxCameraPositionTo, "kryptonComboBoxCameraPositionTo");
            this.kryptonComboBoxCameraPositionTo.Name = "kryptonComboBoxCameraPositionTo";
            // 
            // cameraPositionDestinationBindingSource
            // 
            this.cameraPositionDestinationBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.KMLCameraPositionView);
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonComboBoxCameraPositionFrom
            // 
            this.kryptonComboBoxCameraPositionFrom.DataSource = this.cameraPositionOriginBindingSource;
            this.kryptonComboBoxCameraPositionFrom.DisplayMember = "Name";
            this.kryptonComboBoxCameraPositionFrom.DropDownWidth = 56;
            resources.ApplyResources(this.kryptonComboBoxCameraPositionFrom, "kryptonComboBoxCameraPositionFrom");
            this.kryptonComboBoxCameraPositionFrom.Name = "kryptonComboBoxCameraPositionFrom";
            // 
            // cameraPositionOriginBindingSource
            // 
            this.cameraPositionOriginBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.KMLCameraPositionView);
            // 
            // kryptonNumericUpDownDuration
            // 
            this.kryptonNumericUpDownDuration.DecimalPlaces = 2;
            resources.ApplyResources(this.kryptonNumericUpDownDuration, "kryptonNumericUpDownDuration");
            this.kryptonNumericUpDownDuration.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.kryptonNumericUpDownDuration.Name = "kryptonNumericUpDownDuration";
            this.kryptonNumericUpDownDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // kryptonButtonClearTour
            // 
            resources.ApplyResources(this.kryptonButtonClearTour, "kryptonButtonClearTour");
            this.kryptonButtonClearTour.Name = "kryptonButtonClearTour";
            this.kryptonButtonClearTour.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_clear;
            this.kryptonButtonClearTour.Values.Text = resources.GetString("kryptonButtonClearTour.Values.Text");
            this.kryptonButtonClearTour.Click += new System.EventHandler(this.kryptonButtonClearTour_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonButtonDeleteTour
            // 
            resources.ApplyResources(this.kryptonButtonDeleteTour, "kryptonButtonDeleteTour");
            this.kryptonButtonDeleteTour.Name = "kryptonButtonDeleteTour";
            this.kryptonButtonDeleteTour.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_remove;
            this.kryptonButtonDeleteTour.Values.Text = resources.GetString("kryptonButtonDeleteTour.Values.Text");
            this.kryptonButtonDeleteTour.Click += new System.EventHandler(this.kryptonButtonDeleteTour_Click);
            // 
            // kryptonDataGridViewToursPositions
            // 
            this.kryptonDataGridViewToursPositions.AllowUserToAddRows = false;
            this.kryptonDataGridViewToursPositions.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewToursPositions.AllowUserToResizeRows = false;
            resources.ApplyResources(this.kryptonDataGridViewToursPositions, "kryptonDataGridViewToursPositions");
            this.kryptonDataGridViewToursPositions.AutoGenerateColumns = false;
            this.kryptonDataGridViewToursPositions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OriginString,
            this.DestinationString,
            this.dataGridViewTextBoxColumn3,
            this.DateTimeBegin,
            this.DateTimeEnd});
            this.kryptonDataGridViewToursPositions.DataSource = this.cameraTourBindingSource;
            this.kryptonDataGridViewToursPositions.MultiSelect = false;
            this.kryptonDataGridViewToursPositions.Name = "kryptonDataGridViewToursPositions";
            this.kryptonDataGridViewToursPositions.RowHeadersVisible = false;
            this.kryptonDataGridViewToursPositions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridViewToursPositions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewToursPositions.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.kryptonDataGridViewToursPositions_RowValidating);
            // 
            // OriginString
            // 
            this.OriginString.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OriginString.DataPropertyName = "OriginString";
            this.OriginString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OriginString.DropDownWidth = 121;
            resources.ApplyResources(this.OriginString, "OriginString");
            this.OriginString.Name = "OriginString";
            // 
            // DestinationString
            // 
            this.DestinationString.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DestinationString.DataPropertyName = "DestinationString";
            this.DestinationString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationString.DropDownWidth = 121;
            resources.ApplyResources(this.DestinationString, "DestinationString");
            this.DestinationString.Name = "DestinationString";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Duration";
            this.dataGridViewTextBoxColumn3.DecimalPlaces = 2;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataGridViewTextBoxColumn3.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.dataGridViewTextBoxColumn3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DateTimeBegin
            // 
            this.DateTimeBegin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DateTimeBegin.DataPropertyName = "DateTimeBegin";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle1.NullValue = null;
            this.DateTimeBegin.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DateTimeBegin, "DateTimeBegin");
            this.DateTimeBegin.Name = "DateTimeBegin";
            // 
            // DateTimeEnd
            // 
            this.DateTimeEnd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DateTimeEnd.DataPropertyName = "DateTimeEnd";
            dataGridViewCellStyle2.Format = "yyyy-MM-dd HH:mm:ss";
            this.DateTimeEnd.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.DateTimeEnd, "DateTimeEnd");
            this.DateTimeEnd.Name = "DateTimeEnd";
            // 
            // cameraTourBindingSource
            // 
            this.cameraTourBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.KMLCameraTour);
            // 
            // kryptonTextBoxTourName
            // 
            resources.ApplyResources(this.kryptonTextBoxTourName, "kryptonTextBoxTourName");
            this.kryptonTextBoxTourName.Name = "kryptonTextBoxTourName";
            // 
            // kryptonButtonTourAdd
            // 
            resources.ApplyResources(this.kryptonButtonTourAdd, "kryptonButtonTourAdd");
            this.kryptonButtonTourAdd.Name = "kryptonButtonTourAdd";
            this.kryptonButtonTourAdd.Values.Image = global::CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources.btn_add;
            this.kryptonButtonTourAdd.Values.Text = resources.GetString("kryptonButtonTourAdd.Values.Text");
            this.kryptonButtonTourAdd.Click += new System.EventHandler(this.kryptonButtonTourAdd_Click);
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonDateTimePickerBeginDate
            // 
            this.kryptonDateTimePickerBeginDate.CalendarTodayDate = new System.DateTime(2012, 1, 24, 0, 0, 0, 0);
            resources.ApplyResources(this.kryptonDateTimePickerBeginDate, "kryptonDateTimePickerBeginDate");
            this.kryptonDateTimePickerBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerBeginDate.Name = "kryptonDateTimePickerBeginDate";
            this.kryptonDateTimePickerBeginDate.ShowUpDown = true;
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonDateTimePickerEndDate
            // 
            this.kryptonDateTimePickerEndDate.CalendarTodayDate = new System.DateTime(2012, 1, 24, 0, 0, 0, 0);
            resources.ApplyResources(this.kryptonDateTimePickerEndDate, "kryptonDateTimePickerEndDate");
            this.kryptonDateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerEndDate.Name = "kryptonDateTimePickerEndDate";
            this.kryptonDateTimePickerEndDate.ShowUpDown = true;
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // saveFileDialogXml
            // 
            resources.ApplyResources(this.saveFileDialogXml, "saveFileDialogXml");
            // 
            // loadFileDialogXml
            // 
            resources.ApplyResources(this.loadFileDialogXml, "loadFileDialogXml");
            // 
            // DlgCreatePoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HideOnClose = true;
            this.Name = "DlgCreatePoints";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Unknown;
            this.Load += new System.EventHandler(this.DlgCreatePoints_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupCameraPositions.Panel)).EndInit();
            this.kryptonHeaderGroupCameraPositions.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupCameraPositions)).EndInit();
            this.kryptonHeaderGroupCameraPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewCameraPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraPositionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupTour.Panel)).EndInit();
            this.kryptonHeaderGroupTour.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupTour)).EndInit();
            this.kryptonHeaderGroupTour.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupTour.Panel)).EndInit();
            this.kryptonGroupTour.Panel.ResumeLayout(false);
            this.kryptonGroupTour.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupTour)).EndInit();
            this.kryptonGroupTour.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCameraPositionTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraPositionDestinationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCameraPositionFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraPositionOriginBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewToursPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraTourBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupCameraPositions;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAddCameraPosition;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewCameraPositions;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource cameraPositionBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonDeletePosition;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonClearPositions;
        private System.Windows.Forms.SaveFileDialog saveFileDialogKml;
        private System.Windows.Forms.BindingSource cameraTourBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupTour;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewToursPositions;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownDuration;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonPreviewTour;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSaveTour;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonTourAdd;
        private System.Windows.Forms.BindingSource cameraPositionDestinationBindingSource;
        private System.Windows.Forms.BindingSource cameraPositionOriginBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerBeginDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxTourName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonDeleteTour;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonClearTour;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxCameraPositionTo;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxCameraPositionFrom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxMaxOffset;
        private System.Windows.Forms.SaveFileDialog saveFileDialogXml;
        private System.Windows.Forms.OpenFileDialog loadFileDialogXml;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupSaveCameraPositions;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupLoadCameraPositions;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroupTour;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewComboBoxColumn OriginString;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewComboBoxColumn DestinationString;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewNumericUpDownColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeBegin;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeEnd;
    }
}
