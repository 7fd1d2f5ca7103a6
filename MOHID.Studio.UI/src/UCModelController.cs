using System;
using System.ComponentModel;
using System.Windows.Forms;

using CalviNor.GIS.UI;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils.Progress;
using ComponentFactory.Krypton.Toolkit;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// User control to show the progress of a running process
    /// </summary>
    public partial class UCModelController : UCCollapsingPanel
    {
        /// <summary>
        /// Event fired when the user wants to stop the process
        /// </summary>
        public event EventHandler<EventArgs> KillRequested;

        /// <summary>
        /// Event fired when the user wants to see the model output
        /// </summary>
        public event EventHandler<EventArgs> OutputRequested;

        /// <summary>
        /// Reference to the process progress status
        /// </summary>
        public IProgressStatus progressStatus;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public UCModelController()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the user control to be loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCModelController_Load(object sender, EventArgs e)
        {
            kryptonLabelPercentage.Text = string.Empty;
            kryptonLabelProcess.Text = string.Empty;
            kryptonLabelTask.Text = string.Empty;

            CollapseDirection = UCCollapsingPanel.CollapseDirections.Off;
        }

        /// <summary>
        /// Property that defines the process handled by this user control
        /// </summary>
        public IProgressStatus ProgressStatus
        {
            get { return progressStatus; }
            set 
            {
                // The handler is removed from the previous status before it is added to the new one.
                if (progressStatus != null)
                    progressStatus.StatusChanged -= progressStatus_StatusChanged;
                progressStatus = value;
                if (progressStatus != null)
                {
                    progressStatus.StatusChanged += new EventHandler<ProgressEventArgs>(progressStatus_StatusChanged);
                }
                else
                {
                    // Clearing the status resets the bar to 0 through the normal handler first,
                    // and then blanks the labels and hides the buttons and bar that the handler
                    // has just made visible.
                    progressStatus_StatusChanged(this, new ProgressEventArgs(string.Empty, string.Empty, 0));
                    kryptonLabelPercentage.Text = string.Empty;
                    kryptonLabelProcess.Text = string.Empty;
                    kryptonLabelTask.Text = string.Empty;
                    kryptonButtonStopRunningModel.Visible = false;
                    kryptonButtonSeeModelOutput.Visible = false;
                    progressBar1.Visible = false;
                }
            }
        }

        /// <summary>
        /// This event handler is invoked when the progress status triggers an event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressStatus_StatusChanged(object sender, ProgressEventArgs e)
        {
            // Progress events may come from a worker thread. They are marshalled to the UI thread
            // asynchronously, and BeginInvoke needs the control handle to exist.
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate { this.progressStatus_StatusChanged(sender, e); };
                BeginInvoke(mi);
            }
            else
            {
                // A non-negative percentage is shown directly, capped at 100 for the bar, so a
                // value of 130 fills the bar but the label reads "130%". The label is not capped.
                if (e.Percentage >= 0)
                {
                    progressBar1.Value = Math.Min(Convert.ToInt32(e.Percentage), 100);
                    kryptonLabelPercentage.Text = Convert.ToInt32(e.Percentage) + "%";
                }
                else {
                    // A negative percentage means the progress is unknown. Each event then
                    // advances the bar by one and wraps from Maximum back to Minimum, so the bar
                    // keeps moving without showing a percentage.
                    if (progressBar1.Value < progressBar1.Maximum)
                        progressBar1.Value += 1;
                    else
                        progressBar1.Value = progressBar1.Minimum;

                    kryptonLabelPercentage.Text = "";
                }
                kryptonLabelTask.Text = e.TaskName;
                kryptonLabelProcess.Text = e.ProcessName;
                // Any status event, including the reset one, makes the controls visible again.
                kryptonButtonStopRunningModel.Visible = true;
                kryptonButtonSeeModelOutput.Visible = true;
                progressBar1.Visible = true;
            }
        }

        /// <summary>
        /// This event handler will fire the stop event in order to kill the process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonButtonStopRunningModel_Click(object sender, EventArgs e)
        {
            if (KillRequested != null)
                KillRequested(this, new EventArgs());
        }

        /// <summary>
        /// This event handler will fire the show output event to show the process output
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonButtonSeeModelOutput_Click(object sender, EventArgs e)
        {
            if (OutputRequested != null)
                OutputRequested(this, new EventArgs());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
