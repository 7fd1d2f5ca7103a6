/*
 * Stored record of one remote FTP source: host, credentials, directory, a connection kind and two
 * boolean flags, InsertIntoDataBase and ExtractTimeSeries, whose effect is decided by the code
 * that reads them. All members are plain mapped properties with no checks, and DataConvertionInfo
 * links to a record of this type.
 */
using CalviNor.Shared.Domain;

namespace MOHID.Operational.Domain
{
    [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    public class FTPConnectionInfo
    {
        public enum FTPConnectionTypes { Mercator, MM5_Portugal, WRF_Lisboa, GFS }

        /// <summary>
        /// Zero on a new instance until it is saved, when the native generator lets the database
        /// assign it.
        /// </summary>
        private long id;
        private string ftpHost;
        private string username;
        private string password;
        private string ftpDir;
        private bool insert;
        private bool extractTimeSeries;
        /// <summary>
        /// Persisted through FTPConnectionType; adding a member to FTPConnectionTypes only widens
        /// which kinds a record can hold and changes nothing in this class.
        /// </summary>
        private FTPConnectionTypes conType;

        #region get/sets
        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string FTPHost
        {
            get { return ftpHost; }
            set { ftpHost = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string Username
        {
            get { return username; }
            set { username = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string Password
        {
            get { return password;}
            set { password = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string FTPDirectory
        {
            get { return ftpDir; }
            set { ftpDir = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool InsertIntoDataBase
        {
            get { return insert; }
            set { insert = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool ExtractTimeSeries
        {
            get { return extractTimeSeries; }
            set { extractTimeSeries = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual FTPConnectionTypes FTPConnectionType
        {
            get { return conType; }
            set { conType = value; }
        }

        #endregion

    }
}
