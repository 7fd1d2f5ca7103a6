/*
 * Stored settings for picking up files from a directory: where to look, which file filter to
 * apply, whether to descend into subdirectories, and what to do with each file afterwards (delete
 * it, or copy or move it to a storage directory). It also links the files to a ModelDomain and
 * carries a spin-up length in hours, a creation-date filter value and a time-series extraction
 * flag. The class holds values only and performs no file access itself.
 */
using CalviNor.Shared.Domain;

namespace MOHID.Operational.Domain
{
    [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    public class ImportFileFromDrive
    {
        private long id;
        private string dir;
        private string filter;
        private bool checkSubdirectories;
        private bool deleteAfterImport;
        private bool copyToStorageDir;
        private bool moveToStoreDir;
        private string storageDir;
        private double spinUpHours;
        private ModelDomain modelDomain;
        private double filterByCreationDate;
        private bool extractTimeSeries;

        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string Directory
        {
            get { return dir; }
            set { dir = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string FileFilter
        {
            get { return filter; }
            set { filter = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool CheckSubDirectory
        {
            get { return checkSubdirectories; }
            set { checkSubdirectories = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool DeleteFileAfterImport
        {
            get { return deleteAfterImport; }
            set { deleteAfterImport = value; }
        }

        /// <summary>
        /// Copy and move are independent flags; nothing here stops both of them, or
        /// DeleteFileAfterImport as well, from being true at once.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool CopyFileToStoreDirectory
        {
            get { return copyToStorageDir; }
            set { copyToStorageDir = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool MoveFileToStoreDirectory
        {
            get { return moveToStoreDir; }
            set { moveToStoreDir = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string StorageDirectory
        {
            get { return storageDir; }
            set { storageDir = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual double SpinUpHours
        {
            get { return spinUpHours; }
            set { spinUpHours = value; }
        }

        [NHibernate.Mapping.Attributes.ManyToOne(Column = "MODEL_DOMAIN_ID", ClassType = typeof(ModelDomain))]
        public virtual ModelDomain ModelDomain
        {
            get { return this.modelDomain; }
            set { this.modelDomain = value; }
        }

        /// <summary>
        /// Read-only and not mapped, so it is never stored; it throws NullReferenceException when
        /// ModelDomain is null, for example on a record made with either constructor and not yet
        /// given a domain.
        /// </summary>
        public virtual string ModelDomainName
        {
            get { return this.ModelDomain.Name; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual double FilterByCreationDate
        {
            get { return this.filterByCreationDate; }
            set { this.filterByCreationDate = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool ExtractTimeSeries
        {
            get { return this.extractTimeSeries; }
            set { this.extractTimeSeries = value; }
        }

        /// <summary>
        /// Parameterless constructor, which NHibernate needs to create instances when loading; all
        /// flags start false and all numbers at zero.
        /// </summary>
        public ImportFileFromDrive() { }

        /// <summary>
        /// Sets only the filter; Directory and the other settings stay at their defaults until
        /// assigned.
        /// </summary>
        public ImportFileFromDrive(string fileFilter)
        {
            this.FileFilter = fileFilter;
        }
    }
}
