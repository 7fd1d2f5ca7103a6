/*
 * Holds the stored settings for one external conversion run: the executable, its command line, a
 * command file, the kind of conversion and the FTP connection record it goes with. The class only
 * carries these values for persistence; nothing here starts a process or checks that any field is
 * set.
 */
using CalviNor.Shared.Domain;

namespace MOHID.Operational.Domain
{
    [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
    public class DataConvertionInfo
    {
        public enum DataConvertionTypes { ConvertHDF5, WGRIB }

        private long id;
        private string exeName;
        private string commandLine;
        private string fileToExecuteCommand;
        private DataConvertionTypes dataConvertionType;
        private FTPConnectionInfo ftpConectionInfo;

        [NHibernate.Mapping.Attributes.Id(Name = "ID")]
        [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string Executable
        {
            get { return exeName; }
            set { exeName = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual string CommandLine
        {
            get { return commandLine; }
            set { commandLine = value; }
        }

        /// <summary>
        /// The mapped column follows the property name CommandFile, not the fileToExecuteCommand
        /// field, so renaming the property changes the column.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual string CommandFile
        {
            get { return fileToExecuteCommand; }
            set { fileToExecuteCommand = value; }
        }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DataConvertionTypes DataConvertionType
        {
            get { return dataConvertionType; }
            set { dataConvertionType = value; }
        }

        /// <summary>
        /// Many-to-one, so several conversion records may point at the same FTP connection row.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(Column="FTPCONNECTIONINFO_ID")]
        public virtual FTPConnectionInfo FTPConectionInfo
        {
            get { return ftpConectionInfo; }
            set { ftpConectionInfo = value; }
        }
    }
}
