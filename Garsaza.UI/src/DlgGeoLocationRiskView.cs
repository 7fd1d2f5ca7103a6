/*
 * Shows a list of geo locations, each with one risk value, in a sortable grid. The caller picks
 * the kind of risk with one of three flags and may pass the rows in already. Nothing is read until
 * the Load handler runs. On Load the first flag that is true sets the title, header and icon. If
 * no rows were passed in, the handler builds them from the data layer and then binds the list
 * through a SortableBindingList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using Garsaza.DAL;
using Garsaza.Business;
using Garsaza.UI.Properties;
using CalviNor.Utils;

namespace Garsaza.UI
{
    public partial class DlgGeoLocationRiskView : GenericForm
    {
        /// <summary>
        /// Rows for the grid. If the caller passes a list, Load uses it as is and reads nothing
        /// from the data layer.
        /// </summary>
        private IList<GeoLocationView> geoLocations;
        /// <summary>
        /// The three mode flags are checked in this order, so if more than one is true, the
        /// earliest one wins.
        /// </summary>
        private bool showRiskAmbiental = false;
        private bool showRiskSocioEconomic = false;
        private bool showGeoRisk = false;

        /// <summary>
        /// With no arguments the list stays null and all flags stay false, so Load chooses no mode
        /// and fetches nothing.
        /// </summary>
        public DlgGeoLocationRiskView()
        {
            InitializeComponent();
        }

        #region Public members
       /// <summary>
       /// Only stores its arguments; all data access waits until Load.
       /// </summary>
       public DlgGeoLocationRiskView(IList<GeoLocationView> geos = null, bool isAmbiental = false, bool isSocialEconomic = false, bool isNonModelling = false)
        {
            InitializeComponent();
            this.geoLocations = geos;
            this.showRiskAmbiental = isAmbiental;
            this.showRiskSocioEconomic = isSocialEconomic;
            this.showGeoRisk = isNonModelling;
        }       

        #endregion
        #region Form events

        /// <summary>
        /// Form Load action - populate dataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgGeoLocationRisk_Load(object sender, EventArgs e)
        {
            // Keeps the designer from running data-layer code while it draws the form.
            if (!DesignMode)
            {
                if (showRiskAmbiental)
                {
                    this.Text = "Ambiental Risk Index";
                    this.HeaderText = "Ambiental Risk";
                    pictureBoxTitleLogo.Image = Resources.AmbientakRisk;
                    // Only a null list starts a query, so an empty list from the caller still
                    // shows an empty grid.
                    if (geoLocations == null)
                    {
                        geoLocations = new List<GeoLocationView>();

                        // Opens the data layer on the form's scope, which comes from GenericForm.
                        IGarsazaDAL target = new GarsazaDAL(scope);
                        IList<Garsaza.Domain.GeoLocationIndexes> indexes = target.GeoLocationIndexes.GetAllActiveGeoLocation();
                        foreach (Garsaza.Domain.GeoLocationIndexes geoIndex in indexes)
                        {
                            // Each active location becomes one row that carries its ambiental
                            // index with its geometry, name and ID.
                            geoLocations.Add(new GeoLocationView(geoIndex.GeoLocation.Geometry, geoIndex.AmbientalIndex, geoIndex.GeoLocation.Name, geoIndex.GeoLocation.ID));
                        }
                    }
                }
                else if (showRiskSocioEconomic)
                {
                    this.Text = "Socio-Economic Risk Index";
                    this.HeaderText = "Socio-Economic";
                    pictureBoxTitleLogo.Image = Resources.SocioEconomicRisk;
                    if (geoLocations == null)
                    {
                        geoLocations = new List<GeoLocationView>();

                        IGarsazaDAL target = new GarsazaDAL(scope);
                        IList<Garsaza.Domain.GeoLocationIndexes> indexes = target.GeoLocationIndexes.GetAllActiveGeoLocation();
                        foreach (Garsaza.Domain.GeoLocationIndexes geoIndex in indexes)
                        {
                            // Same active-location query as the ambiental branch, but each row
                            // takes the socio-economic index instead.
                            geoLocations.Add(new GeoLocationView(geoIndex.GeoLocation.Geometry, geoIndex.SocioEconomicIndex, geoIndex.GeoLocation.Name, geoIndex.GeoLocation.ID));
                        }
                    }
                }
                else if (showGeoRisk)
                {
                    this.Text = "Geo Location Risk Index";
                    this.HeaderText = "Geo Location";
                    pictureBoxTitleLogo.Image = Resources.AreaAtRisk;
                    if (geoLocations == null)
                    {
                        geoLocations = new List<GeoLocationView>();

                        IGarsazaDAL target = new GarsazaDAL(scope);
                        // This mode reads every GeoLocationRisk record with GetAll, not the active
                        // index query, and uses each record's RiskValue.
                        IList<Garsaza.Domain.GeoLocationRisk> indexes = target.GeoLocationRisk.GetAll();
                        foreach (Garsaza.Domain.GeoLocationRisk risk in indexes)
                        {
                            geoLocations.Add(new GeoLocationView(risk.GeoLocation.Geometry, risk.RiskValue, risk.GeoLocation.Name, risk.GeoLocation.ID));
                        }
                    }
                }
                // populate BindingSource
                geoLocationViewBindingSource.DataSource =
                     new SortableBindingList<GeoLocationView>(geoLocations);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container exists only if the form created components, so
            // it is checked for null before Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
