using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// A roadside risk panel ("outdoor") driven by SMS through its GSM modem: it shows a level, and
    /// reports its status (level, battery, readings) back. Operational marks a panel in service;
    /// Inoperational one that stopped reporting (its periods in InoperationalList).
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class Outdoor : IDrawableBusinessObject
    {
        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        String name;

        /// <summary>The panel's address: the name it signs its SMS with.</summary>
        [Property]
        public virtual String Name
        {
            get { return name; }
            set { name = value; }
        }

        String descrition;

        /// <summary>Free text (the name OutdoorDAL.GetByDescription queries).</summary>
        [Property(Length = 3999)]
        public virtual String Descrition
        {
            get { return descrition; }
            set { descrition = value; }
        }

        String district;

        [Property]
        public virtual String District
        {
            get { return district; }
            set { district = value; }
        }

        String county;

        [Property]
        public virtual String County
        {
            get { return county; }
            set { county = value; }
        }

        String phoneNumber;

        /// <summary>The number of the panel's modem; messages go only to numbers of 9 or more digits.</summary>
        [Property]
        public virtual String PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        bool operational = true;

        [Property]
        public virtual bool Operational
        {
            get { return operational; }
            set { operational = value; }
        }

        bool inoperational;

        [Property]
        public virtual bool Inoperational
        {
            get { return inoperational; }
            set { inoperational = value; }
        }

        Person alertPerson1;

        /// <summary>The first person the panel alerts itself (sent in its CFG message).</summary>
        [ManyToOne(Column = "ALERTPERSON1_ID")]
        public virtual Person AlertPerson1
        {
            get { return alertPerson1; }
            set { alertPerson1 = value; }
        }

        Person alertPerson2;

        [ManyToOne(Column = "ALERTPERSON2_ID")]
        public virtual Person AlertPerson2
        {
            get { return alertPerson2; }
            set { alertPerson2 = value; }
        }

        DateTime lastSentSMSTime;

        [Property]
        public virtual DateTime LastSentSMSTime
        {
            get { return lastSentSMSTime; }
            set { lastSentSMSTime = value; }
        }

        Nullable<DateTime> updatePhoneNumberAlertDate;

        /// <summary>When the panel confirmed its alert numbers; null until it has.</summary>
        [Property]
        public virtual Nullable<DateTime> UpdatePhoneNumberAlertDate
        {
            get { return updatePhoneNumberAlertDate; }
            set { updatePhoneNumberAlertDate = value; }
        }

        IGeometry geometry;

        public virtual IGeometry Geometry
        {
            get { return geometry; }
            set { geometry = value; }
        }

        /// <summary>
        /// Geometry as Well-Known Binary: the stored form of Geometry (null for none).
        /// </summary>
        [Property(Type = "BinaryBlob", Length = 2147483647)]
        public virtual byte[] WKB
        {
            get { return Geometry == null ? null : new NetTopologySuite.IO.WKBWriter().Write(Geometry); }
            set { Geometry = value == null ? null : new NetTopologySuite.IO.WKBReader().Read(value); }
        }

        IList<OutdoorStatus> statusList = new List<OutdoorStatus>();

        [Bag(Inverse = true, Cascade = "all-delete-orphan", Generic = true)]
        [Key(1, Column = "OUTDOOR_ID")]
        [OneToMany(2, ClassType = typeof(OutdoorStatus))]
        public virtual IList<OutdoorStatus> StatusList
        {
            get { return statusList; }
            set { statusList = value; }
        }

        IList<OutdoorInoperational> inoperationalList = new List<OutdoorInoperational>();

        [Bag(Inverse = true, Cascade = "all-delete-orphan", Generic = true)]
        [Key(1, Column = "INOPERATIONALLIST_ID")]
        [OneToMany(2, ClassType = typeof(OutdoorInoperational))]
        public virtual IList<OutdoorInoperational> InoperationalList
        {
            get { return inoperationalList; }
            set { inoperationalList = value; }
        }

        public Outdoor() { }

        public Outdoor(String name, String phoneNumber)
            : this()
        {
            this.Name = name;
            this.PhoneNumber = phoneNumber;
        }

        public virtual void AddNewState(OutdoorStatus status)
        {
            StatusList.Add(status);
            status.Outdoor = this;
        }

        public virtual void AddNewInoperational(OutdoorInoperational inoperational)
        {
            InoperationalList.Add(inoperational);
            inoperational.Outdoor = this;
        }

        /// <summary>The status with the latest UpdateDate; null before the first report.</summary>
        public virtual OutdoorStatus LastStatus
        {
            get { return StatusList.OrderBy(s => s.UpdateDate).LastOrDefault(); }
        }

        public virtual String LabelProperty
        {
            get { return Name; }
        }

        bool isSelected;

        public virtual bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
