using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Mapping.Attributes;
using System.Runtime.Serialization;
using CalviNor.Utils;
using CalviNor.Shared.Domain.Properties;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents the data structure of a HDFFile
    /// </summary>
    [DataContract]
    [Class(DynamicUpdate = true)]
    public class HDFFile
    {
        /// <summary>
        /// 0 means the file has not been saved yet. The native generator assigns the ID on save,
        /// and Equals depends on this.
        /// </summary>
        private long iD = 0;
        /// <summary>
        /// Unique Identifier
        /// </summary>
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        [DataMember]
        public virtual long ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
            }
        }

       protected string path;

       /// <summary>
       /// Absolute Path of the file.
       /// </summary>
       [Property(Unique = true)]
       [DataMember]
       public virtual string Path
       {
           get
           {
               return this.path;
           }
           set
           {
               this.path = value;
           }
       }

       /// <summary>
       /// This is an inverse bag with all-delete-orphan cascade. The data set side owns the
       /// HDFFILE_ID column, so each HDFDataSet must point back to this file, and removing one from
       /// the list deletes it when the session flushes.
       /// </summary>
       protected IList<HDFDataSet> hDFDataSets = new List<HDFDataSet>();

       /// <summary>
       /// Reference to the contained data sets.
       /// </summary>
       [Key(1, Column = "HDFFILE_ID")]
       [Bag(Name = "HDFDataSets", Inverse = true, Cascade = "all-delete-orphan")]
       [OneToMany(2, ClassType = typeof(HDFDataSet))]
       public virtual IList<HDFDataSet> HDFDataSets
       {
           get
           {
               return this.hDFDataSets;
           }
           set
           {
               this.hDFDataSets = value;
           }
       }

       /// <summary>
       /// This list is not mapped, so it is empty after loading from the database. Only
       /// AddHDFDataSet and RemoveHDFDataSet keep it in step with HDFDataSets.
       /// </summary>
       private IList<Parameter> parameterInFile = new List<Parameter>();

       /// <summary>
       /// List of the parameters contained
       /// </summary>
       public virtual IList<Parameter> ParameterInFile
       {
           get
           {
               return this.parameterInFile;
           }
           set
           {
               this.parameterInFile = value;
           }
       }

       /// Parameters containing vector values like (Speed 2D)
       private IList<Parameter> vectorParameterInFile = new List<Parameter>();
       public virtual IList<Parameter> VectorParameterInFile
       {
           get
           {
               return this.vectorParameterInFile;
           }
           set
           {
               this.vectorParameterInFile = value;
           }
       }

       private IList<string> mappingElements = new List<string>();
       /// <summary>
       /// Lis of the name of the different grid mapping on the file
       /// </summary>
       [DataMember]
       public virtual IList<string> MappingElements
       {
           get
           {
               return this.mappingElements;
           }
           set
           {
               this.mappingElements = value;
           }
       }

       /// <summary>
       /// Lis of the name of the different grid mapping on the file
       /// </summary>
       public virtual IList<string> MappingElements3D
       {
           get
           {
               // This drops every name containing "Basin" or "2D" (a case-sensitive substring
               // match). A new list is built on each read, so adding to it leaves MappingElements
               // unchanged.
               return this.MappingElements.Where(s => !s.Contains("Basin") && !s.Contains("2D")).ToList();
           }
       }

       /// <summary>
       /// The distinct instants of the file's data sets, in time order.
       /// </summary>
       public virtual IList<DateTime> Instants
       {
           get
           {
               return this.hDFDataSets.Select(obj => obj.DataSetInstant).Distinct().OrderBy(obj => obj).ToList();
           }
       }

       /// <summary>
       /// Retrieves the starting instant.
       /// </summary>
       public virtual DateTime StartInstant
       {
           get
           {
               // With no data sets, FirstOrDefault returns DateTime.MinValue instead of throwing.
               return this.hDFDataSets.OrderBy(obj => obj.DataSetInstant).Select(obj => obj.DataSetInstant).FirstOrDefault();
           }
       }

       /// <summary>
       /// Retrieves the final instant.
       /// </summary>
       public virtual DateTime FinalInstant
       {
           get
           {
               // With no data sets this also returns DateTime.MinValue.
               return this.hDFDataSets.OrderByDescending(obj => obj.DataSetInstant).Select(obj => obj.DataSetInstant).FirstOrDefault();
           }
       }
        
       /// <summary>
       /// HDF reader.
       /// </summary>
       protected HDFReader hDFReader = null;

        /// <summary>
        /// HDF reader retrieval
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
       public virtual CalviNor.Utils.HDFReader GetReader(string fileName)
       {
           // first use
           if (this.hDFReader == null)
           {
               // Only one reader is cached per object. Asking for a different file name disposes
               // the current reader, so a reader returned earlier must not be used after that
               // call.
               this.hDFReader = new CalviNor.Utils.HDFReader(fileName);
           }
           else if (this.hDFReader.FileName != fileName)
           {
               this.hDFReader.Dispose();
               this.hDFReader = new CalviNor.Utils.HDFReader(fileName);
           }

           return this.hDFReader;
       }

        private IList<HDFDataGroup> hdfDataGroups;
        /// <summary>
        /// Retrives or sets list of HDFDataGroups
        /// </summary>
        public virtual IList<HDFDataGroup> HdfDataGroups
        {
            get { return hdfDataGroups; }
            set { hdfDataGroups = value; }
        }
        
        /// <summary>
        /// Constructor Template
        /// </summary>
        public HDFFile()
        {
            HdfDataGroups = new List<HDFDataGroup>();
        }

        /// <summary>
        /// Propery setter method
        /// </summary>
        /// <param name="NewHDFDataSet"></param>
        public virtual void AddHDFDataSet(HDFDataSet NewHDFDataSet)
        {
            // The back-reference is required because the bag is inverse; without it, the foreign
            // key is not written.
            NewHDFDataSet.HDFFile = this;
            this.hDFDataSets.Add(NewHDFDataSet);

            // The parameter list keeps one entry per parameter, as judged by Contains.
            if (!this.parameterInFile.Contains(NewHDFDataSet.Parameter))
                this.parameterInFile.Add(NewHDFDataSet.Parameter);
        }

        /// <summary>
        /// Remove a certain Data Set
        /// </summary>
        /// <param name="HDFDataSet">The HDF Data set.</param>
        public virtual void RemoveHDFDataSet(HDFDataSet HDFDataSet){
            this.hDFDataSets.Remove(HDFDataSet);
            bool ExistSameParameter = false;
            foreach (HDFDataSet ds in this.hDFDataSets)
            {
                // The parameter is removed only when no remaining data set uses it; this check
                // uses ==.
                if (ds.Parameter == HDFDataSet.Parameter)
                {
                    ExistSameParameter = true;
                    break;
                }
            }

            if (!ExistSameParameter) this.parameterInFile.Remove(HDFDataSet.Parameter);
        }
        
        /// <summary>
        /// Add a new HDF Data Group
        /// </summary>
        /// <param></param>
        public virtual void AddHDFDataGroup(HDFDataGroup newGroup){
            HdfDataGroups.Add(newGroup);
            newGroup.HdfFile = this;
        }

        /// <summary>
        /// Retrieves the data sets that contain the requiered paramater
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public virtual IList<HDFDataSet> GetDataSetByParameter(Parameter param){
            IList<HDFDataSet> resultList = new List<HDFDataSet>();
            foreach (HDFDataSet ds in this.hDFDataSets){
                // Names are compared after ToLower, so "Flow" and "FLOW" match. A null Name
                // throws.
                if (ds.Parameter.Name.ToLower() == param.Name.ToLower()){
                    resultList.Add(ds);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Compares by identifier once the file is persisted.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Unsaved files (ID 0) use reference equality. Once persisted, any HDFFile with the
            // same ID is equal.
            if (this.ID != 0)
                if (obj is HDFFile && ((HDFFile)obj).ID == this.ID)
                    return true;
                else
                    return false;
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Hash code consistent with Equals.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            if (this.ID != 0)
                return this.ID.GetHashCode();
            return base.GetHashCode();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~HDFFile()
        {
            // If nothing else has disposed the cached reader, the finalizer releases it.
            if (this.hDFReader != null)
            {
                this.hDFReader.Dispose();
                this.hDFReader = null;
            }
        }
    }
}
