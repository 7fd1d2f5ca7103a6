using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Reporting.WinForms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// Base of the report windows (dockable): a header strip (panel2: pictureBox1 and the header text),
    /// on the left the configuration column kryptonHeaderGroupConfigReport holding the report's own
    /// choices (kryptonHeaderGroupGeral, filled by each report), the period (start and final instants)
    /// and the "Generate Report" button, and on the right the report viewer. A report overrides
    /// kryptonButtonGenerateReport_Click to set the report and its data sources, then calls the base,
    /// which shows it.
    /// </summary>
    public class DlgReportBase : DockContent
    {
        protected KryptonPanel panel1;
        protected Panel panel2;
        protected PictureBox pictureBox1;
        protected KryptonHeaderGroup kryptonHeaderGroupConfigReport;
        protected KryptonHeaderGroup kryptonHeaderGroupGeral;
        private KryptonHeaderGroup kryptonHeaderGroupPeriod;
        private KryptonLabel kryptonLabelHeader;
        private KryptonLabel kryptonLabelStart;
        private KryptonLabel kryptonLabelFinal;
        private KryptonDateTimePicker kryptonDateTimePickerStart;
        private KryptonDateTimePicker kryptonDateTimePickerFinal;
        private KryptonButton kryptonButtonGenerateReport;
        private ReportViewer reportViewer1;

        public DlgReportBase()
        {
            panel1 = new KryptonPanel { Dock = DockStyle.Fill };
            panel2 = new Panel { Dock = DockStyle.Top, Height = 56 };
            pictureBox1 = new PictureBox { Dock = DockStyle.Left, Width = 56, SizeMode = PictureBoxSizeMode.CenterImage };
            kryptonLabelHeader = new KryptonLabel { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold) };
            panel2.Controls.Add(kryptonLabelHeader);
            panel2.Controls.Add(pictureBox1);

            kryptonHeaderGroupConfigReport = new KryptonHeaderGroup { Dock = DockStyle.Left, Width = 320 };
            kryptonHeaderGroupConfigReport.ValuesPrimary.Heading = "Report";
            kryptonHeaderGroupGeral = new KryptonHeaderGroup { Dock = DockStyle.Fill };
            kryptonHeaderGroupGeral.ValuesPrimary.Heading = "General";

            kryptonHeaderGroupPeriod = new KryptonHeaderGroup { Dock = DockStyle.Bottom, Height = 130 };
            kryptonHeaderGroupPeriod.ValuesPrimary.Heading = "Period";
            kryptonLabelStart = new KryptonLabel { Location = new Point(8, 12), AutoSize = true };
            kryptonLabelStart.Values.Text = "Start:";
            kryptonLabelFinal = new KryptonLabel { Location = new Point(8, 44), AutoSize = true };
            kryptonLabelFinal.Values.Text = "End:";
            kryptonDateTimePickerStart = new KryptonDateTimePicker { Location = new Point(60, 10), Width = 230, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Value = DateTime.Today.AddMonths(-1) };
            kryptonDateTimePickerFinal = new KryptonDateTimePicker { Location = new Point(60, 42), Width = 230, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Value = DateTime.Today.AddDays(1) };
            kryptonHeaderGroupPeriod.Panel.Controls.AddRange(new Control[] { kryptonLabelStart, kryptonDateTimePickerStart, kryptonLabelFinal, kryptonDateTimePickerFinal });

            kryptonButtonGenerateReport = new KryptonButton { Dock = DockStyle.Bottom, Height = 32 };
            kryptonButtonGenerateReport.Values.Text = "Generate Report";
            kryptonButtonGenerateReport.Click += (sender, e) => kryptonButtonGenerateReport_Click(sender, e);

            kryptonHeaderGroupConfigReport.Panel.Controls.Add(kryptonHeaderGroupGeral);
            kryptonHeaderGroupConfigReport.Panel.Controls.Add(kryptonHeaderGroupPeriod);
            kryptonHeaderGroupConfigReport.Panel.Controls.Add(kryptonButtonGenerateReport);

            reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };
            panel1.Controls.Add(reportViewer1);
            panel1.Controls.Add(kryptonHeaderGroupConfigReport);

            Controls.Add(panel1);
            Controls.Add(panel2);
            ClientSize = new Size(900, 600);
        }

        /// <summary>The report viewer the report is shown in.</summary>
        public ReportViewer ReportViewer
        {
            get { return reportViewer1; }
        }

        /// <summary>The title shown in the header strip.</summary>
        public string HeaderText
        {
            get { return kryptonLabelHeader.Values.Text; }
            set { kryptonLabelHeader.Values.Text = value; }
        }

        /// <summary>The start of the report's period.</summary>
        public DateTime StartInstant
        {
            get { return kryptonDateTimePickerStart.Value; }
            set { kryptonDateTimePickerStart.Value = value; }
        }

        /// <summary>The end of the report's period.</summary>
        public DateTime FinalInstant
        {
            get { return kryptonDateTimePickerFinal.Value; }
            set { kryptonDateTimePickerFinal.Value = value; }
        }

        /// <summary>Whether the period is valid (start before end); tells the user when it is not.</summary>
        protected bool CheckValidDates()
        {
            if (StartInstant < FinalInstant)
                return true;
            MessageBox.Show("The start of the period must come before its end.", "Invalid period", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>Shows the report the derived window has set up (its report path and data sources).</summary>
        public virtual void kryptonButtonGenerateReport_Click(object sender, EventArgs e)
        {
            ReportViewer.RefreshReport();
        }

        /// <summary>Enables (true) or disables (false) the period and the generate button; the report's choices stay usable.</summary>
        protected void disablePanels(bool enabled)
        {
            kryptonHeaderGroupPeriod.Enabled = enabled;
            kryptonButtonGenerateReport.Enabled = enabled;
        }

        /// <summary>Enables (true) or disables (false) the whole configuration column.</summary>
        protected void disableAllPanels(bool enabled)
        {
            disablePanels(enabled);
            kryptonHeaderGroupConfigReport.Enabled = enabled;
        }
    }
}
