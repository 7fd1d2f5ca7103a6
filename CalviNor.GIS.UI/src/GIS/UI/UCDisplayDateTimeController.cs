/*
 * A collapsible panel that displays and drives the display time held by the DateTimeManager
 * singleton. Buttons, the play toggle and the slider call into the manager, and the manager's
 * events feed back into the label, slider and button states here. The layout depends on IsVirtual:
 * virtual mode adds the slider and the jump-to-beginning and jump-to-end buttons.
 */
using CalviNor.Generic.UI.Controls;
using Common.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.GIS.UI
{
    public partial class UCDisplayDateTimeController : UCCollapsingPanel
    {
        #region Properties

        public UCDisplayDateTimeController()
        {
            InitializeComponent();
        }

        private MapWindow3 mapWindow;
        public MapWindow3 MapWindow
        {
            get { return mapWindow; }
            set { mapWindow = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Subscriptions are made here and not in the constructor, and are skipped in the designer.
        /// Dispose removes these same three handlers, so any handler added here must also be
        /// removed there.
        /// </summary>
        private void UCCurrentDateTimeController_Load(object sender, EventArgs e)
        {
            
            if (!DesignMode)
            {
                CalviNor.Utils.DateTimeManager.Instance.DisplayTimeChanged += Instance_DisplayTimeChanged;
                CalviNor.Utils.DateTimeManager.Instance.TimerStarted += Instance_TimerStarted;
                CalviNor.Utils.DateTimeManager.Instance.TimerStopped += Instance_TimerStopped;
                setUIControls();
            }
        }

        /// <summary>
        /// In virtual mode, the step and play buttons move 31 px right (7→38, 38→69, 69→100) to
        /// make room for the beginning button at the left. The slider and end button are shown only
        /// in this mode.
        /// </summary>
        private void setUIControls()
        {
            if (CalviNor.Utils.DateTimeManager.Instance.IsVirtual)
            {
                kryptonCheckButtonPlay.Visible = true;
                trackBar1.Visible = true;
                kryptonButtonBeginning.Visible = true;
                kryptonButtonEnd.Visible = true;
                kryptonButtonBackward.Location = new Point(38, 40);
                kryptonCheckButtonPlay.Location = new Point(69, 40);
                kryptonButtonForward.Location = new Point(100,40);
            }
            else
            {
                kryptonCheckButtonPlay.Visible = true;
                trackBar1.Visible = false;
                kryptonButtonBeginning.Visible = false;
                kryptonButtonEnd.Visible = false;
                kryptonButtonBackward.Location = new Point(7, 40);
                kryptonCheckButtonPlay.Location = new Point(38, 40);
                kryptonButtonForward.Location = new Point(69, 40);


            }
        }

        /// <summary>
        /// Keeps the play toggle's image and checked state in step with the manager, even when the
        /// timer is started from elsewhere, such as the dialog opened by kryptonButton2.
        /// </summary>
        private void Instance_TimerStarted(object sender, EventArgs e)
        {
            kryptonCheckButtonPlay.Values.Image = Properties.Resources.Pause;
            kryptonCheckButtonPlay.Checked = true;
        }

        private void Instance_TimerStopped(object sender, EventArgs e)
        {
            kryptonCheckButtonPlay.Values.Image = Properties.Resources.Play;
            kryptonCheckButtonPlay.Checked = false;
        }

        /// <summary>
        /// When raised off the UI thread, the handler re-posts itself with BeginInvoke and returns,
        /// so every control update below runs on the control's thread.
        /// </summary>
        private void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() => Instance_DisplayTimeChanged(sender, e)));
            else
            {
                kryptonLabelDisplayTime.Text = CalviNor.Utils.DateTimeManager.Instance.DisplayTime.ToString("yyyy-MM-dd HH:mm:ss");

                if (CalviNor.Utils.DateTimeManager.Instance.IsVirtual)
                {
                    if (CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime != null && CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime != null)
                    {
                        trackBar1.Enabled = true;
                        // Scroll is detached while Maximum and Value are set in code, so the
                        // slider cannot write DisplayTime back and start a feedback loop. It is
                        // reattached after the try/catch, so this happens even when setup fails.
                        trackBar1.Scroll -= trackBar1_Scroll;
                        try
                        {
                            trackBar1.Minimum = 0;
                            // The slider counts display steps from MinDisplayTime. For example, a
                            // 48 h range with a 1 h step gives Maximum 48, and a 30 min step gives
                            // 96. A zero step gives an infinite quotient, Convert.ToInt32 throws,
                            // and the catch disables the slider.
                            trackBar1.Maximum = Convert.ToInt32((CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime.Value - CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime.Value).TotalHours / CalviNor.Utils.DateTimeManager.Instance.DisplayStep.TotalHours);
                            int value = Convert.ToInt32((CalviNor.Utils.DateTimeManager.Instance.DisplayTime - CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime.Value).TotalHours / CalviNor.Utils.DateTimeManager.Instance.DisplayStep.TotalHours);
                            // A display time outside the min–max range parks the thumb at 0
                            // instead of throwing.
                            if (value >= 0 && value <= trackBar1.Maximum)
                                trackBar1.Value = value;
                            else
                                trackBar1.Value = 0;
                        }
                        catch (Exception err)
                        {
                            trackBar1.Enabled = false;
                            ILog log = LogManager.GetLogger(typeof(UCDisplayDateTimeController));
                            log.Error("Error setting trackbar", err);
                        }
                        // Stepping is blocked at the range ends: forward at or past
                        // MaxDisplayTime, backward at or before MinDisplayTime.
                        if (CalviNor.Utils.DateTimeManager.Instance.DisplayTime >= CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime)
                            kryptonButtonForward.Enabled=false;
                        else
                            kryptonButtonForward.Enabled=true;

                        if (CalviNor.Utils.DateTimeManager.Instance.DisplayTime <= CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime)
                            kryptonButtonBackward.Enabled=false;
                        else
                            kryptonButtonBackward.Enabled=true;
                        trackBar1.Scroll += trackBar1_Scroll;
                    }
                }
                else
                {
                    // In real-time mode the label keeps the plain timestamp with " UTC" appended,
                    // and the slider is left untouched.
                    kryptonLabelDisplayTime.Text += " UTC";
                }
            }
        }

        private void kryptonButtonForward_Click(object sender, EventArgs e)
        {
            CalviNor.Utils.DateTimeManager.Instance.StepForward();
        }

        private void kryptonButtonBackward_Click(object sender, EventArgs e)
        {
            CalviNor.Utils.DateTimeManager.Instance.StepBackward();
        }

        private void kryptonButtonBeginning_Click(object sender, EventArgs e)
        {
            CalviNor.Utils.DateTimeManager.Instance.ResetOffSet();
        }

        /// <summary>
        /// After the reset, the offset is set to the gap between MaxDisplayTime and the reset
        /// display time, which moves the display to the range end. Without a maximum, only the
        /// reset happens.
        /// </summary>
        private void kryptonButtonEnd_Click(object sender, EventArgs e)
        {
            CalviNor.Utils.DateTimeManager.Instance.ResetOffSet();
            if (CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime.HasValue)
                CalviNor.Utils.DateTimeManager.Instance.DisplayTimeOffSet = CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime.Value - CalviNor.Utils.DateTimeManager.Instance.DisplayTime; 
        }

        /// <summary>
        /// This is the inverse of the mapping in Instance_DisplayTimeChanged. For example, value 12
        /// with a 1 h step sets the display time to MinDisplayTime + 12 h.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            CalviNor.Utils.DateTimeManager.Instance.DisplayTime =
                CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime.Value.AddHours(CalviNor.Utils.DateTimeManager.Instance.DisplayStep.TotalHours * trackBar1.Value);
        }

        /// <summary>
        /// In virtual mode this only toggles the timer. In real time, starting first clears the
        /// offset and disables stepping while the timer runs, and stopping re-enables both step
        /// buttons.
        /// </summary>
        private void kryptonCheckButtonPlay_Click(object sender, EventArgs e)
        {
            if (CalviNor.Utils.DateTimeManager.Instance.IsVirtual)
            {
                if (CalviNor.Utils.DateTimeManager.Instance.TimerRunning)
                    CalviNor.Utils.DateTimeManager.Instance.Stop();
                else
                    CalviNor.Utils.DateTimeManager.Instance.Start();
            }
            else
            {
                if (CalviNor.Utils.DateTimeManager.Instance.TimerRunning)
                {
                    CalviNor.Utils.DateTimeManager.Instance.Stop();
                    kryptonButtonBackward.Enabled = true;
                    kryptonButtonForward.Enabled = true;
                }
                else
                {
                    CalviNor.Utils.DateTimeManager.Instance.ResetOffSet();
                    CalviNor.Utils.DateTimeManager.Instance.Start();
                    kryptonButtonBackward.Enabled = false;
                    kryptonButtonForward.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A running timer is stopped through the play handler before the modal dialog opens. The
        /// layout is reapplied afterwards so it matches IsVirtual once the dialog closes.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            if (CalviNor.Utils.DateTimeManager.Instance.TimerRunning)
                kryptonCheckButtonPlay_Click(this, null);
            using (DlgCurrentDisplayTime dlgCurrentDisplayTime = new DlgCurrentDisplayTime())
            {
                dlgCurrentDisplayTime.ShowDialog();
            }
            setUIControls();
        }

        #endregion
    }
}
