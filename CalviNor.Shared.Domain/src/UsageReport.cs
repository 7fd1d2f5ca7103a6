/*
 * Records one usage event of an application as a persisted, data-contract row. The row holds the
 * licence serial number, application and version, the kind of event, a total usage time and
 * free-text lists of models and plugins. The constructor stamps Timestamp with the current UTC
 * time, and callers fill in the rest.
 */
namespace CalviNor.Shared.Domain
{
  using System;
  using CalviNor.Generic.Interfaces;
  using System.Runtime.Serialization;


  /// <summary>
  /// store the usage statistics when a program is running or closed, in the database.
  /// </summary>
  [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
  [DataContract]
  public class UsageReport
  {
    public enum ReportType
    {
      /// <summary>
      /// Members take implicit numbers 0 to 8, so STARTUP (0) and Startup (5), or CRASH (2) and
      /// Crash (8), are different values. New members belong at the end so existing numbers keep
      /// their meaning.
      /// </summary>
      STARTUP,
      SHUTDOWN,
      CRASH,
      // The spellings the licence manager (INITIALIZE, FINALIZE) and the usage reporter use.
      INITIALIZE,
      FINALIZE,
      Startup,
      ShutDown,
      Periodic,
      Crash
    }

    #region Privates
    private long id;
    private string serialNumber;
    private DateTime timestamp;
    private long totalUsageTime;
    private ReportType reportType;
    private string optional;
    private string application;
    private string applicationVersion;
    private string numericalModelsList;
    private string pluginsList;
    #endregion

    public UsageReport()
    {
      // UTC, not local time; a loaded or deserialized report replaces it with its stored value.
      this.Timestamp = DateTime.UtcNow;
    }

    #region Properties
    [NHibernate.Mapping.Attributes.Id(Name = "ID")]
    [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
    [DataMember]
    public virtual long ID
    {
      // ID stays 0 until the native generator assigns it on save.
      get { return this.id; }
      set { this.id = value; }
    }

    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual string LicenseSerialNumber
    {
      get { return this.serialNumber; }
      set { this.serialNumber = value; }
    }

    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual DateTime Timestamp
    {
      get { return this.timestamp; }
      set { this.timestamp = value; }
    }

    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual long TotalUsageTime
    {
      get { return this.totalUsageTime; }
      set { this.totalUsageTime = value; }
    }

    [NHibernate.Mapping.Attributes.Property]
    [DataMember]
    public virtual ReportType Type
    {
      get { return this.reportType; }
      set { this.reportType = value; }
    }

    /// <summary>
    /// Optional and both list columns are mapped with Length = 8192, wider than the 255 that
    /// NHibernate gives string columns with no length.
    /// </summary>
    [DataMember]
    [NHibernate.Mapping.Attributes.Property(Length = 8192)]
    public virtual string Optional
    {
      get { return this.optional; }
      set { this.optional = value; }
    }

    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual string Application
    {
      get { return this.application; }
      set { this.application = value; }
    }

    [NHibernate.Mapping.Attributes.Property]
    [DataMember]
    public virtual string ApplicationVersion
    {
      get { return this.applicationVersion; }
      set { this.applicationVersion = value; }
    }

    [NHibernate.Mapping.Attributes.Property(Length = 8192)]
    [DataMember]
    public virtual string NumericalModelsList
    {
      get { return this.numericalModelsList; }
      set { this.numericalModelsList = value; }
    }

    [NHibernate.Mapping.Attributes.Property(Length = 8192)]
    [DataMember]
    public virtual string PluginsList
    {
      get { return this.pluginsList; }
      set { this.pluginsList = value; }
    }

    #endregion

  }
}
