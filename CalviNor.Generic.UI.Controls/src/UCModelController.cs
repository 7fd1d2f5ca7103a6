/*
 * Shows the progress reported by an IProgressStatus inside a collapsing panel. Assigning
 * ProgressStatus subscribes to that source's StatusChanged event, and each event updates the
 * progress bar and labels on the UI thread. The two buttons only raise KillRequested or
 * OutputRequested, so any stopping or output display is done by subscribers. Assigning null, or
 * disposing, detaches the control from its source.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalviNor.Utils.Progress;

#endregion

namespace CalviNor.Generic.UI.Controls
{
  public partial class UCModelController : UCCollapsingPanel
  {
    public IProgressStatus progressStatus;

    public UCModelController()
    {
      // This call is required by the Component Designer.
      InitializeComponent();
    }

    public event EventHandler<EventArgs> KillRequested;

    public event EventHandler<EventArgs> OutputRequested;

    private void UCModelController_Load(object sender, EventArgs e)
    {
      // Skipped in the designer so the placeholder texts from the resources stay visible while
      // editing.
      if (!DesignMode)
      {
        kryptonLabelPercentage.Text = "";
        kryptonLabelProcess.Text = "";
        kryptonLabelTask.Text = "";
      }
    }

    public IProgressStatus ProgressStatus
    {
      set
      {
        // Detaches the previous source first, so only one source drives the control at a time.
        if (progressStatus != null)
          progressStatus.StatusChanged -= progressStatus_StatusChanged;
        progressStatus = value;
        if (progressStatus != null)
        {
          progressStatus.StatusChanged += progressStatus_StatusChanged;
        }
        else
        {
          // The handler leaves the bar at 0 and makes the buttons and bar visible, so the hiding
          // lines must run after it.
          progressStatus_StatusChanged(this, new ProgressEventArgs("", "", 0)); //Clears the status
          kryptonLabelPercentage.Text = "";
          kryptonLabelProcess.Text = "";
          kryptonLabelTask.Text = "";
          kryptonButtonStopRunningModel.Visible = false;
          kryptonButtonSeeModelOutput.Visible = false;
          progressBar1.Visible = false;
        }
      }
      get { return progressStatus; }
    }

    private void progressStatus_StatusChanged(object sender, ProgressEventArgs e)
    {
      if (InvokeRequired)
      {
        // Re-enters this handler on the UI thread without blocking the reporting thread.
        BeginInvoke((MethodInvoker) delegate { progressStatus_StatusChanged(sender, e); });
      }
      else
      {
        // A negative percentage switches to marquee with no percent text; a percentage of 42 shows
        // the bar at 42 and "42%".
        if (e.Percentage >= 0)
        {
          if (progressBar1.Style != ProgressBarStyle.Continuous)
            progressBar1.Style = ProgressBarStyle.Continuous;
          progressBar1.Value = Convert.ToInt32(e.Percentage);
          kryptonLabelPercentage.Text = Convert.ToInt32(e.Percentage) + "%";
        }
        else
        {
          if (progressBar1.Style != ProgressBarStyle.Marquee)
            progressBar1.Style = ProgressBarStyle.Marquee;
          kryptonLabelPercentage.Text = "";
        }
        kryptonLabelTask.Text = e.TaskName;
        kryptonLabelProcess.Text = e.ProcessName;


        kryptonButtonStopRunningModel.Visible = true;
        kryptonButtonSeeModelOutput.Visible = true;
        progressBar1.Visible = true;
      }
    }

    private void kryptonButtonStopRunningModel_Click(object sender, EventArgs e)
    {
      if (KillRequested != null)
        KillRequested(this, new EventArgs());
    }

    private void kryptonButtonSeeModelOutput_Click(object sender, EventArgs e)
    {
      if (OutputRequested != null)
        OutputRequested(this, new EventArgs());
    }


    protected override void Dispose(bool disposing)
    {
      // Unsubscribes so the source no longer calls into this disposed control.
      if (progressStatus != null)
        progressStatus.StatusChanged -= progressStatus_StatusChanged;

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
