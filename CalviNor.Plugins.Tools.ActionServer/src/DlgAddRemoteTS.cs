/*
 * Lets the user pick an action server, one of its monitoring stations and one of that station's
 * time series, choose a date range and an output path, and then downloads the values through the
 * REST client into a file handed to the XY graph module. Selection cascades: the server choice
 * builds the shared restAPI client and loads stations, binding stations loads time series, and
 * choosing a series loads its available time window into the date pickers. Each remote call runs
 * on a worker task between StartRemoteCall and EndRemoteCall, which lock and unlock the input
 * groups. UpdateDefaultFileName rebuilds the output path after each step, and the read-only text
 * box mirrors it into saveFileDialog1.FileName, the path OK writes to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.Plugins.Tools.ActionServer.Properties;
using CalviNor.Server.RestAPIClient;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.XYGraph.UI;
using GeoAPI.Geometries;

namespace CalviNor.Plugins.Tools.ActionServer
{
    public partial class DlgAddRemoteTS : CalviNor.Generic.UI.Controls.GenericForm
    {
        #region Attributes
        /// <summary>
        /// API REST class
        /// </summary>
        IRestAPI restAPI;
        #endregion




        #region Constructors
        /// <summary>
        /// OK and Cancel start hidden; UpdateDefaultFileName or EndRemoteCall shows them once a
        /// complete selection exists.
        /// </summary>
        public DlgAddRemoteTS()
            : base()
        {
            InitializeComponent();
            this.HeaderText = Resources.DlgAddRemoteTS_DlgAddRemoteTS_Add_TimeSerie_From_Action_Server;
            this.ShowBtnOkCancel = false;
            // Under Mono a button's DialogResult closes the modal form before its Click handler sets cancelClose;
            // OK closes the form itself once the download has ended.
            ((IButtonControl)this.Controls.Find("btnOK", true)[0]).DialogResult = DialogResult.None;
        }
        #endregion




        #region Event Callbacks
        /// <summary>
        /// Cancel works even during a download: when the progress bar is up, the flag raised by
        /// btnOK_Click is cleared before the base handler runs, and the form is then closed
        /// explicitly.
        /// </summary>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.progressBar1.Visible)
            {
                this.cancelClose = false;
            }
            base.btnCancel_Click(sender, e);
            this.Close();
        }

        /// <summary>
        /// Downloads the selected series for the picked range and writes it to
        /// saveFileDialog1.FileName. The dates and REST arguments are read on the UI thread before
        /// the await, because the worker task must not touch controls.
        /// </summary>
        protected override async void btnOK_Click(object sender, EventArgs e)
        {
            if (this.kryptonComboBoxTimeSeries.SelectedItem != null)
            {
                // Raised for the length of the download and lowered again just before the dialog
                // closes itself at the end.
                this.cancelClose = true;

                TimeSeries ts = this.kryptonComboBoxTimeSeries.SelectedItem as TimeSeries;
                                
                // Starts as an empty list, so if the REST call throws, the warning below is
                // followed by the no-results message.
                IList<TimeSeriesValue> result = new List<TimeSeriesValue>();

                DateTime dStart = this.kryptonDateTimePickerStartDate.Value;
                DateTime dEnd = this.kryptonDateTimePickerEndDate.Value;

                try
                { 
                    this.StartRemoteCall();

                    try
                    {   
                        string monitoringStationName = ((MonitoringStation)this.kryptonComboBoxMonitorStation.SelectedItem).Name;
                        int type = (int)((MonitoringStation)this.kryptonComboBoxMonitorStation.SelectedItem).StationType;
                        string parameter = ts.ParameterName;
                        string modelDomainName = ts.ModelDomainName;


                        // The blocking REST call runs on a worker task; the continuation resumes
                        // on the UI thread, where the dialog may have been closed in the meantime.
                        result = await Task.Factory.StartNew(() => this.restAPI.GetByMonitoringStationParameterAndModelDomain(monitoringStationName, type, parameter, modelDomainName, dStart, dEnd));
                    }
                    catch(Exception)
                    {
                        MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_1,
                    Resources.DlgAddRemoteTS_btnOK_Click_Warning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    }                    

                    // All control access is skipped if the dialog was disposed while the call was
                    // pending.
                    if (!this.IsDisposed)
                    {
                        this.EndRemoteCall();

                        if (result != null && result.Count > 0)
                        {
                            // Values are sorted by Instant before writing, whatever order the
                            // server returned them in.
                            result = result.OrderBy(x => x.Instant).ToList<TimeSeriesValue>();

                            MonitoringStation station = this.kryptonComboBoxMonitorStation.SelectedItem as MonitoringStation;

                            // Any failure here, including the cast of the station location to a
                            // point, lands in the outer catch and shows the same warning.
                            MOHIDTimeSeriesReader.WriteTimeSeries(station.Name, (IPoint)station.Location, ts.Parameter, ts.ModelDomainName, result, this.saveFileDialog1.FileName);

                            // WriteTimeSeries has already run at this point, whether or not a
                            // module instance exists to open its output.
                            if (XYGraphModuleStudio.Instance != null)
                            {
                                XYGraphModuleStudio.Instance.AddTimeSeriesFromFile(this.saveFileDialog1.FileName);
                            }
                            else
                            {
                                MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_The_Action_Studio_XYModule_is_not_installed_,
                                    Resources.DlgAddRemoteTS_btnOK_Click_Information,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);

                            }
                        }
                        else
                        {
                            MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_No_results_were_obtained_from_server_,
                                Resources.DlgAddRemoteTS_btnOK_Click_Information,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_1,
                    Resources.DlgAddRemoteTS_btnOK_Click_Warning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                }
                finally
                {
                    // Runs on every path while the dialog is open, including after EndRemoteCall has already run above.
                    if (!this.IsDisposed)
                    {
                        this.EndRemoteCall();
                    }
                }

                // Once the dialog is disposed there is nothing left to close, so the base OK
                // handling is skipped.
                if (this.IsDisposed)
                {
                    return;
                }

                this.cancelClose = false;
                base.btnOK_Click(sender, e);
                this.Close();
            }
            else
            {
                MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_No_TimeSerie_selected__Please_select_one_TimeSeries_first_,Resources.DlgAddRemoteTS_btnOK_Click_INFO);
            }

            
        }

        /// <summary>
        /// Fills the server list from the shared data layer, then calls the server handler
        /// directly. That handler is wired to SelectionChangeCommitted, which fires only on a user
        /// choice, so binding the DataSource alone would leave the station list empty.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ISharedDAL sharedDal = new SharedDAL(this.scope);
            IList<CalviNor.Shared.Domain.ActionServer> actionservers = sharedDal.ActionServer.GetAll();

            this.kryptonComboBoxActionServer.DataSource = actionservers;
            this.kryptonComboBoxActionServer.DisplayMember = "Name";

            UpdateDefaultFileName();

            this.kryptonComboBoxActionServer_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Builds a new REST client for the chosen server's RemoteHostURL, replacing the one the
        /// station and series handlers use, and loads that server's stations sorted by name.
        /// </summary>
        private async void kryptonComboBoxActionServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            
            CalviNor.Shared.Domain.ActionServer asrv = this.kryptonComboBoxActionServer.SelectedItem as CalviNor.Shared.Domain.ActionServer;

            IList<MonitoringStation> allStations = null;
            
            if (asrv != null)
            {
                restAPI = new RestAPI(asrv.RemoteHostURL);
                try
                {
                    this.StartRemoteCall();
                    allStations = await Task.Factory.StartNew(() => this.restAPI.GetAllMonitoringStation());
                    this.EndRemoteCall();

                    this.kryptonComboBoxMonitorStation.Enabled = true;

                    allStations = allStations.OrderBy(d => d.Name).ToList<MonitoringStation>();

                    // Binding the list typically raises the station combo's SelectedIndexChanged,
                    // which cascades into loading that station's time series.
                    this.kryptonComboBoxMonitorStation.DataSource = allStations;
                    this.kryptonComboBoxMonitorStation.DisplayMember = "Name";
                }
                catch (Exception)
                {
                    this.EndRemoteCall();
                    // With the client cleared, later station or series lookups throw inside their
                    // own try blocks and show this same warning instead of querying the previous
                    // server.
                    this.restAPI = null;
                    MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_1,
                        Resources.DlgAddRemoteTS_btnOK_Click_Warning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            UpdateDefaultFileName();
        }

       


        /// <summary>
        /// Loads the time series of the selected station by its ID, sorted by name; with no station
        /// selected, the date group is disabled.
        /// </summary>
        private async void kryptonComboBoxMonitorStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            IList<TimeSeries> allTS= null;

            MonitoringStation station = this.kryptonComboBoxMonitorStation.SelectedItem as MonitoringStation;

            if (station != null)
            {
                allTS = null;
                try
                {
                    this.StartRemoteCall();
                    allTS = await Task.Factory.StartNew(() => this.restAPI.GetAllTimeSeriesByMonitoringStation((int)station.ID));
                    this.EndRemoteCall();

                    this.kryptonComboBoxTimeSeries.Enabled = true;

                    allTS = allTS.OrderBy(d => d.Name).ToList<TimeSeries>();

                    this.kryptonComboBoxTimeSeries.DataSource = allTS;
                    this.kryptonComboBoxTimeSeries.DisplayMember = "Name";
                }
                catch (Exception)
                {
                    this.EndRemoteCall();
                    MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_1,
                        Resources.DlgAddRemoteTS_btnOK_Click_Warning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                // The date group is re-enabled even when the lookup failed, so the earlier series
                // list and range stay usable.
                this.kryptonHeaderGroup2.Enabled = true;

                UpdateDefaultFileName();
            }
            else
            {
                this.kryptonHeaderGroup2.Enabled = false;
            }




        }

        /// <summary>
        /// Asks the server for the series' available window, a two-element array holding start and
        /// end, and fits the date pickers to it.
        /// </summary>
        private async void kryptonComboBoxTimeSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime[] timeWindow = null;

            TimeSeries ts = this.kryptonComboBoxTimeSeries.SelectedItem as TimeSeries;

            if (ts != null)
            {
                timeWindow = new DateTime[2];
                
                try
                {
                    this.StartRemoteCall();
                    timeWindow = await Task.Factory.StartNew(() => this.restAPI.GetAvailableTimeSeriesTimeWindow(ts.ID));                    
                    this.EndRemoteCall();


                    this.kryptonDateTimePickerStartDate.Enabled = true;
                    this.kryptonDateTimePickerEndDate.Enabled = true;

                    if (timeWindow != null)
                    {
                        // Both ends must lie strictly between 1753-01-01 and 9998-12-31, the
                        // limits DateTimePicker accepts; otherwise the pickers keep their previous
                        // range and values.
                        if (timeWindow[0] > new DateTime(1753, 1, 1) && timeWindow[0] < new DateTime(9998, 12, 31))
                        {
                            if (timeWindow[1] > new DateTime(1753, 1, 1) && timeWindow[1] < new DateTime(9998, 12, 31))
                            {
                                // The limits are widened to the full range first because a picker
                                // rejects a MinDate above its current MaxDate. For example, moving
                                // from a 2015–2016 window to a 2020–2021 window would otherwise
                                // throw when MinDate is set to 2020 while MaxDate is still 2016.
                                this.kryptonDateTimePickerStartDate.MinDate = new DateTime(1753, 1, 1);
                                this.kryptonDateTimePickerEndDate.MinDate = new DateTime(1753, 1, 1);
                                this.kryptonDateTimePickerStartDate.MaxDate = new DateTime(9998, 12, 31);
                                this.kryptonDateTimePickerEndDate.MaxDate = new DateTime(9998, 12, 31);

                                this.kryptonDateTimePickerEndDate.MinDate = timeWindow[0];
                                this.kryptonDateTimePickerStartDate.MinDate = timeWindow[0];
                                this.kryptonDateTimePickerStartDate.MaxDate = timeWindow[1];
                                this.kryptonDateTimePickerEndDate.MaxDate = timeWindow[1];

                                // The request then defaults to the whole available window.
                                this.kryptonDateTimePickerStartDate.Value = timeWindow[0];
                                this.kryptonDateTimePickerEndDate.Value = timeWindow[1];
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    this.EndRemoteCall();
                    MessageBox.Show(Resources.DlgAddRemoteTS_btnOK_Click_1,
                        Resources.DlgAddRemoteTS_btnOK_Click_Warning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                this.kryptonHeaderGroup2.Enabled = true;

                // Rebuilt after the pickers change so the default name carries the new dates.
                UpdateDefaultFileName();
            }
            else
            {
                this.kryptonHeaderGroup2.Enabled = false;
            }





        }

        /// <summary>
        /// The chosen path goes into the read-only text box, whose TextChanged handler copies it
        /// back into the dialog's FileName.
        /// </summary>
        private void kryptonButtonBrowseFile_Click(object sender, EventArgs e)
        {
            DialogResult result = this.saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.kryptonTextBox1.Text = this.saveFileDialog1.FileName;
            }
        }
        #endregion



        #region Private Methods

        /// <summary>
        /// Method makes main container UI active again after the remote call is done.
        /// </summary>
        private void EndRemoteCall()
        {

            this.EndProgress();
            // OK and Cancel reappear only when a time series is selected; the three groups are
            // re-enabled either way, undoing StartRemoteCall.
            if (this.kryptonComboBoxTimeSeries.SelectedItem != null)
            {
                this.ShowBtnOkCancel = true;
            }

            this.kryptonHeaderGroup1.Enabled = true;
            this.kryptonHeaderGroup2.Enabled = true;
            this.kryptonHeaderGroup3.Enabled = true;
        }

        /// <summary>
        /// Method makes main container UI inactive while remote calls are being made.
        /// </summary>
        private void StartRemoteCall()
        {
            this.StartProgressWithoutMax();

            this.ShowBtnOkCancel = false;

            // Locking all three groups stops the user from changing server, station or series
            // while an async handler is awaiting. Its continuation, such as the station read after
            // the download in btnOK_Click, then sees the selection it started with.
            this.kryptonHeaderGroup1.Enabled = false;
            this.kryptonHeaderGroup2.Enabled = false;
            this.kryptonHeaderGroup3.Enabled = false;

        }

        /// <summary>
        /// Method updates the default file name generated.
        /// </summary>
        private void UpdateDefaultFileName()
        {

            CalviNor.Shared.Domain.ActionServer actionServer = this.kryptonComboBoxActionServer.SelectedItem as CalviNor.Shared.Domain.ActionServer;
            MonitoringStation station = this.kryptonComboBoxMonitorStation.SelectedItem as MonitoringStation;
            TimeSeries ts = this.kryptonComboBoxTimeSeries.SelectedItem as TimeSeries;
            
            if (station != null && ts != null)
            {
                // For example, server AS1, station Buoy 3, series Temp and dates shown as
                // 01/02/2020 and 03/04/2020 give AS1_Buoy 3_Temp_01-02-2020_03-04-2020.srm; the
                // short-date format follows the current culture.
                string outputFileName = String.Format("{0}_{1}_{2}_{3}_{4}.srm", actionServer.Name, station.Name, ts.Name, this.kryptonDateTimePickerStartDate.Value.ToShortDateString().Replace("/", "-"), this.kryptonDateTimePickerEndDate.Value.ToShortDateString().Replace("/", "-"));
                
                // Every character invalid in a file name or path is then stripped, so on Windows a
                // series named Temp:Max contributes TempMax.
                string invalidChars = new string(System.IO.Path.GetInvalidFileNameChars()) + new string(System.IO.Path.GetInvalidPathChars());

                foreach (char c in invalidChars)
                {
                    outputFileName = outputFileName.Replace(c.ToString(),"");
                }

                // Setting the text overwrites any path chosen with Browse, and through TextChanged
                // it also replaces the path OK writes to.
                this.kryptonTextBox1.Text = System.IO.Path.Combine(ConfigurationBase.MyDocumentsFolder, outputFileName);
                this.ShowBtnOkCancel = true;
            }
            else
            {
                this.ShowBtnOkCancel = false;
            }
           
        }

        /// <summary>
        /// Keeps saveFileDialog1.FileName, the path btnOK_Click writes and hands to the graph
        /// module, equal to the text box.
        /// </summary>
        private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
        {
            this.saveFileDialog1.FileName = this.kryptonTextBox1.Text;
        }
        #endregion
    }


}
