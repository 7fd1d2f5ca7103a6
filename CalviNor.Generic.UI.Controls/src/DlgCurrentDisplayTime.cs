/*
 * Edits the display-time settings held by the DateTimeManager singleton, switching between live
 * time (first check box checked) and virtual time (unchecked). Load copies the manager's values
 * into the controls, setUiStates reconfigures the shared spinner for the chosen mode, and the
 * overridden cancel handler validates the inputs and writes them back. The spinner means
 * milliseconds in virtual mode and minutes in live mode, so _virtualRefreshRate holds the
 * millisecond value while the user toggles.
 */
using System;
using System.Windows.Forms;
using CalviNor.Utils;

namespace CalviNor.Generic.UI.Controls
{
    public partial class DlgCurrentDisplayTime : GenericForm
    {
        /// <summary>
        /// Animation speed in milliseconds, kept across mode toggles; it stays 1000 when the
        /// manager is live at load.
        /// </summary>
        private decimal _virtualRefreshRate = 1000;

        public DlgCurrentDisplayTime()
        {
            InitializeComponent();

            CreateScope = false;
            ShowBtnOkCancel = false;
        }

        private void DlgCurrentDisplayTime_Load(object sender, EventArgs e)
        {    
            // Without stored bounds the range defaults to today at midnight through tomorrow at
            // midnight.
            if (DateTimeManager.Instance.MinDisplayTime.HasValue) kryptonDateTimePickerStart.Value = DateTimeManager.Instance.MinDisplayTime.Value;
            else kryptonDateTimePickerStart.Value = DateTime.Now.Date;

            if (DateTimeManager.Instance.MaxDisplayTime.HasValue) kryptonDateTimePickerEnd.Value = DateTimeManager.Instance.MaxDisplayTime.Value;
            else kryptonDateTimePickerEnd.Value = DateTime.Now.Date.AddDays(1);

            // Both text boxes show seconds, the unit btnCancel_Click reads back through
            // TimeSpan.FromSeconds.
            kryptonTextBoxStep.Text = DateTimeManager.Instance.DisplayStep.TotalSeconds.ToString();
            kryptonTextBoxOffset.Text = DateTimeManager.Instance.MaxOffsetFromDisplayTime.TotalSeconds.ToString();

            
            kryptonCheckBox1.Checked = !DateTimeManager.Instance.IsVirtual;
            kryptonCheckBox2.Checked = DateTimeManager.Instance.AutoResetTime;
            // In live mode DisplayStepInMs holds minutes converted to milliseconds, so it is not
            // taken as the animation speed.
            if (DateTimeManager.Instance.IsVirtual) _virtualRefreshRate = DateTimeManager.Instance.DisplayStepInMs;

            // Setting Checked above raises CheckedChanged only if the value changed, so this call
            // makes sure the controls match the manager's mode.
            setUiStates(DateTimeManager.Instance.IsVirtual);

        }

