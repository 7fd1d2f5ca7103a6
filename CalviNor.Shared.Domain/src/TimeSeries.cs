/*
 * Defines the persisted time series entity: a parameter measured or modelled at a point location,
 * tied to a monitoring station and optionally to a model domain and scenario, and holding a list
 * of TimeSeriesValue items. NHibernate attributes map it, and the values collection is mapped
 * inverse, so each value's back-reference carries the foreign key; the Add and Insert methods set
 * that reference. A cached array of the values is built lazily and reset by each mutating method.
 * Static helpers translate TimeSeriesTypes members to and from display strings, and ToString
 * composes the name that Name and DefaultFileName reuse.
 */
#region [ Using Directives ]

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

using GeoAPI.Geometries;

using NetTopologySuite.Geometries;

using NHibernate.Mapping.Attributes;

using Newtonsoft.Json;

using CalviNor.Shared.Domain.Properties;

using CalviNor.Generic;

#endregion

namespace CalviNor.Shared.Domain
{
	/// <summary>
	/// Time Serie
	/// </summary>
	[Serializable]
	[JsonObject(MemberSerialization.OptIn)]
	[DataContract]
	[ClassAttribute(DynamicUpdate = true)]
    [TypeConverter(typeof(ListExpandableConverter))]
	public class TimeSeries
	{
		#region Nested type: IntegrationMethods

		/// <summary>
		/// Enumeration for Integration Methods
		/// </summary>
		public enum IntegrationMethods
		{
			Sum, Average
		}

		#endregion

		#region Nested type: IntegrationTypes

		/// <summary>
		/// Types of integrations
		/// </summary>
		public enum IntegrationTypes
		{
			None, Daily, Monthly
		}

		#endregion

		#region [ Enumerations ]

		/// <summary>
		/// Types of Time Series
		/// </summary>
		[DataContract]
		public enum TimeSeriesTypes
		{
			[EnumMember]
			Surface, // Superfície
			[EnumMember]
			Middle, // Meio
			[EnumMember]
			Bottom, // Fundo
			[EnumMember]
			Composed, // Composta
			[EnumMember]
			NotDefine, // Não definido
			[EnumMember]
			Unknown, // Desconhecido
			// The values the other parts of the product use (appended, so stored numbers keep their meaning).
			[EnumMember] SEA, [EnumMember] MIDDLE, [EnumMember] BOTTOM, [EnumMember] COASTER, [EnumMember] UNKNOWN,
			[EnumMember] WaterBalance, [EnumMember] Profile, [EnumMember] Spot, [EnumMember] Monthly, [EnumMember] Fixed,
			[EnumMember] Cumulative, [EnumMember] Serie, [EnumMember] StationaryProfile, [EnumMember] MovingProfile,
			[EnumMember] Composition, [EnumMember] Original, [EnumMember] StationTimeSeries, [EnumMember] N_A
		}

        #endregion


        #region Get the translation of a type to user selected language

        /// <summary>
        /// Only the six original members have localized resource strings; every other member, such
        /// as SEA, returns its enum name.
        /// </summary>
        public static string GetTypeDescription(TimeSeriesTypes type)
        {
            switch (type)
            {
                case TimeSeriesTypes.Bottom:
                    return Resources.StrTimeSeriesTypeBottom;
                case TimeSeriesTypes.Composed:
                    return Resources.StrTimeSeriesTypeComposed;
                case TimeSeriesTypes.Middle:
                    return Resources.StrTimeSeriesTypeMiddle;
                case TimeSeriesTypes.NotDefine:
                    return Resources.StrTimeSeriesTypeNotDefine;
                case TimeSeriesTypes.Surface:
                    return Resources.StrTimeSeriesTypeSurface;
                case TimeSeriesTypes.Unknown:
                    return Resources.StrTimeSeriesTypeUnknown;
                default:
                    return type.ToString();
            }
        }

        /// <summary>
        /// Builds one entry per enum member; all members have distinct values, so Add never meets a
        /// duplicate key.
        /// </summary>
        public static Dictionary<TimeSeriesTypes, string> GetAllTypesValues()
        {
            var allValues = new Dictionary<TimeSeriesTypes, string>();

            var allTypes = Enum.GetValues(typeof(TimeSeriesTypes));

            foreach (TimeSeriesTypes t in allTypes)
            {
                allValues.Add(t, GetTypeDescription(t));
            }

            return allValues;
        }

