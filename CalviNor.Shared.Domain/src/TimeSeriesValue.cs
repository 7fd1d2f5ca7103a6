/*
 * Holds one timestamped reading of a TimeSeries, mapped by NHibernate with a required link back to
 * its series. A reading that is only a bound is stored in the same double, multiplied by a huge
 * negative constant: LimitOfQuantification, LimitOfDetection or LimitAbove. Each has a boundary
 * halfway in exponent between the bands. GetLimitValue and GetLimitValueAndText decode a stored
 * number by the band it falls in, and the ValueFilter setter encodes text written in the format
 * GetLimitValueAndText produces.
 */
#region [ Using Directives ]

using System;
using System.Runtime.Serialization;

using CalviNor.Utils;
using NHibernate.Mapping.Attributes;

#endregion

namespace CalviNor.Shared.Domain {
  /// <summary>
  /// Value of a time serie
  /// </summary>
  [Serializable]
  [ClassAttribute(DynamicUpdate=true)]
  [DataContract]
  public class TimeSeriesValue : IComparable {
    #region [ Constants ]

    ///<summary>
    ///</summary>
    public const double LimitOfQuantification  = -1E+050;

    ///<summary>
    ///</summary>
    public const double LimitOfDetection       = -1E+100;

    ///<summary>
    ///</summary>
    public const double LimitAbove             = -1E+150;

    ///<summary>
    ///</summary>
    public const double LimitOfQuantificationBoundary = -1E+25;

    ///<summary>
    ///</summary>
    public const double LimitOfDetectionBoundary = -1E+75;

    ///<summary>
    ///</summary>
    public const double LimitAboveBoundary = -1E+125;

    #endregion

    #region [ Attributes ]

    private long      id;
    private DateTime  instant;
    private double    numericValue;
    private TimeSeries timeSeries;

    #endregion

    #region [ Properties ]

    [Id(Name="ID")]
    [Generator(1, Class="native")]
    [DataMember]
    public virtual long ID {
      get { return this.id; }
      set { this.id = value; }
    }

    [Property(NotNull=true, Column="DateTime")]
    [DataMember]
    public virtual DateTime Instant {
      get { return this.instant; }
      set { this.instant = value; }
    }
    public virtual string DateTimeFilter {
      get { return DateTimeManager.FormattedDate(this.Instant , DateTimeManager.DateTimeFormats.Complete); }
      set {
        DateTime date;
        // Text that does not parse in the current culture leaves Instant unchanged.
        if (DateTime.TryParse(value, out date)) {
          this.Instant = date;
        }
      }
    }

    [Property(NotNull=true)]
    [DataMember]
    public virtual double Value {
      get { return this.numericValue; }
      set { this.numericValue = value; }
    }

    public virtual string ValueFilter {
      // Needs TimeSeries and its Parameter to be set, because the number format comes from the
      // parameter.
      get { return GetLimitValueAndText(this.Value, this.TimeSeries.Parameter.NumericDisplayFormat); }
      set {
        // Reset first, so text that matches no pattern, or whose number fails to parse, leaves the
        // value at 0.
        Value = 0;
        double valueParse;
        if (double.TryParse(value, out valueParse)) {
          this.Value = valueParse;
        } else {
          if (value.Contains("LQ") || value.Contains("L.Q") || value.Contains("lq") || value.Contains("l.q")) {
            // Reads the token before the last space-separated one, which matches the "< 2.5 (LQ)"
            // form: the parts are "<", "2.5" and "(LQ)", and 2.5 is stored as -2.5E+50.
            string[] parts = value.Split(' ');
            if (parts.Length > 1) {
              if (double.TryParse(parts[parts.Length - 2], out valueParse))
                this.Value = valueParse*LimitOfQuantification;
            }
          } else if (value.Contains("LD") || value.Contains("L.D") || value.Contains("ld") || value.Contains("l.d")) {
            string[] parts = value.Split(' ');
            if (parts.Length > 1) {
              if (double.TryParse(parts[parts.Length - 2], out valueParse))
                this.Value = valueParse*LimitOfDetection;
            }
          } else if (value.Contains(">")) {
            // Takes the second token, so "> 7" stores 7 times LimitAbove, which is -7E+150.
            // Without a space after the sign, nothing is parsed and the value stays 0.
            string[] parts = value.Split(' ');
            if (parts.Length > 1) {
              if (double.TryParse(parts[1], out valueParse))
                this.Value = valueParse*LimitAbove;
            }
          } else
            this.Value = 0;
        }
      }
    }

    [ManyToOneAttribute(ClassType = typeof(TimeSeries), Column = "TIMESERIES_ID", NotNull = true)]
    public virtual TimeSeries TimeSeries
    {
        get { return timeSeries; }
        set { timeSeries = value; }
    }

    /// <summary>A note on the value (the bulk field-data import keeps each reading's depth here).</summary>
    [Property(Length = 3999)]
    public virtual string Description { get; set; }


    #endregion

    #region [ Constructors ]

    /// <summary>
    /// Construtor for <see cref="TimeSeriesValue"/>
    /// </summary>
    public TimeSeriesValue() { // NHibernate
    }

    /// <summary>
    /// Construtor for <see cref="TimeSeriesValue"/> with date and value
    /// </summary>
    /// <param name="dateTime"></param>
    /// <param name="value"></param>
    public TimeSeriesValue(DateTime dateTime, double value) {
      this.Instant = dateTime;
      this.Value   = value;
    }

    #endregion

    #region [ Public Methods ]

    public static double GetLimitValue(double value)
    {
        // Bands are checked from the top. Anything above -1E+25, ordinary negatives included, is
        // returned unchanged, while -2.5E+50 falls in the quantification band and divides back to
        // 2.5. A bound lands in its own band only if it is at least 1E-25, and, for the two
        // below-limit kinds, under 1E+25.
        if (value > LimitOfQuantificationBoundary)
            return value;
        else if (value <= LimitOfQuantificationBoundary && value > LimitOfDetectionBoundary)
            return value / LimitOfQuantification;
        else if (value <= LimitOfDetectionBoundary && value > LimitAboveBoundary)
            return value / LimitOfDetection;
        else 
            return value / LimitAbove;
    }

    /// <summary>
    /// Uses the same bands as GetLimitValue and adds "&lt; " with "(LQ)" or "(LD)", or "&gt; ",
    /// which is the text the ValueFilter setter parses back.
    /// </summary>
    public static string GetLimitValueAndText(double value, string numericDisplayFormat)
    {
        if (value > LimitOfQuantificationBoundary)
            return value.ToString(numericDisplayFormat);
        else if (value <= LimitOfQuantificationBoundary && value > LimitOfDetectionBoundary)
            return "< " + (value / LimitOfQuantification).ToString(numericDisplayFormat) + " (LQ)";
        else if (value <= LimitOfDetectionBoundary && value > LimitAboveBoundary)
            return "< " + (value / LimitOfDetection).ToString(numericDisplayFormat) + " (LD)";
        else
            return "> " + (value / LimitAbove).ToString(numericDisplayFormat);
    }

    public virtual int CompareTo(object obj) {
      // Orders by Instant only; the argument must be a non-null TimeSeriesValue, or the cast or
      // member access throws.
      return this.Instant.CompareTo(((TimeSeriesValue)obj).Instant);
    }
    #endregion

  }
}
