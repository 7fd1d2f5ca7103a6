/*
 * Defines the persisted record of one license issued for a machine. NHibernate attributes map it
 * to a database table, and it is exposed for data-contract serialization. Its two dates are
 * written to JSON in a fixed format by the converter at the end of the file. An emission counts as
 * emitted once it has an emission date. It is valid for an application only when its product
 * matches and its expiration is later than the current time. The machine, user and document
 * properties carry no DataMember, so data-contract serialization leaves them out.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NHibernate.Mapping.Attributes;


namespace CalviNor.LicenseGenerator.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate's UPDATE statements include only the columns that changed.
    /// </summary>
    [Class(DynamicUpdate = true), DataContract]
    public class LicenseEmission
    {

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]

        [DataMember]
        public virtual long ID
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Product
        { get; set; }


        [Property()]
        [DataMember]
        public virtual string LicenseType
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Version
        { get; set; }


        [Property(Length = 1024)]
        [DataMember]
        public virtual string LicenseRequestCode
        { get; set; }

        [Property()]
        [DataMember]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public virtual Nullable<DateTime> ExpirationDate
        { get; set; }


        [Property]
        [DataMember]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public virtual Nullable<DateTime> EmissionDate
        { get; set; }


        [Property]
        [DataMember]
        public virtual string Emmitor
        { get; set; }


        [Property]
        [DataMember]
        public virtual string SerialNumber
        { get; set; }


        /// <summary>
        /// NotNull means an emission must be linked to a machine before it is saved;
        /// Machine.AddLicenseEmission sets this link.
        /// </summary>
        [ManyToOne(ClassType = typeof(Machine), Column = "MACHINE_ID", NotNull = true)]
        public virtual Machine Machine
        { get; set; }

        [ManyToOne(ClassType = typeof(User), Column = "USER_ID")]
        public virtual User User { get; set; }

        [Property]
        public virtual string EmissionDocumentFileName { get; set; }

        [Property(Type = "BinaryBlob", Length = Int32.MaxValue)]
        public virtual byte[] EmissionDocument { get; set; }

        [Property]
        public virtual string PaymentRequestDocumentFileName { get; set; }

        [Property(Type = "BinaryBlob", Length = Int32.MaxValue)]
        public virtual byte[] PaymentRequestDocument { get; set; }

        [Property(Length = 3999)]
        [DataMember]
        public virtual string Observations
        { get; set; }



        public virtual bool IsEmitted
        {
            // Only the presence of an emission date decides this, so an expired license still
            // counts as emitted.
            get { return EmissionDate != null; }
        }

        public virtual bool IsValidForApplication(string application)
        {
            // The comparison is ordinal and case-sensitive, and a null Product throws here because
            // Equals is called on it.
            if (Product.Equals(application))
            {
                // A null expiration yields false, and the value is compared with the current UTC
                // time without regard to its DateTimeKind; an expiration one second in the past
                // gives false.
                return ExpirationDate != null && ExpirationDate > DateTime.UtcNow;
            }

            return false;
        }

    }

    class CustomDateTimeConverter : IsoDateTimeConverter
    {
        //Constructor
        public CustomDateTimeConverter() : base()
        {
            // Values are written as year-month-day, a literal T, then 24-hour hours, minutes and
            // seconds, with fractional seconds and time zone dropped.
            base.DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";
        }
    }

}
