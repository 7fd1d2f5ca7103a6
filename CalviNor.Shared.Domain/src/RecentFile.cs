namespace CalviNor.Shared.Domain
{
  using System;
  using System.Drawing;
  using CalviNor.Generic.Interfaces;

  /// <summary>
  /// Holds the data of the recent file (fullpath, filetype and lastaccesstime)
  /// </summary>
  [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
  public class RecentFile
  {
    #region Members
    private long id;
    private string fullPath;
    private FileTypes fileType;
    private FileSubTypes subType;
    private DateTime lastAccessTime;
    /// <summary>
    /// Not mapped to a column, so an icon set here is lost when the record is reloaded from the
    /// database.
    /// </summary>
    private Image icon;
    #endregion

    #region Properties

    /// <summary>
    /// Database id
    /// </summary>
    [NHibernate.Mapping.Attributes.Id(Name = "ID")]
    [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
    public virtual long ID
    {
      get { return this.id; }
      set { this.id = value; }
    }

    /// <summary>
    /// The fullpath of the recent file
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    public virtual string FullPath
    {
      get { return this.fullPath; }
      set { this.fullPath = value; }
    }

    /// <summary>
    /// The filetype of the recent file
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    public virtual FileTypes FileType
    {
      get { return this.fileType; }
      set { this.fileType = value; }
    }

    /// <summary>
    /// The subtype of the file
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    public virtual FileSubTypes FileSubType
    {
      get { return this.subType; }
      set { this.subType = value; }
    }

    /// <summary>
    /// The timestamp of the last time the recent file info was updated
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    public virtual DateTime LastAccessTime
    {
      get { return this.lastAccessTime; }
      // DateTime is not nullable, so a record never given a time keeps DateTime.MinValue.
      set { this.lastAccessTime = value; }
    }

    /// <summary>
    /// The system's icon associated with this file.
    /// </summary>
    public virtual Image Icon
    {
      get { return this.icon; }
      set { this.icon = value; }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Left empty so NHibernate can build an instance before it fills the mapped properties.
    /// </summary>
    public RecentFile() { }

    /// <summary>
    /// Creates a recent file instance for the specified file and filetype
    /// </summary>
    /// <param name="fullPath">The full path to the file</param>
    /// <param name="fileType">The filetype of the file</param>
    public RecentFile(string fullPath, FileTypes fileType)
    {
      // Assigning through the properties keeps NHibernate's dynamic update tracking on the same
      // values it reads.
      this.FullPath = fullPath;
      this.FileType = fileType;
    }

    /// <summary>
    /// Creates a recent file instance for the specified file and filetype
    /// </summary>
    /// <param name="fullPath">The full path to the file</param>
    /// <param name="fileType">The filetype of the file</param>
    /// <param name="subType">The filesubtype of the file</param>
    public RecentFile(string fullPath, FileTypes fileType, FileSubTypes subType)
      : this(fullPath, fileType) { this.FileSubType = subType; }
    #endregion
  }
}
