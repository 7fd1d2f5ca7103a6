/*
 * Records a full file path and the time it was imported, persisted with a database-generated ID;
 * equality between records is by path alone.
 */
using System;
using CalviNor.Shared.Domain;

namespace MOHID.Operational.Domain
{
    [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    public class ImportedFile
    {
        private long id;
        private string fullFileName;
        private DateTime importedDate;

        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string FullFileName
        {
            get { return fullFileName; }
            set { fullFileName = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime ImportedDate
        {
            get { return importedDate; }
            set { importedDate = value; }
        }

        /// <summary>
        /// Both constructors that take no date stamp the local time from DateTime.Now at the moment
        /// of creation.
        /// </summary>
        public ImportedFile()
        {
            ImportedDate = DateTime.Now;
        }

        public ImportedFile(string filename)
        {
            this.FullFileName = filename;
            this.ImportedDate = DateTime.Now;
        }

        public ImportedFile(string filename, DateTime dateTime)
        {
            this.FullFileName = filename;
            this.ImportedDate = dateTime;
        }

        /// <summary>
        /// Equal when the other object is an ImportedFile with the same FullFileName, compared with
        /// ordinal case-sensitive string ==; ID and ImportedDate are ignored, so 'a.hdf' imported
        /// on two different days counts as equal, while 'A.hdf' and 'a.hdf' do not.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj is ImportedFile)
            {
                ImportedFile imF = (ImportedFile)obj;
                if (imF.FullFileName == this.FullFileName)
                    return true;
            }
            return false;
        }

        public override string ToString()
        {
            return FullFileName;
        }
    }
}
