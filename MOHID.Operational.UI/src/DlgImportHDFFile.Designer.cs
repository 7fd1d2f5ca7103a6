using System;
using System.Linq;
using CalviNor.Generic.UI.Controls;

namespace MOHID.Operational.UI
{
    public class DlgImportHDFFile : GenericForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DlgImportHDFFile()
        {
            this.InitializeComponent();
        }

        private void DlgImportHDFFile_Load(object sender, System.EventArgs e)
        {
            MOHID.Operational.DAL.IOperationalDAL operationalDAL = new MOHID.Operational.DAL.OperationalDAL(this.scope);
            modelDomainBindingSource.DataSource = operationalDAL.ModelDomain.GetAll().OrderBy(d => d.Name).ToList();
        }
        private void kryptonButton7_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.InitialDirectory = MOHID.Operational.Configuration.Configuration.CurrentConfiguration.OperationalRootFolder;
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (string hdfFile in this.openFileDialog1.FileNames)
                {
                    this.kryptonListBox1.Items.Add(hdfFile);

                }
            }
        }
        protected override void btnOK_Click(object sender, System.EventArgs e)
        {
            base.btnOK_Click(sender, e);
        }

        private void kryptonButton1_Click(object sender, System.EventArgs e)
        {
            System.ComponentModel.BackgroundWorker importWorker = new System.ComponentModel.BackgroundWorker();
            importWorker.DoWork +=
        new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
            importWorker.ProgressChanged +=
                new System.ComponentModel.ProgressChangedEventHandler(
            bw_ProgressChanged);
            importWorker.RunWorkerCompleted +=
                new System.ComponentModel.RunWorkerCompletedEventHandler(
            bw_RunWorkerCompleted);
            importWorker.WorkerReportsProgress = true;
            // Run the background worker
            importWorker.RunWorkerAsync(new object[] { this.kryptonTextBox1.Text, this.kryptonListBox1.Items.Cast<object>().ToList(), this.modelDomainBindingSource.Current, this.kryptonCheckBox1.Checked });
            this.kryptonButton1.Enabled = false;
            this.kryptonHeaderGroup1.Enabled = false;
            this.kryptonHeaderGroup2.Enabled = false;
            this.kryptonHeaderGroup3.Enabled = false;
            this.progressBar1.Visible = true;
            this.progressBar1.Maximum = 100;

        }
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.kryptonHeaderGroup1.Enabled = true;
            this.kryptonButton1.Enabled = true;
            this.kryptonHeaderGroup2.Enabled = true;
            this.kryptonHeaderGroup3.Enabled = true;
            this.progressBar1.Visible = false;
            this.kryptonLabel6.Text = "Status";
            this.kryptonListBox1.Items.Clear();
           
        }

        private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
           
            this.kryptonLabel6.Text = e.UserState as string;
        }

        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            try
            {
                object[] args = (object[])e.Argument;
                double spinup = CalviNor.Utils.EnterData.ConvertToDouble((string)args[0]);
                var files = (System.Collections.Generic.List<object>)args[1];
                var domain = args[2] as MOHID.Operational.Domain.ModelDomain;
                bool extract = (bool)args[3];
                System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
                int cnt = 0;
                foreach (var hdfFile in files)
                {
                    var hdfFileName = hdfFile as string;
                    MOHID.Operational.Business.ModelledHDFFileHandler.InsertHDFFileIntoDB(hdfFileName, domain, TimeSpan.FromHours(spinup));
                    if (extract)
                    {
                        MOHID.Operational.Business.ModelledHDFFileHandler.ExtractTimeseriesIntoDB(hdfFileName, domain, TimeSpan.FromHours(spinup));
                    }
                    cnt++;
                    worker.ReportProgress( System.Convert.ToInt32( (double)cnt / (double)files.Count * 100.0), System.IO.Path.GetFileName(hdfFileName));
                }
            }
            catch(System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Import failed\n" + ex.ToString());
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                var logger = MOHID.Operational.Business.Logger.GetLogger();
                logger.Fatal("Error importing HDF File", ex);
            }
        }

        
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonListBox1 = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonButton7 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.modelDomainKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.modelDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(553, 410);
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::MOHID.Operational.UI.Properties.Resources.ImportResults;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.SecondaryHeading;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 4);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonListBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(547, 180);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "File";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonListBox1
            // 
            this.kryptonListBox1.Location = new System.Drawing.Point(78, 3);
            this.kryptonListBox1.Name = "kryptonListBox1";
            this.kryptonListBox1.Size = new System.Drawing.Size(403, 151);
            this.kryptonListBox1.TabIndex = 24;
            // 
            // kryptonButton7
            // 
            this.kryptonButton7.Location = new System.Drawing.Point(503, 5);
            this.kryptonButton7.Name = "kryptonButton7";
            this.kryptonButton7.Size = new System.Drawing.Size(34, 24);
            this.kryptonButton7.TabIndex = 23;
            this.kryptonButton7.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_browse;
            this.kryptonButton7.Values.Text = "";
            this.kryptonButton7.Click += new System.EventHandler(this.kryptonButton7_Click);
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(8, 9);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(64, 20);
            this.kryptonLabel9.TabIndex = 22;
            this.kryptonLabel9.Values.Text = "HDF Files:";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.SecondaryHeading;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 190);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.AutoScroll = true;
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.modelDomainKryptonComboBox);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(547, 63);
            this.kryptonHeaderGroup2.TabIndex = 1;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Model Domain";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(8, 10);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(94, 20);
            this.kryptonLabel3.TabIndex = 24;
            this.kryptonLabel3.Values.Text = "Model Domain:";
            // 
            // modelDomainKryptonComboBox
            // 
            this.modelDomainKryptonComboBox.DataSource = this.modelDomainBindingSource;
            this.modelDomainKryptonComboBox.DisplayMember = "Name";
            this.modelDomainKryptonComboBox.DropDownWidth = 403;
            this.modelDomainKryptonComboBox.Location = new System.Drawing.Point(106, 10);
            this.modelDomainKryptonComboBox.Name = "modelDomainKryptonComboBox";
            this.modelDomainKryptonComboBox.Size = new System.Drawing.Size(403, 21);
            this.modelDomainKryptonComboBox.TabIndex = 0;
            this.modelDomainKryptonComboBox.ValueMember = "BoundaryConditions";
            // 
            // modelDomainBindingSource
            // 
            this.modelDomainBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(8, 10);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(92, 20);
            this.kryptonLabel4.TabIndex = 24;
            this.kryptonLabel4.Values.Text = "Model Domain";
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DataSource = this.modelDomainBindingSource;
            this.kryptonComboBox1.DisplayMember = "CronExpression";
            this.kryptonComboBox1.DropDownWidth = 403;
            this.kryptonComboBox1.Location = new System.Drawing.Point(106, 10);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(403, 21);
            this.kryptonComboBox1.TabIndex = 0;
            this.kryptonComboBox1.Text = "kryptonComboBox1";
            this.kryptonComboBox1.ValueMember = "BoundaryConditions";
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.SecondaryHeading;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(3, 259);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.AutoScroll = true;
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(547, 63);
            this.kryptonHeaderGroup3.TabIndex = 2;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Options";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Location = new System.Drawing.Point(261, 10);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new System.Drawing.Size(242, 20);
            this.kryptonCheckBox1.TabIndex = 26;
            this.kryptonCheckBox1.Values.Text = "Extract timeseries at monitoring stations";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(106, 10);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBox1.TabIndex = 25;
            this.kryptonTextBox1.Text = "0";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(8, 10);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(76, 20);
            this.kryptonLabel5.TabIndex = 24;
            this.kryptonLabel5.Values.Text = "Spin-Up [h]:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "HDF Files|*.hdf5|All Files|*.*";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Select HDF5 File";
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.SecondaryHeading;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(3, 328);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(547, 76);
            this.kryptonHeaderGroup4.TabIndex = 3;
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Import";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(8, 17);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabel6.TabIndex = 1;
            this.kryptonLabel6.Values.Text = "Status";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(447, 12);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(90, 25);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_import;
            this.kryptonButton1.Values.Text = "Import...";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // DlgImportHDFFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(553, 480);
            this.HeaderText = "Import HDF Files";
            this.KeyPreview = true;
            this.Name = "DlgImportHDFFile";
            this.ShowBtnOkCancel = false;
            this.Text = "Import File";
            this.Load += new System.EventHandler(this.DlgImportHDFFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox modelDomainKryptonComboBox;
        private System.Windows.Forms.BindingSource modelDomainBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox kryptonListBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
    }
}
