/*
 * Exposes the dockable window's Google Earth plugin instance `ge` to callers for reading and
 * setting the camera view and its time span, checking the plugin version, and moving to a fixed
 * look-at. Each public method forwards to GEHelpers or KmlHelpers with the same `ge`, and Dispose
 * releases the form's components before the base DockContent cleanup.
 */
using System;


using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using FC.GEPluginCtrls;


namespace CalviNor.GoogleEarth.UI
{
    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {
        public void MethodInTest()
        {
            // Create the look-at object
            dynamic view;
            // The current time's tick count is passed as the look-at's id string.
            view = ge.createLookAt(DateTime.Now.Ticks.ToString());


            view.setLatitude(36.584207);
            view.setLongitude(-121.754322);
            view.setRange(5000.0);

            ge.getView().setAbstractView(view);
        }

        

        public object GetCameraViewPosition()
        {
            return (GEHelpers.GetCameraViewPosition(ge));
        }

        public object GetTime()
        {

            object ss = GEHelpers.GetDateTimeFromCameraViewPosition(ge);
            // A Boolean result from the helper is mapped to null, and any other value is returned
            // unchanged.
            if (ss is Boolean)
                return null;
            else
                return ss;
        }


        public void SetCameraViewPosition(double latitude, double longitude,
            double altitude, AltitudeMode altitudeMode, double heading,
            double tilt, double roll)
        {
            KmlHelpers.CreateCameraViewPosition(ge, latitude, longitude, altitude: altitude,
                altitudeMode: altitudeMode, heading: heading, tilt: tilt, roll: roll, setView: true);
        }

        public void SetGEDate(DateTime? dateTimeStart, DateTime? dateTimeEnd)
        {
            // Only the end date chooses the branch. The start is cast to DateTime in both
            // branches, so it must be non-null, and a null end passes null as the end string.
            if (dateTimeEnd != null)
                GEHelpers.SetDateTimeOnCameraViewPosition(ge,
                 GEHelpers.ConvertDateTimeToGEDateTimeString((DateTime)dateTimeStart),
                 GEHelpers.ConvertDateTimeToGEDateTimeString((DateTime)dateTimeEnd));
            else
                GEHelpers.SetDateTimeOnCameraViewPosition(ge,
                GEHelpers.ConvertDateTimeToGEDateTimeString((DateTime)dateTimeStart), null);

        }



        public bool CheckGoogleEarthPluginVersion()
        {

            string GoogleEarthPluginVersion = GEHelpers.GetGoogleEarthPluginVersion(ge);
            string[] AvailabliltyArrary = GoogleEarthPluginVersion.Split('.');
            // Returns true for 6.1 or a later 6.x, or for any major version of 7 and above. For
            // example, "6.0.3" gives false and "6.2.1" gives true.
            if ((Convert.ToInt16(AvailabliltyArrary[0]) == 6 && Convert.ToInt16(AvailabliltyArrary[1]) >= 1) || (Convert.ToInt16(AvailabliltyArrary[0]) >= 7))
                return true;
            else
                return false;
        }

        public static bool IsPluginInstalled()
        {
            return true;
        }

       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }




    
}
