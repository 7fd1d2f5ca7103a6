namespace CalviNor.Shared.Domain
{
  using CalviNor.Generic.Interfaces;
  using System.ComponentModel;
  using CalviNor.Generic;
  using System.Drawing.Design;
  using CalviNor.Utils;

  /// <summary>
  /// Wraps the path for a TimeSeries file along with it's column number
  /// </summary>
  [TypeConverter(typeof(ListExpandableConverter))]
  public class TimeSeriesInformation 
  {

    /// <summary>
    /// The default value of the parameter we are tyring to obtain.
    /// </summary>
    public virtual double DefaultValue
    {
      // This value is kept alongside the file path and column. Nothing shown here decides which
      // one is used.
      get;
      set;
    }

    /// <summary>
    /// The filename of the time series.
    /// </summary>
    [DisplayName("TimeSeries File")]
    [PathEditor.OfdParams("SRM Files (*.sr*)|*.sr*", "Select the TimeSeries file")]
    [Description("A timeSeries file defining the values for this proerty")]
    [Editor(typeof(PathEditor), typeof(UITypeEditor))]
    public virtual string TimeSeriesFilePath
    {
      get;
      set;
    }

    /// <summary>
    /// The number of the column where the values are found
    /// </summary>
    public virtual int ColumnNumber
    {
      // Whether numbering starts at zero or at one is left to the code that reads the file.
      get;
      set;
    }
  }
}
