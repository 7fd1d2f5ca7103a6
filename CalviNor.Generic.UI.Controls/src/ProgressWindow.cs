/*
 * A fixed tool window that stays on top, with a message label, a progress bar from 0 to 100 and a
 * percentage label, all updated through ReportProgress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// A small window showing the progress of a long job: a message, a bar and its percentage.
    /// Progress may be reported from any thread.
    /// </summary>
    public class ProgressWindow : Form
    {
        public ProgressBar progressBar1;
        private readonly Label messageLabel = new Label();
        private readonly Label percentageLabel = new Label();

        public ProgressWindow()
        {
            Text = "Progress";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 80);
            ShowInTaskbar = false;
            TopMost = true;
            messageLabel.SetBounds(10, 8, 360, 20);
            progressBar1 = new ProgressBar { Minimum = 0, Maximum = 100 };
            progressBar1.SetBounds(10, 34, 310, 22);
            percentageLabel.SetBounds(326, 36, 50, 20);
            Controls.Add(messageLabel);
            Controls.Add(progressBar1);
            Controls.Add(percentageLabel);
        }

        public bool PercentageLabelVisible
        {
            get { return percentageLabel.Visible; }
            set { percentageLabel.Visible = value; }
        }

        /// <summary>Shows the percentage (0-100) and the message.</summary>
        public void ReportProgress(int percentage, string message)
        {
            if (IsDisposed) return;
            // When called from another thread once the window has a handle, the call is posted to
            // the UI thread with BeginInvoke and returns without waiting. The posted call then
            // runs this method again on the UI thread. After disposal, reports are dropped.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new Action(() => ReportProgress(percentage, message)));
                return;
            }
            // Values outside the bar's range are clamped: 130 shows 100 %, and -5 shows 0 %.
            progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, percentage));
            percentageLabel.Text = progressBar1.Value + " %";
            messageLabel.Text = message;
            // Repaints at once, so the change shows even while the UI thread is busy with the job.
            Refresh();
        }
    }
}
