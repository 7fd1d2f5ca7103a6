/*
 * Runs an on-demand coastal risk calculation over a user-chosen time range and writes the results
 * to two CSV files and to map layers. On load, a configuration object is bound to the property
 * grid; the user can replace it from an XML file or save it to one. The run handler builds a list
 * of instants from the date, time and step controls. For each instant it may run the Lagrangian
 * model, then determines vessel risk and, when any vessel risk exists, shoreline geo-location
 * risk, merging each result into one of two accumulated lists. The same button starts a run and,
 * while it shows the cancel image, requests cancellation through the shared token source that each
 * stage checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.CoastalRisk.Business;
using System.Threading.Tasks;
using CalviNor.CoastalRisk.Domain;
using System.IO;
using Common.Logging;
using CalviNor.Utils;
using SharpMap.Layers;
using CalviNor.GIS.LayerManager;
using CalviNor.Generic.UI.Controls;
using MOHID.Studio.UI.Tools;

namespace CalviNor.CoastalRisk.UI
{
    /// <summary>
    /// On demand window for Lagrangian based risk
    /// </summary>
    public partial class DlgRiskOnDemand : GenericMapToolWindow
    {
        /// <summary>
        /// Window to show vessel risk impact summary
        /// </summary>
        private VesselGeoLocationRiskImpactCollapsableWindow vesselGeoLocationRiskImpactCollapsableWindow;

        /// <summary>
        /// Filename for temporary save of local configuration
        /// </summary>
        private string tempFilename;

        /// <summary>
        /// Local reference for current configuration
        /// In order for the user to view the configuration attributes being used in this window only
        /// </summary>
        private Business.Configuration localCurrentConfiguration;

        /// <summary>
        /// Button image shown while a run is in progress
        /// </summary>
        private readonly Image cancelImage = CoastalRisk.UI.Properties.Resources.Cancel;


        /// <summary>
        /// Initializes a new instance of the <see cref="DlgRiskOnDemand"/> class.
        /// </summary>
        public DlgRiskOnDemand()
        {
            InitializeComponent();
        }

        private void DlgRiskOnDemand_Load(object sender, EventArgs e)
        {
            // A new GUID makes this temp XML path unique per window instance; FormClosing deletes
            // the same path.
            tempFilename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".xml";
            localCurrentConfiguration = Business.Configuration.CurrentConfiguration;
            // The grid edits this object directly, so any changes made in the grid are what the
            // run reads.
            propertyGrid1.SelectedObject = localCurrentConfiguration; //this allos the property grid to edit the active object's parameters
        }

        /// <summary>
        /// The button image doubles as the run state. Because cancelImage is compared by reference,
        /// it only matches after a run has assigned that same instance, so a click during a run
        /// cancels and any other click starts a new run.
        /// </summary>
        private async void kryptonButtonDetermineRisk_Click(object sender, EventArgs e)
        {
            if (kryptonButtonDetermineRisk.Values.Image == cancelImage)//In the process of canceling
            {
                cts.Cancel(); //request for cancel (this method site can also add other operations as cancelling the thread)
                kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute; //set the button image back to execute (and available for the user
                this.EndProgress(); //stop the progress for the UI
                return; //end the routine
            }
            // The date comes from the date picker and the time of day from the separate time
            // picker; for example, date 2013-10-01 with time 06:30 gives 2013-10-01 06:30:00.
            var start = new DateTime(kryptonDateTimePickerStartDate.Value.Year, kryptonDateTimePickerStartDate.Value.Month, kryptonDateTimePickerStartDate.Value.Day, kryptonDateTimePickerStartTime.Value.Hour, kryptonDateTimePickerStartTime.Value.Minute, kryptonDateTimePickerStartTime.Value.Second);
            var end = new DateTime(kryptonDateTimePickerEndDate.Value.Year, kryptonDateTimePickerEndDate.Value.Month, kryptonDateTimePickerEndDate.Value.Day, kryptonDateTimePickerEndTime.Value.Hour, kryptonDateTimePickerEndTime.Value.Minute, kryptonDateTimePickerEndTime.Value.Second);

            //Check dates time
            if (DateTime.Compare(start, end) >= 0)
            {
                // Equal instants are rejected too, so a run always spans a positive interval.
                MessageBox.Show("The start instant must be earlier than end instant!\n", "Date time configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //Test if a valid name and folder was chosen for the output
            if (string.IsNullOrEmpty(kryptonTextBoxVessel.Text))
            {
                MessageBox.Show("Filename for vessel risk output not given.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(kryptonTextBoxShoreline.Text))
            {
                MessageBox.Show("Filename for shorline risk output not given.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // UseCustomStorageDirectory is set before the directory checks, so it stays set on the
            // configuration even when a check below returns early.
            if (kryptonCheckBoxLagrangianModel.Checked) //only applicable if Lagrange is going to run!
            {
                //force the use of custom storage folder
                localCurrentConfiguration.UseCustomStorageDirectory = true;
                //Test if the custom folder is given and if the folder exists
                if (string.IsNullOrEmpty(localCurrentConfiguration.CustomStorageDirectory))
                {
                    MessageBox.Show("The Custom Storage Directory was not defined!", "Missing Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    if (!Directory.Exists(localCurrentConfiguration.CustomStorageDirectory))
                    {
                        MessageBox.Show("The Custom Storage Directory was not found!\n" + localCurrentConfiguration.CustomStorageDirectory + "\nPlease choose a valid directory!", "Missing Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }



            // Switching the image before the first await marks the run as in progress, so a second
            // click while awaiting reaches the cancel branch instead of starting an overlapping
            // run.
            kryptonButtonDetermineRisk.Values.Image = cancelImage;

            this.StartProgress(100);//This is old, but we are going to use levels from 0 to 100 for the progress...
            IList<VesselGeoLocationRiskView> globalVesselGeoLocationRisks = new List<VesselGeoLocationRiskView>();
            IList<VesselRisk> globalVesselRisks = new List<VesselRisk>();

            // The step comes from the numeric control, whose Maximum is 24 hours. With its default
            // of 12 and a one-day range, the instants are start, start + 12h and start + 24h.
            var instantsToDetermineVesselRisk = getListOfInstantsToDetermineTheRisk(start, end, (double)kryptonDateTimePickerRiskFrequencyPeriod.Value);
            this.ReportProgressUpdate(new Tuple<int, string>(1, "Calculating Risk"));

            //For each instant -> get the vessel risk
            for (var i = 0; i < instantsToDetermineVesselRisk.Count; i++)
            {
                //Temporary vars for each time instant
                IList<VesselGeoLocationRiskView> vesselGeoLocationRiskViewFromRun = null;
                IList<VesselRisk> vesselRisksFromRun = null;
                //Process each time instant
                try
                {
                    if (cts.IsCancellationRequested) //if the cancellation was requested (only when hitting the cancel button) it leaves the calculation
                    {
                        kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
                        EndProgress();
                        return;
                    }
                    // The Lagrangian model runs only when both the checkbox and the
                    // configuration's DetermineRiskUsingLagrangian are set. Each instant gets a
                    // fresh temp working directory, which is deleted at the end of that instant.
                    if (kryptonCheckBoxLagrangianModel.Checked)
                    {

                        localCurrentConfiguration.WorkingModelRootDirectory = FileHandler.GetTempDirectory();
                        if (localCurrentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            string outputFromLagrangian = "";
                            // The lambda captures the loop variable i rather than its value;
                            // awaiting here, before the loop advances, keeps i fixed while the
                            // background task reads it. The out argument is assigned inside the
                            // task and read only after the await. Any non-empty output is treated
                            // as an error message and ends the whole run.
                            await Task.Factory.StartNew(() => CoastalRiskHandler.RunLagrangianModel(instantsToDetermineVesselRisk[i], localCurrentConfiguration, progressIndicator, cts.Token, out outputFromLagrangian));
                            if (!string.IsNullOrEmpty(outputFromLagrangian))
                            {
                                MessageBox.Show(outputFromLagrangian, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
                                EndProgress();
                                return;
                            }
                        }
                    }
                    //Processing of the Vessel Risk
                    await Task.Factory.StartNew(() => CoastalRiskHandler.DetermineVesselRisk(instantsToDetermineVesselRisk[i], false, localCurrentConfiguration, progressIndicator, cts.Token, out vesselRisksFromRun));
                    // Checked right after vessel risk so that a cancel requested during that stage
                    // skips the geo-location stage and still removes the working directory.
                    if (cts.IsCancellationRequested) //if the cancellation was requested (only when hitting the cancel button) it leaves the calculation
                    {
                        kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
                        if (kryptonCheckBoxLagrangianModel.Checked) FileHandler.DeleteDirectory(localCurrentConfiguration.WorkingModelRootDirectory);
                        EndProgress();
                        return;
                    }
                    // Reports progress 0.3 of the way through the current instant. With 4 instants
                    // and i = 1 this is (1.3 / 4) * 100 = 32.5, truncated to 32; the
                    // end-of-iteration report then gives 50.
                    ReportProgressUpdate(new Tuple<int, string>((int)(((i + 0.3) / instantsToDetermineVesselRisk.Count) * 100), "Calculating Risk"));
                    //Processing of the Vessel Risk on the coast line only if there are some impacts
                    if ((vesselRisksFromRun != null) && (vesselRisksFromRun.Count > 0))
                    {
                        // Geo-location risk is derived from this instant's vessel risks, so it
                        // runs only when at least one exists. Otherwise
                        // vesselGeoLocationRiskViewFromRun stays null and nothing is aggregated
                        // for this instant.
                        await Task.Factory.StartNew(() => CoastalRiskHandler.DetermineRiskForGeoLocation(instantsToDetermineVesselRisk[i], false, vesselRisksFromRun, false, localCurrentConfiguration, out vesselGeoLocationRiskViewFromRun, progressIndicator, cts.Token));
                    }
                    if ((vesselRisksFromRun != null) && (vesselRisksFromRun.Count > 0))
                    {
                        // Union drops elements that compare equal under the element type's
                        // equality, and ToList materializes the result, so the accumulated list is
                        // rebuilt after each instant.
                        globalVesselRisks = globalVesselRisks.Union(vesselRisksFromRun).ToList();
                    }
                    // Deletes this instant's working directory before the next instant assigns a
                    // new one.
                    if (kryptonCheckBoxLagrangianModel.Checked) FileHandler.DeleteDirectory(localCurrentConfiguration.WorkingModelRootDirectory);
                    if (cts.IsCancellationRequested)//if the cancellation was requested (only when hitting the cancel button) it leaves the calculation
                    {
                        kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
                        if (kryptonCheckBoxLagrangianModel.Checked) FileHandler.DeleteDirectory(localCurrentConfiguration.WorkingModelRootDirectory);
                        EndProgress();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from a stage ends the whole run, not just this instant.
                    // Results gathered so far are dropped, and no files or layers are written.
                    MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
                    if (kryptonCheckBoxLagrangianModel.Checked && Directory.Exists(localCurrentConfiguration.WorkingModelRootDirectory))
                    {
                        FileHandler.DeleteDirectory(localCurrentConfiguration.WorkingModelRootDirectory);
                    }
                    EndProgress();
                    return;
                }
                //Aggregating the process of the final shoree line risk
                if ((vesselGeoLocationRiskViewFromRun != null) && (vesselGeoLocationRiskViewFromRun.Count > 0))
                {
                    globalVesselGeoLocationRisks = globalVesselGeoLocationRisks.Union(vesselGeoLocationRiskViewFromRun).ToList();
                }
                // After instant i, progress reaches (i + 1) / count of 100, so the last instant
                // reports 100.
                this.ReportProgressUpdate(new Tuple<int, string>((int)(((i + 1.0) / instantsToDetermineVesselRisk.Count) * 100), "Calculating Risk"));
            }
            // Progress is ended here, so the output and layer steps below run without a progress
            // display.
            EndProgress();

            // A cancel that arrives after the last check inside the loop is caught here, before
            // any output is produced.
            if (cts.IsCancellationRequested)///if the cancellation was requested (only when hitting the cancel button) it leaves the calculation
            {
                kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
                if (kryptonCheckBoxLagrangianModel.Checked) FileHandler.DeleteDirectory(localCurrentConfiguration.WorkingModelRootDirectory);
                return;
            }

            //Animation presentation
            if (kryptonCheckBoxShowOutputPanel.Checked)
            {
                // HideOnClose is false, so closing the panel disposes it; the IsDisposed test
                // recreates the panel on the next run. DockAreas restricts it to the bottom dock.
                if ((vesselGeoLocationRiskImpactCollapsableWindow == null) || (vesselGeoLocationRiskImpactCollapsableWindow.IsDisposed))
                {
                    vesselGeoLocationRiskImpactCollapsableWindow = new VesselGeoLocationRiskImpactCollapsableWindow();
                    vesselGeoLocationRiskImpactCollapsableWindow.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
                    vesselGeoLocationRiskImpactCollapsableWindow.Show(this.DockPanelMain);
                    vesselGeoLocationRiskImpactCollapsableWindow.HideOnClose = false;
                }
                // Clearing first makes the panel show only this run's results.
                vesselGeoLocationRiskImpactCollapsableWindow.ClearDataGridView();
                vesselGeoLocationRiskImpactCollapsableWindow.SetValues(globalVesselGeoLocationRisks);
            }

            //Write Vessel Risk File - to show in the chart!
            StringBuilder vesselCsv = new StringBuilder();
            vesselCsv.AppendLine("Instant;Latitude;Longitude;MMSI;Vessel Risk");
            // Keeps one row per (instant, MMSI) pair, taking the first entry of each group, so a
            // vessel with entries for several geo-locations at one instant yields a single row.
            // Rows are then ordered by instant.
            foreach (var vessel in (from x in (from x in globalVesselGeoLocationRisks
                                               group x by new { x.DateTimeOfRisk, x.MMSI } into y
                                               select y.First()).ToList()
                                    orderby x.DateTimeOfRisk
                                    select x))
            {
                // The O format writes a round-trip ISO 8601 timestamp, and N4 writes four decimals
                // with culture-specific group separators; fields are separated by semicolons.
                vesselCsv.AppendLine(string.Format("{0:O};{1:N4};{2:N4};{3};{4}", vessel.DateTimeOfRisk, vessel.Latitude, vessel.Longitude, vessel.MMSI, vessel.VesselRisk));
            }
            try
            {
                // This overload writes UTF-8 without a byte order mark, whereas the shoreline file
                // passes Encoding.UTF8 and so writes one. A failed write only shows a message, and
                // the run goes on to the shoreline file and layers.
                File.WriteAllText(kryptonTextBoxVessel.Text, vesselCsv.ToString());
            }
            catch(Exception ex)
            {
                MessageBox.Show("Failed to write vessel risk file.\nFile may be in use.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Write Shoreline Risk File - to show in the chart!
            StringBuilder csv = new StringBuilder();
            csv.Append("Instant;");
            //Append headers - the names of each coast line geo spatial segment
            var names = (from x in globalVesselGeoLocationRisks select x.GeoLocation.Name).Distinct().OrderBy(x => x).ToList();
            foreach (var name in names)
            {
                // The header is the name cut to end two characters before the first hyphen,
                // dropping the character just before the hyphen. For "Bay A - 3" the hyphen is at
                // index 6, so the length is 5 and the header is "Bay A". Each name is expected to
                // contain a hyphen at index 1 or later.
                csv.Append(name.Substring(0, name.IndexOf('-') - 1) + ";");
            }
            csv.AppendLine();
            // Writes one row per distinct instant, in time order. Columns follow the sorted names
            // list so each value lines up with its header, and every line, including the header,
            // ends with a semicolon.
            foreach (var instant in (from x in globalVesselGeoLocationRisks select x.DateTimeOfRisk).Distinct().OrderBy(x => x))
            {
                csv.Append(string.Format("{0:O};", instant));
                var list = (from x in globalVesselGeoLocationRisks where DateTime.Compare(x.DateTimeOfRisk, instant) == 0 select x).ToList();
                int index = 0;
                foreach (var name in names)
                {
                    var aux = (from x in list where x.GeoLocation.Name == name select x).ToList();
                    if (aux.Any())
                    {
                        // The checkbox selects the modelled or non-modelled sum; only the first
                        // entry for this name at this instant is used.
                        if (kryptonCheckBoxLagrangianModel.Checked)
                        {
                            csv.Append(string.Format("{0};", aux[0].GeoLocationSumOfIntegratedRiskModelled));
                        }
                        else
                        {
                            csv.Append(string.Format("{0};", aux[0].GeoLocationSumOfIntegratedRiskNonModelled));
                        }
                    }
                    else
                    {
                        // A geo-location with no entry at this instant gets 0, so every row has
                        // one value per header.
                        csv.Append(string.Format("{0};", 0d));
                    }
                    index++;
                }
                csv.AppendLine();
            }

            try
            {
                File.WriteAllText(kryptonTextBoxShoreline.Text, csv.ToString(), Encoding.UTF8);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Failed to write shoreline risk file.\nFile may be in use.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Vessel Risk Map Animation on
            var presistableLayer = LayerFactory.CreateBusinessObjectLayer<VesselRiskView>("On Demand - Vessel Risks", new RiskSpillAccidentBOActions(globalVesselRisks), null, LayerManager.WGS84_Proj4String);
            // Each layer is marked temporary, and any layer with the same name is removed before
            // insertion, so each run replaces the previous run's layer at the top instead of
            // adding another.
            presistableLayer.TemporaryLayer = true;
            var layerByName = LayerManager.GetLayerByName("On Demand - Vessel Risks");
            if (layerByName != null)
            {
                LayerManager.RemoveLayer(layerByName, true, true);
            }
            LayerManager.InsertTopLayer(presistableLayer);

            //Add a new coast line layer with the new attribute values that represent the sum of risk on that coast line
            var presistableLayerCoastRiskNonModel = LayerFactory.CreateBusinessObjectLayer<GeoLocationView>("On Demand - Coastal Risk Non-Modelled", new CoastalRiskCalculationNonModelledBOActions(globalVesselGeoLocationRisks), null, LayerManager.WGS84_Proj4String);
            presistableLayerCoastRiskNonModel.TemporaryLayer = true;
            var layerByNameCoastRiskNonModel = LayerManager.GetLayerByName("On Demand - Coastal Risk Non-Modelled");
            if (layerByNameCoastRiskNonModel != null)
            {
                LayerManager.RemoveLayer(layerByNameCoastRiskNonModel, true, true);
            }
            LayerManager.InsertTopLayer(presistableLayerCoastRiskNonModel);

            // The modelled coastal layer depends on the configuration flag, not on the checkbox
            // used during the run.
            if (localCurrentConfiguration.DetermineRiskUsingLagrangian)
            {
                var presistableLayerCoastRiskModel = LayerFactory.CreateBusinessObjectLayer<GeoLocationView>("On Demand - Coastal Risk Modelled", new CoastalRiskCalculationModelledBOActions(globalVesselGeoLocationRisks), null, LayerManager.WGS84_Proj4String);
                presistableLayerCoastRiskModel.TemporaryLayer = true;
                var layerByNameCoastRiskModel = LayerManager.GetLayerByName("On Demand - Coastal Risk Modelled");
                if (layerByNameCoastRiskModel != null)
                {
                    LayerManager.RemoveLayer(layerByNameCoastRiskModel, true, true);
                }
                LayerManager.InsertTopLayer(presistableLayerCoastRiskModel);
            }
            // Restoring the execute image makes the next click start a new run.
            kryptonButtonDetermineRisk.Values.Image = CoastalRisk.UI.Properties.Resources.Execute;
            if (kryptonCheckBoxLagrangianModel.Checked) FileHandler.DeleteDirectory(localCurrentConfiguration.WorkingModelRootDirectory);
        }


        /// <summary>
        /// Determines the instants to determine vessel risk.
        /// </summary>
        /// <param name="startInstant">The start instant.</param>
        /// <param name="endInstant">The end instant.</param>
        /// <param name="hourFrequency">The hour frequency.</param>
        /// <returns></returns>
        private IList<DateTime> getListOfInstantsToDetermineTheRisk(DateTime startInstant, DateTime endInstant, double hourFrequency)
        {
            // Collects every instant from start in steps of hourFrequency while not past end, with
            // both ends inclusive. For example, 00:00 to 05:00 with step 2 gives 00:00, 02:00 and
            // 04:00; 05:00 is never reached, so it is not included.
            var currentInstant = startInstant;
            IList<DateTime> instants = new List<DateTime>();
            while (DateTime.Compare(currentInstant, endInstant) <= 0)
            {
                instants.Add(currentInstant);
                currentInstant = currentInstant.AddHours(hourFrequency);
            }
            return instants;
        }

        private void buttonSpecHeaderGroupSaveConfigurationFile_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "XML Files|*.xml";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Save failures are only logged, so the user sees no message.
                    Business.Configuration.Serialize(saveFileDialog.FileName, localCurrentConfiguration); //saves the configurations as an xml file
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(DlgRiskOnDemand)).Error("Error saving configuration file: " + saveFileDialog.FileName, ex);
                }
            }
        }

        private void buttonSpecHeaderGroupBrowseConfiguration_Click(object sender, EventArgs e)
        {
            openFileDialogBrowseFile.Title = "Browse Configuration File";
            openFileDialogBrowseFile.Filter = "XML Files|*.xml|All Files|*.*";
            if (openFileDialogBrowseFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //Parsing the selected file
                Business.Configuration configuration;
                try
                {
                    // On a parse failure the error is logged, and both the current configuration
                    // and the grid stay unchanged.
                    configuration = Business.Configuration.Deserialize(openFileDialogBrowseFile.FileName);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(DlgRiskOnDemand)).Error("Error parsing configuration file: " + openFileDialogBrowseFile.FileName, ex);
                    return;
                }

                //Setting the configurations of the correct base layers
                localCurrentConfiguration = configuration;
                // Replaces the reference the run reads, so later runs use the loaded file's
                // settings instead of the object bound at load.
                propertyGrid1.SelectedObject = localCurrentConfiguration;
            }
        }

        private void DlgRiskOnDemand_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the temp file whose path was built at load.
            FileHandler.DeleteFileSafe(tempFilename);
        }

        private void kryptonButtonBrowseFolder_Click(object sender, EventArgs e)
        {
            if (saveFileDialogShoreline.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the path is chosen here; the file is written when a run completes.
                this.kryptonTextBoxShoreline.Text = this.saveFileDialogShoreline.FileName;
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (saveFileDialogVessel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the path is chosen here; the vessel CSV is written when a run completes.
                this.kryptonTextBoxVessel.Text = this.saveFileDialogVessel.FileName;
            }
        }
    }
}
