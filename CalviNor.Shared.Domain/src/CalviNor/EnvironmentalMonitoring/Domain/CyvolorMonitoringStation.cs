namespace CalviNor.EnvironmentalMonitoring.Domain
{
  using System;
  using CalviNor.Shared.Domain;
  using CalviNor.Generic.Interfaces;
  using NetTopologySuite.Geometries;
  using GeoAPI.Geometries;
  using CalviNor.Utils;
  using System.Drawing;
  using System.Runtime.Serialization;


  /// <summary>
  /// This is a joined subclass, so the rows of this table share the ID of the base
  /// MonitoringStation row.
  /// </summary>
  [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(MonitoringStation), DynamicUpdate = true)]
  [NHibernate.Mapping.Attributes.Key(Column = "ID")]
  [DataContract]
  public class CyvolorMonitoringStation : MonitoringStation 
  {
    /// <summary>
    /// The code of the station withing the CYVOLOR system
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    [DataMember]
    public virtual long CyvolorID
    {
      get;
      set;
    }

    /// <summary>
    /// The human-friendly code of the station
    /// </summary>
    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual string Code
    {
      get;
      set;
    }

    /// <summary>
    /// A flag that indicates wheather this station is enabled or not
    /// </summary>
    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual bool Active
    {
      get;
      set;
    }

    [NHibernate.Mapping.Attributes.Property]
    [DataMember]
    public virtual DateTime? ActivationDate
    {
      get;
      set;
    }
    /// <summary>
    /// A flag that indicates wheather this station is telemetric or not
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    [DataMember]
    public virtual bool Telemetric
    {
      get;
      set;
    }

    public CyvolorMonitoringStation() : base() { }

    public CyvolorMonitoringStation(string name) : base(name) { }

    public CyvolorMonitoringStation(string name, long cyvolorID, string code) : this(name) { this.Code = code; this.CyvolorID = cyvolorID; }

    /// <summary>
    /// Creates a new Station
    /// </summary>
    /// <param name="name">Name</param>
    /// <param name="code">Code (visible and easy to remember)</param>
    /// <param name="cyvolorID">CYVOLOR ID number</param>
    /// <param name="latitude">Latitude</param>
    /// <param name="longitude">Longitude</param>
    /// <param name="telemetric">Telemetric</param>
    /// <param name="state">State</param>
    public CyvolorMonitoringStation(string name, string code, long cyvolorID, double latitude, double longitude, bool telemetric, bool state) 
      : this(name, cyvolorID, code) 
    {
      // NTS points take X first, so longitude comes before latitude even though the parameters are
      // in the other order.
      this.Location = new NetTopologySuite.Geometries.Point(longitude, latitude);
      this.Telemetric = telemetric;
      this.Active = state;
    }

    /// <summary>
    /// Creates a new Station
    /// </summary>
    /// <param name="name">Name</param>
    /// <param name="code">Code (visible and easy to remember)</param>
    /// <param name="cyvolorID">CYVOLOR ID number</param>
    /// <param name="latitude">Latitude</param>
    /// <param name="longitude">Longitude</param>
    /// <param name="altitude">Altitude</param>
    /// <param name="telemetric">Telemetric</param>
    /// <param name="state">State</param>
    public CyvolorMonitoringStation(string name, string code, long cyvolorID, double latitude, double longitude, double altitude, bool telemetric, bool state)
      : this(name, code, cyvolorID, latitude, longitude, telemetric, state)
    {
      ((IPoint)Location).Z = altitude;
    }

    public override string ToString()
    {
      return ((MonitoringStation)this).Name;
    }

    /// <summary>
    /// Two stations are equal when their CyvolorID values match, so unsaved stations that both still
    /// have an CyvolorID of 0 count as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // A base MonitoringStation is never equal to this class, even if it has the same database
      // ID.
      if (obj is CyvolorMonitoringStation && ((CyvolorMonitoringStation)obj).CyvolorID == this.CyvolorID)
        return true;
      return false;
    }

    public override int GetHashCode()
    {
      return this.CyvolorID.GetHashCode();
    }

  }  
}
