namespace CalviNor.XYGraph.UI
{
    partial class UCAxisControl
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// 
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAxisControl));
            this.isInterlacedKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.axisBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.isReversedKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.isLogarithmicKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.maximumKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.minimumKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxXAxisType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxXAxisType)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.kryptonHeaderGroup1.MinimumSize = new System.Drawing.Size(300, 0);
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxXAxisType);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.isInterlacedKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.maximumKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.isReversedKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.minimumKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.isLogarithmicKryptonCheckBox);
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // isInterlacedKryptonCheckBox
            // 
            this.isInterlacedKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.axisBindingSource, "IsInterlaced", true));
            this.isInterlacedKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.isInterlacedKryptonCheckBox, "isInterlacedKryptonCheckBox");
            this.isInterlacedKryptonCheckBox.Name = "isInterlacedKryptonCheckBox";
            this.isInterlacedKryptonCheckBox.Values.Text = resources.GetString("isInterlacedKryptonCheckBox.Values.Text");
            // 
            // axisBindingSource
            // 
            this.axisBindingSource.DataSource = typeof(System.Windows.Forms.DataVisualization.Charting.Axis);
            // 
            // isReversedKryptonCheckBox
            // 
            this.isReversedKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.axisBindingSource, "IsReversed", true));
            this.isReversedKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.isReversedKryptonCheckBox, "isReversedKryptonCheckBox");
            this.isReversedKryptonCheckBox.Name = "isReversedKryptonCheckBox";
            this.isReversedKryptonCheckBox.Values.Text = resources.GetString("isReversedKryptonCheckBox.Values.Text");
            // 
            // isLogarithmicKryptonCheckBox
            // 
            this.isLogarithmicKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.axisBindingSource, "IsLogarithmic", true));
            this.isLogarithmicKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.isLogarithmicKryptonCheckBox, "isLogarithmicKryptonCheckBox");
            this.isLogarithmicKryptonCheckBox.Name = "isLogarithmicKryptonCheckBox";
            this.isLogarithmicKryptonCheckBox.Values.Text = resources.GetString("isLogarithmicKryptonCheckBox.Values.Text");
            this.isLogarithmicKryptonCheckBox.CheckedChanged += new System.EventHandler(this.isLogarithmicKryptonCheckBox_CheckedChanged);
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
            // maximumKryptonTextBox
            // 
            resources.ApplyResources(this.maximumKryptonTextBox, "maximumKryptonTextBox");
            this.maximumKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.axisBindingSource, "Maximum", true));
            this.maximumKryptonTextBox.Name = "maximumKryptonTextBox";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // minimumKryptonTextBox
            // 
            resources.ApplyResources(this.minimumKryptonTextBox, "minimumKryptonTextBox");
            this.minimumKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.axisBindingSource, "Minimum", true));
            this.minimumKryptonTextBox.Name = "minimumKryptonTextBox";
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.axisBindingSource, "Title", true));
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonComboBox1
            // 
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.DataSource = this.axisBindingSource;
            this.kryptonComboBox1.DisplayMember = "ToolTip";
            this.kryptonComboBox1.DropDownWidth = 121;
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.ValueMember = "ArrowStyle";
            this.kryptonComboBox1.SelectionChangeCommitted += new System.EventHandler(this.kryptonComboBox1_SelectionChangeCommitted);
            // 
            // kryptonComboBoxXAxisType
            // 
            resources.ApplyResources(this.kryptonComboBoxXAxisType, "kryptonComboBoxXAxisType");
            this.kryptonComboBoxXAxisType.DisplayMember = "ToolTip";
            this.kryptonComboBoxXAxisType.DropDownWidth = 121;
            this.kryptonComboBoxXAxisType.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxXAxisType.Items"),
            resources.GetString("kryptonComboBoxXAxisType.Items1"),
            resources.GetString("kryptonComboBoxXAxisType.Items2"),
            resources.GetString("kryptonComboBoxXAxisType.Items3"),
            resources.GetString("kryptonComboBoxXAxisType.Items4"),
            resources.GetString("kryptonComboBoxXAxisType.Items5"),
            resources.GetString("kryptonComboBoxXAxisType.Items6"),
            resources.GetString("kryptonComboBoxXAxisType.Items7"),
            resources.GetString("kryptonComboBoxXAxisType.Items8")});
            this.kryptonComboBoxXAxisType.Name = "kryptonComboBoxXAxisType";
            this.kryptonComboBoxXAxisType.ValueMember = "ArrowStyle";
            this.kryptonComboBoxXAxisType.SelectionChangeCommitted += new System.EventHandler(this.kryptonComboBoxXAxisType_SelectionChangeCommitted);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Image = CalviNor.XYGraph.UI.Properties.Resources.Properties16;
            this.buttonSpecHeaderGroup1.UniqueName = "7A69420B14D342FBF2ABCD1851329E39";
            this.buttonSpecHeaderGroup1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // UCAxisControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCAxisControl";
            this.UncollapsedHeight = 150;
            this.Load += new System.EventHandler(this.UCAxisControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axisBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxXAxisType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource axisBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox minimumKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox maximumKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox isReversedKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox isLogarithmicKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox isInterlacedKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxXAxisType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
    }
}
