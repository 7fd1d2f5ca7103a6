/*
 * Stores a geographic area, read through GeoReferenceBase, together with a RiskType and the
 * RiskStatus entries recorded for it. Statuses enter through AddNewState, which fills both ends of
 * the inverse mapping. OrderRiskStatusList and LastStatus read them back in Date order. The
 * drawing members pass Geometry and the label through to GeoReferenceBase, so most members need it
 * set, while the RiskType-only constructor leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.GeographicFeatures.Domain;
using GeoAPI.Geometries;
using CalviNor.Generic.Interfaces;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// Contabiliza as ocorrências de incêndios por 
    /// unidade de área geográfica (i.e. distrito ou conselho)
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class AreaAtRisk : IDrawableBusinessObject
    {
        private long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }
        
        GeoReferenceBase geoReferenceBase;

        [ManyToOne(Lazy = Laziness.Proxy)]
        public virtual GeoReferenceBase GeoReferenceBase
        {
            get { return geoReferenceBase; }
            set { geoReferenceBase = value; }
        }

        /// <summary>
        /// Needs GeoReferenceBase to be set: an area built with only a RiskType throws here, and
        /// the same applies to ToString, Geometry and LabelProperty.
        /// </summary>
        public virtual string AreaID
        { get { return GeoReferenceBase.UniqueName; } }

        RiskType riskType;

        [ManyToOne(Column = "AREAATRISK_ID", NotNull = true)]
        public virtual RiskType RiskType
        {
            get { return riskType; }
            set { riskType = value; }
        }

        IList<RiskStatus> riskStatusList;

        /// <summary>
        /// The bag is Inverse, so NHibernate writes the link from each RiskStatus's own reference
        /// and not from this list. Cascade all-delete-orphan saves statuses along with the area and
        /// deletes a status once it is removed from the list.
        /// </summary>
        [OneToMany(2, ClassType = typeof(RiskStatus))]
        [Key(1, Column = "RISKEVOLUTIONLIST_ID")]
        [Bag(Inverse = true,Cascade="all-delete-orphan")]
        public virtual IList<RiskStatus> RiskStatusList
        {
            get { return riskStatusList; }
            set { riskStatusList = value; }
        }

        /// <summary>
        /// Every other constructor chains here, so RiskStatusList is never null on a new object and
        /// AddNewState and LastStatus work at once.
        /// </summary>
        public AreaAtRisk() 
        {
            RiskStatusList = new List<RiskStatus>();
        }

        public AreaAtRisk(GeoReferenceBase geo)
            : this()
        {
            GeoReferenceBase = geo;
        }

        public AreaAtRisk(RiskType rt)
            : this()
        {
            this.RiskType = rt;
        }

        public AreaAtRisk(GeoReferenceBase geo, RiskType rt)
            : this()
        {
            GeoReferenceBase = geo;
            this.RiskType = rt;
        }

        /// <summary>
        /// Setting RiskEvolution matters because the bag is inverse. A status that is only added to
        /// the list would have no stored link to this area.
        /// </summary>
        public virtual void AddNewState(RiskStatus NewValue)
        {
            RiskStatusList.Add(NewValue);
            NewValue.RiskEvolution = this;
        }

        /// <summary>
        /// Builds a new sorted copy on each read, so changes to the returned list do not touch
        /// RiskStatusList. OrderBy is stable, so statuses with equal Dates keep their insertion
        /// order.
        /// </summary>
        public virtual IList<RiskStatus> OrderRiskStatusList
        {
            get
            { return RiskStatusList.OrderBy(obj => obj.Date).ToList(); }
        }

        public virtual RiskStatus LastStatus
        {
            get
            {
                // Takes the last element of the sorted copy. For example, Dates of days 3, 1 and 2
                // sort to 1, 2, 3, and the day-3 status is returned. With tied Dates, the one
                // added latest wins.
                if (RiskStatusList.Count > 0)
                    return OrderRiskStatusList[OrderRiskStatusList.Count - 1];
                else return null;
            }
        }

        public override string ToString()
        {
            return GeoReferenceBase.Name;
        }

        /// <summary>
        /// Equality rests only on ID, so two unsaved areas that both still have the default ID 0
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj is AreaAtRisk && ((AreaAtRisk)obj).ID == ID)
                return true;
            else
                return false;
        }

        #region IDrawableBusinessObject Members

        public virtual IGeometry Geometry
        {
            get
            {
                return GeoReferenceBase.Geometry;
            }
            set
            {
                GeoReferenceBase.Geometry = value;
            }
        }

        public virtual String LabelProperty
        {
            get
            {
                return AreaID;
            }
        }

        /// <summary>
        /// Has no mapping attribute, so the selection flag lives only in memory and is not stored.
        /// </summary>
        bool isSelected;

        public virtual bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        #endregion
    }
}
