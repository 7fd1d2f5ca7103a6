/*
 * Records one usage report for a license. It is keyed by the license serial number text rather
 * than by a relation to an emission, and is mapped as the entity named LicenseUsageReport. Each
 * report holds a report kind, the accumulated usage time, the application name and version, and
 * free-text fields. Every property is a data member, and the timestamp defaults to the creation
 * time in UTC.
 */
using System;
using System.Runtime.Serialization;
using NHibernate.Mapping.Attributes;

namespace CalviNor.LicenseGenerator.Domain
{
    [Class(DynamicUpdate = true, EntityName = "LicenseUsageReport"), DataContract]
    public class UsageReport
    {
        /// <summary>
        /// NHibernate stores enum properties as their underlying integer by default, so reordering
        /// these members would change the meaning of stored rows.
        /// </summary>
        public enum ReportType
        {
            STARTUP,
            SHUTDOWN,
            CRASH,
            PERIODIC
        }

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        [DataMember]
        public virtual long ID
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual string LicenseSerialNumber
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual DateTime Timestamp
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual long TotalUsageTime
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual ReportType Type
        {
            get;
            set;
        }

        /// <summary>
        /// The 8192 length here and on the two list properties sets the mapped column length for
        /// longer free text.
        /// </summary>
        [Property(Length = 8192)]
        [DataMember]
        public virtual string Optional
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual string Application
        {
            get;
            set;
        }

        [Property]
        [DataMember]
        public virtual string ApplicationVersion
        {
            get;
            set;
        }

        [Property(Length = 8192)]
        [DataMember]
        public virtual string NumericalModelsList
        {
            get;
            set;
        }

        [Property(Length = 8192)]
        [DataMember]
        public virtual string PluginsList
        {
            get;
            set;
        }

        public UsageReport()
        {
            // Data-contract deserialization does not run constructors, so a report received that
            // way keeps only its serialized timestamp.
            Timestamp = DateTime.UtcNow;
        }
    }
}
