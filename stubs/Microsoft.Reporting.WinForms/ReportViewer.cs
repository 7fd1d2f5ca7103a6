// Stand-in for Microsoft.Reporting.WinForms (ReportViewer, not served): there is no RDLC renderer.
// The viewer shows the report it is handed as data: a title with the report's display name and
// layout file, and one tab per data source with its rows in a grid.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        /// <summary>The data set name the report layout refers to.</summary>
        public string Name { get; set; }

        /// <summary>The rows: a list, an enumerable, a DataTable or a BindingSource.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        /// <summary>The .rdlc layout file (kept and shown; not rendered).</summary>
        public string ReportPath { get; set; }

        public string DisplayName { get; set; }

        internal event EventHandler Refreshed;

        /// <summary>Shows the current data sources again.</summary>
        public void Refresh()
        {
            if (Refreshed != null)
                Refreshed(this, EventArgs.Empty);
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly Label title;
        private readonly TabControl tabs;
        private LocalReport localReport;

        public ReportViewer()
        {
            tabs = new TabControl { Dock = DockStyle.Fill };
            title = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            Controls.Add(tabs);
            Controls.Add(title);
            SetLocalReport(new LocalReport());
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>Drops the report: a new, empty LocalReport replaces it and the view is cleared.</summary>
        public void Reset()
        {
            SetLocalReport(new LocalReport());
            ShowReport();
        }

        /// <summary>Shows the report's data sources.</summary>
        public void RefreshReport()
        {
            ShowReport();
        }

        private void SetLocalReport(LocalReport report)
        {
            if (localReport != null)
                localReport.Refreshed -= LocalReport_Refreshed;
            localReport = report;
            localReport.Refreshed += LocalReport_Refreshed;
        }

        private void LocalReport_Refreshed(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void ShowReport()
        {
            title.Text = (localReport.DisplayName ?? string.Empty) +
                         (string.IsNullOrEmpty(localReport.ReportPath) ? string.Empty : "  (" + localReport.ReportPath + ")");
            tabs.SuspendLayout();
            foreach (TabPage page in tabs.TabPages)
                page.Dispose();
            tabs.TabPages.Clear();
            foreach (ReportDataSource source in localReport.DataSources)
            {
                TabPage page = new TabPage(source.Name ?? string.Empty);
                DataGridView grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                    DataSource = AsBindable(source.Value)
                };
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }
            tabs.ResumeLayout();
        }

        /// <summary>A grid data source for the value: lists and tables as they are, other enumerables copied.</summary>
        private static object AsBindable(object value)
        {
            if (value == null || value is IList || value is IListSource)
                return value;
            IEnumerable items = value as IEnumerable;
            if (items == null)
                return new ArrayList { value };
            ArrayList list = new ArrayList();
            foreach (object item in items)
                list.Add(item);
            return list;
        }
    }
}
