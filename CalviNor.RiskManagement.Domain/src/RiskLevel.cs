using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// One level of a risk type: its number (0 undefined, higher is more severe), its display name
    /// and the colour it is drawn with.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RiskLevel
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

        int level;

        [Property]
        public virtual int Level
        {
            get { return level; }
            set { level = value; }
        }

        RiskLevelColor color;

        [ManyToOne(Column = "COLOR_ID")]
        public virtual RiskLevelColor Color
        {
            get { return color; }
            set { color = value; }
        }

        public RiskLevel() { }

        public RiskLevel(String name, int level, RiskLevelColor color)
        {
            this.Name = name;
            this.Level = level;
            this.Color = color;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
