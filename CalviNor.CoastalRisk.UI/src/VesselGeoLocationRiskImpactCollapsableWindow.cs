/*
 * Shows vessel-versus-location risk rows in a read-only docked grid, and works out which vessels
 * or locations to highlight from a map selection. GetVesselsToHighlight and
 * GetGeoLocationsToHighlight both call CoastalRiskHandler.GetVesselRisksFromMapWindow and then
 * DetermineRiskForGeoLocation. Between steps they report progress and check the token, and they
 * return rows through an out parameter without touching the grid. SetValues binds a list to the
 * grid and keeps it in _vesselGeoLocationRisks, which the CSV export reads. The Closing handler,
 * attached on Load, clears both the binding and that field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.CoastalRisk.Business;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using System.Data;
using CalviNor.VehicleTracking.Domain;
using System.Threading;

namespace CalviNor.CoastalRisk.UI
{
    /// <summary>
    /// Derives from DockContent so the panel can be hosted in a WeifenLuo DockPanel. Its grid and
    /// header group are built in InitializeComponent.
    /// </summary>
    public class VesselGeoLocationRiskImpactCollapsableWindow : DockContent
    {
        /// <summary>
        /// The list last passed to SetValues, or null before the first call and after Closing. The
        /// export falls back to an empty sequence when it is null, so the file then has only the
        /// header line.
        /// </summary>
        private IList<VesselGeoLocationRiskView> _vesselGeoLocationRisks;

        /// <summary>
        /// Owns the binding source, which is created with this container, so Dispose releases it
        /// through components.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonDataGridView kryptonDataGridViewVesselGeoLocationRisks;
        private System.Windows.Forms.BindingSource vesselGeoLocationRiskViewBindingSource;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupExportToExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeOfRiskDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn latitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn longitudeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoLocationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MMSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn VesselRisk;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoLocationIntegratedRiskModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoLocationSumOfIntegratedRiskNonModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoLocationSumOfIntegratedRiskModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskCollisionShipToShipDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoRiskCollisionShipToShipModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskPortCollisionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoRiskPortCollisionModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskGroundingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoRiskGroundingModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskFounderingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoRiskFounderingModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskDriftGroundingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoRiskDriftGroundingModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeoRiskGroundingDuringNavigationModelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn fcdDataGridViewTextBoxColumn;

        /// <summary>
        /// Only builds the controls here. The Load event, wired in InitializeComponent, attaches
        /// the Closing handler later.
        /// </summary>
        public VesselGeoLocationRiskImpactCollapsableWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Closing handler is attached only at run time, not in the designer.
        /// </summary>
        private void VesselGeoLocationRiskImpactCollapsableWindow_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                Closing += VesselGeoLocationRiskImpactCollapsableWindow_Closing;
            }
        }

        private void VesselGeoLocationRiskImpactCollapsableWindow_Closing(object sender, CancelEventArgs e)
        {
            // Detaches itself and drops the data so a closed panel keeps no references to the risk
            // rows.
            Closing -= VesselGeoLocationRiskImpactCollapsableWindow_Closing;
            vesselGeoLocationRiskViewBindingSource.DataSource = null;
            _vesselGeoLocationRisks = null;
        }

        /// <summary>
        /// Takes one location and the vessels selected on the map, and returns the distinct vessel
        /// positions that appear in the rows DetermineRiskForGeoLocation produces. Input positions
        /// with no row are not returned. progress must not be null, because Report is called on it
        /// without a check.
        /// </summary>
        public IList<VehiclePosition> GetVesselsToHighlight( GeoLocationView geoLocationView, IList<VesselRiskView> vesselRiskSelectedOnTheMap, IProgress<Tuple<int, string>> progress, CancellationToken cts, out IList<VesselGeoLocationRiskView> displayRiskList)
        {
            // These positions go to the calculation as candidates. They are not the returned list.
            IList<VehiclePosition> vesselsToHighlight = vesselRiskSelectedOnTheMap.Select(v => v.VehiclePosition).ToList();

            progress.Report(new Tuple<int, string>(10, "Executing"));

            IList<CalviNor.CoastalRisk.Domain.VesselRisk> vesselRisks = CoastalRiskHandler.GetVesselRisksFromMapWindow(vesselRiskSelectedOnTheMap);

            progress.Report(new Tuple<int, string>(15, "Executing"));

            // Wraps the single location in a list because DetermineRiskForGeoLocation takes a list
            // of locations.
            IList<GeoLocationView> geoLocationViewList = new List<GeoLocationView> { geoLocationView };
            // Cancellation is checked before the risk calculation, so a request made during the
            // earlier steps skips it. In that case both outputs are null.
            if (cts.IsCancellationRequested)
            {
                displayRiskList = null; 
                return null;
            }
            // The same progress object and token are passed on. This method reports 10 and 15
            // before the call and 75 after it.
            IList<VesselGeoLocationRiskView> displayRisk = CoastalRiskHandler.DetermineRiskForGeoLocation(vesselsToHighlight, geoLocationViewList, vesselRisks, null, progress, cts);
            // Built fresh rather than aliasing displayRisk, because only the deduplicated rows are
            // passed out.
            displayRiskList = new List<VesselGeoLocationRiskView>();
            // When cancelled at this point, the return value is null while displayRiskList is an
            // empty list, not null. Callers must check the return value.
            if (cts.IsCancellationRequested)
            {       
                return null;
            }
            progress.Report(new Tuple<int, string>(75, "Executing"));

            IList<VehiclePosition> vesselsRisksToHighlight = new List<VehiclePosition>();
            // If the calculation returns null, both the returned list and displayRiskList are
            // empty, not null.
            if (displayRisk != null)
            {
                foreach (VesselGeoLocationRiskView vesselRiskView in displayRisk)
                {
                    // Keeps only the first row for each vessel position, compared with Equals. For
                    // rows A at p1, B at p1 and C at p2, the result is p1 and p2, and
                    // displayRiskList holds A and C.
                    if (!vesselsRisksToHighlight.Contains(vesselRiskView.VehiclePosition))
                    {
                        vesselsRisksToHighlight.Add(vesselRiskView.VehiclePosition);
                        displayRiskList.Add(vesselRiskView);
                    }
                }
            }

            // The two lists line up by index, because they are filled together. The position at
            // index i belongs to the row at index i of displayRiskList.
            return vesselsRisksToHighlight;
        }

        /// <summary>
        /// Takes the selected vessels and passes null in place of a location list. It returns one
        /// GeoLocationView per distinct location name found in the resulting rows. Progress goes
        /// 15, 17, 82 and then 87 on success.
        /// </summary>
        public IList<GeoLocationView> GetGeoLocationsToHighlight(IList<VesselRiskView> riskViews, IProgress<Tuple<int, string>> progress, CancellationToken cts, out IList<VesselGeoLocationRiskView> displayRiskList)
        {
            progress.Report(new Tuple<int, string>(15, "Executing"));

            IList<GeoLocationView> geoLocationViews = new List<GeoLocationView>();

            // Positions are taken from the input before the first cancellation check, so the work
            // runs even when a cancel is already pending.
            IList<VehiclePosition> vehiclePositions = riskViews.Select(v => v.VehiclePosition).ToList();
            IList<CalviNor.CoastalRisk.Domain.VesselRisk> vesselRisks = CoastalRiskHandler.GetVesselRisksFromMapWindow(riskViews);
            if (cts.IsCancellationRequested)
            {
                displayRiskList = null;
                return null;
            }
            progress.Report(new Tuple<int, string>(17, "Executing"));

            // Unlike GetVesselsToHighlight, every row is passed out here. Only the returned
            // locations are deduplicated.
            displayRiskList = CoastalRiskHandler.DetermineRiskForGeoLocation(vehiclePositions, null, vesselRisks, null, progress, cts);

            // A null result is replaced by an empty list, so the loop below runs safely and the
            // out value is never null past this point.
            if (displayRiskList == null)
            {
                displayRiskList = new List<VesselGeoLocationRiskView>();
            }

            if (cts.IsCancellationRequested)
            {  
                return null;
            }

            progress.Report(new Tuple<int, string>(82, "Executing"));

            foreach (var item in displayRiskList)
            {
                // Locations are deduplicated by Name only. Two rows whose locations share a name
                // but have different IDs produce one view, built from the first row's geometry and
                // ID.
                if (geoLocationViews.Where(g => item.GeoLocation.Name == g.Name).FirstOrDefault() == null)
                {
                    // The second and third constructor arguments are fixed at 0 and an empty
                    // string. The Where scan repeats for every row, so n rows with k distinct
                    // names cost about n×k name comparisons.
                    geoLocationViews.Add(new GeoLocationView(item.Geometry, 0, "", item.GeoLocation.ID, item.GeoLocation.Name));
                }
            }

            // A cancel here still leaves displayRiskList filled, while the return value is null.
            if (cts.IsCancellationRequested)
            {
                return null;
            }

            progress.Report(new Tuple<int, string>(87, "Executing"));
            // The final progress value reported is 87. Reporting a higher value, if any, is left
            // to the caller.
            return geoLocationViews;
        }
        
        /// <summary>
        /// Replaces the grid contents with the given list and records it for export. For a list of
        /// 12 rows the secondary heading becomes "12 Lines".
        /// </summary>
        public void SetValues(IList<VesselGeoLocationRiskView> vesselGeoLocationRisks)
        {
            _vesselGeoLocationRisks = vesselGeoLocationRisks;
            // Wrapping the list in SortableBindingList lets the grid sort by column header. The
            // list must not be null, because its Count is read next.
            vesselGeoLocationRiskViewBindingSource.DataSource = new SortableBindingList<VesselGeoLocationRiskView>(_vesselGeoLocationRisks);
            kryptonHeaderGroup1.ValuesSecondary.Heading = _vesselGeoLocationRisks.Count + " Lines";
            // ResetBindings(false) makes the grid reread all items. False means the property
            // schema is unchanged, which holds because the binding source was typed to
            // VesselGeoLocationRiskView in InitializeComponent.
            vesselGeoLocationRiskViewBindingSource.ResetBindings(false);
        }

        public void ClearDataGridView()
        {
            // Only the binding is cleared. _vesselGeoLocationRisks still holds the last list, and
            // the secondary heading keeps its line count.
            vesselGeoLocationRiskViewBindingSource.DataSource = null;
            vesselGeoLocationRiskViewBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Writes the grid's columns, in grid order, to a semicolon-separated file and then opens
        /// it. Rows come from the list last passed to SetValues, so ClearDataGridView does not
        /// empty the export.
        /// </summary>
        private void buttonSpecHeaderGroupExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV Files|*.csv|All Files|*.*";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(saveFileDialog.FileName))
                {
                    try
                    {
                        System.IO.File.Delete(saveFileDialog.FileName);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Unable to save file\n.Please check if file is in use.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // FileMode.CreateNew throws if the file exists, which is why an existing file is
                // deleted first. If that delete fails, for example because the file is open
                // elsewhere, the user is warned and nothing is written.
                FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.CreateNew, FileAccess.Write);
                // Encoding.UTF8 writes a byte order mark, so the Σ in some header texts keeps its
                // encoding.
                using (var TextWriter = new StreamWriter(fileStream, Encoding.UTF8)) //set up a stream writer for Writing the data to the csv file
                {
                    TextWriter.AutoFlush = true; //tells the buffer to 'flush' after writing
                    // Property names collected in the same column order as the headers, so each
                    // row's values line up under the header written above.
                    IList<string> colunas = new List<string>();
                    foreach (DataGridViewColumn col in kryptonDataGridViewVesselGeoLocationRisks.Columns)
                    {
                        // Every field, the last one included, is followed by ";". A header line
                        // reads "Date Time;Latitude;...;Fcd;".
                        TextWriter.Write(col.HeaderText + ";");
                        // Headers come from HeaderText, but values are read through
                        // DataPropertyName. Each column's DataPropertyName must therefore name a
                        // public property of VesselGeoLocationRiskView.
                        colunas.Add(col.DataPropertyName);
                    }
                    TextWriter.WriteLine();
                    // Rows are written in list order, not in any order the user sorted the grid
                    // by.
                    foreach (CalviNor.CoastalRisk.Business.VesselGeoLocationRiskView riskView in _vesselGeoLocationRisks ?? Enumerable.Empty<VesselGeoLocationRiskView>())
                    {
                        foreach (string col in colunas)
                        {
                            // Values are written with ToString, so the grid's N2, N5 and date
                            // formats are not applied in the file.
                            string val = riskView.GetType().GetProperty(col).GetValue(riskView, null).ToString();
                            TextWriter.Write(val + ";");
                        }
                        TextWriter.WriteLine();
                    }
                    TextWriter.Close();
                }
                // Closes the underlying stream after the writer is finished with it.
                fileStream.Close();
                fileStream.Dispose();
            }
            // Opens the file with the program associated with its extension. Failures are only
            // logged, not shown to the user.
            try
            {
                System.Diagnostics.Process.Start(saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                Common.Logging.ILog logger = Common.Logging.LogManager.GetLogger(typeof(VesselGeoLocationRiskImpactCollapsableWindow));
                logger.Error("Error opening the file: " + saveFileDialog.FileName, ex);
            }
        }

        /// <summary>
        /// Copies only visible columns that have a Name, using the column Name as the key and
        /// HeaderText as the caption. Returns null when no column qualifies or when any error
        /// occurs.
        /// </summary>
        public DataTable convertDataGridViewIntoDataTable(DataGridView dgv)
        {
            try
            {
                if (dgv.ColumnCount == 0)
                {
                    return null;
                }
                // Columns are added in the order of the dgv.Columns collection, which follows
                // column index rather than DisplayIndex.
                DataTable dt = new DataTable();
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible == true && column.Name != string.Empty)
                    {
                        // The DataColumn type comes from the grid column's ValueType, so stored
                        // cell values must suit that type when rows are added.
                        dt.Columns.Add(column.Name, column.ValueType);
                        dt.Columns[column.Name].Caption = column.HeaderText;
                    }
                }
                if (dt.Columns.Count == 0)
                {
                    return null;
                }
                // Every row in dgv.Rows is copied, including the new-row placeholder on grids that
                // allow adding rows.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    DataRow dRow = dt.NewRow();
                    foreach (DataColumn column in dt.Columns)
                    {
                        // Cells are looked up by column Name, which matches because the DataTable
                        // columns were created from those same names.
                        dRow[column.ColumnName] = row.Cells[column.ColumnName].Value;
                    }
                    dt.Rows.Add(dRow);
                }
                return dt;
            }
            catch
            {
                // Any failure, including a bad column type or cell value, turns into a null result
                // with no logging.
                return null;
            }
        }

        /// <summary>
        /// Releases the components container first, then lets DockContent release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. AutoGenerateColumns is false, so only the 23 columns listed here
        /// appear, and each column's DataPropertyName must name a property of
        /// VesselGeoLocationRiskView for both display and export. The grid's Fill sizing is
        /// overridden by every column's AutoSizeMode of None, so each column keeps the width set
        /// here. The secondary heading starts empty until SetValues writes the line count.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VesselGeoLocationRiskImpactCollapsableWindow));
            this.kryptonDataGridViewVesselGeoLocationRisks = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.vesselGeoLocationRiskViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroupExportToExcel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dateTimeOfRiskDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.latitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.longitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoLocationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MMSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VesselRisk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoLocationIntegratedRiskModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoLocationSumOfIntegratedRiskNonModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoLocationSumOfIntegratedRiskModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoRiskCollisionShipToShipModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskPortCollisionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoRiskPortCollisionModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskGroundingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoRiskGroundingModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskFounderingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoRiskFounderingModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoRiskDriftGroundingModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GeoRiskGroundingDuringNavigationModelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fcdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVesselGeoLocationRisks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vesselGeoLocationRiskViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonDataGridViewVesselGeoLocationRisks
            // 
            this.kryptonDataGridViewVesselGeoLocationRisks.AllowUserToAddRows = false;
            this.kryptonDataGridViewVesselGeoLocationRisks.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewVesselGeoLocationRisks.AllowUserToResizeRows = false;
            this.kryptonDataGridViewVesselGeoLocationRisks.AutoGenerateColumns = false;
            this.kryptonDataGridViewVesselGeoLocationRisks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewVesselGeoLocationRisks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTimeOfRiskDataGridViewTextBoxColumn,
            this.latitudeDataGridViewTextBoxColumn,
            this.longitudeDataGridViewTextBoxColumn,
            this.geoLocationDataGridViewTextBoxColumn,
            this.MMSI,
            this.VesselRisk,
            this.geoRiskDataGridViewTextBoxColumn,
            this.GeoLocationIntegratedRiskModelled,
            this.GeoLocationSumOfIntegratedRiskNonModelled,
            this.GeoLocationSumOfIntegratedRiskModelled,
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn,
            this.GeoRiskCollisionShipToShipModelled,
            this.geoRiskPortCollisionDataGridViewTextBoxColumn,
            this.GeoRiskPortCollisionModelled,
            this.geoRiskGroundingDataGridViewTextBoxColumn,
            this.GeoRiskGroundingModelled,
            this.geoRiskFounderingDataGridViewTextBoxColumn,
            this.GeoRiskFounderingModelled,
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn,
            this.GeoRiskDriftGroundingModelled,
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn,
            this.GeoRiskGroundingDuringNavigationModelled,
            this.fcdDataGridViewTextBoxColumn});
            this.kryptonDataGridViewVesselGeoLocationRisks.DataSource = this.vesselGeoLocationRiskViewBindingSource;
            this.kryptonDataGridViewVesselGeoLocationRisks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridViewVesselGeoLocationRisks.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridViewVesselGeoLocationRisks.Name = "kryptonDataGridViewVesselGeoLocationRisks";
            this.kryptonDataGridViewVesselGeoLocationRisks.ReadOnly = true;
            this.kryptonDataGridViewVesselGeoLocationRisks.RowHeadersVisible = false;
            this.kryptonDataGridViewVesselGeoLocationRisks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewVesselGeoLocationRisks.Size = new System.Drawing.Size(558, 292);
            this.kryptonDataGridViewVesselGeoLocationRisks.TabIndex = 0;
            // 
            // vesselGeoLocationRiskViewBindingSource
            // 
            this.vesselGeoLocationRiskViewBindingSource.DataSource = typeof(CalviNor.CoastalRisk.Business.VesselGeoLocationRiskView);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroupExportToExcel});
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridViewVesselGeoLocationRisks);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(560, 322);
            this.kryptonHeaderGroup1.TabIndex = 1;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "List";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "";
            // 
            // buttonSpecHeaderGroupExportToExcel
            // 
            this.buttonSpecHeaderGroupExportToExcel.Image = global::CalviNor.CoastalRisk.UI.Properties.Resources.Excel;
            this.buttonSpecHeaderGroupExportToExcel.ToolTipTitle = "Export data to CSV File";
            this.buttonSpecHeaderGroupExportToExcel.UniqueName = "C74FC2621B8244C2BFADBE61B1037504";
            this.buttonSpecHeaderGroupExportToExcel.Click += new System.EventHandler(this.buttonSpecHeaderGroupExportToExcel_Click);
            // 
            // dateTimeOfRiskDataGridViewTextBoxColumn
            // 
            this.dateTimeOfRiskDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dateTimeOfRiskDataGridViewTextBoxColumn.DataPropertyName = "DateTimeOfRisk";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm";
            dataGridViewCellStyle1.NullValue = null;
            this.dateTimeOfRiskDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dateTimeOfRiskDataGridViewTextBoxColumn.HeaderText = "Date Time";
            this.dateTimeOfRiskDataGridViewTextBoxColumn.Name = "dateTimeOfRiskDataGridViewTextBoxColumn";
            this.dateTimeOfRiskDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // latitudeDataGridViewTextBoxColumn
            // 
            this.latitudeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.latitudeDataGridViewTextBoxColumn.DataPropertyName = "Latitude";
            dataGridViewCellStyle2.Format = "N5";
            this.latitudeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.latitudeDataGridViewTextBoxColumn.HeaderText = "Latitude";
            this.latitudeDataGridViewTextBoxColumn.Name = "latitudeDataGridViewTextBoxColumn";
            this.latitudeDataGridViewTextBoxColumn.ReadOnly = true;
            this.latitudeDataGridViewTextBoxColumn.Width = 70;
            // 
            // longitudeDataGridViewTextBoxColumn
            // 
            this.longitudeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.longitudeDataGridViewTextBoxColumn.DataPropertyName = "Longitude";
            dataGridViewCellStyle3.Format = "N5";
            this.longitudeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.longitudeDataGridViewTextBoxColumn.HeaderText = "Longitude";
            this.longitudeDataGridViewTextBoxColumn.Name = "longitudeDataGridViewTextBoxColumn";
            this.longitudeDataGridViewTextBoxColumn.ReadOnly = true;
            this.longitudeDataGridViewTextBoxColumn.Width = 70;
            // 
            // geoLocationDataGridViewTextBoxColumn
            // 
            this.geoLocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoLocationDataGridViewTextBoxColumn.DataPropertyName = "GeoLocation";
            this.geoLocationDataGridViewTextBoxColumn.HeaderText = "Geo Location";
            this.geoLocationDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.geoLocationDataGridViewTextBoxColumn.Name = "geoLocationDataGridViewTextBoxColumn";
            this.geoLocationDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoLocationDataGridViewTextBoxColumn.Width = 150;
            // 
            // MMSI
            // 
            this.MMSI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MMSI.DataPropertyName = "MMSI";
            this.MMSI.HeaderText = "MMSI";
            this.MMSI.Name = "MMSI";
            this.MMSI.ReadOnly = true;
            this.MMSI.Width = 70;
            // 
            // VesselRisk
            // 
            this.VesselRisk.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.VesselRisk.DataPropertyName = "VesselRisk";
            dataGridViewCellStyle4.Format = "N2";
            this.VesselRisk.DefaultCellStyle = dataGridViewCellStyle4;
            this.VesselRisk.HeaderText = "Vessel Risk";
            this.VesselRisk.MinimumWidth = 50;
            this.VesselRisk.Name = "VesselRisk";
            this.VesselRisk.ReadOnly = true;
            this.VesselRisk.Width = 150;
            // 
            // geoRiskDataGridViewTextBoxColumn
            // 
            this.geoRiskDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskDataGridViewTextBoxColumn.DataPropertyName = "GeoLocationIntegratedRiskNonModelled";
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.geoRiskDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.geoRiskDataGridViewTextBoxColumn.HeaderText = "Risk [NM]";
            this.geoRiskDataGridViewTextBoxColumn.Name = "geoRiskDataGridViewTextBoxColumn";
            this.geoRiskDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskDataGridViewTextBoxColumn.ToolTipText = "Integrated Risk (Non Modelled)";
            this.geoRiskDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoLocationIntegratedRiskModelled
            // 
            this.GeoLocationIntegratedRiskModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoLocationIntegratedRiskModelled.DataPropertyName = "GeoLocationIntegratedRiskModelled";
            dataGridViewCellStyle6.Format = "N2";
            this.GeoLocationIntegratedRiskModelled.DefaultCellStyle = dataGridViewCellStyle6;
            this.GeoLocationIntegratedRiskModelled.HeaderText = "Risk [M]";
            this.GeoLocationIntegratedRiskModelled.Name = "GeoLocationIntegratedRiskModelled";
            this.GeoLocationIntegratedRiskModelled.ReadOnly = true;
            this.GeoLocationIntegratedRiskModelled.ToolTipText = "Integrated Risk (Modelled)";
            this.GeoLocationIntegratedRiskModelled.Width = 75;
            // 
            // GeoLocationSumOfIntegratedRiskNonModelled
            // 
            this.GeoLocationSumOfIntegratedRiskNonModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoLocationSumOfIntegratedRiskNonModelled.DataPropertyName = "GeoLocationSumOfIntegratedRiskNonModelled";
            dataGridViewCellStyle7.Format = "N2";
            this.GeoLocationSumOfIntegratedRiskNonModelled.DefaultCellStyle = dataGridViewCellStyle7;
            this.GeoLocationSumOfIntegratedRiskNonModelled.HeaderText = "ΣRisk [NM]";
            this.GeoLocationSumOfIntegratedRiskNonModelled.Name = "GeoLocationSumOfIntegratedRiskNonModelled";
            this.GeoLocationSumOfIntegratedRiskNonModelled.ReadOnly = true;
            this.GeoLocationSumOfIntegratedRiskNonModelled.ToolTipText = "Integrated Sum Risk og GeoLocation (Non Modelled)";
            this.GeoLocationSumOfIntegratedRiskNonModelled.Width = 75;
            // 
            // GeoLocationSumOfIntegratedRiskModelled
            // 
            this.GeoLocationSumOfIntegratedRiskModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoLocationSumOfIntegratedRiskModelled.DataPropertyName = "GeoLocationSumOfIntegratedRiskModelled";
            dataGridViewCellStyle8.Format = "N2";
            this.GeoLocationSumOfIntegratedRiskModelled.DefaultCellStyle = dataGridViewCellStyle8;
            this.GeoLocationSumOfIntegratedRiskModelled.HeaderText = "ΣRisk [M]";
            this.GeoLocationSumOfIntegratedRiskModelled.Name = "GeoLocationSumOfIntegratedRiskModelled";
            this.GeoLocationSumOfIntegratedRiskModelled.ReadOnly = true;
            this.GeoLocationSumOfIntegratedRiskModelled.ToolTipText = "Integrated Sum Risk og GeoLocation (Modelled)";
            this.GeoLocationSumOfIntegratedRiskModelled.Width = 75;
            // 
            // geoRiskCollisionShipToShipDataGridViewTextBoxColumn
            // 
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskCollisionShipToShipNonModelled";
            dataGridViewCellStyle9.Format = "N2";
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.HeaderText = "RCSS [NM]";
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.Name = "geoRiskCollisionShipToShipDataGridViewTextBoxColumn";
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.ToolTipText = "Risk value for Collision Ship to Ship [Non Modelled]";
            this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoRiskCollisionShipToShipModelled
            // 
            this.GeoRiskCollisionShipToShipModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoRiskCollisionShipToShipModelled.DataPropertyName = "GeoRiskCollisionShipToShipModelled";
            dataGridViewCellStyle10.Format = "N2";
            this.GeoRiskCollisionShipToShipModelled.DefaultCellStyle = dataGridViewCellStyle10;
            this.GeoRiskCollisionShipToShipModelled.HeaderText = "RCSS [M]";
            this.GeoRiskCollisionShipToShipModelled.Name = "GeoRiskCollisionShipToShipModelled";
            this.GeoRiskCollisionShipToShipModelled.ReadOnly = true;
            this.GeoRiskCollisionShipToShipModelled.ToolTipText = "Risk value for Collision Ship to Ship [Modelled]";
            this.GeoRiskCollisionShipToShipModelled.Width = 75;
            // 
            // geoRiskPortCollisionDataGridViewTextBoxColumn
            // 
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskPortCollisionNonModelled";
            dataGridViewCellStyle11.Format = "N2";
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.HeaderText = "RPC [NM]";
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.Name = "geoRiskPortCollisionDataGridViewTextBoxColumn";
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.ToolTipText = "Risk value for Port Collision [Non Modelled]";
            this.geoRiskPortCollisionDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoRiskPortCollisionModelled
            // 
            this.GeoRiskPortCollisionModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoRiskPortCollisionModelled.DataPropertyName = "GeoRiskPortCollisionModelled";
            dataGridViewCellStyle12.Format = "N2";
            this.GeoRiskPortCollisionModelled.DefaultCellStyle = dataGridViewCellStyle12;
            this.GeoRiskPortCollisionModelled.HeaderText = "RPC [M]";
            this.GeoRiskPortCollisionModelled.Name = "GeoRiskPortCollisionModelled";
            this.GeoRiskPortCollisionModelled.ReadOnly = true;
            this.GeoRiskPortCollisionModelled.ToolTipText = "Risk value for Port Collision [Modelled]";
            this.GeoRiskPortCollisionModelled.Width = 75;
            // 
            // geoRiskGroundingDataGridViewTextBoxColumn
            // 
            this.geoRiskGroundingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskGroundingDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskGroundingNonModelled";
            dataGridViewCellStyle13.Format = "N2";
            this.geoRiskGroundingDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.geoRiskGroundingDataGridViewTextBoxColumn.HeaderText = "RG [NM]";
            this.geoRiskGroundingDataGridViewTextBoxColumn.Name = "geoRiskGroundingDataGridViewTextBoxColumn";
            this.geoRiskGroundingDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskGroundingDataGridViewTextBoxColumn.ToolTipText = "Risk value for Grounding [Non Modelled]";
            this.geoRiskGroundingDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoRiskGroundingModelled
            // 
            this.GeoRiskGroundingModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoRiskGroundingModelled.DataPropertyName = "GeoRiskGroundingModelled";
            dataGridViewCellStyle14.Format = "N2";
            this.GeoRiskGroundingModelled.DefaultCellStyle = dataGridViewCellStyle14;
            this.GeoRiskGroundingModelled.HeaderText = "RG [M]";
            this.GeoRiskGroundingModelled.Name = "GeoRiskGroundingModelled";
            this.GeoRiskGroundingModelled.ReadOnly = true;
            this.GeoRiskGroundingModelled.ToolTipText = "Risk value for Grounding [Modelled]";
            this.GeoRiskGroundingModelled.Width = 75;
            // 
            // geoRiskFounderingDataGridViewTextBoxColumn
            // 
            this.geoRiskFounderingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskFounderingDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskFounderingNonModelled";
            dataGridViewCellStyle15.Format = "N2";
            this.geoRiskFounderingDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.geoRiskFounderingDataGridViewTextBoxColumn.HeaderText = "RF [NM]";
            this.geoRiskFounderingDataGridViewTextBoxColumn.Name = "geoRiskFounderingDataGridViewTextBoxColumn";
            this.geoRiskFounderingDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskFounderingDataGridViewTextBoxColumn.ToolTipText = "Risk value for Foundering [Non Modelled]";
            this.geoRiskFounderingDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoRiskFounderingModelled
            // 
            this.GeoRiskFounderingModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoRiskFounderingModelled.DataPropertyName = "GeoRiskFounderingModelled";
            dataGridViewCellStyle16.Format = "N2";
            this.GeoRiskFounderingModelled.DefaultCellStyle = dataGridViewCellStyle16;
            this.GeoRiskFounderingModelled.HeaderText = "RF [M]";
            this.GeoRiskFounderingModelled.Name = "GeoRiskFounderingModelled";
            this.GeoRiskFounderingModelled.ReadOnly = true;
            this.GeoRiskFounderingModelled.ToolTipText = "Risk value for Foundering [Modelled]";
            this.GeoRiskFounderingModelled.Width = 75;
            // 
            // geoRiskDriftGroundingDataGridViewTextBoxColumn
            // 
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskDriftGroundingNonModelled";
            dataGridViewCellStyle17.Format = "N2";
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.HeaderText = "RDG [NM]";
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.Name = "geoRiskDriftGroundingDataGridViewTextBoxColumn";
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.ToolTipText = "Risk value for Drift Grounding [Non Modelled]";
            this.geoRiskDriftGroundingDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoRiskDriftGroundingModelled
            // 
            this.GeoRiskDriftGroundingModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoRiskDriftGroundingModelled.DataPropertyName = "GeoRiskDriftGroundingModelled";
            dataGridViewCellStyle18.Format = "N2";
            this.GeoRiskDriftGroundingModelled.DefaultCellStyle = dataGridViewCellStyle18;
            this.GeoRiskDriftGroundingModelled.HeaderText = "RDG [M]";
            this.GeoRiskDriftGroundingModelled.Name = "GeoRiskDriftGroundingModelled";
            this.GeoRiskDriftGroundingModelled.ReadOnly = true;
            this.GeoRiskDriftGroundingModelled.ToolTipText = "Risk value for Drift Grounding [Modelled]";
            this.GeoRiskDriftGroundingModelled.Width = 75;
            // 
            // geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn
            // 
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskGroundingDuringNavigationNonModelled";
            dataGridViewCellStyle19.Format = "N2";
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.HeaderText = "RGDN [NM]";
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.Name = "geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn";
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.ReadOnly = true;
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.ToolTipText = "Risk value for Grounding During Navigation [Non Modelled]";
            this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.Width = 75;
            // 
            // GeoRiskGroundingDuringNavigationModelled
            // 
            this.GeoRiskGroundingDuringNavigationModelled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GeoRiskGroundingDuringNavigationModelled.DataPropertyName = "GeoRiskGroundingDuringNavigationModelled";
            dataGridViewCellStyle20.Format = "N2";
            this.GeoRiskGroundingDuringNavigationModelled.DefaultCellStyle = dataGridViewCellStyle20;
            this.GeoRiskGroundingDuringNavigationModelled.HeaderText = "RGDN [M]";
            this.GeoRiskGroundingDuringNavigationModelled.Name = "GeoRiskGroundingDuringNavigationModelled";
            this.GeoRiskGroundingDuringNavigationModelled.ReadOnly = true;
            this.GeoRiskGroundingDuringNavigationModelled.ToolTipText = "Risk value for Grounding During Navigation [Modelled]";
            this.GeoRiskGroundingDuringNavigationModelled.Width = 75;
            // 
            // fcdDataGridViewTextBoxColumn
            // 
            this.fcdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fcdDataGridViewTextBoxColumn.DataPropertyName = "Fcd";
            dataGridViewCellStyle21.Format = "N2";
            dataGridViewCellStyle21.NullValue = null;
            this.fcdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle21;
            this.fcdDataGridViewTextBoxColumn.HeaderText = "Fcd";
            this.fcdDataGridViewTextBoxColumn.Name = "fcdDataGridViewTextBoxColumn";
            this.fcdDataGridViewTextBoxColumn.ReadOnly = true;
            this.fcdDataGridViewTextBoxColumn.Width = 50;
            // 
            // VesselGeoLocationRiskImpactCollapsableWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 322);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VesselGeoLocationRiskImpactCollapsableWindow";
            this.Text = "Vessel-GeoLocation Risk Impact";
            this.Load += new System.EventHandler(this.VesselGeoLocationRiskImpactCollapsableWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVesselGeoLocationRisks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vesselGeoLocationRiskViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
