/*
 * Defines a persisted, data-contract monitoring station: a named, typed point location that owns
 * its time series and moving time series and can be drawn on a map. The parameterless constructor
 * creates empty lists and a Point(0, 0). Longitude, Latitude and LocationGeoJSON all read or
 * rewrite that Location, so the location is stored and sent through them. Static helpers convert
 * between MonitoringStationTypes values and display text. The Add methods set both ends of each
 * station–series link.
 */
using System.Linq;
namespace CalviNor.Shared.Domain
{
  using GeoAPI.Geometries;
  using System;
  using System.Collections.Generic;
  using CalviNor.Generic.Interfaces;
  using System.Runtime.Serialization;
  using CalviNor.Utils;
  using CalviNor.EnvironmentalMonitoring.Domain;

  /// <summary>
  /// KnownType lets a service deserialize an CyvolorMonitoringStation where a MonitoringStation is
  /// declared.
  /// </summary>
  [NHibernate.Mapping.Attributes.Class(DynamicUpdate = true)]
  [DataContract]
  [KnownType(typeof(CyvolorMonitoringStation))]
  public class MonitoringStation : IDrawableBusinessObject
  {
    [DataContract]
    public enum MonitoringStationTypes
    {
      [EnumMember]
      AirQuality,
      [EnumMember]
      Hydrological,
      [EnumMember]
      Meteorological,
      [EnumMember]
      Tide,
      [EnumMember]
      WaterQuality,
      [EnumMember]
      Waves,
      [EnumMember]
      Other,
      // The values the other parts of the product use (appended, so stored numbers keep their meaning).
      [EnumMember] Meteo, [EnumMember] Hidro, [EnumMember] Station, [EnumMember] Virtual,
      [EnumMember] WaterQualityMonitoringPoint, [EnumMember] Fixed, [EnumMember] HDF, [EnumMember] Meteorologic,
      [EnumMember] None, [EnumMember] Climatic, [EnumMember] Soil, [EnumMember] Erosion,
      [EnumMember] AdjacentStations, [EnumMember] RiverStations, [EnumMember] WaterLevel, [EnumMember] Rain,
      [EnumMember] WaterProperties
    };

    public static string GetTypeDescription(MonitoringStationTypes type)
    {
      // Only the first seven values have resource texts; every other value falls back to its
      // member name, so Meteo yields "Meteo".
      switch (type)
      {
        case MonitoringStationTypes.AirQuality:
          return Properties.Resources.StrMonitoringStationTypesAirQuality;
        case MonitoringStationTypes.Hydrological:
          return Properties.Resources.StrMonitoringStationTypesHydrological;
        case MonitoringStationTypes.Meteorological:
          return Properties.Resources.StrMonitoringStationTypesMeteorological;
        case MonitoringStationTypes.Tide:
          return Properties.Resources.StrMonitoringStationTypesTide;
        case MonitoringStationTypes.WaterQuality:
          return Properties.Resources.StrMonitoringStationTypesWaterQuality;
        case MonitoringStationTypes.Waves:
          return Properties.Resources.StrMonitoringStationTypesWaves;
        case MonitoringStationTypes.Other:
          return Properties.Resources.MonitoringStationTypesOther;
        default:
          return type.ToString();
      }
    }

    public static MonitoringStationTypes GetTypesValue(string type)
    {
      // Matches the fixed English labels exactly and case-sensitively, not the resource texts.
      // Anything else goes to Enum.TryParse, which accepts member names ("Rain" gives Rain) and
      // numeric strings ("3" gives Tide); unknown text or null yields Other.
      switch (type)
      {
        case "Air Quality": return MonitoringStationTypes.AirQuality;
        case "Hydrological": return MonitoringStationTypes.Hydrological;
        case "Meteorological": return MonitoringStationTypes.Meteorological;
        case "Tide": return MonitoringStationTypes.Tide;
        case "Water Quality": return MonitoringStationTypes.WaterQuality;
        case "Waves": return MonitoringStationTypes.Waves;
        case "Other": return MonitoringStationTypes.Other;
        default: return Enum.TryParse(type, out MonitoringStationTypes named) ? named : MonitoringStationTypes.Other;
      }
    }

