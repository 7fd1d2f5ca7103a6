using CalviNor.GIS.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using WeifenLuo.WinFormsUI.Docking;
using FC.GEPluginCtrls;

namespace CalviNor.GoogleEarth.UI
{
    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {

        #region KML GROUND OVERLAYS METHODS
        /// <summary>
        /// Blocks the calling thread in sleep loops until the overlays report as streamed or the
        /// bounded wait runs out. Any exception is only written to debug output, including the one
        /// from indexing an empty list.
        /// </summary>
        private void loadKmlGroundOverlayImage(IList<DateTime> instants)
        {
            if (instants.Count > 1)
            {
                //x seconds for each image, subtract x seconds to the beginning date to get the end date of the time stamp, show it from  1 by 1.
                //change end and begin.
                var timeSpan = (instants[0] - instants[1]).Duration();
                // Duration() makes the gap positive in either order. With instants at 12:00 and
                // 12:30, each frame ends 30 minutes after its own instant.
                foreach (DateTime day in instants)
                {

                    var startTime = day;
                    var endTime = startTime.Add(timeSpan);

                    dynamic timePrimitive = ge.createTimeSpan("");

                    //set end and begin to the current img's time stamp
                    timePrimitive.getBegin().set(startTime.ToString("yyyy-MM-dd") + "T" + startTime.ToString("HH:mm:ss"));
                    timePrimitive.getEnd().set(endTime.ToString("yyyy-MM-dd") + "T" + endTime.ToString("HH:mm:ss"));
                    ge.getTime().setTimePrimitive(timePrimitive);

                    //wait for the image to load completely
                    var streamingPercentage = 0.0;
                    // Polls every 100 ms until the plugin reports at least 59 percent streamed
                    // before moving to the next instant, for at most 30 seconds (300 polls), as
                    // this runs on the window's thread.
                    for (var polls = 0; streamingPercentage < 59.0 && polls < 300; polls++)
                    {
                        streamingPercentage = (double)ge.getStreamingPercent();
                        Console.WriteLine( startTime + " : " + streamingPercentage.ToString("N2") );
                        Thread.Sleep(100);
                    }
                }

                //set default map to begin
                //reset the default times
                var defaultEnd = instants[0].Add(timeSpan);
                // After stepping through all instants, the view returns to the first instant's
                // window.
                dynamic defaultTimePrimitive = ge.createTimeSpan("");
                defaultTimePrimitive.getBegin().set(instants[0].ToString("yyyy-MM-dd") + "T" + instants[0].ToString("HH:mm:ss"));
                defaultTimePrimitive.getEnd().set(defaultEnd.ToString("yyyy-MM-dd") + "T" + defaultEnd.ToString("HH:mm:ss"));
                ge.getTime().setTimePrimitive(defaultTimePrimitive);
                
            }
            else
            {
                try
                {

                    //the images have a begin and an end.
                    //for each set of images, clear the map and show the new stamp
                    var startDate = instants[0];
                    // With a single instant this is the same as startDate.
                    var endDate   = instants[instants.Count - 1];
                    
                    var timeBegin = startDate.ToString("yyyy-MM-dd") + "T" + startDate.ToString("HH:mm:ss");
                    dynamic timePrimitiveDefault = ge.createTimeStamp("");
                    timePrimitiveDefault.getWhen().set(timeBegin);

                    var timeEnd = endDate.ToString("yyyy-MM-dd") + "T" + endDate.ToString("HH:mm:ss");
                    dynamic timePrimitiveEnd = ge.createTimeStamp("");
                    timePrimitiveEnd.getWhen().set(timeEnd);

                    var refreshMap = false;
                    // At most 100 passes, as this runs on the window's thread; instants still under
                    // the threshold then stay as they are.
                    for (var passes = 0; !refreshMap && passes < 100; passes++)
                    {
                        // Stays true only if every remaining instant reaches the threshold in this
                        // pass.
                        refreshMap = true;
                        var toRemove = new List<DateTime>();

                        ge.getTime().setTimePrimitive(timePrimitiveEnd);

                        Thread.Sleep(this.googleEarthMapRefreshRate);

                        foreach (var day in instants)
                        {
                            startDate = day;
                            var timeStamp     = startDate.ToString("yyyy-MM-dd") + "T" + startDate.ToString("HH:mm:ss");
                            dynamic timestamp = ge.createTimeStamp("");
                            timestamp.getWhen().set(timeStamp);
                            ge.getTime().setTimePrimitive(timestamp);

                            Thread.Sleep(250);

                            //keep looping until the image is completely loaded.
                            var streamingPercentage = (float)ge.getStreamingPercent();
                            // A reading under 59 percent keeps the outer loop running for another
                            // pass.
                            if (streamingPercentage >= 59.0)
                            {
                                toRemove.Add(startDate);
                            }
                            else 
                                refreshMap = false;

                        }

                        if (toRemove.Count > 0)
                        {
                            // Removal is deferred until after the foreach, because changing the
                            // list while enumerating it would throw. This removes items from the
                            // caller's list.
                            foreach (var day in toRemove)
                            {
                                instants.Remove(day);
                            }
                        }

                        // Shows the first instant as it was on entry, before startDate was reused
                        // in the loop.
                        ge.getTime().setTimePrimitive(timePrimitiveDefault);//refresh map

                    }

                    
                }
                catch (Exception e)
                {
                    Debug.Write("Error on loading images to ge! " + e.ToString());
                }
            }
        }
        #endregion

        /******************************************************************************************
         * 
        * KML GROUND OVERLAYS - END
        * 
        * ******************************************************************************************/


    }
}//ns
