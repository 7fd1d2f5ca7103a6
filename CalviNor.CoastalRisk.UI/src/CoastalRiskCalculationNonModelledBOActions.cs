/*
 * Supplies a map layer's data, its per-feature style and its query dialog for non-modelled
 * shoreline risk. GetDataAction builds a time window around the display time, gathers (location,
 * time, risk) triples either from the database or from a list given at construction, and keeps one
 * triple per location: the one closest to the display time. Each kept triple becomes a
 * GeoLocationView, which GetVectorStyle colours through the gradient built in the constructor and
 * DoQueryLayerAction lists in a dialog.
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
    /// Layer actions for non-modelled shoreline contamination risk (the twin of
    /// CoastalRiskCalculationModelledBOActions on the non-modelled values and scale): risks from the database
    /// around the display time, or from the simulated list DlgRiskOnDemand gives.
    /// </summary>
    public class CoastalRiskCalculationNonModelledBOActions : IBusinessObjectLayerDataActions
    {
        /// <summary>
        /// Null when built with the parameterless constructor; GetDataAction then reads from the
        /// database instead.
        /// </summary>
        private readonly IList<VesselGeoLocationRiskView> _vesselGeoLocationRiskViews;

        /// <summary>
        /// Static, so every instance and every selected feature outlines with the same pen object.
        /// </summary>
        private static Pen highlightPen = new Pen(Color.Black, 6);

        public bool IsVariableLayer
        {
            get { return true; }
        }

        public bool HasCustomVectorStyle
        {
            get { return true; }
        }

        public LayerStyle LayerStyle { get; set; }

        public CoastalRiskCalculationNonModelledBOActions()
        {
            // The gradient bounds and the below-min / above-max visibility come from the current
            // configuration when the object is built, so later configuration changes do not reach
            // an existing instance.
            LayerStyle = new GradientLayerStyle("Risk", Business.Configuration.CurrentConfiguration.ScaleForNonModelledRiskGradientLayerStyleMinValue, Business.Configuration.CurrentConfiguration.ScaleForNonModelledRiskGradientLayerStyleMaxValue)
            {
                ShowBelowMin = Business.Configuration.CurrentConfiguration.ScaleForNonModelledRiskGradientLayerStyleShowBellowMinValue,
                ShowAboveMax = Business.Configuration.CurrentConfiguration.ScaleForNonModelledRiskGradientLayerStyleShowAboveMaxValue,
                HTMLAboveMaxColor = "Red",
                BaseLineWidth = 3
            };
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the gradient style is set up on this path
        /// too.
        /// </summary>
        public CoastalRiskCalculationNonModelledBOActions(IList<VesselGeoLocationRiskView> vesselGeoLocationRiskViews) : this()
        {
            _vesselGeoLocationRiskViews = vesselGeoLocationRiskViews;
        }

        /// <summary>
        /// Example: display time 12:00 and a maximum offset of 1 h give the window 11:00–13:00,
        /// both ends inclusive. A location with risks at 11:30 and 12:20 shows the 12:20 value (20
        /// min away against 30 min). On a tie, OrderBy is stable, so the first triple in list order
        /// wins.
        /// </summary>
        public IList GetDataAction()
        {
            DateTime from = DateTimeManager.Instance.DisplayTime.Add(-DateTimeManager.Instance.MaxOffsetFromDisplayTime);
            DateTime to = DateTimeManager.Instance.DisplayTime.Add(DateTimeManager.Instance.MaxOffsetFromDisplayTime);
            // (location, time, non-modelled risk) of the window, from the database or the simulated list.
            IList<Tuple<GeoLocation, DateTime, double>> risks;
            if (_vesselGeoLocationRiskViews == null)
            {
                // ToList runs inside the using block, so every row is read before the session is
                // disposed.
                using (var session = BDManagerBaseClass.Instance.NewISessionScope())
                    risks = new CoastalRiskDAL(session).GeoLocationRisk.GetByTimeWindow(from, to)
                        .Select(r => Tuple.Create(r.GeoLocation, r.DateTime, r.GeoLocationRiskValueNonModelled)).ToList();
            }
            else
            {
                // Same inclusive window as the database query, using the simulated integrated
                // non-modelled sum as the value.
                risks = _vesselGeoLocationRiskViews.Where(r => r.DateTimeOfRisk >= from && r.DateTimeOfRisk <= to)
                    .Select(r => Tuple.Create(r.GeoLocation, r.DateTimeOfRisk, r.GeoLocationSumOfIntegratedRiskNonModelled)).ToList();
            }

            // Each location shows the risk nearest to the display time.
            return risks.GroupBy(r => r.Item1)
                .Select(g => g.OrderBy(r => (r.Item2 - DateTimeManager.Instance.DisplayTime).Duration()).First())
                .Select(r => new GeoLocationView(r.Item1.Geometry, r.Item3, r.Item1.Name, r.Item1.ID)).ToList();
        }

        public void DoQueryLayerAction(IList objects)
        {
            // Every object must be a GeoLocationView, or the Cast throws; the dialog is disposed
            // once it closes.
            using (Form dlg = new DlgGeoLocationRiskView(objects.Cast<GeoLocationView>().ToList(), DlgGeoLocationRiskView.VulnerabilityIndexTypes.CoastalPollutedIndex, false))
                dlg.ShowDialog();
        }

        /// <summary>
        /// Builds a new style on each call; only the pen colour depends on the value.
        /// </summary>
        public VectorStyle GetVectorStyle(object obj)
        {
            var geo = (GeoLocationView)obj;
            var vsbs = LayerStyle as IValueBasedLayerStyle;
            // Reached when LayerStyle has been replaced with a style that cannot map a value to a
            // colour.
            if (vsbs == null)
                throw new InvalidOperationException("Invalid Layer Style for Non Modelled Geo Location");

            VectorStyle symbol = new VectorStyle();
            // Line width comes from BaseLineWidth, which is 3 unless LayerStyle has been changed.
            symbol.Line = new Pen(vsbs.GetColor(geo.Value), Convert.ToSingle(LayerStyle.BaseLineWidth));
            symbol.Line.StartCap = LineCap.Triangle;
            symbol.Line.EndCap = LineCap.Triangle;
            symbol.Line.DashCap = DashCap.Flat;
            // Selected features get the shared highlight pen as their outline.
            if (geo.IsSelected)
            {
                symbol.EnableOutline = true;
                symbol.Outline = highlightPen;
            }
            return symbol;
        }
    }
}
