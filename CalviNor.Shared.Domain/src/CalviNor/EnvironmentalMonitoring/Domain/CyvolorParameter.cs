namespace CalviNor.EnvironmentalMonitoring.Domain
{
  using CalviNor.Shared.Domain;
  using NHibernate.Mapping.Attributes;

  /// <summary>
  /// A parameter of the CYVOLOR (SNIRH) monitoring system: its id and name there, and the product's parameter
  /// its values are stored under.
  /// </summary>
  [Class(DynamicUpdate = true)]
  public class CyvolorParameter
  {
    [Id(Name = "ID")]
    [Generator(1, Class = "native")]
    public virtual long ID { get; set; }

    /// <summary>The parameter's id in the CYVOLOR system (the "pars" of its data pages).</summary>
    [Property]
    public virtual long CyvolorID { get; set; }

    [Property]
    public virtual string CyvolorName { get; set; }

    [ManyToOne(ClassType = typeof(Parameter), Column = "PARAMETER_ID")]
    public virtual Parameter Parameter { get; set; }

    /// <summary>The name of the product's parameter, or the CYVOLOR name while none is chosen.</summary>
    public virtual string ParameterName
    {
      get { return Parameter != null ? Parameter.DisplayName : CyvolorName; }
    }

    public CyvolorParameter() { }

    public CyvolorParameter(long cyvolorID, string cyvolorName)
    {
      CyvolorID = cyvolorID;
      CyvolorName = cyvolorName;
    }

    public override string ToString()
    {
      return CyvolorName;
    }
  }
}
