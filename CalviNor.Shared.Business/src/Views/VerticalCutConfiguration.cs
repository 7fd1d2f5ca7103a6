/*
 * Holds the settings for one vertical cut (direction, I/J/K index ranges, Z range, layer count and
 * display factors), with defaults set in the constructor.
 */
namespace CalviNor.Shared.Business.Views
{
  public class VerticalCutConfiguration
  {
    /// <summary>
    /// Horizontal and Vertical share the values 0 and 1 with AxisX and AxisY, so a comparison
    /// cannot tell those pairs apart.
    /// </summary>
    public enum VerticalCutDirections
    {
      AxisX = 0,
      AxisY = 1,
      Generic = 2,
      /// <summary>The names the axis cut tool gives AxisX (a cut along a row of cells) and AxisY (along a column).</summary>
      Horizontal = AxisX,
      Vertical = AxisY,
    }

    public double DensifyFactor
    {
      get;
      set;
    }

    public bool Inverted
    {
      get;
      set;
    }

    /// <summary>
    /// Returns -1 when Inverted is set and 1 otherwise, so multiplying by it flips a value's sign
    /// only for inverted cuts; with the default Inverted = true it is -1.
    /// </summary>
    public double InversionFactor
    {
      get
      {
        if (!Inverted) return 1;
        return -1;
      }
    }

    public double MinZ
    {
      get;
      set;
    }

    public double MaxZ
    {
      get;
      set;
    }

    public bool Geographic
    {
      get;
      set;
    }

    public double VerticalDistortion
    {
      get;
      set;
    }

    public int nLayers
    {
      get;
      set;
    }

    public VerticalCutDirections CutDirection
    {
      get;
      set;
    }

    public int StartI
    {
      get;
      set;
    }

    public int EndI
    {
      get;
      set;
    }

    public int StartJ
    {
      get;
      set;
    }

    public int EndJ
    {
      get;
      set;
    }

    public int StartK
    {
      get;
      set;
    }

    public int EndK
    {
      get;
      set;
    }

    /// <summary>
    /// CutDirection and the Start/End index properties are not set here, so they stay 0 (AxisX)
    /// until the caller assigns them.
    /// </summary>
    public VerticalCutConfiguration()
    {
      DensifyFactor = 4;
      Inverted = true;
      MinZ = -100;
      MaxZ = 5;
      Geographic = true;
      VerticalDistortion = 10;     
      nLayers = 100;
    }
  }
}
