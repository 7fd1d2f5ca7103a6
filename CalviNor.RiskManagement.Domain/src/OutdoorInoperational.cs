/*
 * Records one period during which an Outdoor was marked out of service, with its start time, an
 * optional DateOperational and a capped description. Each record belongs to exactly one Outdoor
 * through a non-null many-to-one. Its column matches the key of Outdoor.InoperationalList.
 * Outdoor.AddNewInoperational adds the record to that list and sets the back reference in one
 * step.
 */
using System;
using System.Linq;
using GeoAPI.Geometries;
using CalviNor.Generic.Interfaces;
using CalviNor.GeographicFeatures.Domain;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    [Class(DynamicUpdate = true)]
    public class OutdoorInoperational
    {
        long id;
        String description;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        DateTime dateInoperational;

        [Property]
        public virtual DateTime DateInoperational
        {
            get { return dateInoperational; }
            set { dateInoperational = value; }
        }

        /// <summary>
        /// Nullable and left unset by both constructors, so a new record has no DateOperational
        /// until it is assigned.
        /// </summary>
        Nullable<DateTime> dateOperational;

        [Property]
        public virtual Nullable<DateTime> DateOperational
        {
            get { return dateOperational; }
            set { dateOperational = value; }
        }

        /// <summary>
        /// Mirrors the 3999 mapped length: a 4000-character description is stored as its first 3999
        /// characters, and null stays null.
        /// </summary>
        [Property(Length = 3999)]
        public virtual String Description
        {
            get { return description; }
            set
            {
                // Longer text keeps its first 3999 characters; null stays null.
                if (value != null)
                    description = value.Substring(0, Math.Min(value.Length, 3999));
                else description = value;
            }
        }

        Outdoor outdoor;

        /// <summary>
        /// NotNull means Outdoor must be set before saving. The column must stay equal to the Key
        /// column of Outdoor.InoperationalList, since that inverse bag reads its rows through it.
        /// </summary>
        [ManyToOne(Name = "Outdoor", Column = "INOPERATIONALLIST_ID", NotNull = true)]
        public virtual Outdoor Outdoor
        {
            get { return outdoor; }
            set { outdoor = value; }
        }

        public OutdoorInoperational() { }

        public OutdoorInoperational(DateTime inopDate)
            : this()
        {
            DateInoperational = inopDate;
        }

        /// <summary>
        /// Assigns through the Description setter, so the text is truncated the same way.
        /// </summary>
        public OutdoorInoperational(DateTime inopDate, String descrption)
            : this()
        {
            DateInoperational = inopDate;
            this.Description = descrption;
        }
    }
}
