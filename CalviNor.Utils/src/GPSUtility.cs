using System;
using GeoAPI.Geometries;

namespace CalviNor.Utils
{
    /// <summary>Distances on the Earth between geographic coordinates (degrees).</summary>
    public static class GPSUtility
    {
        /// <summary>Mean Earth radius in metres.</summary>
        const double EarthRadius = 6371000.0;

        /// <summary>
        /// Great-circle (haversine) distance in metres between (longitude1, latitude1) and
        /// (longitude2, latitude2), e.g. about 111 km for one degree of longitude at the equator.
        /// </summary>
        public static double CalculateDistanceBetweenGPSCoordinates(double longitude1, double latitude1, double longitude2, double latitude2)
        {
            double lat1 = latitude1 * Math.PI / 180, lat2 = latitude2 * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (longitude2 - longitude1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        /// <summary>Great-circle distance in metres between two points whose X is longitude and Y latitude.</summary>
        public static double CalculateDistanceBetweenGPSCoordinates(IPoint point1, IPoint point2)
        {
            return CalculateDistanceBetweenGPSCoordinates(point1.X, point1.Y, point2.X, point2.Y);
        }

        /// <summary>Length in metres of a line of geographic coordinates: the sum of its segments' great-circle distances.</summary>
        public static double CalculateDistanceAlongGPSLine(ILineString line)
        {
            double total = 0;
            var coordinates = line.Coordinates;
            for (int i = 1; i < coordinates.Length; i++)
                total += CalculateDistanceBetweenGPSCoordinates(coordinates[i - 1].X, coordinates[i - 1].Y, coordinates[i].X, coordinates[i].Y);
            return total;
        }
    }
}
