/*
 * A report dialog where the user picks one parameter and sees its time series values over the base
 * dialog's date range. On load it fills the parameter combo from a short-lived database session
 * and disables every panel when the list comes back empty. On generate it picks an .rdlc layout
 * from the application name and builds one TimeseriesValuesByParameterView. It binds that view and
 * its MsTsv collection as two named report data sources, then hands off to the base click handler.
 * Any exception raised while generating is shown in a message box rather than propagated.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.Plugins.Modules.EnvironmentalMonitoring.Reports
{
    public class DlgByParameterReport : DlgReportBase
    {
        #region atributos
        /// <summary>
        /// Application name given at construction. It is compared with ApplicationName values to
        /// decide the detection-limit checkbox visibility and the report layout.
        /// </summary>
        private string application;
        #endregion atributos
        #region eventos
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox parameterKryptonComboBox;
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        /// <summary>
        /// The designer sets this checked by default. Load makes it visible for ActionLand, but its
        /// Checked value is passed to the view for every application.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxShowLimits;
        #endregion eventos
        #region construtores
        public DlgByParameterReport(string application)
        {
            InitializeComponent();
            this.application = application;

        }
        #endregion construtores
        #region eventos
        private void DlgByParameterReport_Load(object sender, EventArgs e)
        {
            if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionLand))
                kryptonCheckBoxShowLimits.Visible = true;
            // The session is disposed at the end of the using block, so the parameter list is
            // fetched and bound entirely inside it.
            using (PT.FrameworkIntegration.DAL.ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(
                        false))
            {
                ISharedDAL sharedDAL = new SharedDAL(sessionScope);
                this.parameterBindingSource.DataSource = sharedDAL.Parameter.GetSortByDisplayName();
            }
            // An empty parameter list shows a warning and disables all panels, leaving the user
            // nothing to configure.
            if (parameterBindingSource.Count == 0)
            {
                MessageBox.Show(Resources.DlgByParameterReport_DlgByParameterReport_Load_No_Parameters_found_in_database,
                    Resources.DlgByParameterReport_DlgByParameterReport_Load_Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.disableAllPanels(false);
            }
        }

        public override void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The base date check returning false exits before the viewer is cleared or
                // touched.
                if (!this.CheckValidDates())
                    return;

                //Reportviewer
                ReportViewer.LocalReport.DataSources.Clear();
                ReportViewer.LocalReport.DisplayName = this.Text;
                // The report path and both data sources are assigned after Reset, so they apply to
                // the reset report.
                ReportViewer.Reset();

                // MOHID, ActionBeach and ActionFlood each have their own layout file. Every other
                // name, ActionLand included, falls to the generic layout.
                if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.MOHID))
                    ReportViewer.LocalReport.ReportPath = "Reports\\TimeSeriesValueByParameterMOHID.rdlc";
                else if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionBeach))
                    ReportViewer.LocalReport.ReportPath = "Reports\\TimeSeriesValueByParameterActionBeach.rdlc";
                else if (application == ApplicationName.GetCalviNorApplicationName(CalviNorApplications.ActionFlood))
                    ReportViewer.LocalReport.ReportPath = "Reports\\TimeSeriesValueByParameterActionFlood.rdlc";
                else
                    ReportViewer.LocalReport.ReportPath = "Reports\\TimeSeriesValueByParameter.rdlc";
                // Current is the combo's selected item. If it is null, reading parameter.ID
                // throws, and the catch below reports it.
                Parameter parameter = parameterBindingSource.Current as Parameter;
                var tsvbpv = new TimeseriesValuesByParameterView();
                tsvbpv.ParameterID = parameter.ID;
                tsvbpv.ShowDetectionLimit = kryptonCheckBoxShowLimits.Checked;
                // The view is filled for StartInstant..FinalInstant here. This must run before
                // MsTsv is read for the second data source.
                tsvbpv.CalculateModel(this.StartInstant, this.FinalInstant);

                IList<TimeseriesValuesByParameterView> dataSource = new List<TimeseriesValuesByParameterView>();
                dataSource.Add(tsvbpv);

                // Both data source names must match the dataset names declared in every .rdlc
                // layout chosen above.
                ReportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CalviNor_Shared_Business_Views_TimeseriesValuesByParameterView",
                dataSource));

                ReportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CalviNor_Shared_Business_Views_TimeSeriesValueView",
                tsvbpv.MsTsv));

                // The base handler runs last, once the path and data sources are in place.
                base.kryptonButtonGenerateReport_Click(sender, e);
            }
            catch (Exception exception)
            {
                // The error text is the resource message followed by the full exception string,
                // stack trace included.
                MessageBox.Show(Resources.
                   DlgByParameterReport_kryptonButtonGenerateReport_Click_ +
                    exception.ToString(),
                    Resources.DlgByParameterReport_kryptonButtonGenerateReport_Click_ERRO,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion eventos

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgByParameterReport));
            this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parameterKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxShowLimits = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport.Panel)).BeginInit();
            this.kryptonHeaderGroupConfigReport.Panel.SuspendLayout();
            this.kryptonHeaderGroupConfigReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral.Panel)).BeginInit();
            this.kryptonHeaderGroupGeral.Panel.SuspendLayout();
            this.kryptonHeaderGroupGeral.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroupConfigReport
            // 
            resources.ApplyResources(this.kryptonHeaderGroupConfigReport, "kryptonHeaderGroupConfigReport");
            this.kryptonHeaderGroupConfigReport.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupConfigReport.ValuesPrimary.Heading");
            this.kryptonHeaderGroupConfigReport.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupConfigReport.ValuesPrimary.Image")));
            // 
            // kryptonHeaderGroupGeral
            // 
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonCheckBoxShowLimits);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroupGeral.Panel.Controls.Add(this.parameterKryptonComboBox);
            resources.ApplyResources(this.kryptonHeaderGroupGeral, "kryptonHeaderGroupGeral");
            this.kryptonHeaderGroupGeral.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupGeral.ValuesPrimary.Heading");
            this.kryptonHeaderGroupGeral.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupGeral.ValuesPrimary.Image")));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image =  CalviNor.Plugins.Modules.EnvironmentalMonitoring.Properties.Resources.ReportByParameter;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(CalviNor.Shared.Domain.Parameter);
            // 
            // parameterKryptonComboBox
            // 
            this.parameterKryptonComboBox.DataSource = this.parameterBindingSource;
            this.parameterKryptonComboBox.DisplayMember = "DisplayName";
            this.parameterKryptonComboBox.DropDownWidth = 300;
            resources.ApplyResources(this.parameterKryptonComboBox, "parameterKryptonComboBox");
            this.parameterKryptonComboBox.Name = "parameterKryptonComboBox";
            this.parameterKryptonComboBox.ValueMember = "DisplayName";
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonCheckBoxShowLimits
            // 
            this.kryptonCheckBoxShowLimits.Checked = true;
            this.kryptonCheckBoxShowLimits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxShowLimits.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxShowLimits, "kryptonCheckBoxShowLimits");
            this.kryptonCheckBoxShowLimits.Name = "kryptonCheckBoxShowLimits";
            this.kryptonCheckBoxShowLimits.Values.Text = resources.GetString("kryptonCheckBoxShowLimits.Values.Text");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Timeseries By Parameter Report";
            this.Name = "DlgByParameterReport";
            this.TabText = "Report: By Parameter";
            this.Load += new System.EventHandler(this.DlgByParameterReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport.Panel)).EndInit();
            this.kryptonHeaderGroupConfigReport.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupConfigReport)).EndInit();
            this.kryptonHeaderGroupConfigReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral.Panel)).EndInit();
            this.kryptonHeaderGroupGeral.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupGeral.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupGeral)).EndInit();
            this.kryptonHeaderGroupGeral.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterKryptonComboBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #endregion
    }
}
