namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents a structure that wraps several lookups
    /// </summary>
    public class HDFDataGroup
    {
        /// <summary>
        /// This back-reference is set by HDFFile.AddHDFDataGroup, not by the constructors.
        /// </summary>
        private HDFFile hdfFile;
        private string groupName;

        /// <summary>
        /// The owner HDFFile
        /// </summary>
        public HDFFile HdfFile
        {
            get { return hdfFile; }
            set { hdfFile = value; }
        }

        /// <summary>
        /// The name of the group wrapping several lookups
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        /// <summary>
        /// Initializes an instance of the HDFDataGroup class.
        /// </summary>
        public HDFDataGroup()
        { }

        /// <summary>
        /// Initializes an instance of the HDFDataGroup class.
        /// </summary>
        public HDFDataGroup(string newGroupName)
        {
            // HdfFile stays null until the group is added to a file.
            this.GroupName = newGroupName;
        }
    }
}
