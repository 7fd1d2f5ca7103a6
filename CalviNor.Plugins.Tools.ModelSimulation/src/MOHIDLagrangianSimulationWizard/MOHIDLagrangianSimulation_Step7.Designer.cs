namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    partial class MOHIDLagrangianSimulation_Step7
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOHIDLagrangianSimulation_Step7));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroupHumanBody = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxDrowned = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.spillSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupLargeFloatingObject = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownImmersion = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel29 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroupSmallFloatingObject = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownDepth = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel27 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroupChemicalSpill = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewChemical = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.spillChemicalSubstanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupChemicalSpillUserDefined = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonComboBoxBehaviourClass = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxChemicalCASNumber = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownChemicalDensityTemp = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalDRSediment = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalDRWater = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalDRAir = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalInterfacialTension = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalKow = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalMolecularWeight = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalVapourPressure = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalSolubilityInWaterValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalViscosityValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownChemicalDensityValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonButtonChemicalSubstanceToDB = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxChemicalOrganic = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxChemicalSolubilityInWaterUnits = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxChemicalViscosityUnits = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel21 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxChemicalName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel22 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRadioButtonChemicalUserDefined = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonChemicalHNSClass = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonChemicalStudioDB = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonChemicalOnlineDB = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonComboBoxChemicalHNSClass = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxChemicalStudioDB = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxChemicalOnlineDB = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonHeaderGroupSubstanceType = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxSubstanceType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.spillSubstanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupOilSpill = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridViewOil = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.spillOilSubstanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroupOilSpillUserDefined = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNumericUpDownOilEMConstant = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilEMWax = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilEMSaturate = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilEMWater = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilEMAsphaltene = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilEMResin = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilPourPoint = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilWaterTension = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilViscosityTemp = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilViscosityValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilDensityTemp = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonNumericUpDownOilDensityValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonButtonAddOilSubstanceToDB = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel32 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel33 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel38 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel39 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel40 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel41 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel47 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxOilViscosityType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel48 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel49 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxOilViscosityUnits = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel50 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel51 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel52 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel53 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxOilDensityUnits = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel54 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel55 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel56 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxOilName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel57 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel58 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel59 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRadioButtonOilUserDefined = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonOilOilClass = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonOilStudioDB = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonOilNOAADB = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonComboBoxOilOilClass = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxOilStudioDB = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxOilNOAADB = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.UseHNS = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.NameHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CASNumberHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BehaviourClassHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganicHNS = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DensityHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ViscosityHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterSolubilityHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VapourPresureHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KowHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MolecularWeightHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InterfacialTensionHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AirDegradationHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterDegradationHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SedimentDegradationHNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseOil = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.NameOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DensityOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ViscosityOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InterfacialTensionOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PourPointOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResinContentOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AshpaltheneContentOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaturateContentOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaxContentOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxWaterContentOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmulsificationContantOil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCrudeOil = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupHumanBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupHumanBody.Panel)).BeginInit();
            this.kryptonHeaderGroupHumanBody.Panel.SuspendLayout();
            this.kryptonHeaderGroupHumanBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spillSettingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupLargeFloatingObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupLargeFloatingObject.Panel)).BeginInit();
            this.kryptonHeaderGroupLargeFloatingObject.Panel.SuspendLayout();
            this.kryptonHeaderGroupLargeFloatingObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSmallFloatingObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSmallFloatingObject.Panel)).BeginInit();
            this.kryptonHeaderGroupSmallFloatingObject.Panel.SuspendLayout();
            this.kryptonHeaderGroupSmallFloatingObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpill.Panel)).BeginInit();
            this.kryptonHeaderGroupChemicalSpill.Panel.SuspendLayout();
            this.kryptonHeaderGroupChemicalSpill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewChemical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillChemicalSubstanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpillUserDefined)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpillUserDefined.Panel)).BeginInit();
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.SuspendLayout();
            this.kryptonHeaderGroupChemicalSpillUserDefined.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxBehaviourClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalSolubilityInWaterUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalViscosityUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalHNSClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalStudioDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalOnlineDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSubstanceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSubstanceType.Panel)).BeginInit();
            this.kryptonHeaderGroupSubstanceType.Panel.SuspendLayout();
            this.kryptonHeaderGroupSubstanceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxSubstanceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillSubstanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpill.Panel)).BeginInit();
            this.kryptonHeaderGroupOilSpill.Panel.SuspendLayout();
            this.kryptonHeaderGroupOilSpill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewOil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillOilSubstanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpillUserDefined)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpillUserDefined.Panel)).BeginInit();
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.SuspendLayout();
            this.kryptonHeaderGroupOilSpillUserDefined.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilViscosityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilViscosityUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilDensityUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilOilClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilStudioDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilNOAADB)).BeginInit();
            this.SuspendLayout();
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupHumanBody);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupLargeFloatingObject);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupSmallFloatingObject);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupChemicalSpill);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupSubstanceType);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonHeaderGroupOilSpill);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonHeaderGroupHumanBody
            // 
            this.kryptonHeaderGroupHumanBody.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupHumanBody.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupHumanBody, "kryptonHeaderGroupHumanBody");
            this.kryptonHeaderGroupHumanBody.Name = "kryptonHeaderGroupHumanBody";
            // 
            // kryptonHeaderGroupHumanBody.Panel
            // 
            this.kryptonHeaderGroupHumanBody.Panel.Controls.Add(this.kryptonCheckBoxDrowned);
            this.kryptonHeaderGroupHumanBody.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupHumanBody.ValuesPrimary.Heading");
            this.kryptonHeaderGroupHumanBody.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupHumanBody.ValuesPrimary.Image")));
            // 
            // kryptonCheckBoxDrowned
            // 
            resources.ApplyResources(this.kryptonCheckBoxDrowned, "kryptonCheckBoxDrowned");
            this.kryptonCheckBoxDrowned.Checked = true;
            this.kryptonCheckBoxDrowned.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxDrowned.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.spillSettingsBindingSource, "SpillHumanBody.Drowned", true));
            this.kryptonCheckBoxDrowned.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.spillSettingsBindingSource, "SpillHumanBody.Drowned", true));
            this.kryptonCheckBoxDrowned.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxDrowned.Name = "kryptonCheckBoxDrowned";
            this.kryptonCheckBoxDrowned.Values.Text = resources.GetString("kryptonCheckBoxDrowned.Values.Text");
            this.kryptonCheckBoxDrowned.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // spillSettingsBindingSource
            // 
            this.spillSettingsBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.SpillSettings);
            // 
            // kryptonHeaderGroupLargeFloatingObject
            // 
            this.kryptonHeaderGroupLargeFloatingObject.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupLargeFloatingObject.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupLargeFloatingObject, "kryptonHeaderGroupLargeFloatingObject");
            this.kryptonHeaderGroupLargeFloatingObject.Name = "kryptonHeaderGroupLargeFloatingObject";
            // 
            // kryptonHeaderGroupLargeFloatingObject.Panel
            // 
            this.kryptonHeaderGroupLargeFloatingObject.Panel.Controls.Add(this.kryptonNumericUpDownImmersion);
            this.kryptonHeaderGroupLargeFloatingObject.Panel.Controls.Add(this.kryptonLabel29);
            this.kryptonHeaderGroupLargeFloatingObject.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupLargeFloatingObject.ValuesPrimary.Heading");
            this.kryptonHeaderGroupLargeFloatingObject.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupLargeFloatingObject.ValuesPrimary.Image")));
            // 
            // kryptonNumericUpDownImmersion
            // 
            this.kryptonNumericUpDownImmersion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillLargeFloatingObject.ImmersionRatio", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownImmersion.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDownImmersion, "kryptonNumericUpDownImmersion");
            this.kryptonNumericUpDownImmersion.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.kryptonNumericUpDownImmersion.Name = "kryptonNumericUpDownImmersion";
            this.kryptonNumericUpDownImmersion.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // kryptonLabel29
            // 
            resources.ApplyResources(this.kryptonLabel29, "kryptonLabel29");
            this.kryptonLabel29.Name = "kryptonLabel29";
            this.kryptonLabel29.Values.Text = resources.GetString("kryptonLabel29.Values.Text");
            // 
            // kryptonHeaderGroupSmallFloatingObject
            // 
            this.kryptonHeaderGroupSmallFloatingObject.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupSmallFloatingObject.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupSmallFloatingObject, "kryptonHeaderGroupSmallFloatingObject");
            this.kryptonHeaderGroupSmallFloatingObject.Name = "kryptonHeaderGroupSmallFloatingObject";
            // 
            // kryptonHeaderGroupSmallFloatingObject.Panel
            // 
            this.kryptonHeaderGroupSmallFloatingObject.Panel.Controls.Add(this.kryptonNumericUpDownDepth);
            this.kryptonHeaderGroupSmallFloatingObject.Panel.Controls.Add(this.kryptonLabel27);
            this.kryptonHeaderGroupSmallFloatingObject.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupSmallFloatingObject.ValuesPrimary.Heading");
            this.kryptonHeaderGroupSmallFloatingObject.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupSmallFloatingObject.ValuesPrimary.Image")));
            // 
            // kryptonNumericUpDownDepth
            // 
            this.kryptonNumericUpDownDepth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillSmallFloatingObject.Depth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownDepth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDownDepth, "kryptonNumericUpDownDepth");
            this.kryptonNumericUpDownDepth.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.kryptonNumericUpDownDepth.Name = "kryptonNumericUpDownDepth";
            // 
            // kryptonLabel27
            // 
            resources.ApplyResources(this.kryptonLabel27, "kryptonLabel27");
            this.kryptonLabel27.Name = "kryptonLabel27";
            this.kryptonLabel27.Values.Text = resources.GetString("kryptonLabel27.Values.Text");
            // 
            // kryptonHeaderGroupChemicalSpill
            // 
            this.kryptonHeaderGroupChemicalSpill.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupChemicalSpill.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupChemicalSpill, "kryptonHeaderGroupChemicalSpill");
            this.kryptonHeaderGroupChemicalSpill.Name = "kryptonHeaderGroupChemicalSpill";
            // 
            // kryptonHeaderGroupChemicalSpill.Panel
            // 
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonDataGridViewChemical);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonHeaderGroupChemicalSpillUserDefined);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonRadioButtonChemicalUserDefined);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonRadioButtonChemicalHNSClass);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonRadioButtonChemicalStudioDB);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonRadioButtonChemicalOnlineDB);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonComboBoxChemicalHNSClass);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonComboBoxChemicalStudioDB);
            this.kryptonHeaderGroupChemicalSpill.Panel.Controls.Add(this.kryptonComboBoxChemicalOnlineDB);
            this.kryptonHeaderGroupChemicalSpill.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupChemicalSpill.ValuesPrimary.Heading");
            this.kryptonHeaderGroupChemicalSpill.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupChemicalSpill.ValuesPrimary.Image")));
            // 
            // kryptonDataGridViewChemical
            // 
            this.kryptonDataGridViewChemical.AllowUserToAddRows = false;
            this.kryptonDataGridViewChemical.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.kryptonDataGridViewChemical, "kryptonDataGridViewChemical");
            this.kryptonDataGridViewChemical.AutoGenerateColumns = false;
            this.kryptonDataGridViewChemical.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridViewChemical.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UseHNS,
            this.NameHNS,
            this.CASNumberHNS,
            this.BehaviourClassHNS,
            this.OrganicHNS,
            this.DensityHNS,
            this.ViscosityHNS,
            this.WaterSolubilityHNS,
            this.VapourPresureHNS,
            this.KowHNS,
            this.MolecularWeightHNS,
            this.InterfacialTensionHNS,
            this.AirDegradationHNS,
            this.WaterDegradationHNS,
            this.SedimentDegradationHNS});
            this.kryptonDataGridViewChemical.DataSource = this.spillChemicalSubstanceBindingSource;
            this.kryptonDataGridViewChemical.Name = "kryptonDataGridViewChemical";
            this.kryptonDataGridViewChemical.ReadOnly = true;
            this.kryptonDataGridViewChemical.RowHeadersVisible = false;
            this.kryptonDataGridViewChemical.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewChemical.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdChemical_CellContentClick);
            // 
            // spillChemicalSubstanceBindingSource
            // 
            this.spillChemicalSubstanceBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillChemicalSubstance);
            // 
            // kryptonHeaderGroupChemicalSpillUserDefined
            // 
            this.kryptonHeaderGroupChemicalSpillUserDefined.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroupChemicalSpillUserDefined.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupChemicalSpillUserDefined, "kryptonHeaderGroupChemicalSpillUserDefined");
            this.kryptonHeaderGroupChemicalSpillUserDefined.Name = "kryptonHeaderGroupChemicalSpillUserDefined";
            // 
            // kryptonHeaderGroupChemicalSpillUserDefined.Panel
            // 
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonComboBoxBehaviourClass);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonTextBoxChemicalCASNumber);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalDensityTemp);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalDRSediment);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalDRWater);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalDRAir);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalInterfacialTension);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalKow);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalMolecularWeight);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalVapourPressure);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalSolubilityInWaterValue);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalViscosityValue);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownChemicalDensityValue);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonButtonChemicalSubstanceToDB);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonCheckBoxChemicalOrganic);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonComboBoxChemicalSolubilityInWaterUnits);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel12);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel13);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel14);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonComboBoxChemicalViscosityUnits);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel15);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel16);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel17);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel18);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel19);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel20);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel21);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonTextBoxChemicalName);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel22);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.Controls.Add(this.kryptonLabel23);
            // 
            // kryptonComboBoxBehaviourClass
            // 
            this.kryptonComboBoxBehaviourClass.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductBehaviourClass", true));
            this.kryptonComboBoxBehaviourClass.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductBehaviourClass", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxBehaviourClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxBehaviourClass.DropDownWidth = 143;
            this.kryptonComboBoxBehaviourClass.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxBehaviourClass.Items"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items1"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items2"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items3"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items4"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items5"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items6"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items7"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items8"),
            resources.GetString("kryptonComboBoxBehaviourClass.Items9")});
            resources.ApplyResources(this.kryptonComboBoxBehaviourClass, "kryptonComboBoxBehaviourClass");
            this.kryptonComboBoxBehaviourClass.Name = "kryptonComboBoxBehaviourClass";
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonTextBoxChemicalCASNumber
            // 
            this.kryptonTextBoxChemicalCASNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductCASNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonTextBoxChemicalCASNumber, "kryptonTextBoxChemicalCASNumber");
            this.kryptonTextBoxChemicalCASNumber.Name = "kryptonTextBoxChemicalCASNumber";
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonNumericUpDownChemicalDensityTemp
            // 
            this.kryptonNumericUpDownChemicalDensityTemp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductDensity.PropertyRefTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownChemicalDensityTemp, "kryptonNumericUpDownChemicalDensityTemp");
            this.kryptonNumericUpDownChemicalDensityTemp.Name = "kryptonNumericUpDownChemicalDensityTemp";
            // 
            // kryptonNumericUpDownChemicalDRSediment
            // 
            this.kryptonNumericUpDownChemicalDRSediment.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductSedimentDegradation", true));
            this.kryptonNumericUpDownChemicalDRSediment.DecimalPlaces = 3;
            resources.ApplyResources(this.kryptonNumericUpDownChemicalDRSediment, "kryptonNumericUpDownChemicalDRSediment");
            this.kryptonNumericUpDownChemicalDRSediment.Name = "kryptonNumericUpDownChemicalDRSediment";
            // 
            // kryptonNumericUpDownChemicalDRWater
            // 
            this.kryptonNumericUpDownChemicalDRWater.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductWaterDegradation", true));
            this.kryptonNumericUpDownChemicalDRWater.DecimalPlaces = 3;
            resources.ApplyResources(this.kryptonNumericUpDownChemicalDRWater, "kryptonNumericUpDownChemicalDRWater");
            this.kryptonNumericUpDownChemicalDRWater.Name = "kryptonNumericUpDownChemicalDRWater";
            // 
            // kryptonNumericUpDownChemicalDRAir
            // 
            this.kryptonNumericUpDownChemicalDRAir.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductAirDegradation", true));
            this.kryptonNumericUpDownChemicalDRAir.DecimalPlaces = 3;
            resources.ApplyResources(this.kryptonNumericUpDownChemicalDRAir, "kryptonNumericUpDownChemicalDRAir");
            this.kryptonNumericUpDownChemicalDRAir.Name = "kryptonNumericUpDownChemicalDRAir";
            // 
            // kryptonNumericUpDownChemicalInterfacialTension
            // 
            this.kryptonNumericUpDownChemicalInterfacialTension.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductInterfacialTension", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownChemicalInterfacialTension, "kryptonNumericUpDownChemicalInterfacialTension");
            this.kryptonNumericUpDownChemicalInterfacialTension.Name = "kryptonNumericUpDownChemicalInterfacialTension";
            // 
            // kryptonNumericUpDownChemicalKow
            // 
            this.kryptonNumericUpDownChemicalKow.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductKow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownChemicalKow.DecimalPlaces = 2;
            resources.ApplyResources(this.kryptonNumericUpDownChemicalKow, "kryptonNumericUpDownChemicalKow");
            this.kryptonNumericUpDownChemicalKow.Name = "kryptonNumericUpDownChemicalKow";
            // 
            // kryptonNumericUpDownChemicalMolecularWeight
            // 
            this.kryptonNumericUpDownChemicalMolecularWeight.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductMolecularWeight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownChemicalMolecularWeight.DecimalPlaces = 3;
            resources.ApplyResources(this.kryptonNumericUpDownChemicalMolecularWeight, "kryptonNumericUpDownChemicalMolecularWeight");
            this.kryptonNumericUpDownChemicalMolecularWeight.Name = "kryptonNumericUpDownChemicalMolecularWeight";
            // 
            // kryptonNumericUpDownChemicalVapourPressure
            // 
            this.kryptonNumericUpDownChemicalVapourPressure.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductVapourPresure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownChemicalVapourPressure, "kryptonNumericUpDownChemicalVapourPressure");
            this.kryptonNumericUpDownChemicalVapourPressure.Name = "kryptonNumericUpDownChemicalVapourPressure";
            // 
            // kryptonNumericUpDownChemicalSolubilityInWaterValue
            // 
            this.kryptonNumericUpDownChemicalSolubilityInWaterValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductWaterSolubility.PropertyValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownChemicalSolubilityInWaterValue, "kryptonNumericUpDownChemicalSolubilityInWaterValue");
            this.kryptonNumericUpDownChemicalSolubilityInWaterValue.Name = "kryptonNumericUpDownChemicalSolubilityInWaterValue";
            // 
            // kryptonNumericUpDownChemicalViscosityValue
            // 
            this.kryptonNumericUpDownChemicalViscosityValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductViscosity.PropertyValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownChemicalViscosityValue, "kryptonNumericUpDownChemicalViscosityValue");
            this.kryptonNumericUpDownChemicalViscosityValue.Name = "kryptonNumericUpDownChemicalViscosityValue";
            // 
            // kryptonNumericUpDownChemicalDensityValue
            // 
            this.kryptonNumericUpDownChemicalDensityValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductDensity.PropertyValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonNumericUpDownChemicalDensityValue.DecimalPlaces = 1;
            resources.ApplyResources(this.kryptonNumericUpDownChemicalDensityValue, "kryptonNumericUpDownChemicalDensityValue");
            this.kryptonNumericUpDownChemicalDensityValue.Name = "kryptonNumericUpDownChemicalDensityValue";
            // 
            // kryptonButtonChemicalSubstanceToDB
            // 
            resources.ApplyResources(this.kryptonButtonChemicalSubstanceToDB, "kryptonButtonChemicalSubstanceToDB");
            this.kryptonButtonChemicalSubstanceToDB.Name = "kryptonButtonChemicalSubstanceToDB";
            this.kryptonButtonChemicalSubstanceToDB.Values.Text = resources.GetString("kryptonButtonChemicalSubstanceToDB.Values.Text");
            this.kryptonButtonChemicalSubstanceToDB.Click += new System.EventHandler(this.kryptonButtonChemicalSubstanceToDB_Click);
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonCheckBoxChemicalOrganic
            // 
            resources.ApplyResources(this.kryptonCheckBoxChemicalOrganic, "kryptonCheckBoxChemicalOrganic");
            this.kryptonCheckBoxChemicalOrganic.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductOrganicCompound", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxChemicalOrganic.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductOrganicCompound", true));
            this.kryptonCheckBoxChemicalOrganic.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxChemicalOrganic.Name = "kryptonCheckBoxChemicalOrganic";
            this.kryptonCheckBoxChemicalOrganic.Values.Text = resources.GetString("kryptonCheckBoxChemicalOrganic.Values.Text");
            this.kryptonCheckBoxChemicalOrganic.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // kryptonComboBoxChemicalSolubilityInWaterUnits
            // 
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductWaterSolubility.PropertyUnits", true));
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductWaterSolubility.PropertyUnits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.DropDownWidth = 143;
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxChemicalSolubilityInWaterUnits.Items"),
            resources.GetString("kryptonComboBoxChemicalSolubilityInWaterUnits.Items1")});
            resources.ApplyResources(this.kryptonComboBoxChemicalSolubilityInWaterUnits, "kryptonComboBoxChemicalSolubilityInWaterUnits");
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.Name = "kryptonComboBoxChemicalSolubilityInWaterUnits";
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxChemicalSolubilityInWaterUnits_SelectedIndexChanged);
            this.kryptonComboBoxChemicalSolubilityInWaterUnits.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel11
            // 
            resources.ApplyResources(this.kryptonLabel11, "kryptonLabel11");
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
            // 
            // kryptonLabel12
            // 
            resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
            // 
            // kryptonLabel13
            // 
            resources.ApplyResources(this.kryptonLabel13, "kryptonLabel13");
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            resources.ApplyResources(this.kryptonLabel14, "kryptonLabel14");
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Values.Text = resources.GetString("kryptonLabel14.Values.Text");
            // 
            // kryptonComboBoxChemicalViscosityUnits
            // 
            this.kryptonComboBoxChemicalViscosityUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductViscosity.PropertyUnits", true));
            this.kryptonComboBoxChemicalViscosityUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductViscosity.PropertyUnits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxChemicalViscosityUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxChemicalViscosityUnits.DropDownWidth = 143;
            this.kryptonComboBoxChemicalViscosityUnits.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxChemicalViscosityUnits.Items"),
            resources.GetString("kryptonComboBoxChemicalViscosityUnits.Items1")});
            resources.ApplyResources(this.kryptonComboBoxChemicalViscosityUnits, "kryptonComboBoxChemicalViscosityUnits");
            this.kryptonComboBoxChemicalViscosityUnits.Name = "kryptonComboBoxChemicalViscosityUnits";
            this.kryptonComboBoxChemicalViscosityUnits.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxChemicalViscosityUnits_SelectedIndexChanged);
            this.kryptonComboBoxChemicalViscosityUnits.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // kryptonLabel15
            // 
            resources.ApplyResources(this.kryptonLabel15, "kryptonLabel15");
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Values.Text = resources.GetString("kryptonLabel15.Values.Text");
            // 
            // kryptonLabel16
            // 
            resources.ApplyResources(this.kryptonLabel16, "kryptonLabel16");
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Values.Text = resources.GetString("kryptonLabel16.Values.Text");
            // 
            // kryptonLabel17
            // 
            resources.ApplyResources(this.kryptonLabel17, "kryptonLabel17");
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Values.Text = resources.GetString("kryptonLabel17.Values.Text");
            // 
            // kryptonLabel18
            // 
            resources.ApplyResources(this.kryptonLabel18, "kryptonLabel18");
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.Values.Text = resources.GetString("kryptonLabel18.Values.Text");
            // 
            // kryptonLabel19
            // 
            resources.ApplyResources(this.kryptonLabel19, "kryptonLabel19");
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.Values.Text = resources.GetString("kryptonLabel19.Values.Text");
            // 
            // kryptonLabel20
            // 
            resources.ApplyResources(this.kryptonLabel20, "kryptonLabel20");
            this.kryptonLabel20.Name = "kryptonLabel20";
            this.kryptonLabel20.Values.Text = resources.GetString("kryptonLabel20.Values.Text");
            // 
            // kryptonLabel21
            // 
            resources.ApplyResources(this.kryptonLabel21, "kryptonLabel21");
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Values.Text = resources.GetString("kryptonLabel21.Values.Text");
            // 
            // kryptonTextBoxChemicalName
            // 
            this.kryptonTextBoxChemicalName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillChemicalSubstance.ProductName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonTextBoxChemicalName, "kryptonTextBoxChemicalName");
            this.kryptonTextBoxChemicalName.Name = "kryptonTextBoxChemicalName";
            // 
            // kryptonLabel22
            // 
            resources.ApplyResources(this.kryptonLabel22, "kryptonLabel22");
            this.kryptonLabel22.Name = "kryptonLabel22";
            this.kryptonLabel22.Values.Text = resources.GetString("kryptonLabel22.Values.Text");
            // 
            // kryptonLabel23
            // 
            resources.ApplyResources(this.kryptonLabel23, "kryptonLabel23");
            this.kryptonLabel23.Name = "kryptonLabel23";
            this.kryptonLabel23.Values.Text = resources.GetString("kryptonLabel23.Values.Text");
            // 
            // kryptonRadioButtonChemicalUserDefined
            // 
            resources.ApplyResources(this.kryptonRadioButtonChemicalUserDefined, "kryptonRadioButtonChemicalUserDefined");
            this.kryptonRadioButtonChemicalUserDefined.Checked = true;
            this.kryptonRadioButtonChemicalUserDefined.Name = "kryptonRadioButtonChemicalUserDefined";
            this.kryptonRadioButtonChemicalUserDefined.Values.Text = resources.GetString("kryptonRadioButtonChemicalUserDefined.Values.Text");
            this.kryptonRadioButtonChemicalUserDefined.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonChemical_CheckedChanged);
            // 
            // kryptonRadioButtonChemicalHNSClass
            // 
            resources.ApplyResources(this.kryptonRadioButtonChemicalHNSClass, "kryptonRadioButtonChemicalHNSClass");
            this.kryptonRadioButtonChemicalHNSClass.Name = "kryptonRadioButtonChemicalHNSClass";
            this.kryptonRadioButtonChemicalHNSClass.Values.Text = resources.GetString("kryptonRadioButtonChemicalHNSClass.Values.Text");
            this.kryptonRadioButtonChemicalHNSClass.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonChemical_CheckedChanged);
            // 
            // kryptonRadioButtonChemicalStudioDB
            // 
            resources.ApplyResources(this.kryptonRadioButtonChemicalStudioDB, "kryptonRadioButtonChemicalStudioDB");
            this.kryptonRadioButtonChemicalStudioDB.Name = "kryptonRadioButtonChemicalStudioDB";
            this.kryptonRadioButtonChemicalStudioDB.Values.Text = resources.GetString("kryptonRadioButtonChemicalStudioDB.Values.Text");
            this.kryptonRadioButtonChemicalStudioDB.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonChemical_CheckedChanged);
            // 
            // kryptonRadioButtonChemicalOnlineDB
            // 
            resources.ApplyResources(this.kryptonRadioButtonChemicalOnlineDB, "kryptonRadioButtonChemicalOnlineDB");
            this.kryptonRadioButtonChemicalOnlineDB.Name = "kryptonRadioButtonChemicalOnlineDB";
            this.kryptonRadioButtonChemicalOnlineDB.Values.Text = resources.GetString("kryptonRadioButtonChemicalOnlineDB.Values.Text");
            this.kryptonRadioButtonChemicalOnlineDB.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonChemical_CheckedChanged);
            // 
            // kryptonComboBoxChemicalHNSClass
            // 
            this.kryptonComboBoxChemicalHNSClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxChemicalHNSClass.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxChemicalHNSClass, "kryptonComboBoxChemicalHNSClass");
            this.kryptonComboBoxChemicalHNSClass.Name = "kryptonComboBoxChemicalHNSClass";
            // 
            // kryptonComboBoxChemicalStudioDB
            // 
            this.kryptonComboBoxChemicalStudioDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxChemicalStudioDB.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxChemicalStudioDB, "kryptonComboBoxChemicalStudioDB");
            this.kryptonComboBoxChemicalStudioDB.Name = "kryptonComboBoxChemicalStudioDB";
            // 
            // kryptonComboBoxChemicalOnlineDB
            // 
            this.kryptonComboBoxChemicalOnlineDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxChemicalOnlineDB.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxChemicalOnlineDB, "kryptonComboBoxChemicalOnlineDB");
            this.kryptonComboBoxChemicalOnlineDB.Name = "kryptonComboBoxChemicalOnlineDB";
            // 
            // kryptonHeaderGroupSubstanceType
            // 
            this.kryptonHeaderGroupSubstanceType.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupSubstanceType.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupSubstanceType, "kryptonHeaderGroupSubstanceType");
            this.kryptonHeaderGroupSubstanceType.Name = "kryptonHeaderGroupSubstanceType";
            // 
            // kryptonHeaderGroupSubstanceType.Panel
            // 
            this.kryptonHeaderGroupSubstanceType.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroupSubstanceType.Panel.Controls.Add(this.kryptonComboBoxSubstanceType);
            this.kryptonHeaderGroupSubstanceType.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupSubstanceType.ValuesPrimary.Heading");
            this.kryptonHeaderGroupSubstanceType.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupSubstanceType.ValuesPrimary.Image")));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonComboBoxSubstanceType
            // 
            this.kryptonComboBoxSubstanceType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillSubstance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxSubstanceType.DataSource = this.spillSubstanceBindingSource;
            this.kryptonComboBoxSubstanceType.DisplayMember = "Description";
            this.kryptonComboBoxSubstanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxSubstanceType.DropDownWidth = 500;
            resources.ApplyResources(this.kryptonComboBoxSubstanceType, "kryptonComboBoxSubstanceType");
            this.kryptonComboBoxSubstanceType.Name = "kryptonComboBoxSubstanceType";
            this.kryptonComboBoxSubstanceType.ValueMember = "Description";
            this.kryptonComboBoxSubstanceType.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // spillSubstanceBindingSource
            // 
            this.spillSubstanceBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillSubstance);
            // 
            // kryptonHeaderGroupOilSpill
            // 
            this.kryptonHeaderGroupOilSpill.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupOilSpill.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupOilSpill, "kryptonHeaderGroupOilSpill");
            this.kryptonHeaderGroupOilSpill.Name = "kryptonHeaderGroupOilSpill";
            // 
            // kryptonHeaderGroupOilSpill.Panel
            // 
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonDataGridViewOil);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonHeaderGroupOilSpillUserDefined);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonRadioButtonOilUserDefined);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonRadioButtonOilOilClass);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonRadioButtonOilStudioDB);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonRadioButtonOilNOAADB);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonComboBoxOilOilClass);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonComboBoxOilStudioDB);
            this.kryptonHeaderGroupOilSpill.Panel.Controls.Add(this.kryptonComboBoxOilNOAADB);
            this.kryptonHeaderGroupOilSpill.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupOilSpill.ValuesPrimary.Heading");
            this.kryptonHeaderGroupOilSpill.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupOilSpill.ValuesPrimary.Image")));
            // 
            // kryptonDataGridViewOil
            // 
            this.kryptonDataGridViewOil.AllowUserToAddRows = false;
            this.kryptonDataGridViewOil.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.kryptonDataGridViewOil, "kryptonDataGridViewOil");
            this.kryptonDataGridViewOil.AutoGenerateColumns = false;
            this.kryptonDataGridViewOil.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.kryptonDataGridViewOil.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UseOil,
            this.NameOil,
            this.DensityOil,
            this.ViscosityOil,
            this.InterfacialTensionOil,
            this.PourPointOil,
            this.ResinContentOil,
            this.AshpaltheneContentOil,
            this.SaturateContentOil,
            this.WaxContentOil,
            this.MaxWaterContentOil,
            this.EmulsificationContantOil,
            this.IsCrudeOil});
            this.kryptonDataGridViewOil.DataSource = this.spillOilSubstanceBindingSource;
            this.kryptonDataGridViewOil.Name = "kryptonDataGridViewOil";
            this.kryptonDataGridViewOil.ReadOnly = true;
            this.kryptonDataGridViewOil.RowHeadersVisible = false;
            this.kryptonDataGridViewOil.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewOil.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOil_CellContentClick);
            // 
            // spillOilSubstanceBindingSource
            // 
            this.spillOilSubstanceBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Domain.SpillOilSubstance);
            // 
            // kryptonHeaderGroupOilSpillUserDefined
            // 
            this.kryptonHeaderGroupOilSpillUserDefined.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroupOilSpillUserDefined.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupOilSpillUserDefined, "kryptonHeaderGroupOilSpillUserDefined");
            this.kryptonHeaderGroupOilSpillUserDefined.Name = "kryptonHeaderGroupOilSpillUserDefined";
            // 
            // kryptonHeaderGroupOilSpillUserDefined.Panel
            // 
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilEMConstant);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilEMWax);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilEMSaturate);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilEMWater);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilEMAsphaltene);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilEMResin);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilPourPoint);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilWaterTension);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilViscosityTemp);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilViscosityValue);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilDensityTemp);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonNumericUpDownOilDensityValue);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonButtonAddOilSubstanceToDB);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel32);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel33);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel38);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel39);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel40);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel41);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel47);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonComboBoxOilViscosityType);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel48);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel49);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonComboBoxOilViscosityUnits);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel50);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel51);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel52);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel53);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonComboBoxOilDensityUnits);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel54);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel55);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel56);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonTextBoxOilName);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel57);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel58);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.Controls.Add(this.kryptonLabel59);
            // 
            // kryptonNumericUpDownOilEMConstant
            // 
            this.kryptonNumericUpDownOilEMConstant.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductEmulsificationConstant", true));
            resources.ApplyResources(this.kryptonNumericUpDownOilEMConstant, "kryptonNumericUpDownOilEMConstant");
            this.kryptonNumericUpDownOilEMConstant.Name = "kryptonNumericUpDownOilEMConstant";
            // 
            // kryptonNumericUpDownOilEMWax
            // 
            this.kryptonNumericUpDownOilEMWax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductWaxContent", true));
            resources.ApplyResources(this.kryptonNumericUpDownOilEMWax, "kryptonNumericUpDownOilEMWax");
            this.kryptonNumericUpDownOilEMWax.Name = "kryptonNumericUpDownOilEMWax";
            // 
            // kryptonNumericUpDownOilEMSaturate
            // 
            this.kryptonNumericUpDownOilEMSaturate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductSaturateContent", true));
            resources.ApplyResources(this.kryptonNumericUpDownOilEMSaturate, "kryptonNumericUpDownOilEMSaturate");
            this.kryptonNumericUpDownOilEMSaturate.Name = "kryptonNumericUpDownOilEMSaturate";
            // 
            // kryptonNumericUpDownOilEMWater
            // 
            this.kryptonNumericUpDownOilEMWater.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductMaximumWaterContent", true));
            resources.ApplyResources(this.kryptonNumericUpDownOilEMWater, "kryptonNumericUpDownOilEMWater");
            this.kryptonNumericUpDownOilEMWater.Name = "kryptonNumericUpDownOilEMWater";
            // 
            // kryptonNumericUpDownOilEMAsphaltene
            // 
            this.kryptonNumericUpDownOilEMAsphaltene.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductAsphalteneContent", true));
            resources.ApplyResources(this.kryptonNumericUpDownOilEMAsphaltene, "kryptonNumericUpDownOilEMAsphaltene");
            this.kryptonNumericUpDownOilEMAsphaltene.Name = "kryptonNumericUpDownOilEMAsphaltene";
            // 
            // kryptonNumericUpDownOilEMResin
            // 
            this.kryptonNumericUpDownOilEMResin.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductResinContent", true));
            resources.ApplyResources(this.kryptonNumericUpDownOilEMResin, "kryptonNumericUpDownOilEMResin");
            this.kryptonNumericUpDownOilEMResin.Name = "kryptonNumericUpDownOilEMResin";
            // 
            // kryptonNumericUpDownOilPourPoint
            // 
            this.kryptonNumericUpDownOilPourPoint.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductPourPoint", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownOilPourPoint, "kryptonNumericUpDownOilPourPoint");
            this.kryptonNumericUpDownOilPourPoint.Name = "kryptonNumericUpDownOilPourPoint";
            // 
            // kryptonNumericUpDownOilWaterTension
            // 
            this.kryptonNumericUpDownOilWaterTension.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductOilSaltWaterInterfacialTension", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownOilWaterTension, "kryptonNumericUpDownOilWaterTension");
            this.kryptonNumericUpDownOilWaterTension.Name = "kryptonNumericUpDownOilWaterTension";
            // 
            // kryptonNumericUpDownOilViscosityTemp
            // 
            this.kryptonNumericUpDownOilViscosityTemp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductViscosity.PropertyRefTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownOilViscosityTemp, "kryptonNumericUpDownOilViscosityTemp");
            this.kryptonNumericUpDownOilViscosityTemp.Name = "kryptonNumericUpDownOilViscosityTemp";
            // 
            // kryptonNumericUpDownOilViscosityValue
            // 
            this.kryptonNumericUpDownOilViscosityValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductViscosity.PropertyValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownOilViscosityValue, "kryptonNumericUpDownOilViscosityValue");
            this.kryptonNumericUpDownOilViscosityValue.Name = "kryptonNumericUpDownOilViscosityValue";
            // 
            // kryptonNumericUpDownOilDensityTemp
            // 
            this.kryptonNumericUpDownOilDensityTemp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductDensity.PropertyRefTemperature", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownOilDensityTemp, "kryptonNumericUpDownOilDensityTemp");
            this.kryptonNumericUpDownOilDensityTemp.Name = "kryptonNumericUpDownOilDensityTemp";
            // 
            // kryptonNumericUpDownOilDensityValue
            // 
            this.kryptonNumericUpDownOilDensityValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.spillSettingsBindingSource, "SpillOilSubstance.ProductDensity.PropertyValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonNumericUpDownOilDensityValue, "kryptonNumericUpDownOilDensityValue");
            this.kryptonNumericUpDownOilDensityValue.Name = "kryptonNumericUpDownOilDensityValue";
            // 
            // kryptonButtonAddOilSubstanceToDB
            // 
            resources.ApplyResources(this.kryptonButtonAddOilSubstanceToDB, "kryptonButtonAddOilSubstanceToDB");
            this.kryptonButtonAddOilSubstanceToDB.Name = "kryptonButtonAddOilSubstanceToDB";
            this.kryptonButtonAddOilSubstanceToDB.Values.Text = resources.GetString("kryptonButtonAddOilSubstanceToDB.Values.Text");
            this.kryptonButtonAddOilSubstanceToDB.Click += new System.EventHandler(this.kryptonButtonAddOilSubstanceToDB_Click);
            // 
            // kryptonLabel32
            // 
            resources.ApplyResources(this.kryptonLabel32, "kryptonLabel32");
            this.kryptonLabel32.Name = "kryptonLabel32";
            this.kryptonLabel32.Values.Text = resources.GetString("kryptonLabel32.Values.Text");
            // 
            // kryptonLabel33
            // 
            resources.ApplyResources(this.kryptonLabel33, "kryptonLabel33");
            this.kryptonLabel33.Name = "kryptonLabel33";
            this.kryptonLabel33.Values.Text = resources.GetString("kryptonLabel33.Values.Text");
            // 
            // kryptonLabel38
            // 
            resources.ApplyResources(this.kryptonLabel38, "kryptonLabel38");
            this.kryptonLabel38.Name = "kryptonLabel38";
            this.kryptonLabel38.Values.Text = resources.GetString("kryptonLabel38.Values.Text");
            // 
            // kryptonLabel39
            // 
            resources.ApplyResources(this.kryptonLabel39, "kryptonLabel39");
            this.kryptonLabel39.Name = "kryptonLabel39";
            this.kryptonLabel39.Values.Text = resources.GetString("kryptonLabel39.Values.Text");
            // 
            // kryptonLabel40
            // 
            resources.ApplyResources(this.kryptonLabel40, "kryptonLabel40");
            this.kryptonLabel40.Name = "kryptonLabel40";
            this.kryptonLabel40.Values.Text = resources.GetString("kryptonLabel40.Values.Text");
            // 
            // kryptonLabel41
            // 
            resources.ApplyResources(this.kryptonLabel41, "kryptonLabel41");
            this.kryptonLabel41.Name = "kryptonLabel41";
            this.kryptonLabel41.Values.Text = resources.GetString("kryptonLabel41.Values.Text");
            // 
            // kryptonLabel47
            // 
            this.kryptonLabel47.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            resources.ApplyResources(this.kryptonLabel47, "kryptonLabel47");
            this.kryptonLabel47.Name = "kryptonLabel47";
            this.kryptonLabel47.Values.Text = resources.GetString("kryptonLabel47.Values.Text");
            // 
            // kryptonComboBoxOilViscosityType
            // 
            this.kryptonComboBoxOilViscosityType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillOilSubstance.ProductViscosity.PropertyType", true));
            this.kryptonComboBoxOilViscosityType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillOilSubstance.ProductViscosity.PropertyType", true));
            this.kryptonComboBoxOilViscosityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxOilViscosityType.DropDownWidth = 143;
            this.kryptonComboBoxOilViscosityType.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxOilViscosityType.Items"),
            resources.GetString("kryptonComboBoxOilViscosityType.Items1")});
            resources.ApplyResources(this.kryptonComboBoxOilViscosityType, "kryptonComboBoxOilViscosityType");
            this.kryptonComboBoxOilViscosityType.Name = "kryptonComboBoxOilViscosityType";
            this.kryptonComboBoxOilViscosityType.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxOilViscosityType_SelectedIndexChanged);
            this.kryptonComboBoxOilViscosityType.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // kryptonLabel48
            // 
            resources.ApplyResources(this.kryptonLabel48, "kryptonLabel48");
            this.kryptonLabel48.Name = "kryptonLabel48";
            this.kryptonLabel48.Values.Text = resources.GetString("kryptonLabel48.Values.Text");
            // 
            // kryptonLabel49
            // 
            resources.ApplyResources(this.kryptonLabel49, "kryptonLabel49");
            this.kryptonLabel49.Name = "kryptonLabel49";
            this.kryptonLabel49.Values.Text = resources.GetString("kryptonLabel49.Values.Text");
            // 
            // kryptonComboBoxOilViscosityUnits
            // 
            this.kryptonComboBoxOilViscosityUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillOilSubstance.ProductViscosity.PropertyUnits", true));
            this.kryptonComboBoxOilViscosityUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillOilSubstance.ProductViscosity.PropertyUnits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxOilViscosityUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxOilViscosityUnits.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxOilViscosityUnits, "kryptonComboBoxOilViscosityUnits");
            this.kryptonComboBoxOilViscosityUnits.Name = "kryptonComboBoxOilViscosityUnits";
            this.kryptonComboBoxOilViscosityUnits.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxOilViscosityUnits_SelectedIndexChanged);
            this.kryptonComboBoxOilViscosityUnits.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // kryptonLabel50
            // 
            resources.ApplyResources(this.kryptonLabel50, "kryptonLabel50");
            this.kryptonLabel50.Name = "kryptonLabel50";
            this.kryptonLabel50.Values.Text = resources.GetString("kryptonLabel50.Values.Text");
            // 
            // kryptonLabel51
            // 
            resources.ApplyResources(this.kryptonLabel51, "kryptonLabel51");
            this.kryptonLabel51.Name = "kryptonLabel51";
            this.kryptonLabel51.Values.Text = resources.GetString("kryptonLabel51.Values.Text");
            // 
            // kryptonLabel52
            // 
            resources.ApplyResources(this.kryptonLabel52, "kryptonLabel52");
            this.kryptonLabel52.Name = "kryptonLabel52";
            this.kryptonLabel52.Values.Text = resources.GetString("kryptonLabel52.Values.Text");
            // 
            // kryptonLabel53
            // 
            resources.ApplyResources(this.kryptonLabel53, "kryptonLabel53");
            this.kryptonLabel53.Name = "kryptonLabel53";
            this.kryptonLabel53.Values.Text = resources.GetString("kryptonLabel53.Values.Text");
            // 
            // kryptonComboBoxOilDensityUnits
            // 
            this.kryptonComboBoxOilDensityUnits.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.spillSettingsBindingSource, "SpillOilSubstance.ProductDensity.PropertyUnits", true));
            this.kryptonComboBoxOilDensityUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillOilSubstance.ProductDensity.PropertyUnits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxOilDensityUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxOilDensityUnits.DropDownWidth = 143;
            this.kryptonComboBoxOilDensityUnits.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxOilDensityUnits.Items"),
            resources.GetString("kryptonComboBoxOilDensityUnits.Items1")});
            resources.ApplyResources(this.kryptonComboBoxOilDensityUnits, "kryptonComboBoxOilDensityUnits");
            this.kryptonComboBoxOilDensityUnits.Name = "kryptonComboBoxOilDensityUnits";
            this.kryptonComboBoxOilDensityUnits.SelectedIndexChanged += new System.EventHandler(this.kryptonComboBoxOilDensityUnits_SelectedIndexChanged);
            this.kryptonComboBoxOilDensityUnits.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // kryptonLabel54
            // 
            resources.ApplyResources(this.kryptonLabel54, "kryptonLabel54");
            this.kryptonLabel54.Name = "kryptonLabel54";
            this.kryptonLabel54.Values.Text = resources.GetString("kryptonLabel54.Values.Text");
            // 
            // kryptonLabel55
            // 
            resources.ApplyResources(this.kryptonLabel55, "kryptonLabel55");
            this.kryptonLabel55.Name = "kryptonLabel55";
            this.kryptonLabel55.Values.Text = resources.GetString("kryptonLabel55.Values.Text");
            // 
            // kryptonLabel56
            // 
            resources.ApplyResources(this.kryptonLabel56, "kryptonLabel56");
            this.kryptonLabel56.Name = "kryptonLabel56";
            this.kryptonLabel56.Values.Text = resources.GetString("kryptonLabel56.Values.Text");
            // 
            // kryptonTextBoxOilName
            // 
            this.kryptonTextBoxOilName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.spillSettingsBindingSource, "SpillOilSubstance.ProductName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonTextBoxOilName, "kryptonTextBoxOilName");
            this.kryptonTextBoxOilName.Name = "kryptonTextBoxOilName";
            // 
            // kryptonLabel57
            // 
            resources.ApplyResources(this.kryptonLabel57, "kryptonLabel57");
            this.kryptonLabel57.Name = "kryptonLabel57";
            this.kryptonLabel57.Values.Text = resources.GetString("kryptonLabel57.Values.Text");
            // 
            // kryptonLabel58
            // 
            resources.ApplyResources(this.kryptonLabel58, "kryptonLabel58");
            this.kryptonLabel58.Name = "kryptonLabel58";
            this.kryptonLabel58.Values.Text = resources.GetString("kryptonLabel58.Values.Text");
            // 
            // kryptonLabel59
            // 
            resources.ApplyResources(this.kryptonLabel59, "kryptonLabel59");
            this.kryptonLabel59.Name = "kryptonLabel59";
            this.kryptonLabel59.Values.Text = resources.GetString("kryptonLabel59.Values.Text");
            // 
            // kryptonRadioButtonOilUserDefined
            // 
            resources.ApplyResources(this.kryptonRadioButtonOilUserDefined, "kryptonRadioButtonOilUserDefined");
            this.kryptonRadioButtonOilUserDefined.Checked = true;
            this.kryptonRadioButtonOilUserDefined.Name = "kryptonRadioButtonOilUserDefined";
            this.kryptonRadioButtonOilUserDefined.Values.Text = resources.GetString("kryptonRadioButtonOilUserDefined.Values.Text");
            this.kryptonRadioButtonOilUserDefined.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonOil_CheckedChanged);
            // 
            // kryptonRadioButtonOilOilClass
            // 
            resources.ApplyResources(this.kryptonRadioButtonOilOilClass, "kryptonRadioButtonOilOilClass");
            this.kryptonRadioButtonOilOilClass.Name = "kryptonRadioButtonOilOilClass";
            this.kryptonRadioButtonOilOilClass.Values.Text = resources.GetString("kryptonRadioButtonOilOilClass.Values.Text");
            this.kryptonRadioButtonOilOilClass.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonOil_CheckedChanged);
            // 
            // kryptonRadioButtonOilStudioDB
            // 
            resources.ApplyResources(this.kryptonRadioButtonOilStudioDB, "kryptonRadioButtonOilStudioDB");
            this.kryptonRadioButtonOilStudioDB.Name = "kryptonRadioButtonOilStudioDB";
            this.kryptonRadioButtonOilStudioDB.Values.Text = resources.GetString("kryptonRadioButtonOilStudioDB.Values.Text");
            this.kryptonRadioButtonOilStudioDB.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonOil_CheckedChanged);
            // 
            // kryptonRadioButtonOilNOAADB
            // 
            resources.ApplyResources(this.kryptonRadioButtonOilNOAADB, "kryptonRadioButtonOilNOAADB");
            this.kryptonRadioButtonOilNOAADB.Name = "kryptonRadioButtonOilNOAADB";
            this.kryptonRadioButtonOilNOAADB.Values.Text = resources.GetString("kryptonRadioButtonOilNOAADB.Values.Text");
            this.kryptonRadioButtonOilNOAADB.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonOil_CheckedChanged);
            // 
            // kryptonComboBoxOilOilClass
            // 
            this.kryptonComboBoxOilOilClass.DisplayMember = "Id";
            this.kryptonComboBoxOilOilClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxOilOilClass.DropDownWidth = 500;
            resources.ApplyResources(this.kryptonComboBoxOilOilClass, "kryptonComboBoxOilOilClass");
            this.kryptonComboBoxOilOilClass.Name = "kryptonComboBoxOilOilClass";
            this.kryptonComboBoxOilOilClass.ValueMember = "Id";
            // 
            // kryptonComboBoxOilStudioDB
            // 
            this.kryptonComboBoxOilStudioDB.DisplayMember = "Id";
            this.kryptonComboBoxOilStudioDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxOilStudioDB.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxOilStudioDB, "kryptonComboBoxOilStudioDB");
            this.kryptonComboBoxOilStudioDB.Name = "kryptonComboBoxOilStudioDB";
            this.kryptonComboBoxOilStudioDB.ValueMember = "Id";
            // 
            // kryptonComboBoxOilNOAADB
            // 
            this.kryptonComboBoxOilNOAADB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxOilNOAADB.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxOilNOAADB, "kryptonComboBoxOilNOAADB");
            this.kryptonComboBoxOilNOAADB.Name = "kryptonComboBoxOilNOAADB";
            // 
            // UseHNS
            // 
            this.UseHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.UseHNS.DefaultCellStyle = dataGridViewCellStyle1;
            this.UseHNS.FalseValue = null;
            resources.ApplyResources(this.UseHNS, "UseHNS");
            this.UseHNS.IndeterminateValue = null;
            this.UseHNS.Name = "UseHNS";
            this.UseHNS.ReadOnly = true;
            this.UseHNS.TrueValue = null;
            // 
            // NameHNS
            // 
            this.NameHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NameHNS.DataPropertyName = "ProductName";
            resources.ApplyResources(this.NameHNS, "NameHNS");
            this.NameHNS.Name = "NameHNS";
            this.NameHNS.ReadOnly = true;
            // 
            // CASNumberHNS
            // 
            this.CASNumberHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CASNumberHNS.DataPropertyName = "ProductCASNumber";
            resources.ApplyResources(this.CASNumberHNS, "CASNumberHNS");
            this.CASNumberHNS.Name = "CASNumberHNS";
            this.CASNumberHNS.ReadOnly = true;
            // 
            // BehaviourClassHNS
            // 
            this.BehaviourClassHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BehaviourClassHNS.DataPropertyName = "ProductBehaviourClass";
            resources.ApplyResources(this.BehaviourClassHNS, "BehaviourClassHNS");
            this.BehaviourClassHNS.Name = "BehaviourClassHNS";
            this.BehaviourClassHNS.ReadOnly = true;
            // 
            // OrganicHNS
            // 
            this.OrganicHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.OrganicHNS.DataPropertyName = "ProductOrganicCompound";
            resources.ApplyResources(this.OrganicHNS, "OrganicHNS");
            this.OrganicHNS.Name = "OrganicHNS";
            this.OrganicHNS.ReadOnly = true;
            // 
            // DensityHNS
            // 
            this.DensityHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DensityHNS.DataPropertyName = "ProductDensity";
            resources.ApplyResources(this.DensityHNS, "DensityHNS");
            this.DensityHNS.Name = "DensityHNS";
            this.DensityHNS.ReadOnly = true;
            // 
            // ViscosityHNS
            // 
            this.ViscosityHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ViscosityHNS.DataPropertyName = "ProductViscosity";
            resources.ApplyResources(this.ViscosityHNS, "ViscosityHNS");
            this.ViscosityHNS.Name = "ViscosityHNS";
            this.ViscosityHNS.ReadOnly = true;
            // 
            // WaterSolubilityHNS
            // 
            this.WaterSolubilityHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.WaterSolubilityHNS.DataPropertyName = "ProductWaterSolubility";
            resources.ApplyResources(this.WaterSolubilityHNS, "WaterSolubilityHNS");
            this.WaterSolubilityHNS.Name = "WaterSolubilityHNS";
            this.WaterSolubilityHNS.ReadOnly = true;
            // 
            // VapourPresureHNS
            // 
            this.VapourPresureHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.VapourPresureHNS.DataPropertyName = "ProductVapourPresure";
            resources.ApplyResources(this.VapourPresureHNS, "VapourPresureHNS");
            this.VapourPresureHNS.Name = "VapourPresureHNS";
            this.VapourPresureHNS.ReadOnly = true;
            // 
            // KowHNS
            // 
            this.KowHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.KowHNS.DataPropertyName = "ProductKow";
            resources.ApplyResources(this.KowHNS, "KowHNS");
            this.KowHNS.Name = "KowHNS";
            this.KowHNS.ReadOnly = true;
            // 
            // MolecularWeightHNS
            // 
            this.MolecularWeightHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MolecularWeightHNS.DataPropertyName = "ProductMolecularWeight";
            resources.ApplyResources(this.MolecularWeightHNS, "MolecularWeightHNS");
            this.MolecularWeightHNS.Name = "MolecularWeightHNS";
            this.MolecularWeightHNS.ReadOnly = true;
            // 
            // InterfacialTensionHNS
            // 
            this.InterfacialTensionHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.InterfacialTensionHNS.DataPropertyName = "ProductInterfacialTension";
            resources.ApplyResources(this.InterfacialTensionHNS, "InterfacialTensionHNS");
            this.InterfacialTensionHNS.Name = "InterfacialTensionHNS";
            this.InterfacialTensionHNS.ReadOnly = true;
            // 
            // AirDegradationHNS
            // 
            this.AirDegradationHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AirDegradationHNS.DataPropertyName = "ProductAirDegradation";
            resources.ApplyResources(this.AirDegradationHNS, "AirDegradationHNS");
            this.AirDegradationHNS.Name = "AirDegradationHNS";
            this.AirDegradationHNS.ReadOnly = true;
            // 
            // WaterDegradationHNS
            // 
            this.WaterDegradationHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.WaterDegradationHNS.DataPropertyName = "ProductWaterDegradation";
            resources.ApplyResources(this.WaterDegradationHNS, "WaterDegradationHNS");
            this.WaterDegradationHNS.Name = "WaterDegradationHNS";
            this.WaterDegradationHNS.ReadOnly = true;
            // 
            // SedimentDegradationHNS
            // 
            this.SedimentDegradationHNS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SedimentDegradationHNS.DataPropertyName = "ProductSedimentDegradation";
            resources.ApplyResources(this.SedimentDegradationHNS, "SedimentDegradationHNS");
            this.SedimentDegradationHNS.Name = "SedimentDegradationHNS";
            this.SedimentDegradationHNS.ReadOnly = true;
            // 
            // UseOil
            // 
            this.UseOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            this.UseOil.DefaultCellStyle = dataGridViewCellStyle2;
            this.UseOil.FalseValue = null;
            resources.ApplyResources(this.UseOil, "UseOil");
            this.UseOil.IndeterminateValue = null;
            this.UseOil.Name = "UseOil";
            this.UseOil.ReadOnly = true;
            this.UseOil.TrueValue = null;
            // 
            // NameOil
            // 
            this.NameOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NameOil.DataPropertyName = "ProductName";
            resources.ApplyResources(this.NameOil, "NameOil");
            this.NameOil.Name = "NameOil";
            this.NameOil.ReadOnly = true;
            // 
            // DensityOil
            // 
            this.DensityOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DensityOil.DataPropertyName = "ProductDensity";
            resources.ApplyResources(this.DensityOil, "DensityOil");
            this.DensityOil.Name = "DensityOil";
            this.DensityOil.ReadOnly = true;
            // 
            // ViscosityOil
            // 
            this.ViscosityOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ViscosityOil.DataPropertyName = "ProductViscosity";
            resources.ApplyResources(this.ViscosityOil, "ViscosityOil");
            this.ViscosityOil.Name = "ViscosityOil";
            this.ViscosityOil.ReadOnly = true;
            // 
            // InterfacialTensionOil
            // 
            this.InterfacialTensionOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.InterfacialTensionOil.DataPropertyName = "ProductOilSaltWaterInterfacialTension";
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.InterfacialTensionOil.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.InterfacialTensionOil, "InterfacialTensionOil");
            this.InterfacialTensionOil.Name = "InterfacialTensionOil";
            this.InterfacialTensionOil.ReadOnly = true;
            // 
            // PourPointOil
            // 
            this.PourPointOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PourPointOil.DataPropertyName = "ProductPourPoint";
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.PourPointOil.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.PourPointOil, "PourPointOil");
            this.PourPointOil.Name = "PourPointOil";
            this.PourPointOil.ReadOnly = true;
            // 
            // ResinContentOil
            // 
            this.ResinContentOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ResinContentOil.DataPropertyName = "ProductResinContent";
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.ResinContentOil.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ResinContentOil, "ResinContentOil");
            this.ResinContentOil.Name = "ResinContentOil";
            this.ResinContentOil.ReadOnly = true;
            // 
            // AshpaltheneContentOil
            // 
            this.AshpaltheneContentOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AshpaltheneContentOil.DataPropertyName = "ProductAsphalteneContent";
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.AshpaltheneContentOil.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.AshpaltheneContentOil, "AshpaltheneContentOil");
            this.AshpaltheneContentOil.Name = "AshpaltheneContentOil";
            this.AshpaltheneContentOil.ReadOnly = true;
            // 
            // SaturateContentOil
            // 
            this.SaturateContentOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SaturateContentOil.DataPropertyName = "ProductSaturateContent";
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.SaturateContentOil.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.SaturateContentOil, "SaturateContentOil");
            this.SaturateContentOil.Name = "SaturateContentOil";
            this.SaturateContentOil.ReadOnly = true;
            // 
            // WaxContentOil
            // 
            this.WaxContentOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.WaxContentOil.DataPropertyName = "ProductWaxContent";
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.WaxContentOil.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.WaxContentOil, "WaxContentOil");
            this.WaxContentOil.Name = "WaxContentOil";
            this.WaxContentOil.ReadOnly = true;
            // 
            // MaxWaterContentOil
            // 
            this.MaxWaterContentOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MaxWaterContentOil.DataPropertyName = "ProductMaximumWaterContent";
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.MaxWaterContentOil.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.MaxWaterContentOil, "MaxWaterContentOil");
            this.MaxWaterContentOil.Name = "MaxWaterContentOil";
            this.MaxWaterContentOil.ReadOnly = true;
            // 
            // EmulsificationContantOil
            // 
            this.EmulsificationContantOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EmulsificationContantOil.DataPropertyName = "ProductEmulsificationConstant";
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.EmulsificationContantOil.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.EmulsificationContantOil, "EmulsificationContantOil");
            this.EmulsificationContantOil.Name = "EmulsificationContantOil";
            this.EmulsificationContantOil.ReadOnly = true;
            // 
            // IsCrudeOil
            // 
            this.IsCrudeOil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.IsCrudeOil.DataPropertyName = "IsCrude";
            resources.ApplyResources(this.IsCrudeOil, "IsCrudeOil");
            this.IsCrudeOil.Name = "IsCrudeOil";
            this.IsCrudeOil.ReadOnly = true;
            // 
            // MOHIDLagrangianSimulation_Step7
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "MOHIDLagrangianSimulation_Step7";
            this.NextStep = "MOHIDLagrangianSimulation_Step8";
            this.PreviousStep = "MOHIDLagrangianSimulation_Step2";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupHumanBody.Panel)).EndInit();
            this.kryptonHeaderGroupHumanBody.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupHumanBody)).EndInit();
            this.kryptonHeaderGroupHumanBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spillSettingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupLargeFloatingObject.Panel)).EndInit();
            this.kryptonHeaderGroupLargeFloatingObject.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupLargeFloatingObject.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupLargeFloatingObject)).EndInit();
            this.kryptonHeaderGroupLargeFloatingObject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSmallFloatingObject.Panel)).EndInit();
            this.kryptonHeaderGroupSmallFloatingObject.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupSmallFloatingObject.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSmallFloatingObject)).EndInit();
            this.kryptonHeaderGroupSmallFloatingObject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpill.Panel)).EndInit();
            this.kryptonHeaderGroupChemicalSpill.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpill)).EndInit();
            this.kryptonHeaderGroupChemicalSpill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewChemical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillChemicalSubstanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpillUserDefined.Panel)).EndInit();
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupChemicalSpillUserDefined.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupChemicalSpillUserDefined)).EndInit();
            this.kryptonHeaderGroupChemicalSpillUserDefined.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxBehaviourClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalSolubilityInWaterUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalViscosityUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalHNSClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalStudioDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxChemicalOnlineDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSubstanceType.Panel)).EndInit();
            this.kryptonHeaderGroupSubstanceType.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupSubstanceType.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupSubstanceType)).EndInit();
            this.kryptonHeaderGroupSubstanceType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxSubstanceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillSubstanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpill.Panel)).EndInit();
            this.kryptonHeaderGroupOilSpill.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpill)).EndInit();
            this.kryptonHeaderGroupOilSpill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewOil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spillOilSubstanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpillUserDefined.Panel)).EndInit();
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupOilSpillUserDefined.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupOilSpillUserDefined)).EndInit();
            this.kryptonHeaderGroupOilSpillUserDefined.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilViscosityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilViscosityUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilDensityUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilOilClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilStudioDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxOilNOAADB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupOilSpill;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewOil;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupOilSpillUserDefined;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilEMConstant;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilEMWax;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilEMSaturate;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilEMWater;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilEMAsphaltene;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilEMResin;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilPourPoint;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilWaterTension;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilViscosityTemp;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilViscosityValue;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilDensityTemp;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownOilDensityValue;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAddOilSubstanceToDB;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel32;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel33;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel38;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel39;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel40;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel41;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel47;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxOilViscosityType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel48;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel49;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxOilViscosityUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel50;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel51;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel52;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel53;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxOilDensityUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel54;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel55;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel56;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxOilName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel57;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel58;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel59;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonOilUserDefined;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonOilOilClass;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonOilStudioDB;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonOilNOAADB;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxOilOilClass;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxOilStudioDB;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxOilNOAADB;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupSubstanceType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxSubstanceType;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupChemicalSpill;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxChemicalHNSClass;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxChemicalStudioDB;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxChemicalOnlineDB;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxChemicalCASNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalDensityTemp;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalDRSediment;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalDRWater;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalDRAir;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalInterfacialTension;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalKow;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalMolecularWeight;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalVapourPressure;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalSolubilityInWaterValue;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalViscosityValue;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownChemicalDensityValue;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonChemicalSubstanceToDB;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxChemicalOrganic;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxChemicalSolubilityInWaterUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxChemicalViscosityUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel15;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel17;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel18;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel19;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel20;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel21;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxChemicalName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel22;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel23;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupChemicalSpillUserDefined;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonChemicalUserDefined;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonChemicalHNSClass;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonChemicalStudioDB;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonChemicalOnlineDB;
        private System.Windows.Forms.BindingSource spillSubstanceBindingSource;
        private System.Windows.Forms.BindingSource spillOilSubstanceBindingSource;
        private System.Windows.Forms.BindingSource spillSettingsBindingSource;
        private System.Windows.Forms.BindingSource spillChemicalSubstanceBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxBehaviourClass;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupHumanBody;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDrowned;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewChemical;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupLargeFloatingObject;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownImmersion;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel29;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupSmallFloatingObject;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownDepth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel27;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn UseHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn CASNumberHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BehaviourClassHNS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OrganicHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn DensityHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ViscosityHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterSolubilityHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn VapourPresureHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn KowHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MolecularWeightHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn InterfacialTensionHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn AirDegradationHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterDegradationHNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SedimentDegradationHNS;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn UseOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn DensityOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn ViscosityOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn InterfacialTensionOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn PourPointOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResinContentOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn AshpaltheneContentOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaturateContentOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaxContentOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxWaterContentOil;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmulsificationContantOil;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsCrudeOil;
    }
}
