/*
 * Maps an abstract recipient base with a joined subclass, PersonGroup, which stores its Name and
 * Persons in its own table keyed by the base row's ID. Each recipient holds a many-to-many list of
 * RiskInformation through a link table. Each group holds a many-to-many list of Person through
 * another. Both lists cascade save-update: new related objects are saved with the owner, but
 * deleting the owner deletes none of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    [Class(DynamicUpdate = true)]
    public abstract class RiskInformationRecipient
    {
        long id;
        String description;

        [Id(Name="ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Never initialised by a constructor, so it is null on a new object until it is assigned
        /// or loaded by NHibernate.
        /// </summary>
        IList<RiskInformation> _RiskInformations;

        /// <summary>
        /// Rows of the link table pair RISKINFORMATIONRECIPIENT_ID with RISKINFORMATION_ID.
        /// Save-update cascades saves only, never deletes.
        /// </summary>
        [Key(1, Column = "RISKINFORMATIONRECIPIENT_ID")]
        [Bag(Table = "RiskInformationRiskInfoRecipientList", Generic = true, Cascade = "save-update")]
        [ManyToMany(2, Column = "RISKINFORMATION_ID", ClassType = typeof(RiskInformation))]
        public virtual IList<RiskInformation> RiskInformationRecipients
        {
            get { return _RiskInformations; }
            set { _RiskInformations = value; }
        }

        [Property(Length = 3999)]
        public virtual String Description
        {
            get { return description; }
            set
            {
                // Keeps at most 3999 characters to match the mapped length; null passes through
                // unchanged.
                if (value != null)
                    description = value.Substring(0, Math.Min(value.Length, 3999));
                else description = value;
            }
        }
      
        protected RiskInformationRecipient() { }
    }

    /// <summary>
    /// In the joined subclass, the PersonGroup row shares its ID with the RiskInformationRecipient
    /// row, so loading a group joins the two tables.
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(RiskInformationRecipient), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class PersonGroup : RiskInformationRecipient
    {
        String name;

        [Property]
        public virtual String Name
        {
            get { return name; }
            set { name = value; }
        }

        IList<Person> _Persons;

        [Bag(Table = "PersonGroupList", Generic = true, Cascade = "save-update")]
        [Key(1, Column = "GROUP_ID")]
        [ManyToMany(2, Column = "PERSON_ID", ClassType = typeof(Person))]
        public virtual IList<Person> Persons
        {
            get { return _Persons; }
            set { _Persons = value; }
        }

        /// <summary>
        /// Creates an empty Persons list so members can be added straight away, while the inherited
        /// RiskInformationRecipients stays null.
        /// </summary>
        public PersonGroup()
            : base()
        {
            this.Persons = new List<Person>();
        }

        public PersonGroup(String name)
            : this()
        {
            this.Name = name;
        }

        public PersonGroup(String name, String description)
            : this()
        {
            this.Name = name;
            this.Description = description;
        }

        /// <summary>
        /// Returns Name, which is null for a group built with the parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
