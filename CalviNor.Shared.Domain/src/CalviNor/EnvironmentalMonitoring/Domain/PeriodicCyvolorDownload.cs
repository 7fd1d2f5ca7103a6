namespace CalviNor.EnvironmentalMonitoring.Domain
{
  using NHibernate.Mapping.Attributes;

  /// <summary>
  /// One periodic download of the Action Server's CYVOLOR plugin: a parameter of a CYVOLOR station, fetched for
  /// the last BackWardHour hours, each value stored as value·MultiplicationFactor + ValueToAdd; with a flow
  /// converter the channel flow is stored too.
  /// </summary>
  [Class(DynamicUpdate = true)]
  public class PeriodicCyvolorDownload
  {
    [Id(Name = "ID")]
    [Generator(1, Class = "native")]
    public virtual long ID { get; set; }

    [ManyToOne(ClassType = typeof(CyvolorMonitoringStation), Column = "CYVOLORMONITORINGSTATION_ID", NotNull = true)]
    public virtual CyvolorMonitoringStation CyvolorMonitoringStation { get; set; }

    [ManyToOne(ClassType = typeof(CyvolorParameter), Column = "CYVOLORPARAMETER_ID", NotNull = true)]
    public virtual CyvolorParameter CyvolorParameter { get; set; }

    [ManyToOne(ClassType = typeof(FlowConverter), Column = "FLOWCONVERTER_ID")]
    public virtual FlowConverter FlowConverter { get; set; }

    [Property]
    public virtual int BackWardHour { get; set; }

    [Property]
    public virtual double MultiplicationFactor { get; set; }

    [Property]
    public virtual double ValueToAdd { get; set; }

    /// <summary>Only active downloads are run.</summary>
    [Property]
    public virtual bool Active { get; set; }

    public PeriodicCyvolorDownload()
    {
      BackWardHour = 24;
      MultiplicationFactor = 1;
      Active = true;
    }

    public PeriodicCyvolorDownload(CyvolorMonitoringStation station, CyvolorParameter parameter) : this()
    {
      CyvolorMonitoringStation = station;
      CyvolorParameter = parameter;
    }
  }
}
