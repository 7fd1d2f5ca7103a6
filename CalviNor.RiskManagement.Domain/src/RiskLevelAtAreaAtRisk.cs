/*
 * Persists, through NHibernate attribute mapping, one row linking an area at risk to a risk level
 * and a logical test, each held as a foreign-key column.
 */
using NHibernate.Mapping.Attributes;
using CalviNor.LogicalTests.Domain;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate's UPDATE statements write only the columns that changed.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RiskLevelAtAreaAtRisk
    {
        private long _id;
        private AreaAtRisk _areaAtRisk;
        private RiskLevel _level;
        private CalviNor.LogicalTests.Domain.LogicalTest _logicalTest;

        /// <summary>
        /// The native generator lets the database assign the ID on insert.
        /// </summary>
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [ManyToOne(Name = "AreaAtRisk", Column = "AREAATRISK_ID")]
        public virtual AreaAtRisk AreaAtRisk
        {
            get { return _areaAtRisk; }
            set { _areaAtRisk = value; }
        }

        [ManyToOne(Name = "RiskLevel", Column = "RISKLEVEL_ID")]
        public virtual RiskLevel RiskLevel
        {
            get { return _level; }
            set { _level = value; }
        }

        [ManyToOne(Name = "LogicalTest", Column = "LOGICALTEST_ID")]
        public virtual LogicalTest LogicalTest
        {
            get { return _logicalTest; }
            set { _logicalTest = value; }
        }

        /// <summary>
        /// NHibernate needs this parameterless constructor to create instances when loading rows.
        /// </summary>
        public RiskLevelAtAreaAtRisk()
        {   
        }

        /// <summary>
        /// Only the area is set here; RiskLevel and LogicalTest stay null until assigned.
        /// </summary>
        public RiskLevelAtAreaAtRisk(AreaAtRisk areaAtRisk)
        {
            this.AreaAtRisk = areaAtRisk;
        }
    }
}
