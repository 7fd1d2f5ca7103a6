/*
 * Maps a remote host record to the database through NHibernate attributes, with every column also
 * marked for data-contract serialization.
 */
using System;
using NHibernate.Mapping.Attributes;
using System.Runtime.Serialization;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents a remote host that offers ActionSolutions.
    /// </summary>
    [Class(DynamicUpdate = true, Lazy = false)]
    public class ActionServer
    {
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        [DataMember]
        public virtual long ID { get; set; }

        /// <summary>
        /// Unique in the mapping, so two servers cannot be stored under the same name.
        /// </summary>
        [Property(Unique=true)]
        [DataMember]
        public virtual string Name { get; set; }

        [Property]
        [DataMember]
        public virtual string Description { get; set; }

        [Property(NotNull = true)]
        [DataMember]
        public virtual string RemoteHostURL { get; set; }
    }
}
