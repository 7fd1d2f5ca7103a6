/*
 * Maps one dated set of three vulnerability index values as an NHibernate entity, tied to its
 * owning location through a required many-to-one link. The location is loaded eagerly with the
 * indexes (Lazy false), and DynamicUpdate makes updates write only the columns that changed.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>The environmental, socio-economic and ecological vulnerability indexes of a location from a date on.</summary>
    [Class(DynamicUpdate = true, EntityName = "CoastalRiskGeoLocationIndexes")]
    public class GeoLocationIndexes
    {
        /// <summary>
        /// The "native" generator lets the database assign the key on insert, so new instances keep
        /// ID 0 until saved.
        /// </summary>
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual DateTime DateTime { get; set; }

        [Property]
        public virtual double EnvironmentalIndex { get; set; }

        [Property]
        public virtual double SocioEconomicIndex { get; set; }

        [Property]
        public virtual double EcologicalIndex { get; set; }

        /// <summary>The owner (GeoLocation.AddIndex sets it).</summary>
        [ManyToOne(Column = "GEOLOCATIONINDEXESLIST_ID", NotNull = true, Lazy = Laziness.False, EntityName = "CoastalRiskGeoLocation")]
        public virtual GeoLocation GeoLocation { get; set; }

        /// <summary>
        /// Parameterless constructor for NHibernate to build instances when it loads rows.
        /// </summary>
        public GeoLocationIndexes()
        {
        }

        /// <summary>
        /// Leaves ID and GeoLocation unset; GeoLocation must be assigned before saving, since its
        /// column is mapped NotNull.
        /// </summary>
        public GeoLocationIndexes(DateTime dateTime, double environmentalIndex, double socioEconomicIndex, double ecologicalIndex)
        {
            DateTime = dateTime;
            EnvironmentalIndex = environmentalIndex;
            SocioEconomicIndex = socioEconomicIndex;
            EcologicalIndex = ecologicalIndex;
        }
    }
}
