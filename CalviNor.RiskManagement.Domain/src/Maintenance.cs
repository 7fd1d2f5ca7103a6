/*
 * A maintenance visit persisted through NHibernate attributes. Each record has a
 * database-generated ID, a required panel, a date and free text. DynamicUpdate writes only changed
 * columns. The empty public constructor lets NHibernate build instances when loading rows.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// One maintenance visit to a panel.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class Maintenance
    {
        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        Outdoor outdoor;

        /// <summary>
        /// NotNull makes OUTDOOR_ID required, so a visit cannot be saved without its panel.
        /// </summary>
        [ManyToOne(Column = "OUTDOOR_ID", NotNull = true)]
        public virtual Outdoor Outdoor
        {
            get { return outdoor; }
            set { outdoor = value; }
        }

        DateTime date;

        [Property]
        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        String description;

        /// <summary>
        /// The description column is sized for up to 3999 characters.
        /// </summary>
        [Property(Length = 3999)]
        public virtual String Description
        {
            get { return description; }
            set { description = value; }
        }

        public Maintenance() { }
    }
}
