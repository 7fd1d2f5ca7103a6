namespace CalviNor.Generic.UI.Controls
{
    partial class DlgCurrentDisplayTime
    {
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupVirtualTime;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerStart;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxStep;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCurrentDisplayTime));
            this.kryptonHeaderGroupVirtualTime = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxStep = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerEnd = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonTextBoxOffset = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePickerStart = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupVirtualTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupVirtualTime.Panel)).BeginInit();
            this.kryptonHeaderGroupVirtualTime.Panel.SuspendLayout();
            this.kryptonHeaderGroupVirtualTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Controls.Add(this.kryptonHeaderGroupVirtualTime);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroupVirtualTime
            // 
            this.kryptonHeaderGroupVirtualTime.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupVirtualTime.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroupVirtualTime, "kryptonHeaderGroupVirtualTime");
            this.kryptonHeaderGroupVirtualTime.Name = "kryptonHeaderGroupVirtualTime";
            // 
            // kryptonHeaderGroupVirtualTime.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroupVirtualTime.Panel, "kryptonHeaderGroupVirtualTime.Panel");
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonTextBoxStep);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonNumericUpDown1);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonDateTimePickerEnd);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonTextBoxOffset);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroupVirtualTime.Panel.Controls.Add(this.kryptonDateTimePickerStart);
            this.kryptonHeaderGroupVirtualTime.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupVirtualTime.ValuesPrimary.Heading");
            this.kryptonHeaderGroupVirtualTime.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupVirtualTime.ValuesPrimary.Image")));
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonTextBoxStep
            // 
            resources.ApplyResources(this.kryptonTextBoxStep, "kryptonTextBoxStep");
            this.kryptonTextBoxStep.Name = "kryptonTextBoxStep";
            // 
            // kryptonNumericUpDown1
            // 
            this.kryptonNumericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
            this.kryptonNumericUpDown1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
            this.kryptonNumericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.ValueChanged += new System.EventHandler(this.kryptonNumericUpDown1_ValueChanged);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonDateTimePickerEnd
            // 
            this.kryptonDateTimePickerEnd.CalendarTodayDate = new System.DateTime(2009, 9, 11, 0, 0, 0, 0);
            resources.ApplyResources(this.kryptonDateTimePickerEnd, "kryptonDateTimePickerEnd");
            this.kryptonDateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerEnd.Name = "kryptonDateTimePickerEnd";
            this.kryptonDateTimePickerEnd.ShowUpDown = true;
            // 
            // kryptonTextBoxOffset
            // 
            resources.ApplyResources(this.kryptonTextBoxOffset, "kryptonTextBoxOffset");
            this.kryptonTextBoxOffset.Name = "kryptonTextBoxOffset";
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonDateTimePickerStart
            // 
            this.kryptonDateTimePickerStart.CalendarTodayDate = new System.DateTime(2009, 9, 11, 0, 0, 0, 0);
            resources.ApplyResources(this.kryptonDateTimePickerStart, "kryptonDateTimePickerStart");
            this.kryptonDateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePickerStart.Name = "kryptonDateTimePickerStart";
            this.kryptonDateTimePickerStart.ShowUpDown = true;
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox1);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            this.kryptonCheckBox1.CheckedChanged += new System.EventHandler(this.kryptonCheckBox1_CheckedChanged);
            // 
            // kryptonCheckBox2
            // 
            this.kryptonCheckBox2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox2, "kryptonCheckBox2");
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Values.Text = resources.GetString("kryptonCheckBox2.Values.Text");
            // 
            // DlgCurrentDisplayTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.KeyPreview = true;
            this.Name = "DlgCurrentDisplayTime";
            this.Load += new System.EventHandler(this.DlgCurrentDisplayTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupVirtualTime.Panel)).EndInit();
            this.kryptonHeaderGroupVirtualTime.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupVirtualTime.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupVirtualTime)).EndInit();
            this.kryptonHeaderGroupVirtualTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
