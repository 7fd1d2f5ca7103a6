/*
 * Holds a person's contact and organization details and is persisted by NHibernate to the table
 * named MohidStudioUser. Every property is exposed as a data member. Machines and license
 * emissions refer to a user through their USER_ID column, but the user keeps no collection back to
 * them. ToString gives a display name, and Clone copies the contact data into a new, unsaved user.
 */
using System;
using System.Runtime.Serialization;
using NHibernate.Mapping.Attributes;

namespace CalviNor.LicenseGenerator.Domain
{
    [Class(DynamicUpdate = true, Table = "MohidStudioUser"), DataContract]
    public class User : ICloneable
    {
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        [DataMember]
        public virtual long ID
        { get; set; }

        [Property]
        [DataMember]
        public virtual string FirstName
        { get; set; }

        [Property]
        [DataMember]
        public virtual string LastName
        { get; set; }

        [Property]
        [DataMember]
        public virtual string Organization
        { get; set; }

        [Property]
        [DataMember]
        public virtual string LinkToOrganization
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual string OrganizationType
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual string Address
        { get; set; }

        [Property]
        [DataMember]
        public virtual string City
        { get; set; }

        [Property]
        [DataMember]
        public virtual string State
        { get; set; }

        [Property]
        [DataMember]
        public virtual string PostalCode
        { get; set; }

        [Property]
        [DataMember]
        public virtual string Country
        { get; set; }

        [Property]
        [DataMember]
        public virtual string Phone
        { get; set; }

        [Property]
        [DataMember]
        public virtual string EMail
        { get; set; }

        [Property]
        [DataMember]
        public virtual string EMail2
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a plain flag; Clone sets it to true on the copy regardless of this value.
        /// </summary>
        [Property()]
        [DataMember]
        public virtual bool Active
        { get; set; }

        [Property(Length = 3999)]
        [DataMember]
        public virtual string Observations
        { get; set; }
        
        public override string ToString()
        {
            // C# string concatenation treats a null part as empty, so a user with only a first
            // name yields that name followed by a trailing space.
            return this.FirstName + " " + this.LastName;
        }

        public virtual object Clone()
        {
            // ID stays 0, so the copy is unsaved and unrelated to the source row.
            // LinkToOrganization, OrganizationType and Observations are not copied. Active is
            // forced to true whatever the source holds.
            return new User
            {
                FirstName = this.FirstName,
                LastName = this.LastName,
                Organization = this.Organization,
                Phone = this.Phone,
                PostalCode = this.PostalCode,
                State = this.State,
                Active = true,
                Address = this.Address,
                City = this.City,
                Country = this.Country,
                EMail = this.EMail,
                EMail2 = this.EMail2
            };
        }
    }
}