    public static Dictionary<MonitoringStationTypes,string> GetAllTypesValues()
    {
      // Enum.GetValues returns each of the 24 distinct values once, so Add never meets a duplicate
      // key.
      Dictionary<MonitoringStationTypes, string> aux = new Dictionary<MonitoringStationTypes, string>();
      Array arrValues = Enum.GetValues(typeof(MonitoringStationTypes));
      foreach (MonitoringStationTypes type in arrValues)
      {
        aux.Add(type, GetTypeDescription(type));
      }
      return aux;
    }

    /// <summary>
    /// Holds the database id for this station
    /// </summary>
    [NHibernate.Mapping.Attributes.Id(Name = "ID")]
    [NHibernate.Mapping.Attributes.Generator(1, Class = "native")]
    [DataMember]
    public virtual long ID
    {
      // The native generator leaves ID at 0 until the database assigns it on save.
      get;
      set;
    }

    /// <summary>
    /// The name of this station
    /// </summary>
    [NHibernate.Mapping.Attributes.Property(UniqueKey= "MonitoringStationTypeAndName", NotNull = true)]
    [DataMember]
    public virtual string Name
    {
      // Name and StationType share the unique key MonitoringStationTypeAndName, so a name may
      // repeat only under a different station type, and Name must be non-null when saved.
      get;
      set;
    }

    public virtual string NameTrim
    {
      // Removes only plain spaces, for example "North Bank 2" becomes "NorthBank2"; a null Name
      // throws.
      get { return this.Name.Replace(" ", ""); }
    }

    /// <summary>
    /// The Location of the station
    /// </summary>
    public virtual IGeometry Location
    {
      // Location itself is neither mapped nor a data member; it starts as Point(0, 0), with X as
      // longitude and Y as latitude.
      get;
      set;
    }
    /// <summary>
    /// The longitude of the location geometry
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    public virtual double Longitude
    {
      get
      {
        // Requires Location to be a point: a null or non-point geometry makes both getter and
        // setter throw. The setter changes the existing point in place rather than replacing it,
        // so mapped values land on the point the constructor made.
        return ((IPoint)Location).X;
      }
      set
      {
        ((IPoint)Location).X = value;
      }
    }

    [DataMember]
    public virtual string LocationGeoJSON
    {
      get
      {
        // A null Location reads as an empty string; the setter replaces the whole geometry with
        // the parsed one.
        return this.Location != null ? Location.ToGeoJSON() : string.Empty;
      }
      set
      {
        this.Location = value.ToGeoAPIGeometry();
      }
    }

    /// <summary>
    /// The latitude of the location geometry
    /// </summary>
    [NHibernate.Mapping.Attributes.Property]
    public virtual double Latitude
    {
      get
      {
        // Same rules as Longitude, using the point's Y.
        return ((IPoint)Location).Y;
      }
      set
      {
        ((IPoint)Location).Y = value;
      }
    }

    /// <summary>
    /// The type of this station
    /// </summary>
    [NHibernate.Mapping.Attributes.Property(UniqueKey = "MonitoringStationTypeAndName", NotNull = true)]
    public virtual MonitoringStationTypes StationType
    {
      get;
      set;
    }

    /// <summary>
    /// The description of the type of this station
    /// </summary>

    public virtual string StationTypeName
    {
      get { return MonitoringStation.GetTypeDescription(this.StationType); }
    }

    /// <summary>
    /// The list of timeseries monitored by this station.
    /// </summary>
    [NHibernate.Mapping.Attributes.Bag(Name = "TimeSeries", Inverse = true, Cascade = "all-delete-orphan")]
    [NHibernate.Mapping.Attributes.Key(1, Column = "MONITORINGSTATION_ID")]
    [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(TimeSeries))]
    public virtual IList<TimeSeries> TimeSeries
    {
      // Inverse = true means the link is saved from the series' MONITORINGSTATION_ID column. With
      // all-delete-orphan, series removed from the list are deleted when the session flushes.
      get;
      set;
    }

