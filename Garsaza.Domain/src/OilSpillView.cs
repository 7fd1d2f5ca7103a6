/*
 * Holds one record made of an integer ID, a timestamp, a position with depth, integer Status and
 * Mass values, and Visc, Dens and Err values. The string constructor parses each text field:
 * integers go through Convert.ToInt32, and decimals through en-US TryParse. The parsed hour count
 * shifts the given base date. GeoPosition is computed from the stored coordinates on every read
 * rather than kept in a field.
 */
using System;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using System.Globalization;

namespace Garsaza.Domain
{
    public class OilSpillView
    {
        private int _id;
        private DateTime _date;

        private double _lat;
        private double _lon;
        private double _depth;
        private int _status;
        private int _mass;
        private double _visc;
        private double _dens;
        private double _err;

        public virtual int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime DateTime
        {
            get { return _date; }
            set { _date = value; }
        }

        public virtual double Latitude
        {
            get { return _lat; }
            set { _lat = value; }
        }

        public virtual double Longitude
        {
            get { return _lon; }
            set { _lon = value; }
        }

        public virtual double Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        public virtual IPoint GeoPosition
        {
            get
            {
                // Point takes X, Y, Z, so longitude is X and latitude is Y. A fresh Point is built
                // on each read, so changing it does not change the stored fields.
                return new Point(Longitude, Latitude, Depth);
            }
        }

        public virtual int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public virtual int Mass
        {
            get { return _mass; }
            set { _mass = value; }
        }

        public virtual double Visc
        {
            get { return _visc; }
            set { _visc = value; }
        }

        public virtual double Dens
        {
            get { return _dens; }
            set { _dens = value; }
        }

        public virtual double Err
        {
            get { return _err; }
            set { _err = value; }
        }

        public OilSpillView() { }

        public OilSpillView(string id, DateTime date,
			string hours, string latitude, string longitude, string depth, string status, string mass, string visc, string dens, string err)
        {
            // The en-US culture makes '.' the decimal separator whatever the machine's culture is,
            // so "12.5" parses as 12.5 everywhere.
            CultureInfo provider = new CultureInfo("en-US");

            // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for null,
            // unlike the TryParse calls that follow.
            ID = Convert.ToInt32(id);

            double hoursout;
            // If parsing fails, hoursout stays 0 and the date is kept as given; for example, "1.5"
            // applied to 10:00 gives 11:30.
            double.TryParse(hours, NumberStyles.Any, provider, out hoursout);
            DateTime = date.AddHours(hoursout);

            double latout;
            // A failed parse here and below leaves 0 without any error. NumberStyles.Any also
            // accepts thousands separators, currency symbols and parenthesised negatives.
            double.TryParse(latitude, NumberStyles.Any, provider, out latout);
            Latitude = latout;

            double longout;
            double.TryParse(longitude, NumberStyles.Any, provider, out longout);
            Longitude = longout;

            double depthout;
            double.TryParse(depth, NumberStyles.Any, provider, out depthout);
            Depth = depthout;

            // Text such as "3.0" makes these two calls throw, because Convert.ToInt32 needs a
            // plain integer string.
            Status = Convert.ToInt32(status);
            Mass = Convert.ToInt32(mass);

            double viscout;
            double.TryParse(visc, NumberStyles.Any, provider, out viscout);
            Visc = viscout;

            double densout;
            double.TryParse(dens, NumberStyles.Any, provider, out densout);
            Dens = densout;

            double errout;
            double.TryParse(err, NumberStyles.Any, provider, out errout);
            Err = errout;
        }
    }
}
