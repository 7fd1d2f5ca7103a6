namespace CalviNor.GIS.UI
{
    partial class UCDisplayDateTimeController
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && !DesignMode)
            {
                CalviNor.Utils.DateTimeManager.Instance.DisplayTimeChanged -= Instance_DisplayTimeChanged;
                CalviNor.Utils.DateTimeManager.Instance.TimerStarted -= Instance_TimerStarted;
                CalviNor.Utils.DateTimeManager.Instance.TimerStopped -= Instance_TimerStopped;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDisplayDateTimeController));
            this.kryptonButtonForward = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonBackward = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelDisplayTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.kryptonButtonBeginning = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonEnd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckButtonPlay = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckButtonPlay);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonEnd);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBeginning);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.trackBar1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelDisplayTime);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBackward);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonForward);
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonButtonForward
            // 
            resources.ApplyResources(this.kryptonButtonForward, "kryptonButtonForward");
            this.kryptonButtonForward.Name = "kryptonButtonForward";
            this.kryptonButtonForward.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Forw1;
            this.kryptonButtonForward.Values.Text = resources.GetString("kryptonButtonForward.Values.Text");
            this.kryptonButtonForward.Click += new System.EventHandler(this.kryptonButtonForward_Click);
            // 
            // kryptonButtonBackward
            // 
            resources.ApplyResources(this.kryptonButtonBackward, "kryptonButtonBackward");
            this.kryptonButtonBackward.Name = "kryptonButtonBackward";
            this.kryptonButtonBackward.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Rew1;
            this.kryptonButtonBackward.Values.Text = resources.GetString("kryptonButtonBackward.Values.Text");
            this.kryptonButtonBackward.Click += new System.EventHandler(this.kryptonButtonBackward_Click);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabelDisplayTime
            // 
            this.kryptonLabelDisplayTime.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            resources.ApplyResources(this.kryptonLabelDisplayTime, "kryptonLabelDisplayTime");
            this.kryptonLabelDisplayTime.Name = "kryptonLabelDisplayTime";
            this.kryptonLabelDisplayTime.Values.Text = resources.GetString("kryptonLabelDisplayTime.Values.Text");
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.BackColor = System.Drawing.Color.White;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // kryptonButtonBeginning
            // 
            resources.ApplyResources(this.kryptonButtonBeginning, "kryptonButtonBeginning");
            this.kryptonButtonBeginning.Name = "kryptonButtonBeginning";
            this.kryptonButtonBeginning.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Rew2;
            this.kryptonButtonBeginning.Values.Text = resources.GetString("kryptonButtonBeginning.Values.Text");
            this.kryptonButtonBeginning.Click += new System.EventHandler(this.kryptonButtonBeginning_Click);
            // 
            // kryptonButtonEnd
            // 
            resources.ApplyResources(this.kryptonButtonEnd, "kryptonButtonEnd");
            this.kryptonButtonEnd.Name = "kryptonButtonEnd";
            this.kryptonButtonEnd.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Forw2;
            this.kryptonButtonEnd.Values.Text = resources.GetString("kryptonButtonEnd.Values.Text");
            this.kryptonButtonEnd.Click += new System.EventHandler(this.kryptonButtonEnd_Click);
            // 
            // kryptonCheckButtonPlay
            // 
            resources.ApplyResources(this.kryptonCheckButtonPlay, "kryptonCheckButtonPlay");
            this.kryptonCheckButtonPlay.Name = "kryptonCheckButtonPlay";
            this.kryptonCheckButtonPlay.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Play;
            this.kryptonCheckButtonPlay.Values.Text = resources.GetString("kryptonCheckButtonPlay.Values.Text");
            this.kryptonCheckButtonPlay.Click += new System.EventHandler(this.kryptonCheckButtonPlay_Click);
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Manage;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // UCDisplayDateTimeController
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UCDisplayDateTimeController";
            resources.ApplyResources(this, "$this");
            this.UncollapsedHeight = 150;
            this.Load += new System.EventHandler(this.UCCurrentDateTimeController_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonForward;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBackward;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDisplayTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.TrackBar trackBar1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBeginning;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton kryptonCheckButtonPlay;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
    }
}
