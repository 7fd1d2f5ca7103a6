namespace CalviNor.EnvironmentalMonitoring.Domain
{
  using System;
  using System.Collections.Generic;
  using NHibernate.Mapping.Attributes;

  /// <summary>
  /// A field campaign: the period in which samples were taken, and the stations (visited points) visited
  /// during it. Imported laboratory values are filed under the campaign they were sampled in.
  /// </summary>
  [Class(DynamicUpdate = true)]
  public class FieldCampaign
  {
    [Id(Name = "ID")]
    [Generator(1, Class = "native")]
    public virtual long ID { get; set; }

    [Property(NotNull = true)]
    public virtual string Name { get; set; }

    [Property]
    public virtual DateTime DateTimeCampaignStart { get; set; }

    [Property]
    public virtual DateTime DateTimeCampaignEnd { get; set; }

    [Bag(Name = "VisitedPoints", Inverse = true, Cascade = "all-delete-orphan")]
    [Key(1, Column = "FIELDCAMPAIGN_ID")]
    [OneToMany(2, ClassType = typeof(VisitedPoint))]
    public virtual IList<VisitedPoint> VisitedPoints { get; set; }

    /// <summary>The campaign as the lists show it: its name and its period, e.g. "Spring (2021-03-01 - 2021-03-15)".</summary>
    public virtual string DateInterval
    {
      get { return Name + " (" + DateTimeCampaignStart.ToString("yyyy-MM-dd") + " - " + DateTimeCampaignEnd.ToString("yyyy-MM-dd") + ")"; }
    }

    public FieldCampaign()
    {
      VisitedPoints = new List<VisitedPoint>();
      DateTimeCampaignStart = DateTime.Today;
      DateTimeCampaignEnd = DateTime.Today;
    }

    public FieldCampaign(string name, DateTime start, DateTime end) : this()
    {
      Name = name;
      DateTimeCampaignStart = start;
      DateTimeCampaignEnd = end;
    }

    /// <summary>Sets both sides of the link (the bag is inverse).</summary>
    public virtual void AddVisitedPoint(VisitedPoint visitedPoint)
    {
      VisitedPoints.Add(visitedPoint);
      visitedPoint.FieldCampaign = this;
    }

    public override string ToString()
    {
      return DateInterval;
    }
  }
}
