/*
 * A tool window exports part of a stored time series to a file. On Load it opens a session scope,
 * attaches the combo handlers and fills the station list. Picking a station fills the parameter
 * list, and picking a series resets the date pickers and the file name. Create reads the values
 * between the two pickers through the same scope, copies them into a new series and writes that
 * series out. Dispose closes the scope, so every query must run while the window is open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.DAL;
using PT.FrameworkIntegration.UI.Controls;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The "TimeSeries from DB" tool: the values a monitoring station's series of a parameter holds in the data
    /// base between two instants are written as a MOHID time series file (TimeSeriesHandler.WriteToASCIIFile).
    /// The window keeps one session scope open while it is open, so that the stations' series load as they
    /// are chosen.
    /// </summary>
    public class DlgCreateTimeSeriesFromDB : GenericMapToolWindow
    {
        /// <summary>
        /// Opened in Load, shared by every SharedDAL built here, disposed and nulled in Dispose.
        /// </summary>
        private ISessionScope scope;

        public DlgCreateTimeSeriesFromDB()
        {
            InitializeComponent();
        }

        #region Events

        private void DlgCreateTimeSeriesFromDB_Load(object sender, EventArgs e)
        {
            scope = BDManagerBaseClass.GetInstance().NewISessionScope(false);
            // The handlers are attached before the data source is set, so the first station
            // selected by the binding also fills the parameter list and the time window.
            kryptonComboBoxStation.SelectedIndexChanged += kryptonComboBoxStation_SelectedIndexChanged;
            kryptonComboBoxTimeSeries.SelectedIndexChanged += kryptonComboBoxTimeSeries_SelectedIndexChanged;
            // Only stations holding at least one series are offered, sorted by name.
            kryptonComboBoxStation.DataSource = new SharedDAL(scope).MonitoringStation.GetSortByName().Where(s => s.TimeSeries.Count > 0).ToList();
        }

        private void kryptonComboBoxStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            MonitoringStation station = kryptonComboBoxStation.SelectedItem as MonitoringStation;
            // With no station, an empty list clears the parameter combo instead of leaving the
            // previous station's series in it.
            kryptonComboBoxTimeSeries.DataSource = station == null ? new List<TimeSeries>() : station.TimeSeries.ToList();
        }

        private void kryptonComboBoxTimeSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            TimeSeries ts = kryptonComboBoxTimeSeries.SelectedItem as TimeSeries;
            // Min and Max throw on an empty sequence, so a series without values leaves the
            // pickers and file name untouched.
            if (ts == null || ts.Values.Count == 0)
                return;
            // The window starts as the whole series, and the file is named after it.
            kryptonDateTimePickerStart.Value = ts.Values.Min(v => v.Instant);
            kryptonDateTimePickerEnd.Value = ts.Values.Max(v => v.Instant);
            // An earlier folder is kept: with the text D:\runs\old.srm the new file name is placed
            // in D:\runs.
            string folder = string.IsNullOrEmpty(fileNameTextBox.Text) ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : Path.GetDirectoryName(fileNameTextBox.Text);
            fileNameTextBox.Text = Path.Combine(folder, ts.DefaultFileName);
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "MOHID Time Series Files|*.srm;*.srw;*.dat|All Files|*.*";
            // The dialog opens on the current name, and the text box changes only when the user
            // confirms with OK.
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private void kryptonButtonCreate_Click(object sender, EventArgs e)
        {
            MonitoringStation station = kryptonComboBoxStation.SelectedItem as MonitoringStation;
            TimeSeries ts = kryptonComboBoxTimeSeries.SelectedItem as TimeSeries;
            if (station == null || ts == null)
            {
                MessageBox.Show("Choose a station and a parameter first.", TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string fileName = fileNameTextBox.Text;
            // Creation stops here whenever the file check fails.
            if (!checkIfOutputFileIsValid(fileName))
                return;
            DateTime start = kryptonDateTimePickerStart.Value;
            DateTime end = kryptonDateTimePickerEnd.Value;
            // The pickers' values are used as they stand, so the bounds are as precise as the
            // seconds they show.
            IList<TimeSeriesValue> values = new SharedDAL(scope).TimeSeriesValue.GetByStartDateAndEndDate(ts, start, end);
            // When the window is empty, no file is written.
            if (values.Count == 0)
            {
                MessageBox.Show(string.Format("The series holds no value from {0} to {1}.", start, end), TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The file is written from a copy of the window's values, which leaves the stored series as it is.
            TimeSeries window = new TimeSeries(ts.Parameter, station.Location, ts.TimeSeriesType) { ModelDomainName = ts.ModelDomainName, MonitoringStation = station };
            // Each value is rebuilt from its instant and value only, so the written series holds
            // new objects.
            foreach (TimeSeriesValue v in values)
                window.AddSeriesValue(new TimeSeriesValue(v.Instant, v.Value));
            TimeSeriesHandler.WriteToASCIIFile(window, fileName);

            // The count reported is the number of values read from the data base.
            if (MessageBox.Show(string.Format("{0} values were written to {1}. Close the tool?", values.Count, fileName), TabText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private CollapsingHeaderGroup kryptonHeaderGroupSeries;
        private KryptonLabel kryptonLabelStation;
        private KryptonComboBox kryptonComboBoxStation;
        private KryptonLabel kryptonLabelTimeSeries;
        private KryptonComboBox kryptonComboBoxTimeSeries;
        private CollapsingHeaderGroup kryptonHeaderGroupWindow;
        private KryptonLabel kryptonLabelStart;
        private KryptonDateTimePicker kryptonDateTimePickerStart;
        private KryptonLabel kryptonLabelEnd;
        private KryptonDateTimePicker kryptonDateTimePickerEnd;
        private CollapsingHeaderGroup kryptonHeaderGroupSave;
        private KryptonLabel kryptonLabelFileName;
        private KryptonTextBox fileNameTextBox;
        private KryptonButton kryptonButtonBrowse;
        private KryptonButton kryptonButtonCreate;
        private SaveFileDialog saveFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The scope is released only on a managed dispose, and nulling it makes a second call
            // do nothing.
            if (disposing && scope != null)
            {
                scope.Dispose();
                scope = null;
            }
            base.Dispose(disposing);
        }

        private static KryptonLabel label(string text, int y)
        {
            // Labels share the picker and combo column: x 4, width 220.
            KryptonLabel l = ToolWindowLayout.At(new KryptonLabel(), 4, y, 220);
            l.Values.Text = text;
            return l;
        }

        private static KryptonDateTimePicker picker(int y)
        {
            // The custom format shows seconds, so the window bounds can be set to the second.
            return ToolWindowLayout.At(new KryptonDateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss" }, 4, y, 220);
        }

        /// <summary>
        /// Builds three groups stacked at the top and hooks Load, which opens the scope and fills
        /// the combos after the controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            saveFileDialog1 = new SaveFileDialog { DefaultExt = "srm" };

            kryptonLabelStation = label("Station:", 4);
            kryptonComboBoxStation = ToolWindowLayout.At(new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" }, 4, 30, 220);
            kryptonLabelTimeSeries = label("Parameter:", 56);
            kryptonComboBoxTimeSeries = ToolWindowLayout.At(new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" }, 4, 82, 220);
            kryptonHeaderGroupSeries = ToolWindowLayout.HeaderGroup("Time Series", DockStyle.Top, 138, kryptonLabelStation, kryptonComboBoxStation, kryptonLabelTimeSeries, kryptonComboBoxTimeSeries);

            kryptonLabelStart = label("Start:", 4);
            kryptonDateTimePickerStart = picker(30);
            kryptonLabelEnd = label("End:", 56);
            kryptonDateTimePickerEnd = picker(82);
            kryptonHeaderGroupWindow = ToolWindowLayout.HeaderGroup("Time Window", DockStyle.Top, 138, kryptonLabelStart, kryptonDateTimePickerStart, kryptonLabelEnd, kryptonDateTimePickerEnd);

            kryptonLabelFileName = label("Time series file:", 4);
            fileNameTextBox = ToolWindowLayout.At(new KryptonTextBox(), 4, 30, 188);
            kryptonButtonBrowse = ToolWindowLayout.Button("...", null, 196, 30, 28, AnchorStyles.Top | AnchorStyles.Right);
            kryptonButtonBrowse.Click += kryptonButtonBrowse_Click;
            kryptonButtonCreate = ToolWindowLayout.Button("Create Time Series File", Studio.UI.Properties.Resources.Save, 4, 56, 220, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            kryptonButtonCreate.Click += kryptonButtonCreate_Click;
            kryptonHeaderGroupSave = ToolWindowLayout.HeaderGroup("Save", DockStyle.Top, 112, kryptonLabelFileName, fileNameTextBox, kryptonButtonBrowse, kryptonButtonCreate);

            // Docking takes the last added control first: the bottom group goes first, the top group last.
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupSave);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupWindow);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupSeries);

            Name = "DlgCreateTimeSeriesFromDB";
            Text = TabText = "Time Series From Data Base";
            Load += DlgCreateTimeSeriesFromDB_Load;
        }

        #endregion
    }
}
