using System;
using System.Globalization;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>
    /// One oil particle of a MOHID particle (.tro) file at one instant, and the location it came nearest to; not
    /// stored. Built from the columns of its line: numbers with a "." decimal point; an unreadable number is 0,
    /// an unreadable id or status throws.
    /// </summary>
    public class OilSpillParticle
    {
        public int ID { get; set; }
        public DateTime DateTime { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Depth { get; set; }
        public int Status { get; set; }
        public double Mass { get; set; }
        public double Visc { get; set; }
        public double Dens { get; set; }
        public double Err { get; set; }

        /// <summary>The nearest active location (set by the reader of the file).</summary>
        public GeoLocation GeoLocationAssociated { get; set; }

        /// <summary>X longitude, Y latitude, Z depth.</summary>
        public IPoint GeoPosition
        {
            get { return new Point(Longitude, Latitude, Depth); }
        }

        public OilSpillParticle()
        {
        }

        /// <param name="hours">Hours after date of the particle's instant.</param>
        public OilSpillParticle(string id, DateTime date, string hours, string latitude, string longitude, string depth,
            string status, string mass, string visc, string dens, string err)
        {
            ID = Convert.ToInt32(id);
            DateTime = date.AddHours(Number(hours));
            Latitude = Number(latitude);
            Longitude = Number(longitude);
            Depth = Number(depth);
            Status = Convert.ToInt32(status);
            Mass = Number(mass);
            Visc = Number(visc);
            Dens = Number(dens);
            Err = Number(err);
        }

        private static double Number(string text)
        {
            double value;
            double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
