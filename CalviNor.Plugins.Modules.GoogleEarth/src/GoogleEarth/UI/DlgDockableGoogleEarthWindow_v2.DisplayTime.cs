/*
 * Keeps a Google Earth view in step with a shared display time and gathers timestamps from freshly
 * loaded KML nodes. Instance_DisplayTimeChanged reads the min, max and current display times from
 * DateTimeManager.Instance and writes them out as KML time primitives.
 * kmlTreeView1_ChildNodesLoaded reads the time primitive of each child of the last root node that
 * has either of the two ApiType values below. It then passes the collected dates to
 * loadKmlGroundOverlayImage.
 */
namespace CalviNor.GoogleEarth.UI
{
    using CalviNor.GIS.UI;
    using CalviNor.Utils;
    using ComponentFactory.Krypton.Toolkit;
    using FC.GEPluginCtrls;
    using GeoAPI.Geometries;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {
        /// <summary>
        /// Children of either ApiType are the only ones whose time primitive is read.
        /// </summary>
        private const ApiType TimedFeatureApiType = (ApiType)117;
        private const ApiType TimedContainerApiType = (ApiType)155;

        private void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent while googleEarthLoadingKmlFile is true.
                if (!googleEarthLoadingKmlFile)
                {
                    // A null MaxDisplayTime or MinDisplayTime throws here, and the empty catch
                    // below swallows it.
                    DateTime maxTime = DateTimeManager.Instance.MaxDisplayTime.Value;
                    DateTime minTime = DateTimeManager.Instance.MinDisplayTime.Value;
                    // Steps back hourly from max while still at or after min. With max 12:00 and
                    // min 09:30, it runs for 12:00, 11:00 and 10:00, and each span ends at max.
                    for (DateTime dt = maxTime; dt >= minTime; dt = dt.AddHours(-1))
                    {
                        String beginTimeIsoString = dt.ToString("yyyy-MM-dd") + "T" + dt.ToString("HH:mm:ss");//"2016-07-23T00:00:00"
                        String endTimeIsoString = DateTimeManager.Instance.MaxDisplayTime.Value.ToString("yyyy-MM-dd") + "T" + DateTimeManager.Instance.MaxDisplayTime.Value.ToString("HH:mm:ss");//"2016-07-23T00:00:00"
                        dynamic kmlTimeSpan = ge.createTimeSpan("");
                        kmlTimeSpan.getBegin().set(beginTimeIsoString);
                        kmlTimeSpan.getEnd().set(endTimeIsoString);
                        ge.getTime().setTimePrimitive(kmlTimeSpan);
                    }

                    // This timestamp is set after the loop, so it is the last primitive applied.
                    dynamic kmlTimeStamp = ge.createTimeStamp(DateTime.Now.Ticks.ToString());
                    string when = DateTimeManager.Instance.DisplayTime.ToString("yyyy-MM-dd") + "T" + DateTimeManager.Instance.DisplayTime.ToString("HH:mm:ss");
                    kmlTimeStamp.getWhen().set(when);
                    ge.getTime().setTimePrimitive(kmlTimeStamp);
                }
            }
            catch { }
        }
        private void kmlTreeView1_ChildNodesLoaded(object sender, EventArgs e)
        {
            IList<DateTime> dts = new List<DateTime>();
            // Needs at least one root node, since Count - 1 is -1 on an empty tree. Only direct
            // children are scanned.
            var parentNode = kmlTreeView1.Nodes[kmlTreeView1.Nodes.Count - 1];
            if (parentNode.Nodes.Count > 0)
            {
                foreach(KmlTreeViewNode node in parentNode.Nodes)
                {
                    if (node.ApiType == TimedFeatureApiType)
                    {
                        dynamic TimePrimitive = node.ApiObject.getTimePrimitive();
                        DateTime dt = GEHelpers.ConvertGETimeStampToDateTime(TimePrimitive);
                        dts.Add(dt);
                    }
                    else if (node.ApiType == TimedContainerApiType)
                    {
                        dynamic TimePrimitive = node.ApiObject.getTimePrimitive();
                        DateTime dt = GEHelpers.ConvertGETimeStampToDateTime(TimePrimitive);
                        dts.Add(dt);
                    }
                }
            }
            // Unsubscribes so this runs once per subscription. The list can be empty.
            kmlTreeView1.ChildNodesLoaded -= kmlTreeView1_ChildNodesLoaded;
            loadKmlGroundOverlayImage(dts);
            Console.WriteLine("ola");
        }
    }
}
