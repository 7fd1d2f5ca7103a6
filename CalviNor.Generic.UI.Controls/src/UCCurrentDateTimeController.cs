/*
 * A collapsing panel that shows two times from the shared DateTimeManager singleton: the current
 * local time and a separate display time. Load subscribes to the manager's two change events, and
 * Dispose removes those handlers again. The labels are written only by those event handlers. The
 * forward, backward and reset buttons just call the manager, and two buttons open the same modal
 * dialog.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalviNor.Utils;

#endregion

namespace CalviNor.Generic.UI.Controls
{
  public partial class UCCurrentDateTimeController : UCCollapsingPanel
  {
    #region Editor Generated Code

    public UCCurrentDateTimeController()
    {
      // This call is required by the Component Designer.
      InitializeComponent();
    }

    #endregion

    #region Event Handling

    private void UCCurrentDateTimeController_Load(object sender, EventArgs e)
    {
      // In the designer no handlers are attached, so the labels keep their resource text.
      if (!DesignMode)
      {
        // The singleton keeps these delegates, and through them this control, until Dispose
        // removes them.
        DateTimeManager.Instance.TimeChanged += Instance_TimeChanged;
        DateTimeManager.Instance.DisplayTimeChanged += Instance_DisplayTimeChanged;
      }
    }

    private void Instance_DisplayTimeChanged(object sender, EventArgs e)
    {
      // Same pattern as the current-time label, so the two read side by side.
      kryptonLabelDisplayTime.Text = DateTimeManager.Instance.DisplayTime.ToString("yyyy-MM-dd HH:mm:ss");
    }

    private void Instance_TimeChanged(object sender, EventArgs e)
    {
      // A zero-padded 24-hour pattern keeps the text the same width as it updates. The label stays
      // at its resource text until the first TimeChanged event arrives.
      kryptonLabelCurrentDateTime.Text = DateTimeManager.Instance.LocalTime.ToString("yyyy-MM-dd HH:mm:ss");             
    }
    
    private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
    {
      // ShowDialog is modal, so this handler returns only after the dialog closes.
      new DlgCurrentDisplayTime().ShowDialog();
    }

    private void kryptonButtonForward_Click(object sender, EventArgs e)
    {
      // The display label is not set here; it changes only when the manager raises
      // DisplayTimeChanged.
      DateTimeManager.Instance.StepForward();
    }

    private void kryptonButtonBackward_Click(object sender, EventArgs e)
    {
      DateTimeManager.Instance.StepBackward();
    }

    private void kryptonButtonResetDisplayOffSet_Click(object sender, EventArgs e)
    {
      DateTimeManager.Instance.ResetOffSet();
    }

    /// <summary>
    /// Opens the same dialog as the header button.
    /// </summary>
    private void kryptonButton1_Click(object sender, EventArgs e)
    {
      new DlgCurrentDisplayTime().ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
      // This is the same DesignMode test as in Load, so handlers are removed only where they were
      // added.
      if (disposing && !DesignMode)
      {
        DateTimeManager.Instance.TimeChanged -= Instance_TimeChanged;
        DateTimeManager.Instance.DisplayTimeChanged -= Instance_DisplayTimeChanged;
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base class runs last, after the event and component cleanup above.
      base.Dispose( disposing );
    }

    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCurrentDateTimeController));
      this.kryptonButtonForward = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonButtonResetDisplayOffSet = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonButtonBackward = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.kryptonLabelCurrentDateTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabelDisplayTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();

      ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
      this.kryptonHeaderGroup1.Panel.SuspendLayout();
      this.kryptonHeaderGroup1.SuspendLayout();
      this.SuspendLayout();
      // 
      // kryptonHeaderGroup1.Panel
      // 
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelDisplayTime);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonResetDisplayOffSet);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBackward);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelCurrentDateTime);
      this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonForward);
      resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
      this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
      this.kryptonHeaderGroup1.ValuesPrimary.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.Clock16G;
      // 
      // kryptonButtonForward
      // 
      resources.ApplyResources(this.kryptonButtonForward, "kryptonButtonForward");
      this.kryptonButtonForward.Name = "kryptonButtonForward";
      // 
      // kryptonButtonForward.Values
      // 
      this.kryptonButtonForward.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.arrow_right_green;
      this.kryptonButtonForward.Values.Text = resources.GetString("kryptonButtonForward.Values.Text");

      this.kryptonButtonForward.Click += new System.EventHandler(this.kryptonButtonForward_Click);
      //
      // kryptonButtonResetDisplayOffSet
      //
      resources.ApplyResources(this.kryptonButtonResetDisplayOffSet, "kryptonButtonResetDisplayOffSet");
      this.kryptonButtonResetDisplayOffSet.Name = "kryptonButtonResetDisplayOffSet";
      //
      // kryptonButtonResetDisplayOffSet.Values
      //
      this.kryptonButtonResetDisplayOffSet.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.Clock16;
      this.kryptonButtonResetDisplayOffSet.Values.Text = resources.GetString("kryptonButtonResetDisplayOffSet.Values.Text");
      
      this.kryptonButtonResetDisplayOffSet.Click += new System.EventHandler(this.kryptonButtonResetDisplayOffSet_Click);
      // 
      // kryptonButtonBackward
      // 
      resources.ApplyResources(this.kryptonButtonBackward, "kryptonButtonBackward");
      this.kryptonButtonBackward.Name = "kryptonButtonBackward";
      // 
      // kryptonButtonBackward.Values
      // 
      this.kryptonButtonBackward.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.arrow_left_green;
      this.kryptonButtonBackward.Values.Text = resources.GetString("kryptonButtonBackward.Values.Text");
      this.kryptonButtonBackward.Click += new System.EventHandler(this.kryptonButtonBackward_Click);
      // 
      // kryptonLabelCurrentDateTime
      // 
      this.kryptonLabelCurrentDateTime.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      resources.ApplyResources(this.kryptonLabelCurrentDateTime, "kryptonLabelCurrentDateTime");
      this.kryptonLabelCurrentDateTime.Name = "kryptonLabelCurrentDateTime";
      // 
      // kryptonLabelCurrentDateTime.Values
      // 
      this.kryptonLabelCurrentDateTime.Values.Text = resources.GetString("kryptonLabelCurrentDateTime.Values.Text");
      // 
      // kryptonLabel3
      // 
      this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
      this.kryptonLabel3.Name = "kryptonLabel3";
      // 
      // kryptonLabel3.Values
      // 
      this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
      // 
      // kryptonLabelDisplayTime
      // 
      this.kryptonLabelDisplayTime.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
      resources.ApplyResources(this.kryptonLabelDisplayTime, "kryptonLabelDisplayTime");
      this.kryptonLabelDisplayTime.Name = "kryptonLabelDisplayTime";
      // 
      // kryptonLabelDisplayTime.Values
      // 
      this.kryptonLabelDisplayTime.Values.Text = resources.GetString("kryptonLabelDisplayTime.Values.Text");
      // 
      // kryptonLabel1
      // 
      resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
      this.kryptonLabel1.Name = "kryptonLabel1";
      // 
      // kryptonLabel1.Values
      // 
      this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
      // 
      // kryptonLabel2
      // 
      resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
      this.kryptonLabel2.Name = "kryptonLabel2";
      // 
      // kryptonLabel2.Values
      // 
      this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
      // 
      // kryptonButton1
      // 
      resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
      this.kryptonButton1.Name = "kryptonButton1";
      // 
      // kryptonButton1.Values
      // 
      this.kryptonButton1.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.ClockConfig16;
      this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
      this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
      // 
      // UCCurrentDateTimeController
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UCCurrentDateTimeController";
      this.UncollapsedHeight = 150;
      this.Load += new System.EventHandler(this.UCCurrentDateTimeController_Load);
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
