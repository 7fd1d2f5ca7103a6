namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    partial class MOHIDLagrangianSimulation_Step2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MOHIDLagrangianSimulation_Step2));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonComboBoxTemplateSimulation = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.generalSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceSimulations = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckBoxUseTemplate = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxProject = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.bindingSourceProjects = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonEndDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonStartDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonCheckBoxBackTracking = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxSimulation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxTemplateSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalSettingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSimulations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProjects)).BeginInit();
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxTemplateSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxUseTemplate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxProject);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonEndDate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonStartDate);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxBackTracking);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxSimulation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonComboBoxTemplateSimulation
            // 
            this.kryptonComboBoxTemplateSimulation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.generalSettingsBindingSource, "TemplateSimulation", true));
            this.kryptonComboBoxTemplateSimulation.DataSource = this.bindingSourceSimulations;
            this.kryptonComboBoxTemplateSimulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxTemplateSimulation.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxTemplateSimulation, "kryptonComboBoxTemplateSimulation");
            this.kryptonComboBoxTemplateSimulation.Name = "kryptonComboBoxTemplateSimulation";
            this.kryptonComboBoxTemplateSimulation.DisplayMember = "Name";
            this.kryptonComboBoxTemplateSimulation.ValueMember = "ID";
            this.kryptonComboBoxTemplateSimulation.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // generalSettingsBindingSource
            // 
            this.generalSettingsBindingSource.DataSource = typeof(CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation.GeneralSettings);
            // 
            // bindingSourceSimulations
            // 
            this.bindingSourceSimulations.DataSource = typeof(MOHID.Studio.Domain.Simulation);
            // 
            // kryptonCheckBoxUseTemplate
            // 
            resources.ApplyResources(this.kryptonCheckBoxUseTemplate, "kryptonCheckBoxUseTemplate");
            this.kryptonCheckBoxUseTemplate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.generalSettingsBindingSource, "UseTemplate", true));
            this.kryptonCheckBoxUseTemplate.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.generalSettingsBindingSource, "UseTemplate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxUseTemplate.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxUseTemplate.Name = "kryptonCheckBoxUseTemplate";
            this.kryptonCheckBoxUseTemplate.Values.Text = resources.GetString("kryptonCheckBoxUseTemplate.Values.Text");
            this.kryptonCheckBoxUseTemplate.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxUseTemplate_CheckedChanged);
            // 
            // kryptonComboBoxProject
            // 
            this.kryptonComboBoxProject.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.generalSettingsBindingSource, "Project", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonComboBoxProject.DataSource = this.bindingSourceProjects;
            this.kryptonComboBoxProject.DisplayMember = "Name";
            this.kryptonComboBoxProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxProject.DropDownWidth = 143;
            resources.ApplyResources(this.kryptonComboBoxProject, "kryptonComboBoxProject");
            this.kryptonComboBoxProject.Name = "kryptonComboBoxProject";
            this.kryptonComboBoxProject.ValueMember = "ID";
            this.kryptonComboBoxProject.SelectionChangeCommitted += new System.EventHandler(this.OnSelectionChangeCommittedComboBox);
            // 
            // bindingSourceProjects
            // 
            this.bindingSourceProjects.DataSource = typeof(MOHID.Studio.Domain.Project);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonEndDate
            // 
            this.kryptonEndDate.CalendarTodayDate = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            resources.ApplyResources(this.kryptonEndDate, "kryptonEndDate");
            this.kryptonEndDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.generalSettingsBindingSource, "EndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonEndDate.Name = "kryptonEndDate";
            // 
            // kryptonStartDate
            // 
            this.kryptonStartDate.CalendarTodayDate = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            this.kryptonStartDate.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonStartDate, "kryptonStartDate");
            this.kryptonStartDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.generalSettingsBindingSource, "StartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonStartDate.Name = "kryptonStartDate";
            // 
            // kryptonCheckBoxBackTracking
            // 
            resources.ApplyResources(this.kryptonCheckBoxBackTracking, "kryptonCheckBoxBackTracking");
            this.kryptonCheckBoxBackTracking.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.generalSettingsBindingSource, "Backtracking", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBoxBackTracking.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.generalSettingsBindingSource, "Backtracking", true));
            this.kryptonCheckBoxBackTracking.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxBackTracking.Name = "kryptonCheckBoxBackTracking";
            this.kryptonCheckBoxBackTracking.Values.Text = resources.GetString("kryptonCheckBoxBackTracking.Values.Text");
            this.kryptonCheckBoxBackTracking.CheckedChanged += new System.EventHandler(this.kryptonCheckBox1_CheckedChanged);
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonTextBoxSimulation
            // 
            this.kryptonTextBoxSimulation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.generalSettingsBindingSource, "SimulationName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.kryptonTextBoxSimulation, "kryptonTextBoxSimulation");
            this.kryptonTextBoxSimulation.Name = "kryptonTextBoxSimulation";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // MOHIDLagrangianSimulation_Step2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "MOHIDLagrangianSimulation_Step2";
            this.NextStep = "MOHIDLagrangianSimulation_Step7";
            this.PreviousStep = "MOHIDLagrangianSimulation_Step1";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxTemplateSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalSettingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSimulations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProjects)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxProject;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonStartDate;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxBackTracking;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSimulation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.BindingSource bindingSourceProjects;
        private System.Windows.Forms.BindingSource generalSettingsBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxTemplateSimulation;
        private System.Windows.Forms.BindingSource bindingSourceSimulations;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxUseTemplate;
    }
}
