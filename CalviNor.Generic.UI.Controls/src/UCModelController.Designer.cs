#pragma warning disable 1591

namespace CalviNor.Generic.UI.Controls
{
  partial class UCModelController
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonStopRunningModel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSeeModelOutput;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelPercentage;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelProcess;
    private System.Windows.Forms.ProgressBar progressBar1;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTask;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCModelController));
      this.kryptonLabelTask = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonButtonStopRunningModel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonButtonSeeModelOutput = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonLabelPercentage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabelProcess = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
      this.kryptonHeaderGroup1.Panel.SuspendLayout();
      this.kryptonHeaderGroup1.SuspendLayout();
      this.SuspendLayout();
      // 
      // kryptonHeaderGroup1.Panel
      // 
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelProcess);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonStopRunningModel);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelPercentage);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelTask);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonSeeModelOutput);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.progressBar1);
      resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
      this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
      this.kryptonHeaderGroup1.ValuesPrimary.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.gears;
      // 
      // kryptonLabelTask
      // 
      resources.ApplyResources(this.kryptonLabelTask, "kryptonLabelTask");
      this.kryptonLabelTask.Name = "kryptonLabelTask";
      this.kryptonLabelTask.Values.Text = resources.GetString("kryptonLabelTask.Values.Text");
      // 
      // kryptonButtonStopRunningModel
      // 
      resources.ApplyResources(this.kryptonButtonStopRunningModel, "kryptonButtonStopRunningModel");
      this.kryptonButtonStopRunningModel.Name = "kryptonButtonStopRunningModel";
      this.kryptonButtonStopRunningModel.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.cancel;
      this.kryptonButtonStopRunningModel.Values.Text = resources.GetString("kryptonButtonStopRunningModel.Values.Text");
      this.kryptonButtonStopRunningModel.Click += new System.EventHandler(this.kryptonButtonStopRunningModel_Click);
      // 
      // kryptonButtonSeeModelOutput
      // 
      resources.ApplyResources(this.kryptonButtonSeeModelOutput, "kryptonButtonSeeModelOutput");
      this.kryptonButtonSeeModelOutput.Name = "kryptonButtonSeeModelOutput";
      this.kryptonButtonSeeModelOutput.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.btn_Output;
      this.kryptonButtonSeeModelOutput.Values.Text = resources.GetString("kryptonButtonSeeModelOutput.Values.Text");
      this.kryptonButtonSeeModelOutput.Click += new System.EventHandler(this.kryptonButtonSeeModelOutput_Click);
      // 
      // kryptonLabelPercentage
      // 
      resources.ApplyResources(this.kryptonLabelPercentage, "kryptonLabelPercentage");
      this.kryptonLabelPercentage.Name = "kryptonLabelPercentage";
      this.kryptonLabelPercentage.Values.Text = resources.GetString("kryptonLabelPercentage.Values.Text");
      // 
      // kryptonLabelProcess
      // 
      resources.ApplyResources(this.kryptonLabelProcess, "kryptonLabelProcess");
      this.kryptonLabelProcess.Name = "kryptonLabelProcess";
      this.kryptonLabelProcess.Values.Text = resources.GetString("kryptonLabelProcess.Values.Text");
      // 
      // progressBar1
      // 
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      // 
      // UCModelController
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UCModelController";
      this.UncollapsedHeight = 150;
      this.Load += new System.EventHandler(this.UCModelController_Load);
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


#pragma warning restore 1591
