// Stand-in for FC.GEPluginCtrls (not served): helpers that drive the Google Earth plugin object.
// The stand-in plugin (GEPlugin) has no view, camera or tours, so they change nothing; the getters answer
// "nothing to read" the way the callers expect (false for no camera view or time, "0.0" for the plugin version).
using System;
using System.Globalization;

namespace FC.GEPluginCtrls
{
    public enum AltitudeMode
    {
        ClampToGround = 0,
        RelativeToGround = 1,
        Absolute = 2,
        ClampToSeaFloor = 4,
        RelativeToSeaFloor = 5
    }

    /// <summary>Kinds of plugin objects a tree node holds.</summary>
    public enum ApiType
    {
        None = 0,
        KmlPlacemark,
        KmlPhotoOverlay,
        KmlTour
    }

    /// <summary>The KML type names as ApiType values.</summary>
    public static class KmlType
    {
        public const ApiType TOUR = ApiType.KmlTour;
    }

    public enum UnitSystem
    {
        Kilometres,
        Miles
    }

    public static class GEHelpers
    {
        public static void SetHistoricalImageryVisible(dynamic ge, bool visible)
        {
        }

        public static void ToggleMediaPlayer(dynamic ge, dynamic feature)
        {
        }

        public static void ToggleMediaPlayer(dynamic ge, dynamic feature, bool visible)
        {
        }

        public static void FlyToObject(dynamic ge, dynamic feature)
        {
        }

        public static void SetDateTimeOnCameraViewPosition(dynamic ge, dynamic timePrimitive)
        {
        }

        public static void SetDateTimeOnCameraViewPosition(dynamic ge, string begin, string end)
        {
        }

        /// <summary>The camera, or false when there is none to read.</summary>
        public static object GetCameraViewPosition(dynamic ge)
        {
            return false;
        }

        /// <summary>The time shown, or false when there is none to read.</summary>
        public static object GetDateTimeFromCameraViewPosition(dynamic ge)
        {
            return false;
        }

        /// <summary>The plugin's clock; without the plugin, the present moment.</summary>
        public static DateTime GetTimeFromGoogleEarthPlugin(dynamic ge)
        {
            return DateTime.Now;
        }

        /// <summary>Reads a plugin KmlTimeStamp's "when" (xsd:dateTime text).</summary>
        public static DateTime ConvertGETimeStampToDateTime(dynamic timeStamp)
        {
            string when = timeStamp.getWhen().get();
            return DateTime.Parse(when, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        /// <summary>The xsd:dateTime text the plugin takes, e.g. 2016-07-23T00:00:00Z.</summary>
        public static string ConvertDateTimeToGEDateTimeString(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        public static string GetGoogleEarthPluginVersion(dynamic ge)
        {
            return "0.0";
        }
    }

    public static class KmlHelpers
    {
        public static dynamic CreatePoint(dynamic ge, double latitude = 0, double longitude = 0, double altitude = 0,
            AltitudeMode altitudeMode = AltitudeMode.RelativeToGround)
        {
            return null;
        }

        public static dynamic CreatePlacemark(dynamic ge, dynamic geometry)
        {
            return null;
        }

        public static dynamic CreateCameraViewPosition(dynamic ge, double latitude, double longitude, double altitude = 0,
            AltitudeMode altitudeMode = AltitudeMode.RelativeToGround, double heading = 0, double tilt = 0,
            double roll = 0, bool setView = true)
        {
            return null;
        }
    }
}