        /// <summary>
        /// Accepts only exact, case-sensitive matches of either label of the five original named
        /// members. "Not Define" must include the space, so the enum name "NotDefine" and any other
        /// text map to Unknown.
        /// </summary>
        public static TimeSeriesTypes GetTypesValue(string type)
        {
            switch (type)
            {
                case "Fundo":
                case "Bottom":
                    return TimeSeriesTypes.Bottom;
                case "Composta":
                case "Composed":
                    return TimeSeriesTypes.Composed;
                case "Meio":
                case "Middle":
                    return TimeSeriesTypes.Middle;
                case "Superfície":
                case "Surface":
                    return TimeSeriesTypes.Surface;
                case "Não definido":
                case "Not Define":
                    return TimeSeriesTypes.NotDefine;
                default:
                    return TimeSeriesTypes.Unknown;
            }
        }

        /// <summary>
        /// Normalises a letter code or an English name to the label written beside each member in
        /// the enum. Unlike GetTypesValue, it accepts both "Not Define" and "NotDefine". Any other
        /// input, including null, gives "Desconhecido".
        /// </summary>
        public static string GetStringTypesValue(string type)
        {
            switch (type)
            {                
                case "F":
                case "Bottom":
                    return "Fundo";
                case "C":
                case "Composed":
                    return "Composta";
                case "M":
                case "Middle":
                    return "Meio";
                case "S":
                case "Surface":
                    return "Superfície";
                case "Not Define":
                case "NotDefine":
                    return "Não definido";
                default:
                    return "Desconhecido";
            }
        }
        #endregion

        #region [ Attributes ]

        private long id;
        private Parameter parameter;
        private TimeSeriesTypes timeSeriesType;
        private string modelDomainName;
        private SimulationScenario simulationScenario;
        private bool sameMonitoringStationLocation;
        private bool isCyclic;
        private IGeometry location;
        private IList<TimeSeriesValue> values;
        private MonitoringStation monitoringStation;

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// Default constructor for <see cref="TimeSeries"/>
        /// </summary>
        public TimeSeries()
        {
            // Every instance starts with an empty list and a 3D point at the origin, so Values,
            // Longitude, Latitude and Depth work without further setup; every other constructor
            // chains to this one.
            Values = new List<TimeSeriesValue>();
            Location = new Point(0, 0, 0);
            TimeSeriesType = TimeSeriesTypes.NotDefine;
            ModelDomainName = null;
            IsCyclic = false;
        }

        /// <summary>
        /// Constructor for <see cref="TimeSeries"/> with the <see cref="MonitoringStation"/> referenced
        /// </summary>
        /// <param name="monitoringStation"></param>
        public TimeSeries(MonitoringStation monitoringStation)
            : this()
        {
            MonitoringStation = monitoringStation;
        }

        /// <summary>
        /// Constructor for <see cref="TimeSeries"/> with the <see cref="Parameter"/> referenced
        /// </summary>
        /// <param name="parameter"></param>
        public TimeSeries(Parameter parameter, IGeometry location)
            : this()
        {
            Parameter = parameter;
            // The geometry is stored as given; Longitude, Latitude and Depth treat it as an
            // IPoint, so any other geometry type makes them throw.
            Location = location;
        }

        /// <summary>
        /// Constructor for <see cref="TimeSeries"/> with the <see cref="Parameter"/> referenced
        /// </summary>
        /// <param name="parameter"></param>
        public TimeSeries(Parameter parameter, IGeometry location, string modelDomainName)
            : this(parameter, location)
        {
            ModelDomainName = modelDomainName;
        }

        /// <summary>
        /// Constructor for <see cref="TimeSeries"/> with the <see cref="Parameter"/> referenced and a <see cref="TimeSeriesTypes"/> defined
        /// </summary>
        /// <param name="parameter"></param>
        public TimeSeries(Parameter parameter, IGeometry location, TimeSeriesTypes timeSeriesType)
            : this()
        {
            Parameter = parameter;
            Location = location;
            TimeSeriesType = timeSeriesType;
        }

