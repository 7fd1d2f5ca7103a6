/*
 * Shows, read-only, every link between a result file and the model run that produced it. Each link
 * is one grid row with the run's domain name, start, end, the file's dataset count and its path.
 * The list is built once when the form loads and is not refreshed while it stays open. The grid's
 * columns are generated from the property names of the projected rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MOHID.Operational.DAL;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The result files indexed in the database, with the model domain and run each belongs to, latest
    /// run first. A list to look at: files come in through the model runs and the import dialogs.
    /// </summary>
    public class DlgHDFFileInModelRun : CalviNor.Generic.UI.Controls.GenericListView
    {
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView hdfFileKryptonDataGridView;

        public DlgHDFFileInModelRun()
        {
            InitializeComponent();
        }

        private void DlgHDFFileInModelRun_Load(object sender, EventArgs e)
        {
            IOperationalDAL dal = new OperationalDAL(scope);
            // The whole set is fetched first, then sorted by run start and projected in memory.
            // Each row therefore reads its run, domain and datasets one at a time. The final
            // ToList gives the grid a concrete list to bind to.
            hdfFileKryptonDataGridView.DataSource = dal.HDFFileInModelRun.GetAllQueryable().ToList()
                .OrderByDescending(f => f.ModelRun.StartInstant)
                .Select(f => new
                {
                    ModelDomain = f.ModelRun.ModelDomain.Name,
                    Start = f.ModelRun.StartInstant,
                    End = f.ModelRun.EndInstant,
                    DataSets = f.HDFFile.HDFDataSets.Count,
                    File = f.HDFFile.Path
                }).ToList();
        }

        private void InitializeComponent()
        {
            this.hdfFileKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.hdfFileKryptonDataGridView)).BeginInit();
            this.SuspendLayout();

            this.hdfFileKryptonDataGridView.AllowUserToAddRows = false;
            this.hdfFileKryptonDataGridView.AllowUserToDeleteRows = false;
            this.hdfFileKryptonDataGridView.AutoGenerateColumns = true;
            this.hdfFileKryptonDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.hdfFileKryptonDataGridView.Dock = DockStyle.Fill;
            this.hdfFileKryptonDataGridView.Name = "hdfFileKryptonDataGridView";
            this.hdfFileKryptonDataGridView.ReadOnly = true;
            this.hdfFileKryptonDataGridView.RowHeadersVisible = false;
            this.hdfFileKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.hdfFileKryptonDataGridView);

            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Result Files";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.ResultFiles;
            this.kryptonSplitContainer1.Panel2Collapsed = true;
            this.btnAdd.Visible = this.btnEdit.Visible = this.btnRemove.Visible = false;
            this.pictureBoxTitleLogo.Image = Properties.Resources.ResultFiles;
            this.HeaderText = "Result Files";
            this.Text = "Result Files";
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Name = "DlgHDFFileInModelRun";
            this.Load += new EventHandler(this.DlgHDFFileInModelRun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hdfFileKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
