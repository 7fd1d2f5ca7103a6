using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI.Properties;
using PT.FrameworkIntegration.DAL;
using SharpMap.Layers;
using SharpMap.Styles;
using System.Drawing;
using System.Collections.Generic;

namespace CalviNor.Shared.UI
{
    /// <summary>
    /// Supplies the data, the click action and the per-station marker style for the "Monitoring
    /// Stations" map layer.
    /// </summary>
    public class MonitoringStationBOActions : IBusinessObjectLayerDataActions
    {
        /// <summary>
        /// Indicates whether the selected actions should produce
        /// a new layer or modify existing one. 
        /// </summary>
        public bool IsVariableLayer { get { return false; } }

        #region IBusinessObjectLayerDataActions Members

        public CalviNor.GIS.LayerManager.Style.LayerStyle LayerStyle
        {
            get;
            set;
        }

        /// <summary>
        /// This method determines how to get the data
        /// </summary>
        public IList GetDataAction()
        {
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                // Only stations with ShowOnMap set are loaded; the list is built before the
                // session scope is disposed.
                var query = new SharedDAL(session).MonitoringStation.GetAll().Where(x => x.ShowOnMap);
                return query.ToList();
            };
        }

        /// <summary>
        /// Defines the action to be launched 
        /// after clicking in the "consult" button.
        /// </summary>
        public void DoQueryLayerAction(IList objects)
        {
            // The same session stays open while the dialog is shown, so the dialog works on
            // objects attached to it.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                Form form;
                // Exactly one object opens the detail dialog; any other count, including zero,
                // opens the list dialog.
                if (objects.Count == 1)
                {
                    // The "as" cast yields null for a non-station object, which is then passed to
                    // Reconnect.
                    var monitoringStation = (objects[0] as MonitoringStation);
                    // The station came from a session that is already closed, so it is reattached
                    // before the dialog uses it.
                    session.Reconnect(monitoringStation);
                    form = new DlgMonitoringStationAddOrEdit(session, monitoringStation);
                }
                else //List type
                {
                    // The objects are copied into a BindingList; a non-station item makes Cast
                    // throw here.
                    IList<MonitoringStation> bindingList = new BindingList<MonitoringStation>(objects.Cast<MonitoringStation>().ToList());
                    // Reattached as the single station is (an edit reads its time series).
                    foreach (var monitoringStation in bindingList)
                        session.Reconnect(monitoringStation);
                    form = new DlgMonitoringStation(session, bindingList);
                }
                // Whichever dialog was chosen is disposed once ShowDialog returns.
                using (form)
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Defines the possible styles and the style to
        /// be used for each object. Example of code usage:
        /// //if the evacuated flag is true
        ///    //use the red marker
        ///    if ((o as Flood).Evacuated == true)
        ///        vectorStyle.Symbol = Properties.Resources.RedMarker;
        ///    //else, if the above condition is not true
        ///    else
        ///        //use the blue marker
        ///        vectorStyle.Symbol = Properties.Resources.BlueMarker;
        /// </summary>
        /// <returns>the vector style.</returns>
        public VectorStyle GetVectorStyle(object obj)
        {
            var toRet = new VectorStyle();
            toRet.EnableOutline = true;
            toRet.Outline = new Pen(Color.DarkBlue);
            toRet.Fill = null;

            // The direct cast throws if obj is not a MonitoringStation.
            switch (((MonitoringStation)(obj)).StationType)
            {
                case MonitoringStation.MonitoringStationTypes.WaterQuality:
                    // Every marker uses the same offset of 6 right and 10 up, so the symbol sits
                    // relative to the point.
                    toRet.SymbolOffset = new PointF(6, -10);
                    toRet.Symbol = Resources.BlueMarker;
                    break;
                case MonitoringStation.MonitoringStationTypes.Climatic:
                    toRet.SymbolOffset = new PointF(6, -10);
                    toRet.Symbol = Resources.YellowMarker;
                    break;
                case MonitoringStation.MonitoringStationTypes.Soil:
                    toRet.SymbolOffset = new PointF(6, -10);
                    toRet.Symbol = Resources.RedMarker;
                    break;
                case MonitoringStation.MonitoringStationTypes.Erosion:
                    toRet.SymbolOffset = new PointF(6, -10);
                    toRet.Symbol = Resources.GreenMarker;
                    break;
                // Type None keeps the default symbol, with no offset and no marker.
                case MonitoringStation.MonitoringStationTypes.None:
                    break;
                // Unknown types fall back to the green marker, the same as Erosion.
                default:
                    toRet.SymbolOffset = new PointF(6, -10);
                    toRet.Symbol = Resources.GreenMarker;
                    break;
            }

            return toRet;
        }

        /// <summary>
        /// Stating if the concrete actions class has
        /// some custom vector style.
        /// </summary>
        public bool HasCustomVectorStyle
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
