/*
 * Lets the user pick a remote server, then one of its model domains, then a parameter, with each
 * choice loading the next list through the REST client in restAPI. Find then lists the data sets
 * in the picked date window, and OK downloads grid data for the selected rows, writes it to an HDF
 * file and opens a layer dialog on that file. Every remote call is wrapped in StartRemoteCall and
 * EndRemoteCall, which lock the three header groups and hide OK/Cancel while it runs.
 * UpdateDefaultFileName builds the output path after each selection change, and the text box
 * pushes that path into saveFileDialog1.FileName, which OK writes to.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Server.RestAPIClient;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using MOHID.Operational.Domain;
using System.Drawing.Imaging;
using System.Linq;

namespace CalviNor.Plugins.Tools.ActionServer
{
    public partial class DlgAddRemoteGrid : GenericForm
    {
        /// <summary>
        /// Handed to the layer dialog that opens the written file.
        /// </summary>
        private readonly LayerManager layerManager;
        private MapControl mapControl;
        /// <summary>
        /// Replaced each time a server is selected, so the domain, parameter, Find and OK calls all
        /// go to the server chosen last.
        /// </summary>
        private IRestAPI restAPI;

        public DlgAddRemoteGrid(LayerManager lm, MapControl mp)
        {
            InitializeComponent();

            // Without a default button, pressing Enter does not start the download.
            AcceptButton = null;
            // Under Mono a button's DialogResult closes the modal form before its Click handler sets cancelClose;
            // OK closes the form itself once the download has ended.
            ((IButtonControl)Controls.Find("btnOK", true)[0]).DialogResult = DialogResult.None;
            layerManager = lm;
            mapControl = mp;

            // Stays hidden until a domain, a parameter and at least one data set row are
            // available; EndRemoteCall, the grid's SelectionChanged and UpdateDefaultFileName turn
            // it back on.
            ShowBtnOkCancel = false;
            HeaderText = Properties.Resources.DlgAddRemoteGrid_DlgAddRemoteGrid_Add_Grid_From_Action_Server;
        }

        private void kryptonDateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A visible progress bar means a remote call is in flight. Clearing cancelClose lets the
        /// base handler and Close dismiss the form mid-download, and btnOK_Click then sees
        /// IsDisposed and writes nothing.
        /// </summary>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            if (progressBar1.Visible)
            {
                cancelClose = false;
            }

            base.btnCancel_Click(sender, e);
            Close();
        }

        /// <summary>
        /// Accepts 1 to 25 selected rows. For example, 25 rows start a download, 26 show the
        /// too-many message, and 0 show the select-first message.
        /// </summary>
        protected override async void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps the form open while the download is awaited; it is cleared again before the
            // final close.
            cancelClose = true;
            if (kryptonDataGridView1.SelectedRows.Count > 0 && kryptonDataGridView1.SelectedRows.Count < 26)
            {
                IList<GridData> globalGridData = new List<GridData>();
                var myRows = kryptonDataGridView1.SelectedRows;
                // Sorting by instant keeps dsList and dsIds in the same order, and the loop below
                // depends on that order to pair each grid with its data set.
                var dataSets = myRows.Cast<DataGridViewRow>().Select(x => x.DataBoundItem).Cast<HDFDataSet>().OrderBy(x => x.DataSetInstant);
                var dsList = dataSets.ToList();
                var param = (kryptonComboBoxParameter.SelectedItem as Parameter);
                IList<long> dsIds = dsList.Select(x => x.ID).ToList();
                try
                {
                    StartRemoteCall();
                    try
                    {
                        // Runs on a worker thread. A failure here leaves globalGridData as the
                        // empty list created above, which leads to the warning message below.
                        globalGridData = await Task.Factory.StartNew(() => restAPI.GetGridDataInHDFDataSets(dsIds));
                    }
                    catch (Exception)
                    {
                    }

                    // If Cancel closed the form during the await, no controls are touched and no
                    // file is written.
                    if (!(IsDisposed))
                    {
                        EndRemoteCall();
                        if (globalGridData != null && globalGridData.Count > 0)
                        {
                            // Pairs grids and data sets by position, so the server's result is
                            // taken to follow the order of dsIds. For example, ids sorted as [a at
                            // t1, b at t2] give grid 0 the instant t1. More grids than data sets
                            // would throw here, and the outer catch would show the warning.
                            for (var i = 0; i < globalGridData.Count; i++)
                            {
                                globalGridData[i].Instant = dsList[i].DataSetInstant;
                            }

                            // Writes to the path kept in step with the text box, so it is either
                            // the generated default or the browsed file.
                            HDFFileHandler.WriteGridBasedHDFFile(saveFileDialog1.FileName, param, globalGridData);
                            // The style definitions are read from the configuration folder on
                            // every OK.
                            var styleManager = StyleManager.Load(Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "StyleManager.xml"));
                            // Shown modally on the new file and disposed when it closes, before
                            // this form closes.
                            using (DlgAddHDFPolygonLayer f = new DlgAddHDFPolygonLayer(layerManager, styleManager, DlgAddHDFPolygonLayer.LayerTypes.Grid))
                            {
                                f.FileName = saveFileDialog1.FileName;
                                f.ShowDialog();
                            }

                        }
                        else
                        {
                            MessageBox.Show(
                                Properties
                                    .Resources
                                    .DlgAddRemoteGrid_btnOK_Click_It_was_not_possible_to_obtaining_remote_data_,
                                Properties.Resources.DlgAddRemoteGrid_btnOK_Click_INFO, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(
                        Properties.Resources.DlgAddRemoteGrid_btnOK_Click_It_was_not_possible_to_obtaining_remote_data_,
                        Properties.Resources.DlgAddRemoteGrid_btnOK_Click_INFO, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                finally
                {
                    // Guarded because Cancel may already have disposed the form.
                    if (!IsDisposed)
                    {
                        EndRemoteCall();
                    }
                }

                if (IsDisposed)
                {
                    return;
                }

                // With cancelClose cleared, the base handler and Close now dismiss the form.
                cancelClose = false;
                base.btnOK_Click(sender, e);
                Close();
            }
            else if (kryptonDataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show(
                    Properties.Resources
                        .DlgAddRemoteGrid_btnOK_Click_No_Datagrids_selected__Please_select_one_datagrid_first_,
                    Properties.Resources.DlgAddRemoteGrid_btnOK_Click_INFO);
            }
            else
            {
                MessageBox.Show(Properties.Resources.DlgAddRemoteGrid_btnOK_Click_TooManyGridDatas, Properties.Resources.DlgAddRemoteGrid_btnOK_Click_INFO);
            }
        }


        /// <summary>
        /// Binds the server list from the local data layer and then calls the server handler
        /// directly. The combo's SelectionChangeCommitted event fires only on a user's choice, not
        /// when DataSource is set in code.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            var actionServers = sharedDAL.ActionServer.GetAll();
            kryptonComboBoxActionServer.DataSource = actionServers;
            kryptonComboBoxActionServer.DisplayMember = "Name";

            kryptonComboBoxActionServer_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Creates a client from the server's RemoteHostURL and binds the domains sorted by name.
        /// Binding the domain combo raises its SelectedIndexChanged, which loads parameters in
        /// turn.
        /// </summary>
        private async void kryptonComboBoxActionServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            var actionServer = kryptonComboBoxActionServer.SelectedItem as CalviNor.Shared.Domain.ActionServer;
            if (actionServer != null)
            {
                IList<ModelDomain> modelDomains = null;
                restAPI = new RestAPI(actionServer.RemoteHostURL);
                try
                {
                    StartRemoteCall();

                    modelDomains = await Task.Factory.StartNew(() => restAPI.GetAllModelDomain());
                    // A null result throws here and is reported by the same warning as a failed
                    // call.
                    modelDomains = modelDomains.OrderBy((p => p.Name)).ToList();
                    kryptonComboBoxModelDomain.Enabled = true;
                    kryptonComboBoxModelDomain.DataSource = modelDomains;
                    kryptonComboBoxModelDomain.DisplayMember = "Name";
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_2,
                                    Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_Warning, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
                finally
                {
                    EndRemoteCall();
                }
            }
        }

        /// <summary>
        /// Loads the parameters of the chosen domain and binds them sorted by name. With no domain,
        /// it disables and empties the data set grid. Either way, it ends by refreshing the default
        /// file name.
        /// </summary>
        private async void kryptonComboBoxModelDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            var domain = kryptonComboBoxModelDomain.SelectedItem as ModelDomain;
            if (domain != null)
            {
                IList<Parameter> parameters = null;
                try
                {
                    StartRemoteCall();

                    parameters = await Task.Factory.StartNew(() => restAPI.GetAllParametersByModelDomain(domain.ID));

                    kryptonComboBoxParameter.Enabled = true;
                    parameters = parameters.OrderBy((p => p.Name)).ToList();
                    kryptonComboBoxParameter.DataSource = parameters;
                    kryptonComboBoxParameter.DisplayMember = "Name";

                    // An empty parameter list leaves no parameter to search data sets for.
                    if (parameters != null && parameters.Count == 0)
                    {
                        kryptonHeaderGroup2.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_2,
                                    Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_Warning, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
                finally
                {
                    EndRemoteCall();
                }
            }
            else
            {
                kryptonHeaderGroup2.Enabled = false;
                hDFDataSetBindingSource.DataSource = null;
                hDFDataSetBindingSource.ResetBindings(false);
            }

            UpdateDefaultFileName();
        }

        /// <summary>
        /// Asks the server for the data set time window of the chosen domain and parameter. A
        /// result of exactly two dates is read as [start, end] and fills the pickers; any other
        /// result shows the no-data-sets message.
        /// </summary>
        private async void kryptonComboBoxParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            var param = kryptonComboBoxParameter.SelectedItem as Parameter;
            var domain = kryptonComboBoxModelDomain.SelectedItem as ModelDomain;

            if (param != null)
            {
                kryptonHeaderGroup2.Enabled = true;
                StartRemoteCall();

                DateTime[] limitDates = null;
                try
                {
                    limitDates = await Task.Factory.StartNew(() => restAPI.GetAvailableHDFDataSetTimeWindow(domain.ID, param.ID));

                    EndRemoteCall();

                    if (limitDates != null && limitDates.Count() == 2)
                    {
                        kryptonDateTimePickerStartDate.Value = limitDates[0];
                        kryptonDateTimePickerEndDate.Value = limitDates[1];

                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxParameter_SelectedIndexChanged_No_DataSets);
                    }

                    // The grid is emptied in either case, so rows from the previous parameter
                    // cannot be sent with OK until Find is run again.
                    hDFDataSetBindingSource.DataSource = null;
                    hDFDataSetBindingSource.ResetBindings(false);
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_2,
                                    Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_Warning, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
                finally
                {
                    EndRemoteCall();
                }
            }
            else
            {
                kryptonHeaderGroup2.Enabled = false;
                hDFDataSetBindingSource.DataSource = null;
                hDFDataSetBindingSource.ResetBindings(false);
            }

            UpdateDefaultFileName();
        }

        /// <summary>
        /// Re-enables the three groups. OK/Cancel is shown only when grid rows are selected, so a
        /// call that ends with an empty grid keeps it hidden.
        /// </summary>
        private void EndRemoteCall()
        {
            EndProgress();

            if (kryptonDataGridView1.SelectedRows != null && kryptonDataGridView1.SelectedRows.Count > 0)
            {
                ShowBtnOkCancel = true;
            }

            kryptonHeaderGroup1.Enabled = true;
            kryptonHeaderGroup2.Enabled = true;
            kryptonHeaderGroup3.Enabled = true;
        }

        /// <summary>
        /// Shows progress with no maximum and locks the groups, so no other selection can start a
        /// second call that replaces restAPI or the lists mid-call.
        /// </summary>
        private void StartRemoteCall()
        {
            StartProgressWithoutMax();

            ShowBtnOkCancel = false;
            kryptonHeaderGroup1.Enabled = false;
            kryptonHeaderGroup2.Enabled = false;
            kryptonHeaderGroup3.Enabled = false;
        }

        /// <summary>
        /// Lists the data sets of the chosen domain and parameter between the two picker dates.
        /// Results are sorted by instant, the pickers are snapped to the first and last instants,
        /// and all rows are selected.
        /// </summary>
        private async void buttonSpecHeaderFind_Click(object sender, EventArgs e)
        {
            var param = kryptonComboBoxParameter.SelectedItem as Parameter;
            var domain = kryptonComboBoxModelDomain.SelectedItem as ModelDomain;

            IList<HDFDataSet> hdfDSs = null;
            StartRemoteCall();
            try
            {
                hdfDSs = await Task.Factory.StartNew(() => restAPI.GetAllAvailableDataSetInPeriod(domain.ID, param.ID, kryptonDateTimePickerStartDate.Value, kryptonDateTimePickerEndDate.Value));
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_2,
                Properties.Resources.DlgAddRemoteGrid_kryptonComboBoxActionServer_SelectedIndexChanged_Warning, MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            }

            EndRemoteCall();

            // A failed or empty search leaves the grid and the pickers as they were.
            if (hdfDSs != null && hdfDSs.Count > 0)
            {
                hdfDSs = hdfDSs.OrderBy((ds => ds.DataSetInstant)).ToList();
                kryptonDateTimePickerStartDate.Value = hdfDSs.First().DataSetInstant;
                kryptonDateTimePickerEndDate.Value = hdfDSs.Last().DataSetInstant;
                hDFDataSetBindingSource.DataSource = hdfDSs;
                // Raises SelectionChanged, which refreshes the file name and the buttons. More
                // than 25 rows would still be refused by OK.
                kryptonDataGridView1.SelectAll();
            }
        }

        /// <summary>
        /// The chosen path goes into the read-only text box, and TextChanged copies it back to the
        /// dialog's FileName.
        /// </summary>
        private void kryptonButtonBrowseFile_Click(object sender, EventArgs e)
        {
            var result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                kryptonTextBox1.Text = saveFileDialog1.FileName;
            }
        }

        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            UpdateDefaultFileName();

            ShowBtnOkCancel = !(kryptonDataGridView1.SelectedRows == null);
        }

        /// <summary>
        /// Builds server_domain_parameter_start_end.hdf5 from the current selections and picker
        /// dates. Short dates use the current culture with '/' turned into '-', for example a
        /// "d/m/y" date becomes "d-m-y". It overwrites any browsed path whenever a selection
        /// changes.
        /// </summary>
        private void UpdateDefaultFileName()
        {
            var actionServer = kryptonComboBoxActionServer.SelectedItem as CalviNor.Shared.Domain.ActionServer;
            var param = kryptonComboBoxParameter.SelectedItem as Parameter;
            var domain = kryptonComboBoxModelDomain.SelectedItem as ModelDomain;

            if (domain != null && param != null)
            {
                string pattern = "{0}_{1}_{2}_{3}_{4}.hdf5";
                var fileName = string.Format(pattern, actionServer.Name, domain.Name, param.Name, kryptonDateTimePickerStartDate.Value.ToShortDateString().Replace("/", "-"), kryptonDateTimePickerEndDate.Value.ToShortDateString().Replace("/", "-"));
                // Strips any other character Windows rejects in names or paths, such as ':' or '\'
                // from a server or parameter name.
                var invalid = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

                foreach (char c in invalid)
                {
                    fileName = fileName.Replace(c.ToString(), "");
                }

                // Setting the text also updates saveFileDialog1.FileName through TextChanged.
                kryptonTextBox1.Text = Path.Combine(ConfigurationBase.MyDocumentsFolder, fileName);

                // No current row in the binding source means there is nothing for OK to download.
                if (hDFDataSetBindingSource.Current == null)
                {
                    ShowBtnOkCancel = false;
                    return;
                }
                ShowBtnOkCancel = true;

            }
            else
            {
                ShowBtnOkCancel = false;
                ShowBtnCloseAsOkBtn = false;
            }

        }
        /// <summary>
        /// Keeps the dialog's FileName, the path OK writes to, equal to what the text box shows.
        /// </summary>
        private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = kryptonTextBox1.Text;
        }
    }
}
