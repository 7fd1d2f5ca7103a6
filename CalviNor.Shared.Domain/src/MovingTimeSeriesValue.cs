using System;
using System.Linq;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using CalviNor.Utils;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Mapping.Attributes;


namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// One value of a moving series, with its instant and its position. DynamicUpdate makes
    /// NHibernate write only changed columns.
    /// </summary>
    [Serializable]
    [Class(DynamicUpdate = true)]
    public class MovingTimeSeriesValue
    {
        /// <summary>
        /// Identificador
        /// </summary>
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        /// <summary>
        /// Data do registo
        /// </summary>
        [Property(NotNull = true)]
        public virtual DateTime DateTime { get; set; }

        /// <summary>
        /// Campo que permite a conversão da informação originaria do filtro das datas para DateTime
        /// </summary>
        public virtual string DateTimeFilter 
        {
            get
            {
                return CalviNor.Utils.DateTimeManager.FormattedDate(this.DateTime, CalviNor.Utils.DateTimeManager.DateTimeFormats.DateHourSeconds);
            }
            set
            {
                DateTime dateTimeValue;
                // Text that does not parse is ignored and DateTime keeps its previous value.
                // Parsing uses the current culture.
                if (DateTime.TryParse(value, out dateTimeValue))
                {
                    this.DateTime = dateTimeValue;
                }
            }
        }

        /// <summary>
        /// Valor do parâmetro
        /// </summary>
        [Property(NotNull = true)]
        public virtual double Value { get; set; }

        /// <summary>
        /// Campo que permite a conversão da informação originaria do filtro dos valores para Double
        /// </summary>
        public virtual string ValueFilter
        {
            // Needs MovingTimeSeries and its Parameter to be set, otherwise this throws.
            get { return Value.ToString(this.MovingTimeSeries.Parameter.NumericDisplayFormat); }
            set
            {
                double doubleValue;
                // Unlike DateTimeFilter, text that does not parse sets Value to 0.
                this.Value = double.TryParse(value, out doubleValue) ? doubleValue : 0;
            }
        }

        /// <summary>
        /// Série a que pertence o valor
        /// </summary>
        [ManyToOne(Name = "MovingTimeSeries", ClassType = typeof(MovingTimeSeries), Column = "MOVINGTIMESERIES_ID", NotNull = true)]
        public virtual MovingTimeSeries MovingTimeSeries { get; set; }

        /// <summary>
        /// Localização do ponto para o qual o valor dopara a em questão foi registado
        /// </summary>
        public virtual IGeometry Location { get; set; }

        /// <summary>
        /// Longitude do registo do valor
        /// </summary>
        [Property]
        public virtual double Longitude
        {
            // Location must be a non-null IPoint. This and every other coordinate accessor cast
            // it, so any other geometry or null throws.
            get { return ((IPoint)this.Location).X; }
            set { ((IPoint)this.Location).X = value; }
        }

        /// <summary>
        /// Latitude do registo do valor
        /// </summary>
        [Property]
        public virtual double Latitude
        {
            get { return ((IPoint)this.Location).Y; }
            set { ((IPoint)this.Location).Y = value; }
        }

        /// <summary>
        /// Profundidade do registo do valor (quando aplicável)
        /// </summary>
        [Property]
        public virtual double Depth
        {
            get { return ((IPoint)this.Location).Z; }
            set { ((IPoint)this.Location).Z = value; }
        }

        /// <summary>
        /// Campo que permite a conversão da informação do Longitude do ficheiro de filtro para o double
        /// </summary>
        public virtual string LongitudeFilter
        {
            // "N3" rounds to three decimals and adds group separators, so text read back loses
            // precision. For example, 12345.6789 gives "12,345.679" in en-US.
            get { return ((IPoint)this.Location).X.ToString("N3"); }
            set
            {
                double doubleValue;
                // Text that does not parse resets the coordinate to 0; it never keeps the old
                // value.
                if (double.TryParse(value, out doubleValue))
                    ((IPoint)this.Location).X = doubleValue;
                else
                    ((IPoint)this.Location).X = 0;
            }
        }

        /// <summary>
        /// Campo que permite a conversão da informação do Latitude do ficheiro de filtro para o double
        /// </summary>
        public virtual string LatitudeFilter
        {
            get { return ((IPoint)this.Location).Y.ToString("N3"); }
            set
            {
                double doubleValue;
                if (double.TryParse(value, out doubleValue))
                    ((IPoint)this.Location).Y = doubleValue;
                else
                    ((IPoint)this.Location).Y = 0;
            }
        }

        /// <summary>
        /// Campo que permite a conversão da informação do Depth do ficheiro de filtro para o double
        /// </summary>
        public virtual string DepthFilter
        {
            get { return ((IPoint)this.Location).Z.ToString("N3"); }
            set
            {
                double doubleValue;
                if (double.TryParse(value, out doubleValue))
                    ((IPoint)this.Location).Z = doubleValue;
                else
                    ((IPoint)this.Location).Z = 0;
            }
        }

        private string description;
        /// <summary>
        /// Descrição do valor
        /// </summary>
        [Property(Length = 3999)]
        public virtual string Description
        {
            get { return description; }
            set
            {
                // Keeps at most the first 3999 characters. Null is stored as null.
                if (value != null) description = value.Substring(0, Math.Min(value.Length, 3999));
                else description = value;
            }
        }

        public MovingTimeSeriesValue()
        {
            // The origin point gives the coordinate accessors a point to work on before any
            // position is set.
            this.Location = new Point(0, 0, 0);
        }

        public MovingTimeSeriesValue(DateTime dateTime, double value)
            : this()
        {
            this.DateTime = dateTime;
            this.Value = value;
        }

        /// <summary>
        /// This does not chain to this(), so Location is exactly geo. A null or non-point geo makes
        /// the coordinate accessors throw.
        /// </summary>
        public MovingTimeSeriesValue(DateTime dateTime, double value, IGeometry geo)
        {
            this.DateTime = dateTime;
            this.Value = value;
            this.Location = geo;
        }

        public MovingTimeSeriesValue(DateTime dateTime, double value, double depth)
            : this()
        {
            this.DateTime = dateTime;
            this.Value = value;
            this.Depth = depth;
        }

        /// <summary>
        /// The horizontal position is copied from the station, so ms must not be null.
        /// </summary>
        public MovingTimeSeriesValue(DateTime dateTime, double parameterValue, MonitoringStation ms, double depth)
            : this()
        {
            this.DateTime = dateTime;
            this.Value = parameterValue;
            this.Longitude = ms.Longitude;
            this.Latitude = ms.Latitude;
            this.Depth = depth;
        }

        /// <summary>
        /// Latitude comes before longitude in the parameter list.
        /// </summary>
        public MovingTimeSeriesValue(DateTime dateTime, double parameterValue, double depth, double latitude, double longitude)
            : this()
        {
            this.DateTime = dateTime;
            this.Value = parameterValue;
            this.Longitude = longitude;
            this.Latitude = latitude;
            this.Depth = depth;
        }
    }    
}