    /// <summary>
    /// The list of moving-timeseries monitored by this station.
    /// </summary>
    [NHibernate.Mapping.Attributes.Bag(Name = "MovingTimeSeries", Inverse = true, Cascade = "all-delete-orphan")]
    [NHibernate.Mapping.Attributes.Key(1, Column = "MONITORINGSTATION_MTS_ID")]
    [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(MovingTimeSeries))]
    public virtual IList<MovingTimeSeries> MovingTimeSeries
    {
      get;
      set;
    }

    /// <summary>
    /// Whether the map shows the station (the Shared UI's station layer loads only these).
    /// </summary>
    [DataMember]
    [NHibernate.Mapping.Attributes.Property]
    public virtual bool ShowOnMap
    {
      get;
      set;
    }

    [DataMember]
    [NHibernate.Mapping.Attributes.Property(Type = "BinaryBlob", Length = Int32.MaxValue)]
    public virtual byte[] Image
    {
      // Mapped as a binary blob with the length raised to Int32.MaxValue so large images fit the
      // column.
      get;
      set;
    }

    #region "Constructors"
    public MonitoringStation()
    {
      this.TimeSeries = new List<CalviNor.Shared.Domain.TimeSeries>();
      this.MovingTimeSeries = new List<MovingTimeSeries>();
      Location = new NetTopologySuite.Geometries.Point(0, 0);
    }
    public MonitoringStation(string name)
      : this()
    {
      this.Name = name;
    }
    public MonitoringStation(string name, MonitoringStationTypes msType)
      : this(name)
    {
      this.StationType = msType;
    }
    public MonitoringStation(string name, MonitoringStationTypes msType, IGeometry point)
      : this(name, msType)
    {
      // Replaces the default Point(0, 0) with the geometry as given, so Longitude and Latitude
      // work only if it is a point.
      this.Location = point;
    }
    #endregion

    #region "Methods"

    public virtual void AddTimeSeries(TimeSeries timeSeries)
    {
      // Adding to the list alone would not link the series in the database, since the inverse bag
      // saves the link from the series side.
      this.TimeSeries.Add(timeSeries);
      timeSeries.MonitoringStation = this;
    }
    public virtual void RemoveTimeSeries(TimeSeries timeSeries)
    {
      // Only the list changes; the orphan cascade deletes the series on flush, and its
      // MonitoringStation reference is left as it was.
      this.TimeSeries.Remove(timeSeries);
    }

    public virtual void AddMovingTimeSeries(MovingTimeSeries movingTimeSeries)
    {
      this.MovingTimeSeries.Add(movingTimeSeries);
      movingTimeSeries.MonitoringStation = this;
    }
    public virtual void RemoveMovingTimeSeries(MovingTimeSeries movingTimeSeries)
    {
      this.MovingTimeSeries.Remove(movingTimeSeries);
    }

    #endregion

    public override string ToString()
    {
      return Name;
    }

    public virtual IGeometry Geometry
    {
      get { return this.Location; }
      set { this.Location = value; }
    }

    public virtual string LabelProperty
    {
      get { return this.Name; }
    }

    #region IDrawableBusinessObject Members

    public virtual bool IsSelected { get; set; }

    #endregion

    /// <summary>
    /// Gets the moving timeseries for the specified parameter and date
    /// </summary>
    /// <param name="param">The Parameter</param>
    /// <param name="date">The date</param>
    /// <returns>The moving TimeSeries that matches the given parameter and the date or null if none if found</returns>
    public virtual MovingTimeSeries GetMovingTimeSeriesByParameterAndDate(Parameter param, DateTime date)
    {
      // Matches by Parameter.ID rather than object identity, so a separately loaded copy of the
      // same parameter still matches. Dates must be exactly equal. More than one match makes
      // SingleOrDefault throw, and a null param throws too.
      return this.MovingTimeSeries.Where(mts => mts.Parameter.ID == param.ID && mts.Date == date).SingleOrDefault();
    }

    public virtual TimeSeries GetTimeSeriesByParameter(Parameter param)
    {
      // Same ID match without a date; a station must hold at most one series per parameter, or
      // SingleOrDefault throws.
      return this.TimeSeries.Where(ts => ts.Parameter.ID == param.ID).SingleOrDefault();
    }
  }
}
