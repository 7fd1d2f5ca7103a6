using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// A kind of risk (fire, flood …) with its levels, from the lowest to the most severe, and the
    /// areas watched for it. RiskManagementDeploy stores one per kind.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RiskType
    {
        /// <summary>
        /// The kinds of risk of every version of the module (Fire and WildFires, Flood and Rivers …
        /// name the same kinds in different versions). Stored by value: new names go at the end.
        /// </summary>
        public enum RiskTypes
        {
            Fire,
            Meteorological,
            Flood,
            WaterQuality,
            Vessels,
            Urban,
            Rivers,
            Drought,
            WildFires
        }

        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        String description;

        [Property]
        public virtual String Description
        {
            get { return description; }
            set { description = value; }
        }

        RiskTypes typeOfRisk;

        [Property]
        public virtual RiskTypes TypeOfRisk
        {
            get { return typeOfRisk; }
            set { typeOfRisk = value; }
        }

        /// <summary>
        /// The stored levels, in no set order; RiskLevels gives them by Level.
        /// </summary>
        [Bag(Cascade = "all-delete-orphan", Generic = true)]
        [Key(1, Column = "RISKTYPE_ID")]
        [OneToMany(2, ClassType = typeof(RiskLevel))]
        private IList<RiskLevel> riskLevelList = new List<RiskLevel>();

        /// <summary>
        /// The levels from the lowest to the most severe, so [0] is the level of an area where no
        /// test alarms. A new list on each read: add through AddNewStateLevel.
        /// </summary>
        public virtual IList<RiskLevel> RiskLevels
        {
            get { return riskLevelList.OrderBy(l => l.Level).ToList(); }
        }

        IList<AreaAtRisk> areasAtRisk = new List<AreaAtRisk>();

        /// <summary>
        /// Inverse: AreaAtRisk.RiskType owns the key column. Saving the type saves new areas.
        /// </summary>
        [Bag(Inverse = true, Cascade = "save-update", Generic = true)]
        [Key(1, Column = "AREAATRISK_ID")]
        [OneToMany(2, ClassType = typeof(AreaAtRisk))]
        public virtual IList<AreaAtRisk> AreasAtRisk
        {
            get { return areasAtRisk; }
            set { areasAtRisk = value; }
        }

        public RiskType() { }

        public virtual void AddNewStateLevel(RiskLevel level)
        {
            riskLevelList.Add(level);
        }

        public virtual void AddNewAreaAtRisk(AreaAtRisk area)
        {
            area.RiskType = this;
            AreasAtRisk.Add(area);
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
