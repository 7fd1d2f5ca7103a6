/*
 * Supplies the data, line styling and click handling for a map layer of modelled coastal
 * contamination risk. GetDataAction collects risk records within DisplayTime plus or minus
 * MaxOffsetFromDisplayTime. They come from the database, or from a list of vessel geo-location
 * risk views given to the constructor. For each geo location it keeps the record nearest
 * DisplayTime and wraps it as a GeoLocationView carrying the modelled risk value. GetVectorStyle
 * colours each view from that value through the value-based layer style the constructor installs.
 * DoQueryLayerAction shows the clicked views in a modal dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.DAL;
using CalviNor.CoastalRisk.Domain;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;
using SharpMap.Layers;
using SharpMap.Styles;

namespace CalviNor.CoastalRisk.UI
{
    /// <summary>
    /// Both constructors set LayerStyle to a gradient style; replacing it with a style that is not
    /// an IValueBasedLayerStyle makes every GetVectorStyle call throw.
    /// </summary>
    public class CoastalRiskCalculationModelledBOActions : IBusinessObjectLayerDataActions
    {
        public bool IsVariableLayer
        {
            get { return true; }
        }

        public LayerStyle LayerStyle { get; set; }

        /// <summary>
        /// The time window is inclusive at both ends: with DisplayTime 12:00 and
        /// MaxOffsetFromDisplayTime 30 minutes, records from 11:30 to 12:30 are kept on either
        /// path.
        /// </summary>
        public IList GetDataAction()
        {
            IList<GeoLocationRisk> geoLocationRisks;

            // A null list means the parameterless constructor was used. Data is then read through
            // a new session scope, which is disposed only after ToList has materialized the query.
            if (_vesselGeoLocationRiskViews == null)
            {
                using (var session = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    ICoastalRiskDAL coastalRiskDAL = new CoastalRiskDAL(session);

                    geoLocationRisks = coastalRiskDAL.GeoLocationRisk.GetByTimeWindow(DateTimeManager.Instance.DisplayTime.Add(-DateTimeManager.Instance.MaxOffsetFromDisplayTime), DateTimeManager.Instance.DisplayTime.Add(DateTimeManager.Instance.MaxOffsetFromDisplayTime)).ToList();
                }
            }
            else
            {
                // Simulation path: each view is rebuilt as a GeoLocationRisk, copying both the
                // non-modelled and the modelled components, and then filtered by the same window
                // as the database query.
                geoLocationRisks = _vesselGeoLocationRiskViews.Select(risk => new GeoLocationRisk(risk.DateTimeOfRisk,
                    risk.GeoLocation,
                    risk.GeoLocationSumOfIntegratedRiskNonModelled,
                    risk.GeoRiskCollisionShipToShipNonModelled,
                    risk.GeoRiskPortCollisionNonModelled,
                    risk.GeoRiskGroundingNonModelled,
                    risk.GeoRiskDriftGroundingNonModelled,
                    risk.GeoRiskFounderingNonModelled,
                    risk.GeoRiskGroundingDuringNavigationNonModelled,
                    risk.GeoLocationSumOfIntegratedRiskModelled,
                    risk.GeoRiskCollisionShipToShipModelled,
                    risk.GeoRiskPortCollisionModelled,
                    risk.GeoRiskGroundingModelled,
                    risk.GeoRiskDriftGroundingModelled,
                    risk.GeoRiskFounderingModelled,
                    risk.GeoRiskGroundingDuringNavigationModelled)).ToList()
                    .Where(c => c.DateTime >= DateTimeManager.Instance.DisplayTime.Add(-DateTimeManager.Instance.MaxOffsetFromDisplayTime) &&
                                c.DateTime <= DateTimeManager.Instance.DisplayTime.Add(DateTimeManager.Instance.MaxOffsetFromDisplayTime)).ToList();
            }

            var filteredGeoLocations = new List<GeoLocationRisk>(); ;

            // Reduces to one record per location. For example, with DisplayTime 12:00, records at
            // 11:40 and 12:10 have distances of 20 and 10 minutes, so 12:10 is kept. OrderBy is
            // stable, so on a tie the record earlier in the list wins. An empty input yields an
            // empty list.
            foreach (var gr in geoLocationRisks.GroupBy(x => x.GeoLocation))
            {
                filteredGeoLocations.Add(gr.OrderBy(x => (x.DateTime - DateTimeManager.Instance.DisplayTime).Duration()).First());
            }

            // Only the modelled risk value is passed on, and it is the value
            // geoLocationRiskSymbolProvider colours by.
            var geoLocationsView = filteredGeoLocations.Select<GeoLocationRisk, GeoLocationView>(geo => new GeoLocationView(geo.Geometry, geo.GeoLocationRiskValueModelled, geo.LabelProperty, geo.GeoLocation.ID)).ToList() as IList;
            return geoLocationsView;
        }

        public void DoQueryLayerAction(IList objects)
        {
            IList<GeoLocationView> list = new List<GeoLocationView>();

            // A single item is converted with 'as', so a non-GeoLocationView becomes a null entry.
            // Two or more items go through Cast, which throws InvalidCastException instead. An
            // empty list takes the else branch and reaches the dialog empty.
            if (objects.Count == 1)
            {
                GeoLocationView geo = objects[0] as GeoLocationView;
                list.Add(geo);
            }
            else
            {
                list = objects.Cast<GeoLocationView>().Select(gl => gl).ToList();
            }

            // The using block disposes the dialog once the modal ShowDialog call returns.
            Form dlg = new DlgGeoLocationRiskView(list, DlgGeoLocationRiskView.VulnerabilityIndexTypes.CoastalPollutedIndex, true);

            using (dlg)
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for anything other than a GeoLocationView.
        /// </summary>
        public VectorStyle GetVectorStyle(object obj)
        {
            return geoLocationRiskSymbolProvider((GeoLocationView)obj);
        }

        /// <summary>
        /// Static, so one 6-pixel black pen is shared by all instances and reused as the outline of
        /// every selected item.
        /// </summary>
        private static Pen highlightPen = new Pen(Color.Black, 6);

        /// <summary>
        /// Builds a line pen coloured by vsbs.GetColor(geo.Value), with a width of BaseLineWidth (3
        /// from the constructor) and triangle caps.
        /// </summary>
        VectorStyle geoLocationRiskSymbolProvider(GeoLocationView geo)
        {
            VectorStyle symbol = new VectorStyle();
            var vsbs = LayerStyle as IValueBasedLayerStyle;
            if (vsbs != null)
            {
                symbol.Line = new Pen(vsbs.GetColor(geo.Value), Convert.ToSingle(LayerStyle.BaseLineWidth));
                symbol.Line.StartCap = LineCap.Triangle;
                symbol.Line.EndCap = LineCap.Triangle;
                symbol.Line.DashCap = DashCap.Flat;
            }
            else
            {
                // Reached when LayerStyle is null or does not implement IValueBasedLayerStyle.
                throw new InvalidOperationException("Invalid Layer Style for Non Modelled Geo Location");
            }

            // Selection adds the black outline on top of the risk-coloured line rather than
            // replacing its colour.
            if (geo.IsSelected)
            {
                symbol.EnableOutline = true;
                symbol.Outline = highlightPen;
            }

            return symbol;
        }

        public bool HasCustomVectorStyle
        {
            get { return true; }
        }

        public CoastalRiskCalculationModelledBOActions()
        {
            // The minimum and maximum come from configuration and bound the gradient that GetColor
            // maps values onto.
            LayerStyle = new GradientLayerStyle("Risk", Business.Configuration.CurrentConfiguration.ScaleForModelledRiskGradientLayerStyleMinValue, Business.Configuration.CurrentConfiguration.ScaleForModelledRiskGradientLayerStyleMaxValue)
            {
                ShowBelowMin = Business.Configuration.CurrentConfiguration.ScaleForNonModelledRiskGradientLayerStyleShowBellowMinValue,
                ShowAboveMax = Business.Configuration.CurrentConfiguration.ScaleForModelledRiskGradientLayerStyleShowAboveMaxValue,
                HTMLAboveMaxColor = "Red",
                BaseLineWidth = 3
            };
        }

        // This version is used for simulating risk in the table
        private readonly IList<VesselGeoLocationRiskView> _vesselGeoLocationRiskViews;

        /// <summary>
        /// Chains to the parameterless constructor so the simulation instance gets the same
        /// gradient style. The list is stored by reference, so later changes to it show up in the
        /// next GetDataAction.
        /// </summary>
        public CoastalRiskCalculationModelledBOActions(IList<VesselGeoLocationRiskView> vesselGeoLocationRiskViews) : this()
        {
            _vesselGeoLocationRiskViews = vesselGeoLocationRiskViews;
        }
    }
}
