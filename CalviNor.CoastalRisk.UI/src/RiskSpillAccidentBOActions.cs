/*
 * Supplies the data, point symbols and click handling for a map layer of vessel accident risk.
 * GetDataAction reads views from a VesselRiskView built for DisplayTime with a configured back
 * window, or filters a list of vessel risks given to the constructor. Each view is drawn as an
 * image picked from a risk level of 1 to 5 that a configured table derives from its risk value.
 * Underway vessels use a separate image set, rotated by course. DoQueryLayerAction shows the
 * clicked views in a modal dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.DAL;
using CalviNor.CoastalRisk.Domain;
using CalviNor.Utils;
using CalviNor.VehicleTracking.Domain;
using PT.FrameworkIntegration.DAL;
using SharpMap.Layers;
using SharpMap.Styles;

namespace CalviNor.CoastalRisk.UI
{
    public class RiskSpillAccidentBOActions : IBusinessObjectLayerDataActions
    {
        public bool IsVariableLayer
        {
            get { return true; }
        }

        public GIS.LayerManager.Style.LayerStyle LayerStyle { get; set; }

        public IList GetDataAction()
        {
            VesselRiskView vesselRiskView = null;

            if (_vesselRisks == null)
            {
                using (var session = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    ICoastalRiskDAL coastalRiskDAL = new CoastalRiskDAL(session);

                    // The back window is whole minutes from configuration: a
                    // VesselBackWindowMinutes of 15 gives a TimeSpan of 0:15:00 looking back from
                    // DisplayTime.
                    vesselRiskView = new VesselRiskView(DateTimeManager.Instance.DisplayTime,
                        new TimeSpan(0, Convert.ToInt32(Business.Configuration.CurrentConfiguration.VesselBackWindowMinutes), 0));
                }

                var updatedVesselRiskViews = new List<VesselRiskView>();

                // The views are returned as the same objects, changed in place. Vehicle is set to
                // null on both the view and its VehiclePosition, so later code cannot reach the
                // vehicle through them, and a view whose VehiclePosition is null would throw here.
                foreach (var vesselRisk in vesselRiskView.VesselRiskViews)
                {
                    vesselRisk.Vehicle = null;
                    vesselRisk.VehiclePosition.Vehicle = null;
                    updatedVesselRiskViews.Add(vesselRisk);
                }

                return updatedVesselRiskViews as IList;
            }
            else
            {
                IList<VesselRiskView> vesselRiskViews = new List<VesselRiskView>();

                foreach (var vesselRisk in _vesselRisks)
                {
                    // The nested ifs form an inclusive window: with DisplayTime 12:00 and an
                    // offset of 10 minutes, risks from 11:50 to 12:10 pass. There is no per-vessel
                    // reduction, so a vessel with several risks in the window yields several
                    // views.
                    if (vesselRisk.DateTimeOfRisk >= DateTimeManager.Instance.DisplayTime.Add(-DateTimeManager.Instance.MaxOffsetFromDisplayTime))
                        if (vesselRisk.DateTimeOfRisk <= DateTimeManager.Instance.DisplayTime.Add(DateTimeManager.Instance.MaxOffsetFromDisplayTime))
                        {
                            // The view's value is IntegratedRiskValueNonModelled, and its status
                            // is copied from the position's VehicleStatusType.
                            vesselRiskViews.Add(new VesselRiskView(vesselRisk.DateTimeOfRisk, vesselRisk.IntegratedRiskValueNonModelled, vesselRisk.VehiclePosition, vesselRisk.VehiclePosition.VehicleStatusType));
                        }
                }

                return vesselRiskViews as IList;
            }
        }

        public void DoQueryLayerAction(IList objects)
        {
            // Cast throws if any clicked item is not a VesselRiskView. The modal dialog is
            // disposed when ShowDialog returns.
            Form dlg = new DlgVesselRiskView(objects.Cast<VesselRiskView>().Select(obj => obj).ToList(), "Vessel Risk");

            using (dlg)
            {
                dlg.ShowDialog();
            }
        }

        public VectorStyle GetVectorStyle(object obj)
        {
            return riskSpillAccidentSymbolProvider((VesselRiskView)obj);
        }

        /// <summary>
        /// Static 2-pixel black pen shared by all instances; it draws the small highlight ring on
        /// selected symbols.
        /// </summary>
        static Pen highlightPen = new Pen(Color.Black, 2);

        VectorStyle riskSpillAccidentSymbolProvider(VesselRiskView vesselRisk)
        {
            VectorStyle symbol = new VectorStyle();
            var isHighlighted = vesselRisk.IsSelected;
            var riskLevel = getVesselRiskLevel(vesselRisk.RiskValue);

            // if underway VehiclePositionStatusTypes == Underway
            if (vesselRisk.VehiclePositionStatusType == VehiclePosition.VehicleStatusTypes.Underway)
            {
                // Course minus 90 degrees: a course of 90 gives rotation 0, and a course of 0
                // gives -90.
                symbol.SymbolRotation = (float)(vesselRisk.VehiclePosition.Course - 90);
                symbol.Symbol = getVesselRiskSymbolUnderway(riskLevel, isHighlighted);
                symbol.SymbolOffset = new PointF(-2, 0);
            }
            else
            {
                // Any status other than Underway gets an unrotated anchored symbol with no offset.
                symbol.Symbol = getVesselRiskSymbolAnchored(riskLevel, isHighlighted);
                symbol.SymbolOffset = new PointF(0, 0);
            }

            return symbol;
        }

        /// <summary>
        /// The configured relation table turns a raw risk value into a level. The symbol getters
        /// match only exactly 1 through 5, so any other result selects the not-defined image.
        /// </summary>
        private double getVesselRiskLevel(double value)
        {
            return CoastalRiskHandler.GetValueFromListRelationKeyFromTo(Business.Configuration.CurrentConfiguration.RiskSpillAccidentsShipRepresentationScaleTableRelation, value);
        }

        private Image getVesselRiskSymbolUnderway(double value, bool highlighted)
        {
            Image image;

            // Exact double equality: a level of 2.5 matches none of the branches and falls through
            // to the not-defined image.
            if (value == 1)
                image = Properties.Resources.RiskLevelGreenLightUnderway;
            else if (value == 2)
                image = Properties.Resources.RiskLevelGreenDarkUnderway;
            else if (value == 3)
                image = Properties.Resources.RiskLevelYellowUnderway;
            else if (value == 4)
                image = Properties.Resources.RiskLevelOrangeUnderway;
            else if (value == 5)
                image = Properties.Resources.RiskLevelRedUnderway;
            else
                image = Properties.Resources.RiskLevelNotDefinedUnderway;

            // Draws a 2 by 2 ring centred on the image itself. For a 20 by 20 image the bounding
            // box starts at (9, 9).
            if (highlighted)
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.DrawEllipse(highlightPen, image.Width / 2 - 1, image.Height / 2 - 1, 2, 2);
                }
            }
            return image;
        }

        /// <summary>
        /// Same level-to-image mapping as the underway variant, using the anchored image set for
        /// levels 1 to 5.
        /// </summary>
        private Image getVesselRiskSymbolAnchored(double value, bool highlighted)
        {
            Image image;

            if (value == 1)
                image = Properties.Resources.RiskLevelGreenLightAnchored;
            else if (value == 2)
                image = Properties.Resources.RiskLevelGreenDarkAnchored;
            else if (value == 3)
                image = Properties.Resources.RiskLevelYellowAnchored;
            else if (value == 4)
                image = Properties.Resources.RiskLevelOrangeAnchored;
            else if (value == 5)
                image = Properties.Resources.RiskLevelRedAnchored;
            else
                image = Properties.Resources.RiskLevelNotDefinedUnderway;

            if (highlighted)
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.DrawEllipse(highlightPen, image.Width / 2 - 1, image.Height / 2 - 1, 2, 2);
                }
            }
            return image;
        }

        public bool HasCustomVectorStyle
        {
            get { return true; }
        }

        /// <summary>
        /// Leaves _vesselRisks null, so GetDataAction takes the VesselRiskView path. LayerStyle
        /// also stays null, which is harmless because this class never reads it.
        /// </summary>
        public RiskSpillAccidentBOActions()
        {
        }

        // This version is used for simulating risk in the table
        private readonly IList<VesselRisk> _vesselRisks;

        /// <summary>
        /// Does not chain to the parameterless constructor. The list is kept by reference and
        /// re-filtered against the current DisplayTime on every GetDataAction.
        /// </summary>
        public RiskSpillAccidentBOActions(IList<VesselRisk> vesselRisk)
        {
            _vesselRisks = vesselRisk;
        }
    }
}
