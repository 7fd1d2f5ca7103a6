/*
 * Holds one mass value recorded for a geographic location at a given moment; the constructor sets
 * all three properties, and each stays settable afterwards.
 */
using CalviNor.CoastalRisk.Domain;
using GeoAPI.Geometries;
using System;
using System.ComponentModel.DataAnnotations;

namespace CalviNor.CoastalRisk.Business
{
    public class GeoLocationMassView
    {
        public DateTime DateTime { get; set; }
        public GeoLocation GeoLocation { get; set; }
        public double MassValue { get; set; }        

        public GeoLocationMassView(DateTime dateTime, GeoLocation geoLocation, double massValue)
        {
            DateTime = dateTime;
            GeoLocation = geoLocation;
            MassValue = massValue;
        }
    }
}
