/*
 * Dialog that lists coast zones in a read-only, sortable two-column grid (location label and
 * value). The constructor stores the list and picks the header, caption and icon from the index
 * type. The grid is filled only when the form loads. A null list shows an empty grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.UI.Properties;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.CoastalRisk.UI
{
    /// <summary>
    /// The coast zones a risk layer's query found, with the index or risk value the layer shows.
    /// </summary>
    public class DlgGeoLocationRiskView : GenericForm
    {
        /// <summary>
        /// The first three types each have their own title; CoastalPollutedIndex falls to the
        /// default branch, where the modelled flag picks between two titles.
        /// </summary>
        public enum VulnerabilityIndexTypes { EnvironmentalIndex, SocioEconomicIndex, EcologicalIndex, CoastalPollutedIndex }

        /// <summary>
        /// Only stored here; it is bound to the grid in the Load handler.
        /// </summary>
        private readonly IList<GeoLocationView> geoLocations;
        private KryptonDataGridView kryptonDataGridViewGeoLocations;
        private BindingSource geoLocationViewBindingSource;

        /// <summary>The list is shown as given; the index type and modelled flag choose the title and icon.</summary>
        public DlgGeoLocationRiskView(IList<GeoLocationView> geos, VulnerabilityIndexTypes indexType, bool modelled)
        {
            // Must come first, since it creates the binding source and grid that the Load handler
            // fills.
            InitializeComponent();
            geoLocations = geos;
            switch (indexType)
            {
                case VulnerabilityIndexTypes.EnvironmentalIndex:
                    HeaderText = "Environmental Vulnerability Index";
                    pictureBoxTitleLogo.Image = Resources.EnviromentRisk20;
                    break;
                case VulnerabilityIndexTypes.SocioEconomicIndex:
                    HeaderText = "Socio-Economic Vulnerability Index";
                    pictureBoxTitleLogo.Image = Resources.EconomicRisk20;
                    break;
                case VulnerabilityIndexTypes.EcologicalIndex:
                    HeaderText = "Ecological Vulnerability Index";
                    pictureBoxTitleLogo.Image = Resources.EcologicRisk;
                    break;
                default:
                    HeaderText = modelled ? "Shoreline Contamination Risk (modelled)" : "Shoreline Contamination Risk (non-modelled)";
                    pictureBoxTitleLogo.Image = Resources.GeolocationRisk20;
                    break;
            }
            // Makes the window caption match the header.
            Text = HeaderText;
        }

        /// <summary>
        /// Skipped in the designer. Wrapping the list in a SortableBindingList lets users sort by
        /// clicking a column header.
        /// </summary>
        private void DlgGeoLocationRiskView_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
                geoLocationViewBindingSource.DataSource = new SortableBindingList<GeoLocationView>(geoLocations ?? new List<GeoLocationView>());
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the Location and Value columns appear, bound by
        /// property name. The typeof data source only describes the row type until the Load handler
        /// gives the real list.
        /// </summary>
        private void InitializeComponent()
        {
            this.geoLocationViewBindingSource = new BindingSource();
            this.geoLocationViewBindingSource.DataSource = typeof(GeoLocationView);
            this.kryptonDataGridViewGeoLocations = new KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewGeoLocations)).BeginInit();
            this.SuspendLayout();
            this.kryptonDataGridViewGeoLocations.AllowUserToAddRows = false;
            this.kryptonDataGridViewGeoLocations.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewGeoLocations.AutoGenerateColumns = false;
            this.kryptonDataGridViewGeoLocations.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridViewGeoLocations.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LabelProperty", HeaderText = "Location", Name = "LabelProperty", ReadOnly = true });
            this.kryptonDataGridViewGeoLocations.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Value", HeaderText = "Value", Name = "Value", ReadOnly = true });
            this.kryptonDataGridViewGeoLocations.DataSource = this.geoLocationViewBindingSource;
            this.kryptonDataGridViewGeoLocations.Dock = DockStyle.Fill;
            this.kryptonDataGridViewGeoLocations.Name = "kryptonDataGridViewGeoLocations";
            this.kryptonDataGridViewGeoLocations.ReadOnly = true;
            this.kryptonDataGridViewGeoLocations.RowHeadersVisible = false;
            this.kryptonDataGridViewGeoLocations.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.panel1.Controls.Add(this.kryptonDataGridViewGeoLocations);
            this.panel1.Size = new System.Drawing.Size(485, 343);
            this.ClientSize = new System.Drawing.Size(485, 413);
            this.Name = "DlgGeoLocationRiskView";
            this.Load += new EventHandler(this.DlgGeoLocationRiskView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewGeoLocations)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
