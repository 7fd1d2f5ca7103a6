/*
 * Pairs a Strahler stream order with a cross section as a plain [Serializable] holder. Both
 * constructors only assign, so nothing checks the order's range or that the section is non-null.
 */
namespace CalviNor.Shared.Domain
{
  using System;
  using CalviNor.Generic.Interfaces;
  using CalviNor.Generic;
  using System.Drawing.Design;
  using NetTopologySuite.Geometries;
  using CalviNor.Utils;

  [Serializable]
  public class StrahlerOrderCrossSection
  {
    #region Members
    private int strahlerOrder;
    private CrossSection crossSection;
    #endregion

    #region Public properties

    public int StrahlerOrder
    {
      get { return this.strahlerOrder; }
      set { this.strahlerOrder = value; }
    }

    public CrossSection CrossSection
    {
      get { return this.crossSection; }
      set { this.crossSection = value; }
    } 
    #endregion

    public StrahlerOrderCrossSection() { }

    public StrahlerOrderCrossSection(int order, CrossSection section)
    {
      this.StrahlerOrder = order;
      this.CrossSection = section;
    }
  }
}
