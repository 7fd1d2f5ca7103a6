/*
 * A read-only list of the result datasets of one model domain. Load fills the domain picker. Each
 * selection change queries that domain's datasets and binds them to the grid as anonymous rows,
 * with columns generated from the row properties. The add, edit and remove buttons of the base
 * list view are hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The result datasets indexed for the model domain chosen on the right (parameter, instant, dataset
    /// and file), in time order. A list to look at.
    /// </summary>
    public class DlgHDFDataSetInModelRun : CalviNor.Generic.UI.Controls.GenericListView
    {
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataSetKryptonDataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelModelDomain;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox modelDomainKryptonComboBox;

        public DlgHDFDataSetInModelRun()
        {
            InitializeComponent();
        }

        private void DlgHDFDataSetInModelRun_Load(object sender, EventArgs e)
        {
            IOperationalDAL dal = new OperationalDAL(scope);
            modelDomainKryptonComboBox.DataSource = dal.ModelDomain.GetAll().OrderBy(d => d.Name).ToList();
            // The handler is attached after the DataSource is set, so binding does not fire it. It
            // is then called once directly to fill the grid for the first domain.
            modelDomainKryptonComboBox.SelectedIndexChanged += modelDomainKryptonComboBox_SelectedIndexChanged;
            modelDomainKryptonComboBox_SelectedIndexChanged(sender, e);
        }

        private void modelDomainKryptonComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var domain = modelDomainKryptonComboBox.SelectedItem as ModelDomain;
            // An empty picker or no selection clears the grid.
            if (domain == null)
            {
                dataSetKryptonDataGridView.DataSource = null;
                return;
            }
            IOperationalDAL dal = new OperationalDAL(scope);
            // Column headers come from the anonymous type's property names: Parameter, Instant,
            // DataSet and File.
            dataSetKryptonDataGridView.DataSource = dal.HDFDataset.GetByModelDomain(domain)
                .Select(d => new
                {
                    Parameter = d.Parameter.Name,
                    Instant = d.DataSetInstant,
                    DataSet = d.FullDataSetPath,
                    File = d.HDFFile.Path
                }).ToList();
        }

        private void InitializeComponent()
        {
            this.dataSetKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonLabelModelDomain = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.modelDomainKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetKryptonDataGridView)).BeginInit();
            this.SuspendLayout();

            this.dataSetKryptonDataGridView.AllowUserToAddRows = false;
            this.dataSetKryptonDataGridView.AllowUserToDeleteRows = false;
            this.dataSetKryptonDataGridView.AutoGenerateColumns = true;
            this.dataSetKryptonDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataSetKryptonDataGridView.Dock = DockStyle.Fill;
            this.dataSetKryptonDataGridView.Name = "dataSetKryptonDataGridView";
            this.dataSetKryptonDataGridView.ReadOnly = true;
            this.dataSetKryptonDataGridView.RowHeadersVisible = false;
            this.dataSetKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dataSetKryptonDataGridView);

            this.kryptonLabelModelDomain.Location = new System.Drawing.Point(4, 6);
            this.kryptonLabelModelDomain.Name = "kryptonLabelModelDomain";
            this.kryptonLabelModelDomain.Values.Text = "Model Domain";
            this.modelDomainKryptonComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.modelDomainKryptonComboBox.DisplayMember = "Name";
            this.modelDomainKryptonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modelDomainKryptonComboBox.Location = new System.Drawing.Point(4, 28);
            this.modelDomainKryptonComboBox.Name = "modelDomainKryptonComboBox";
            this.modelDomainKryptonComboBox.Size = new System.Drawing.Size(200, 21);
            this.btnAdd.Visible = this.btnEdit.Visible = this.btnRemove.Visible = false;
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabelModelDomain);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.modelDomainKryptonComboBox);

            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Result Datasets";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.ResultDataSets;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Filter";
            this.pictureBoxTitleLogo.Image = Properties.Resources.ResultDataSets;
            this.HeaderText = "Result Datasets";
            this.Text = "Result Datasets";
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Name = "DlgHDFDataSetInModelRun";
            this.Load += new EventHandler(this.DlgHDFDataSetInModelRun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
