using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// One person who receives risk information, by e-mail and/or SMS. Joined subclass of
    /// RiskInformationRecipient (Person.cs), beside PersonGroup.
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(RiskInformationRecipient), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class Person : RiskInformationRecipient
    {
        String name;

        [Property]
        public virtual String Name
        {
            get { return name; }
            set { name = value; }
        }

        String email;

        [Property]
        public virtual String Email
        {
            get { return email; }
            set { email = value; }
        }

        String phoneNumber;

        /// <summary>
        /// With the country prefix (e.g. +351…), as the modem sends to it.
        /// </summary>
        [Property]
        public virtual String PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public Person() : base() { }

        public Person(String name, String email, String phoneNumber)
            : this()
        {
            this.Name = name;
            this.Description = name;
            this.Email = email;
            this.PhoneNumber = phoneNumber;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