        /// <summary>
        /// Constructor for <see cref="TimeSeries"/> with the <see cref="Parameter"/> referenced and a <see cref="TimeSeriesTypes"/> defined and location
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="timeSeriesType"></param>
        /// <param name="locationXX"></param>
        /// <param name="locationYY"></param>
        public TimeSeries(Parameter parameter, TimeSeriesTypes timeSeriesType, double locationXX, double locationYY, double locationZZ)
            : this()
        {
            Parameter = parameter;
            Location = new Point(locationXX, locationYY, locationZZ);
            TimeSeriesType = timeSeriesType;
        }

        /// <summary>
        /// Constructor for <see cref="TimeSeries"/> with the <see cref="Parameter"/> referenced and a <see cref="TimeSeriesTypes"/> defined
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="timeSeriesType"></param>
        public TimeSeries(Parameter parameter, TimeSeriesTypes timeSeriesType)
            : this()
        {
            Parameter = parameter;
            TimeSeriesType = timeSeriesType;
        }

        #endregion

        #region [ Properties ]

        #region DataBase properties

        /// <summary>
        /// The native generator lets the database assign the key on insert; a new instance keeps 0
        /// until it is saved.
        /// </summary>
        [Generator(1, Class = "native")]
        [DataMember]
        [Id(Name = "ID")]
        [Browsable(false)]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Mapped not-null, so a series needs a parameter before it is saved; the default and
        /// station-only constructors leave it null.
        /// </summary>
        [DataMember]
        [Description("The Parameter of the Time Serie")]
        [DisplayName("Parameter")]
        [Category("Time Serie")]
        [ManyToOne(ClassType = typeof(Parameter), Column = "PARAMETER_ID", NotNull = true)]
        public virtual Parameter Parameter
        {
            get { return parameter; }
            set { parameter = value; }
        }


        /// <summary>
        /// Enumerates the type of the serie
        /// </summary>
        [DataMember]
        [Category("Time Serie")]
        [Property()]
        [DisplayName("Type")]
        [Description("The Time Series Type")]
        public virtual TimeSeriesTypes TimeSeriesType
        {
            get
            {
                return timeSeriesType;
            }
            set
            {
                timeSeriesType = value;
            }
        }

        /// <summary>
        /// Localized through GetTypeDescription, unlike ToString and NameWithoutParameter, which
        /// print the raw enum name.
        /// </summary>
        public virtual string TimeSeriesTypeName
        {
            get 
            {
                return GetTypeDescription(timeSeriesType);
            }
        }


        public virtual string ParameterName
        {
            get
            {
                // Empty rather than null when there is no parameter, so ToString can test and
                // concatenate it without null checks.
                if (this.Parameter != null)
                    return this.Parameter.DisplayName;
                else
                    return string.Empty;
            }
        }

