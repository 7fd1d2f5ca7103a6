/*
 * Holds an ambiental index and a socio-economic index taken at one date for one GeoLocation, and
 * NHibernate mapping attributes store it as a table row. Each property is virtual and only wraps a
 * private field, and updates send only the columns that changed.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace Garsaza.Domain
{
    [Class(DynamicUpdate = true)]
    public class GeoLocationIndexes
    {
        private long m_id;
        private DateTime m_dateTime;
        private double m_ambientalIndex;
        private double m_solcioEconomicIndex;
        private GeoLocation m_geoLocation;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        [Property]
        public virtual DateTime DateTime
        {
            get { return m_dateTime; }
            set { m_dateTime = value; }
        }

        [Property]
        public virtual double AmbientalIndex
        {
            get { return m_ambientalIndex; }
            set { m_ambientalIndex = value; }
        }

        [Property]
        public virtual double SocioEconomicIndex
        {
            get { return m_solcioEconomicIndex; }
            set { m_solcioEconomicIndex = value; }
        }

        /// <summary>
        /// The GEOLOCATIONINDEXESLIST_ID foreign key is declared not null, so a GeoLocation must be
        /// assigned before the record is saved.
        /// </summary>
        [ManyToOne(Name = "GeoLocation", Column = "GEOLOCATIONINDEXESLIST_ID", NotNull = true)]
        public virtual GeoLocation GeoLocation
        {
            get { return m_geoLocation; }
            set { m_geoLocation = value; }
        }

        public GeoLocationIndexes()
        { }

        /// <summary>
        /// Leaves GeoLocation unset, so the caller has to attach it afterwards to meet the not-null
        /// mapping above.
        /// </summary>
        public GeoLocationIndexes(DateTime date, double ambientalIndex, double solcioEconomicIndex)
        {
            DateTime = date;
            AmbientalIndex = ambientalIndex;
            SocioEconomicIndex = solcioEconomicIndex;
        }

    }
}