        private void setUiStates(bool isVirtual)
        {
            if (isVirtual)
            {
                kryptonDateTimePickerStart.Enabled = true;
                kryptonDateTimePickerEnd.Enabled = true;
                kryptonCheckBox2.Enabled = true;
                kryptonLabel3.Enabled = true;
                kryptonLabel5.Enabled = true;
                kryptonLabel7.Text = "Animation Speed [ms]";
                
                // The handler is detached because this branch runs with the first check box
                // unchecked, and the intermediate values below would otherwise overwrite
                // _virtualRefreshRate before it is restored.
                kryptonNumericUpDown1.ValueChanged -= kryptonNumericUpDown1_ValueChanged;
                kryptonNumericUpDown1.Value = kryptonNumericUpDown1.Minimum;
                kryptonNumericUpDown1.Minimum = 100;
                kryptonNumericUpDown1.Maximum = 10000;
                kryptonNumericUpDown1.Increment = 100;
                kryptonNumericUpDown1.Value = _virtualRefreshRate;
                kryptonNumericUpDown1.ValueChanged += kryptonNumericUpDown1_ValueChanged;
            }
            else
            {
                kryptonDateTimePickerStart.Enabled = false;
                kryptonDateTimePickerEnd.Enabled = false;
                kryptonCheckBox2.Enabled = false;
                kryptonLabel3.Enabled = false;
                kryptonLabel5.Enabled = false;
                kryptonLabel7.Text = "Update Frequency [min]";
            
                // No detach is needed here: kryptonNumericUpDown1_ValueChanged ignores changes
                // while the first check box is checked.
                kryptonNumericUpDown1.Value = kryptonNumericUpDown1.Minimum;
                kryptonNumericUpDown1.Minimum = 1;
                kryptonNumericUpDown1.Maximum = 2880; //2 Days
                // The stored frequency is shown when live; an animation speed (less than a minute) shows 10.
                int storedMinutes = DateTimeManager.Instance.DisplayStepInMs / 60000;
                kryptonNumericUpDown1.Value = !DateTimeManager.Instance.IsVirtual && storedMinutes >= 1 && storedMinutes <= 2880 ? storedMinutes : 10;
                kryptonNumericUpDown1.Increment = 10;
            }
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            // The ordering check applies only to virtual time; in live mode the pickers are
            // disabled and their values are not saved.
            if(kryptonDateTimePickerEnd.Value<=kryptonDateTimePickerStart.Value && !kryptonCheckBox1.Checked)
            {
               MessageBox.Show("The end time must be greater then the start time.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               DialogResult = DialogResult.None; //To stay on the screen
               return;
            }
            
            double newOffset = 3600;
            try
            {
                newOffset=NumberConverter.ConvertToDouble(kryptonTextBoxOffset.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("The offset has invalid format.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None; //To stay on the screen
                return;
            }

            double newStep;
            try
            {
                newStep = NumberConverter.ConvertToDouble(kryptonTextBoxStep.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("The step has invalid format.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None; //To stay on the screen
                return;
            }

            // The offset and step are parsed before anything is written, so a bad value leaves the manager
            // untouched.
            DateTimeManager.Instance.IsVirtual = !kryptonCheckBox1.Checked;
            DateTimeManager.Instance.AutoResetTime = kryptonCheckBox2.Checked;
            if (!kryptonCheckBox1.Checked)
            {
                // Virtual mode restarts the virtual clock at the chosen start and stores the
                // spinner value directly as milliseconds.
                DateTimeManager.Instance.VirtualTime = kryptonDateTimePickerStart.Value;
                DateTimeManager.Instance.MinDisplayTime = kryptonDateTimePickerStart.Value;
                DateTimeManager.Instance.MaxDisplayTime = kryptonDateTimePickerEnd.Value;  
                DateTimeManager.Instance.DisplayStepInMs = Convert.ToInt32(kryptonNumericUpDown1.Value);
            }
            else
            {
                DateTimeManager.Instance.ResetOffSet();
                // For example 10 minutes becomes 600000; the 2880 maximum gives 172800000, which
                // fits an int, and setUiStates divides by 60000 to show it again.
                DateTimeManager.Instance.DisplayStepInMs = Convert.ToInt32(kryptonNumericUpDown1.Value)*60*1000;//minutes-->milliseconds
            }
            DateTimeManager.Instance.DisplayStep = TimeSpan.FromSeconds(newStep);
            DateTimeManager.Instance.MaxOffsetFromDisplayTime = TimeSpan.FromSeconds(newOffset);
            // The base handler runs only after every value has been written.
            base.btnCancel_Click(sender, e);
        }

        private void kryptonCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means live time, so the virtual flag passed is its inverse.
            setUiStates(!kryptonCheckBox1.Checked);
        }

        private void kryptonNumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Only virtual-mode values are remembered, so a minute count chosen in live mode never
            // becomes the animation speed.
            if (!kryptonCheckBox1.Checked) _virtualRefreshRate = kryptonNumericUpDown1.Value;
        }
    }
}
