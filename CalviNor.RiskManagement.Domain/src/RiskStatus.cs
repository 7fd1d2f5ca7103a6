using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// The risk level of an area (its RiskEvolution) on a date. Daily statuses are dated at 12:00.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RiskStatus
    {
        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        DateTime date;

        [Property]
        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        RiskLevel riskLevel;

        [ManyToOne(Column = "RISKLEVEL_ID")]
        public virtual RiskLevel RiskLevel
        {
            get { return riskLevel; }
            set { riskLevel = value; }
        }

        AreaAtRisk riskEvolution;

        /// <summary>
        /// The area whose history this status belongs to; set by AreaAtRisk.AddNewState.
        /// </summary>
        [ManyToOne(Column = "RISKEVOLUTIONLIST_ID")]
        public virtual AreaAtRisk RiskEvolution
        {
            get { return riskEvolution; }
            set { riskEvolution = value; }
        }

        public RiskStatus() { }

        public RiskStatus(DateTime date, RiskLevel level)
        {
            this.Date = date;
            this.RiskLevel = level;
        }
    }
}
