// Stand-in for FC.GEPluginCtrls.Geo (not served): coordinates and the great-circle maths the Google
// Earth window's test routine calls (distances by haversine or spherical law of cosines, bearings).
using System;

namespace FC.GEPluginCtrls.Geo
{
    public class Coordinate
    {
        private const double EarthRadiusKilometres = 6378.137;

        public Coordinate(double latitude, double longitude, double altitude, AltitudeMode altitudeMode)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            AltitudeMode = altitudeMode;
        }

        /// <summary>From a plugin point or placemark; a null object (no plugin) gives 0, 0.</summary>
        public Coordinate(dynamic feature)
        {
            if (feature == null)
                return;
            Latitude = (double)feature.getLatitude();
            Longitude = (double)feature.getLongitude();
            Altitude = (double)feature.getAltitude();
        }

        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public double Altitude { get; private set; }
        public AltitudeMode AltitudeMode { get; private set; }

        public double Distance(Coordinate destination, bool useHaversine, UnitSystem units)
        {
            double lat1 = Maths.ConvertDegreesToRadians(Latitude), lat2 = Maths.ConvertDegreesToRadians(destination.Latitude);
            double dLat = lat2 - lat1;
            double dLon = Maths.ConvertDegreesToRadians(destination.Longitude - Longitude);
            double angle;
            if (useHaversine)
            {
                double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
                angle = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            }
            else
            {
                angle = Math.Acos(Math.Max(-1, Math.Min(1, Math.Sin(lat1) * Math.Sin(lat2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(dLon))));
            }
            double kilometres = angle * EarthRadiusKilometres;
            return units == UnitSystem.Miles ? Maths.ConvertKilometresToMiles(kilometres) : kilometres;
        }

        /// <summary>Bearing in degrees (0..360) at the start of the great circle to the destination.</summary>
        public double BearingInitial(Coordinate destination)
        {
            double lat1 = Maths.ConvertDegreesToRadians(Latitude), lat2 = Maths.ConvertDegreesToRadians(destination.Latitude);
            double dLon = Maths.ConvertDegreesToRadians(destination.Longitude - Longitude);
            double y = Math.Sin(dLon) * Math.Cos(lat2);
            double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
            return (Maths.ConvertRadiansToDegrees(Math.Atan2(y, x)) + 360) % 360;
        }

        /// <summary>Bearing in degrees (0..360) on arrival at the destination.</summary>
        public double BearingFinal(Coordinate destination)
        {
            return (destination.BearingInitial(this) + 180) % 360;
        }
    }
}

namespace FC.GEPluginCtrls
{
    public static class Maths
    {
        private const double KilometresPerMile = 1.609344;

        public static double ConvertKilometresToMiles(double kilometres)
        {
            return kilometres / KilometresPerMile;
        }

        public static double ConvertMilesToKilometres(double miles)
        {
            return miles * KilometresPerMile;
        }

        public static double ConvertDegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public static double ConvertRadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }
    }
}
