/*
 * Keeps a risk level's colour as its HTML name in the mapped Name column and exposes it as a
 * System.Drawing.Color, converting on every read and write.
 */
using System;
using System.Drawing;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// The colour of a risk level, stored by its HTML name ("Red", "DarkOrange", or "#RRGGBB").
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RiskLevelColor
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

        [Property]
        public virtual String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Not mapped; it is derived from Name each time. A null or empty Name reads as
        /// Color.Empty. Writing goes through ColorTranslator.ToHtml, so Color.Red stores "Red" and
        /// a colour without a known name stores "#RRGGBB".
        /// </summary>
        public virtual System.Drawing.Color Color
        {
            get { return string.IsNullOrEmpty(Name) ? System.Drawing.Color.Empty : ColorTranslator.FromHtml(Name); }
            set { Name = ColorTranslator.ToHtml(value); }
        }

        public RiskLevelColor() { }

        public RiskLevelColor(System.Drawing.Color color)
        {
            this.Color = color;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
