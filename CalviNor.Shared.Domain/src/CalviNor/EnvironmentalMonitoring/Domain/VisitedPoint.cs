/*
 * Maps one visit to a monitoring station, with its date, optionally tied to a field campaign.
 */
namespace CalviNor.EnvironmentalMonitoring.Domain
{
  using System;
  using CalviNor.Shared.Domain;
  using NHibernate.Mapping.Attributes;

  /// <summary>A station (monitoring point) visited during a field campaign, and when.</summary>
  [Class(DynamicUpdate = true)]
  public class VisitedPoint
  {
    [Id(Name = "ID")]
    [Generator(1, Class = "native")]
    public virtual long ID { get; set; }

    [Property]
    public virtual DateTime Date { get; set; }

    /// <summary>
    /// Maps onto a MonitoringStation and is required; FieldCampaign, below, may be null.
    /// </summary>
    [ManyToOne(ClassType = typeof(MonitoringStation), Column = "MONITORINGSTATION_ID", NotNull = true)]
    public virtual MonitoringStation MonitoringPoint { get; set; }

    [ManyToOne(ClassType = typeof(FieldCampaign), Column = "FIELDCAMPAIGN_ID")]
    public virtual FieldCampaign FieldCampaign { get; set; }

    public VisitedPoint() { }

    /// <summary>
    /// Leaves FieldCampaign null and ID for the database to assign.
    /// </summary>
    public VisitedPoint(DateTime date, MonitoringStation monitoringPoint)
    {
      Date = date;
      MonitoringPoint = monitoringPoint;
    }
  }
}
