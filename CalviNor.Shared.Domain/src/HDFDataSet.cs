/*
 * Describes one data set stored in an HDF file as a persistent entity: its name, group, index,
 * rank, time instant, the Parameter it holds and the HDFFile it belongs to. NHibernate maps it
 * from the attributes, with the ID generated by the database. Members are virtual so that lazy
 * proxies can override them. The data contract carries every mapped value except the owning
 * HDFFile.
 */
using System;
using System.Runtime.Serialization;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// DynamicUpdate = true makes updates write only the columns that changed.
    /// </summary>
    [Serializable, NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    [DataContract]
    public class HDFDataSet
    {
        private long iD;
        private string dataSetName;
        private string dataSetGroup;
        private int dataSetIndex;
        private DateTime dataSetInstant;
        private Parameter parameter;
        private int rank;
        private HDFFile hDFFile;
        
        


        /// <summary>
        /// Assigned by the database's native generator on save; it is 0 until then.
        /// </summary>
        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        [DataMember]
        public virtual long ID
        {
            get
            {
                return iD;
            }
            set
            {
                iD = value;
            }
        }
              
        [NHibernate.Mapping.Attributes.Property(NotNull = true)]
        [DataMember]
        public virtual string DataSetName
        {
            get
            {
                return dataSetName;
            }
            set
            {
                dataSetName = value;
            }
        }

        [NHibernate.Mapping.Attributes.Property(NotNull = true)]
        [DataMember]
        public virtual string DataSetGroup
        {
            get
            {
                return dataSetGroup;
            }
            set
            {
                dataSetGroup = value;
            }
        }

        /// <summary>
        /// Neither mapped nor serialized, and built on each get: group /Results and name Velocity
        /// give /Results/Velocity.
        /// </summary>
        public virtual string FullDataSetPath
        {
            get
            {
                return dataSetGroup + "/" + dataSetName;
            }
        }

        [DataMember]
        [NHibernate.Mapping.Attributes.Property(NotNull = true)]
        public virtual int DataSetIndex
        {
            get
            {
                return dataSetIndex;
            }
            set
            {
                dataSetIndex = value;
            }
        }

        [NHibernate.Mapping.Attributes.Property(NotNull = true)]
        [DataMember]
        public virtual int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }
        
        [DataMember]
        [NHibernate.Mapping.Attributes.Property(NotNull = true)]
        public virtual DateTime DataSetInstant
        {
            get
            {
                return dataSetInstant;
            }
            set
            {
                dataSetInstant = value;
            }
        }


        /// <summary>
        /// Loaded lazily through a proxy and left out of the data contract, so a deserialized copy
        /// has no owning file.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(Name = "HDFFile", Column = "HDFFILE_ID", NotNull = true,Lazy=NHibernate.Mapping.Attributes.Laziness.Proxy)]
        public virtual HDFFile HDFFile
        {
            get
            {
                return hDFFile;
            }
            set
            {
                hDFFile = value;
            }
        }

        /// <summary>
        /// Also lazily proxied, but it is a data member, so it is serialized along with the data
        /// set.
        /// </summary>
        [DataMember]
        [NHibernate.Mapping.Attributes.ManyToOne(Column = "PARAMETER_ID", NotNull = true, Lazy = NHibernate.Mapping.Attributes.Laziness.Proxy)]
        public virtual Parameter Parameter
        {
            get
            {
                return parameter;
            }
            set
            {
                parameter = value;
            }
        }


        /// <summary>
        /// Parameterless constructor for NHibernate to create empty instances.
        /// </summary>
        public HDFDataSet()
        { }

        public HDFDataSet(Parameter parameter, string dataSetName, string dataSetGroup, int dataSetIndex, int rank, DateTime dataSetInstant)
            : this(parameter, dataSetName, dataSetGroup, dataSetIndex, rank)
        {
            this.dataSetInstant = dataSetInstant;
        }

        /// <summary>
        /// Leaves DataSetInstant at default(DateTime); the six-argument overload sets it.
        /// </summary>
        public HDFDataSet(Parameter parameter, string dataSetName, string dataSetGroup, int dataSetIndex, int rank)
        {
            this.parameter = parameter;
            this.dataSetName = dataSetName;
            this.dataSetGroup = dataSetGroup;
            this.dataSetIndex = dataSetIndex;
            this.rank = rank;
        }
    }
}
