namespace CalviNor.EnvironmentalMonitoring.Domain
{
  using NHibernate.Mapping.Attributes;

  /// <summary>
  /// A rating curve turning a water level h into a channel flow: Q = A·(h − Hmin)^B above Hmin, 0 at or below it.
  /// </summary>
  [Class(DynamicUpdate = true)]
  public class FlowConverter
  {
    [Id(Name = "ID")]
    [Generator(1, Class = "native")]
    public virtual long ID { get; set; }

    [Property]
    public virtual string Name { get; set; }

    [Property]
    public virtual double A { get; set; }

    [Property]
    public virtual double B { get; set; }

    [Property]
    public virtual double Hmin { get; set; }

    public FlowConverter() { }

    public FlowConverter(string name, double a, double b, double hmin)
    {
      Name = name;
      A = a;
      B = b;
      Hmin = hmin;
    }

    public override string ToString()
    {
      return Name;
    }
  }
}
