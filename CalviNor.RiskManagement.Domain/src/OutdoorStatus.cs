/*
 * Stores one status report of an Outdoor panel through NHibernate attribute mapping. Every mapped
 * member is virtual so that NHibernate can proxy it, and DynamicUpdate makes an update write only
 * the columns that changed.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// One report of a panel: when it arrived, the level it shows, its altitude reading, battery
    /// level, the raw date/humidity text, when it was measured, and its door state.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class OutdoorStatus
    {
        long id;

        /// <summary>
        /// The database's native generator assigns the key on insert, so a new object keeps the
        /// default 0 until it is saved.
        /// </summary>
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        Outdoor outdoor;

        /// <summary>
        /// This link to the reporting panel is required (NOT NULL), but the full constructor leaves
        /// it unset, so callers must assign it before the status is saved.
        /// </summary>
        [ManyToOne(Column = "OUTDOOR_ID", NotNull = true)]
        public virtual Outdoor Outdoor
        {
            get { return outdoor; }
            set { outdoor = value; }
        }

        DateTime updateDate;

        [Property]
        public virtual DateTime UpdateDate
        {
            get { return updateDate; }
            set { updateDate = value; }
        }

        double altitude;

        [Property]
        public virtual double Altitude
        {
            get { return altitude; }
            set { altitude = value; }
        }

        double batteryLevel;

        [Property]
        public virtual double BatteryLevel
        {
            get { return batteryLevel; }
            set { batteryLevel = value; }
        }

        String dateHumidity;

        [Property]
        public virtual String DateHumidity
        {
            get { return dateHumidity; }
            set { dateHumidity = value; }
        }

        /// <summary>
        /// Stored as given; nothing ties MeasureDate to UpdateDate or orders the two.
        /// </summary>
        DateTime measureDate;

        [Property]
        public virtual DateTime MeasureDate
        {
            get { return measureDate; }
            set { measureDate = value; }
        }

        bool doorState;

        /// <summary>True while the panel's door is open.</summary>
        [Property]
        public virtual bool DoorState
        {
            get { return doorState; }
            set { doorState = value; }
        }

        bool hasToSaveSMSAlert;

        [Property]
        public virtual bool HasToSaveSMSAlert
        {
            get { return hasToSaveSMSAlert; }
            set { hasToSaveSMSAlert = value; }
        }

        RiskLevel riskLevel;

        /// <summary>
        /// This link is optional: unlike Outdoor, the column allows null, so a status can be stored
        /// without a risk level.
        /// </summary>
        [ManyToOne(Column = "RISKLEVEL_ID")]
        public virtual RiskLevel RiskLevel
        {
            get { return riskLevel; }
            set { riskLevel = value; }
        }

        /// <summary>
        /// NHibernate uses this parameterless constructor to build objects from rows.
        /// </summary>
        public OutdoorStatus() { }

        /// <summary>
        /// Sets the readings and the risk level only. Outdoor stays null, DoorState stays false
        /// (door closed) and ID is left for the database to assign.
        /// </summary>
        public OutdoorStatus(DateTime updateDate, double altitude, double batteryLevel, String dateHumidity, DateTime measureDate, bool hasToSaveSMSAlert, RiskLevel riskLevel)
        {
            this.UpdateDate = updateDate;
            this.Altitude = altitude;
            this.BatteryLevel = batteryLevel;
            this.DateHumidity = dateHumidity;
            this.MeasureDate = measureDate;
            this.HasToSaveSMSAlert = hasToSaveSMSAlert;
            this.RiskLevel = riskLevel;
        }
    }
}
