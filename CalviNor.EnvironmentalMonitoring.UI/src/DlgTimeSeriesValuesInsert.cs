using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalviNor.Generic.UI.Controls;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Shared.DAL;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.Business;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// Form that allows the user to import manually a new time series value to the database
    /// </summary>
    public partial class DlgTimeSeriesValuesInsert : GenericForm
    {
        // list of items that will populate the comboBox Limit
        private string Item0 = "None";
        /// <summary>
        /// Item3 is compared against in btnAdd_Click but never added to kryptonComboBoxLimit, so
        /// only None, Quantification and Detection can be selected.
        /// </summary>
        private string Item1 = "Quantification";
        private string Item2 = "Detection";
        private string Item3 = "Greater Than";

        // list that will contain all the timeSeriesValuesParseFromExcelView
        IList<TimeSeriesValuesParseFromExcelView> listView = new List<TimeSeriesValuesParseFromExcelView>();

        /// <summary>
        /// constructor
        /// </summary>
        public DlgTimeSeriesValuesInsert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// load form method
        /// </summary>
        private void DlgTimeSeriesValuesInsert_Load(object sender, EventArgs e) {
            SharedDAL sharedDAL = new SharedDAL(scope);
            EnvironmentalMonitoringDAL environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);

            fieldCampaignBindingSource.DataSource = environmentalMonitoringDAL.FieldCampaign.GetSortByName();
            parameterBindingSource.DataSource = sharedDAL.Parameter.GetSortByDisplayName();
            monitoringStationBindingSource.DataSource = sharedDAL.MonitoringStation.GetSortByName();

            // set up time components
            kryptonDateTimePickerDate.Value = DateTime.Now.Date;
            // Only the TimeOfDay part of this picker is used, so it starts at midnight.
            // btnAdd_Click combines it with the date picker's Date part.
            kryptonDateTimePickerTime.Value = DateTime.Now.Date;
            timeSeries_TimeSeriesTypesBindingSource.DataSource = TimeSeries.GetAllTypesValues();
            timeSeries_TimeSeriesTypesBindingSourceKryptonComboBoxTypes.DisplayMember = "Value";
            timeSeriesValuesParseFromExcelViewBindingSource.DataSource = listView;
            timeSeriesValuesParseFromExcelViewBindingSource.CurrentChanged += new EventHandler(timeSeriesValueParameterStationViewBindingSource_CurrentChanged);

            // Populating comboBox Limit
            kryptonComboBoxLimit.Items.Add(Item0);
            kryptonComboBoxLimit.Items.Add(Item1);
            kryptonComboBoxLimit.Items.Add(Item2);
            kryptonComboBoxLimit.SelectedItem = Item0;
        }

        /// <summary>
        /// listener when the number of objects is changed
        /// </summary>
        private void timeSeriesValueParameterStationViewBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Remove is enabled only while a row is current. Removing from an empty grid would
            // pass null to listView.Remove.
            if (timeSeriesValuesParseFromExcelViewBindingSource.Current == null) btnRemove.Enabled = false;
            else btnRemove.Enabled = true;
        }

        /// <summary>
        /// listener to when the button add is clicked
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e) {
            // This cast yields null when no campaign is selected. In that case nothing is added.
            FieldCampaign fc = fieldCampaignBindingSource.Current as FieldCampaign;
            if (fc == null) return;
           
            string param = ((Parameter)parameterBindingSource.Current).DisplayName; ;
            string numericDisplayFormat = ((Parameter)parameterBindingSource.Current).NumericDisplayFormat;
            string ms = ((MonitoringStation)monitoringStationBindingSource.Current).Name;
            string tsType = TimeSeries.GetStringTypesValue(((KeyValuePair<TimeSeries.TimeSeriesTypes, string>)timeSeries_TimeSeriesTypesBindingSource.Current).Key.ToString());

            // The date and time pickers are merged into one timestamp. For example, 2010-01-15
            // from the date picker plus 14:30 from the time picker gives 2010-01-15 14:30.
            DateTime date = kryptonDateTimePickerDate.Value.Date.Add(kryptonDateTimePickerTime.Value.TimeOfDay);
            double valor = 0;
            if (!Double.TryParse(kryptonTextBoxValue.Text, out valor))
            {
                // Text that does not parse as a number is read as a qualified value. The number
                // before the last space-separated token, or else the last token itself, is scaled by a negative power of ten so
                // that the flag lives in the stored double itself: "LQ 0.003 mg" gives 0.003 *
                // -1e+50 = -3e+47. With no such token, or an unparsable one, valor stays 0.
                if (kryptonTextBoxValue.Text.Contains("LQ") || kryptonTextBoxValue.Text.Contains("L.Q") || kryptonTextBoxValue.Text.Contains("lq") || kryptonTextBoxValue.Text.Contains("l.q")) // quantification limit
                {
                    string[] aux = kryptonTextBoxValue.Text.Split(' ');
                    if(aux.Length > 1)
                    {
                        double limitValue;
                        if(Double.TryParse(aux[aux.Length-2], out limitValue) || Double.TryParse(aux[aux.Length-1], out limitValue)) valor = limitValue * TimeSeriesValue.LimitOfQuantification;
                    }
                }
                else if (kryptonTextBoxValue.Text.Contains("LD") || kryptonTextBoxValue.Text.Contains("L.D") || kryptonTextBoxValue.Text.Contains("ld") || kryptonTextBoxValue.Text.Contains("l.d")) // detection limit
                {
                    string[] aux = kryptonTextBoxValue.Text.Split(' ');
                    if (aux.Length > 1)
                    {
                        double limitValue;
                        // Detection limits use -1e+100, so for example 0.004 becomes -4e+97. The
                        // magnitude of the scale factor is what tells this apart from a
                        // quantification value.
                        if (Double.TryParse(aux[aux.Length - 2], out limitValue) || Double.TryParse(aux[aux.Length - 1], out limitValue)) valor = limitValue * TimeSeriesValue.LimitOfDetection;
                    }
                }
                else
                {
                    // Any other text is read from the second token, so "> 5" gives 5 * -1e+150 =
                    // -5e+150. Text without a space leaves valor at 0.
                    string[] aux = kryptonTextBoxValue.Text.Split(' ');
                    if (aux.Length > 1)
                    {
                        double limitValue;
                        if (Double.TryParse(aux[1], out limitValue)) valor = limitValue * TimeSeriesValue.LimitAbove; ;
                    }
                }
            }

            // The combo box scaling applies only to a plain number, so a value already scaled from
            // its text is not scaled a second time.
            double plainValue;
            if (kryptonComboBoxLimit.SelectedItem.ToString() != Item0.ToString() && Double.TryParse(kryptonTextBoxValue.Text, out plainValue))
            {
                if (kryptonComboBoxLimit.SelectedItem.ToString() == Item1.ToString()) valor *= TimeSeriesValue.LimitOfQuantification; // quantification
                else if (kryptonComboBoxLimit.SelectedItem.ToString() == Item2.ToString()) valor *= TimeSeriesValue.LimitOfDetection; // detection
                else valor *= TimeSeriesValue.LimitAbove; // greater than
            }

            // verify if the data inserted is in the range of the field campaign
            if(date < fc.DateTimeCampaignStart || date > fc.DateTimeCampaignEnd)
            {
                MessageBox.Show(string.Format(Properties.Resources.DlgTimeSeriesValuesInsert_btnAdd_Click_1, fc.DateTimeCampaignStart.ToShortDateString(), fc.DateTimeCampaignEnd.ToShortDateString()),
                    Properties.Resources.DlgTimeSeriesValuesInsert_btnAdd_Click_Out_of_date,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // verify if value is already in the dataGridView
            if(listView.Where(valueLine => valueLine.FieldCampaign == fc &&
                                      valueLine.ParameterName == param &&
                                      valueLine.MonitoringStationName == ms &&
                                      valueLine.TimeSeriesTypeName == tsType &&
                                      valueLine.Date == date).SingleOrDefault() != null)
            {
                MessageBox.Show(Properties.Resources.DlgTimeSeriesValuesInsert_btnAdd_Click_2,
                    Properties.Resources.DlgTimeSeriesValuesInsert_btnAdd_Click_Value_repeated,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            TimeSeriesValuesParseFromExcelView vals = new TimeSeriesValuesParseFromExcelView(fc, param, ms, tsType, date, valor, numericDisplayFormat);
            listView.Add(vals);
            // Save is enabled as soon as the list holds an entry. It is disabled again after a
            // save clears the list.
            if (!kryptonButtonSave.Enabled) kryptonButtonSave.Enabled = true;
            // The list is a plain List, which sends no change notifications. The grid refreshes
            // only when ResetBindings is called.
            timeSeriesValuesParseFromExcelViewBindingSource.ResetBindings(false);

        }

        /// <summary>
        /// listener to when the button remove is clicked
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            listView.Remove((TimeSeriesValuesParseFromExcelView)timeSeriesValuesParseFromExcelViewBindingSource.Current);
            timeSeriesValuesParseFromExcelViewBindingSource.ResetBindings(false);
        }
        /// <summary>
        /// listener to when the button save is clicked
        /// </summary>
        private void kryptonButtonImport_Click(object sender, System.EventArgs e) {
            saveValuesinDataGridView();
        }

        private void saveValuesinDataGridView()
        {
            // If the handler reports a clash with stored values, the user must confirm
            // overwriting. Any answer other than Yes keeps the dialog open and leaves the list
            // unsaved.
            if (EnvironmentalMonitoringHandler.CheckParsedValuesFromExcel(scope, listView))
            {
                DialogResult result = MessageBox.Show(Properties.Resources.DlgTimeSeriesValuesInsert_saveValuesinDataGridView_2,
                Properties.Resources.DlgTimeSeriesValuesInsert_saveValuesinDataGridView_Update_Time_Series_values,
                 MessageBoxButtons.YesNoCancel,
                 MessageBoxIcon.Warning);
                //if the answer is not yes don't import values
                if (result != DialogResult.Yes)
                {
                    // DialogResult.None stops a close that btnOK_Click would otherwise complete.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // add the values to the database
            EnvironmentalMonitoringHandler.SaveInsertedParsedValues(scope, listView);

            // clear the list
            listView.Clear();
            timeSeriesValuesParseFromExcelViewBindingSource.ResetBindings(false);
            kryptonButtonSave.Enabled = false;
        }

        /// <summary>
        /// listener to when the button OK is clicked
        /// </summary>
        protected override void btnOK_Click(object sender, System.EventArgs e) {
            // If the list of parsed values isn't empty, ask the user if he wants to save the values otherwise only close the form
            if (listView.Count != 0)
            {
                DialogResult result = MessageBox.Show(Properties.Resources.DlgTimeSeriesValuesInsert_btnOK_Click_2,
                Properties.Resources.DlgTimeSeriesValuesInsert_btnOK_Click_Close_form,
                 MessageBoxButtons.YesNoCancel,
                 MessageBoxIcon.Warning);
                //if the answer is yes save the values
                if (result == DialogResult.Yes)
                {
                    saveValuesinDataGridView();
                }
                //if the answer is cancel close the message
                if (result == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // close the form
            base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// listener to when the button cancel is clicked
        /// </summary>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            // Dropping the list discards pending entries. No handler may touch listView after this
            // point.
            listView = null;
            base.btnCancel_Click(sender, e);
        }

        #region field validation events

        private void kryptonTextBox1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Testes if it is a valid number solely with numeric characters
                string decimalDelimeter = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator; // get the decimal separator
                // Commas are rejected outright. The text must use a period so the later
                // Double.TryParse and the Split on spaces read the number as intended.
                if (kryptonTextBoxValue.Text.Contains(',')) // dont allow the use of commas
                {
                    e.Cancel = true;
                    errorProvider1.SetError((KryptonTextBox)sender, Properties.Resources.DlgTimeSeriesValuesInsert_kryptonTextBox1_Validating_Invalid_number);
                    return;
                }
                double aux = NumberConverter.ConvertToDouble(kryptonTextBoxValue.Text);   // testing convertion to a double
                // The value is written back in its normalized double form, so the text box shows
                // exactly what btnAdd_Click will parse.
                kryptonTextBoxValue.Text = aux.ToString();  // if the text has a non-numeric caracter it in not an valid input
            }
            catch (Exception)
            {
                // if the value is something like LQ 0.003 or LD 0.004 it is also a valid input
                if (kryptonTextBoxValue.Text.Contains("LQ") || kryptonTextBoxValue.Text.Contains("L.Q") || kryptonTextBoxValue.Text.Contains("lq") || kryptonTextBoxValue.Text.Contains("l.q") || kryptonTextBoxValue.Text.Contains("LD") || kryptonTextBoxValue.Text.Contains("L.D") || kryptonTextBoxValue.Text.Contains("ld") || kryptonTextBoxValue.Text.Contains("l.d") || kryptonTextBoxValue.Text.Contains(">"))
                {
                    return;
                }

                // if it can't be considered valid give an error
                kryptonTextBoxValue.Text = "0";
                e.Cancel = true;
                errorProvider1.SetError((KryptonTextBox)sender, Properties.Resources.DlgTimeSeriesValuesInsert_kryptonTextBox1_Validating_Invalid_number);
            }
        }

        private void kryptonTextBox1_Validated(object sender, EventArgs e)
        {
            // Clearing the error text removes the error icon once the value passes validation.
            errorProvider1.SetError((KryptonTextBox)sender, "");
        }

        private void DlgTimeSeriesValuesInsert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The CurrentChanged handler was attached in code at load time, so it is detached here
            // when the form closes.
            timeSeriesValuesParseFromExcelViewBindingSource.CurrentChanged -= new EventHandler(timeSeriesValueParameterStationViewBindingSource_CurrentChanged);
        }

        #endregion


    }
}
