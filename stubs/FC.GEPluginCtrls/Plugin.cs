// Stand-in for the Google Earth plugin object (not served: the browser plugin no longer exists): the object
// GEWebBrowser hands over with PluginReady, with the members the Google Earth window calls. They answer
// plainly: there is no imagery (everything asked is streamed, 100 %) and no view to change (controls,
// clock and view take what is set and show nothing), time primitives keep the dates set on them, and the
// tour player plays nothing (its tour lasts 0 s, so it is always at its end).
namespace FC.GEPluginCtrls
{
    public class GEPlugin
    {
        private readonly GETime time = new GETime();
        private readonly GETourPlayer tourPlayer = new GETourPlayer();
        private readonly GEView view = new GEView();

        public int VISIBILITY_HIDE { get { return 0; } }
        public int VISIBILITY_SHOW { get { return 1; } }
        public int VISIBILITY_AUTO { get { return 2; } }

        public GETime getTime() { return time; }

        public GETourPlayer getTourPlayer() { return tourPlayer; }

        public GEView getView() { return view; }

        /// <summary>Percentage of the imagery in view that has arrived: with none to fetch, all of it.</summary>
        public double getStreamingPercent() { return 100.0; }

        public KmlTimeSpan createTimeSpan(string id) { return new KmlTimeSpan(); }

        public KmlTimeStamp createTimeStamp(string id) { return new KmlTimeStamp(); }

        public KmlLookAt createLookAt(string id) { return new KmlLookAt(); }
    }

    /// <summary>A control of the plugin's view (time slider, tour player); nothing is shown.</summary>
    public class GEControl
    {
        public void setVisibility(int value) { }
    }

    /// <summary>The plugin's clock and its slider; there is no imagery to show at the time set.</summary>
    public class GETime
    {
        private readonly GEControl control = new GEControl();

        public GEControl getControl() { return control; }

        public void setTimePrimitive(object value) { }
    }

    /// <summary>The tour player: it has no tour to play, so it is always at its end (0 s of 0 s).</summary>
    public class GETourPlayer
    {
        private readonly GEControl control = new GEControl();

        public GEControl getControl() { return control; }

        public void play() { }

        public void pause() { }

        public double getCurrentTime() { return 0.0; }

        public double getDuration() { return 0.0; }
    }

    /// <summary>The view; there is no camera to move.</summary>
    public class GEView
    {
        public void setAbstractView(object value) { }
    }

    /// <summary>A KML date (xsd:dateTime text).</summary>
    public class KmlDateTime
    {
        private string value = string.Empty;

        public void set(string text) { value = text; }

        public string get() { return value; }
    }

    public class KmlTimeSpan
    {
        private readonly KmlDateTime begin = new KmlDateTime();
        private readonly KmlDateTime end = new KmlDateTime();

        public KmlDateTime getBegin() { return begin; }

        public KmlDateTime getEnd() { return end; }
    }

    public class KmlTimeStamp
    {
        private readonly KmlDateTime when = new KmlDateTime();

        public KmlDateTime getWhen() { return when; }
    }

    public class KmlLookAt
    {
        public void setLatitude(double value) { }

        public void setLongitude(double value) { }

        public void setRange(double value) { }
    }
}