        public virtual string MonitoringStationName
        {
            get
            {
                if (this.MonitoringStation != null)
                    return this.MonitoringStation.Name;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Recomputed from ToString on each read, so it follows later changes to the station,
        /// parameter, domain or type.
        /// </summary>
        public virtual string Name
        {
            get { return ToString(); }
        }
        public virtual string DefaultFileName
        {
            get
            {
                // Example: "Buoy [Temp] [Surface]" becomes "Buoy _Temp_ _Surface_", loses its
                // single trailing underscore and ends as "Buoy _Temp_ _Surface.srm". Only one
                // underscore is trimmed, and spaces and other characters are kept.
                string defaultName = ToString().Replace('[', '_').Replace(']','_');
                if (defaultName.EndsWith("_"))
                    defaultName = defaultName.Substring(0, defaultName.Length - 1);
                defaultName += ".srm";
                return defaultName;
            }
        }

        public virtual string NameWithoutParameter
        {
            get
            {
                // Same layout as ToString but without the bracketed parameter, e.g. "Buoy [Coast]
                // [Surface]"; with no station the result starts with a space when a domain or type
                // follows.
                string name = MonitoringStationName;
                if (!string.IsNullOrEmpty(ModelDomainName))
                    name += " [" + ModelDomainName + "]";
                if (TimeSeriesType != TimeSeriesTypes.NotDefine)
                    name += " [" + TimeSeriesType + "]";
                return name;
            }            
        }

        /// <summary>
        /// Name of the model domain which generates the time series
        /// </summary>
        [Category("Time Serie")]
        [Description("Name of the model domain which generates the time series")]
        [Property(NotNull = false)]
        [DataMember]
        [DisplayName("Model Domain Name")]
        public virtual string ModelDomainName
        {
            get
            {
                return modelDomainName;
            }
            set
            {
                modelDomainName = value;
            }
        }

        /// <summary>
        /// Cascade none: saving the series never saves or deletes the scenario it points to.
        /// </summary>
        [ManyToOne(ClassType = typeof(SimulationScenario), Column = "SCENARIO_ID", Cascade = "none")]
        public virtual SimulationScenario SimulationScenario
        {
            get { return simulationScenario; }
            set { simulationScenario = value; }
        }

        /// <summary>
        /// Defines if the timeserie has the same location as the monitoring station
        /// </summary>
        [Category("Time Serie")]
        [Description("Same location as Monitoring Station (true = same location; false = use Latitude and Longitude)")]
        [Property()]
        [DisplayName("Same location as MonitoringStation ?")]        
        public virtual bool SameMonitoringStationLocation
        {
            get { return sameMonitoringStationLocation; }
            set { sameMonitoringStationLocation = value; }
        }

        /// <summary>
        /// Defines if the Timeserie is a cyclic one
        /// </summary>
        [Property()]
        [DisplayName("Cyclic ?")]
        [Description("Flag indicating if the Time Serie is Cyclic")]
        [Category("Time Serie")]
        public virtual bool IsCyclic
        {
            // MonthlyCiclicTimeSeriesHelper refuses any series without this flag.
            get { return isCyclic; }
            set { isCyclic = value; }
        }

        public virtual IGeometry Location
        {
            get { return location; }
            set { location = value; }
        }

        [DataMember]
        [Property()]
        public virtual double Longitude
        {
            get
            {
                // Longitude and Latitude are the X and Y of the location point; the setters change
                // that point object in place instead of replacing Location.
                return ((IPoint)Location).X;
            }
            set
            {
                ((IPoint)Location).X = value;
            }
        }

        [DataMember]
        [Property()]
        public virtual double Latitude
        {
            get
            {
                return ((IPoint)Location).Y;
            }
            set
            {
                ((IPoint)Location).Y = value;
            }
        }

        [Property()]
        public virtual double Depth
        {
            get
            {
                IPoint p = Location as IPoint;
                // A point built without a Z coordinate reports NaN, which reads as depth 0 here;
                // the setter still writes Z directly.
                if (double.IsNaN(p.Z))
                    return 0.0; 
                return p.Z;
            }
            set
            {
                ((IPoint)Location).Z = value;
            }
        }

        /// <summary>
        /// Inverse means NHibernate takes the foreign key from each value's TimeSeries reference
        /// and not from membership in this list, so the Add and Insert methods set it.
        /// All-delete-orphan saves values with the series and deletes values removed from the list.
        /// </summary>
        [Bag(Name = "Values", Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "TIMESERIES_ID")]
        [OneToMany(2, ClassType = typeof(TimeSeriesValue))]
        public virtual IList<TimeSeriesValue> Values
        {
            get { return values; }
            set { values = value; }
        }

        [Description("The timeseries values")]
        [DisplayName("Values")]
        [Category("Time Serie")]
        public virtual BindingList<TimeSeriesValue> ValuesBinding
        {
            get
            {
                // Wraps Values instead of copying it, so edits through the binding list change
                // Values; each read creates a new wrapper.
                return new BindingList<TimeSeriesValue>(Values);
            }
        }

        [DisplayName("MonitoringStation")]
        [Description("Flag indicating if the Time Serie is Cyclic")]
        [ManyToOne(ClassType = typeof(MonitoringStation), Column = "MONITORINGSTATION_ID", Lazy = Laziness.Proxy, NotNull = true)]
        [DataMember]
        [Category("Time Serie")]
        public virtual MonitoringStation MonitoringStation
        {
            get { return monitoringStation; }
            set { monitoringStation = value; }
        }


        #endregion

        #region DataBind properties

        public virtual Nullable<DateTime> StartInstant
        {
            get 
            {
                // These use the first and last entries by list position, not the earliest and
                // latest dates, so they give the real span only while Values is kept in time
                // order. Both are null when the list is empty.
                if (Values.Count > 0) return Values[0].Instant;
                return null;
            }
        }

        public virtual Nullable<DateTime> EndInstant
        {
            get
            {
                if (Values.Count > 0) return Values[Values.Count - 1].Instant;
                return null;
            }
        }

        /// <summary>
        /// A snapshot of Values taken on first read and then reused. The mutating methods below
        /// reset it to null so the next read rebuilds it; changes made to Values directly are not
        /// seen until one of those methods runs.
        /// </summary>
        TimeSeriesValue[] valuesAsArray = null;
        public virtual TimeSeriesValue[] ValuesAsArray
        {
            get 
            {
                if (valuesAsArray == null)
                    valuesAsArray = Values.ToArray();
                return valuesAsArray;
            }
        }



        #endregion

        #region Aggregate properties and methods
        public virtual TimeSeriesValue MaxValue
        {
            get
            {
                if (Values.Count > 0)
                {
                    // Seeded with the first value and replaced only by a strictly greater one, so
                    // ties keep the earliest: for 3, 7, 7 the first 7 is returned. Encoded limit
                    // values are huge negatives and never win here.
                    TimeSeriesValue maxTimeSerieValue = Values[0];
                    foreach (TimeSeriesValue tsv in Values)
                    {
                        if (tsv.Value > maxTimeSerieValue.Value)
                            maxTimeSerieValue = tsv;
                    }
                    return maxTimeSerieValue;
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual TimeSeriesValue MinValue
        {
            get
            {
                if (Values.Count > 0)
                {
                    // Encoded limit values compare as huge negatives, so if any is present, one of
                    // them is returned as the minimum.
                    TimeSeriesValue minTimeSerieValue = Values[0];
                    foreach (TimeSeriesValue tsv in Values)
                    {
                        if (tsv.Value < minTimeSerieValue.Value)
                            minTimeSerieValue = tsv;
                    }
                    return minTimeSerieValue;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #endregion

        #region [ Public Methods ]

        /// <summary>
        /// Adds a new value to the end of the <see cref="TimeSeries.Values"/> collection
        /// </summary>
        /// <param name="NewValue"></param>
        public virtual void AddSeriesValue(TimeSeriesValue NewValue)
        {
            Values.Add(NewValue);
            // Sets the back-reference the inverse mapping persists, then drops the cached array.
            NewValue.TimeSeries = this;
            valuesAsArray = null;
        }

        public virtual void RemoveSeriesValues(TimeSeriesValue ValueToRemove)
        {
            // Removing the value from the collection is enough for the orphan cascade to delete it
            // at the next flush; its TimeSeries reference is left as it was.
            Values.Remove(ValueToRemove);
            valuesAsArray = null;
        }

        /// <summary>
        /// Adds new values to the end of the <see cref="TimeSeries.Values"/> collection
        /// </summary>
        /// <param name="NewValues"></param>
        public virtual void AddSeriesValues(IList<TimeSeriesValue> NewValues)
        {
            // The cache is reset once, after the whole batch, and not once per item.
            foreach (TimeSeriesValue ts in NewValues)
            {
                Values.Add(ts);
                ts.TimeSeries = this;
            }
            valuesAsArray = null;
        }

        /// <summary>
        /// Inserts a new value on the <see cref="TimeSeries.Values"/> collection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="NewValue"></param>
        public virtual void InsertSeriesValue(int index, TimeSeriesValue NewValue)
        {
            // List index rules apply: index may be 0 through Count, and anything else throws
            // before the back-reference is set.
            Values.Insert(index, NewValue);
            NewValue.TimeSeries = this;
            valuesAsArray = null;
        }

        public virtual void ClearAllValues()
        {
            // Under all-delete-orphan, every value cleared from the list is deleted at the next
            // flush.
            Values.Clear();
            valuesAsArray = null;
        }

        #endregion

        #region Overriden Methods


        /// <summary>
        /// Get a string representation of the instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only when station and domain are empty and the type is NotDefine does the name
            // collapse to the parameter alone. Otherwise it reads like "Buoy [Temp] [Coast]
            // [Surface]", where an empty station still leaves the leading space and the bracketed
            // parameter.
            if (string.IsNullOrEmpty(MonitoringStationName) && string.IsNullOrEmpty(ModelDomainName) && TimeSeriesType == TimeSeriesTypes.NotDefine) 
            {
                return ParameterName;
            }
            else
            {
                string name = MonitoringStationName + " [" + ParameterName + "]";
                if (!string.IsNullOrEmpty(ModelDomainName))
                    name += " [" + ModelDomainName + "]";
                if (TimeSeriesType != TimeSeriesTypes.NotDefine)
                    name += " [" + TimeSeriesType + "]";
                return name;
            }
        }
        #endregion
    }
}
