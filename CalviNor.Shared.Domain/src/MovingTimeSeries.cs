/*
 * Maps a time series of values tied to a parameter and, optionally, a monitoring station as
 * NHibernate entities. The series owns a list of MovingTimeSeriesValue that NHibernate persists
 * through an inverse bag. Because the child's reference writes the foreign key, every add method
 * also sets the value's back-reference. Start and end instants come from list positions, while the
 * extreme values come from a linear scan. Identity and hashing rest solely on the database ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Mapping.Attributes;
using CalviNor.Utils;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate write only changed columns. Members are virtual so NHibernate
    /// can build lazy-loading proxies.
    /// </summary>
    [Serializable]
    [Class(DynamicUpdate = true)]
    public class MovingTimeSeries
    {
        /// <summary>
        /// Identificador
        /// </summary>
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        /// <summary>
        /// Parâmetro
        /// </summary>
        [ManyToOne(Column = "PARAMETER_ID", ClassType = typeof(Parameter), NotNull= true )]
        public virtual Parameter Parameter { get; set; }

        /// <summary>
        /// Nome do parâmetro a que pertence a série
        /// </summary>
        public virtual string ParameterName
        {
            // Returns an empty string instead of null when no Parameter is set, so callers can
            // concatenate it safely.
            get
            {
                if (this.Parameter != null)
                    return this.Parameter.DisplayName;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Estação a que pertence a série
        /// </summary>
        [ManyToOne(Column = "MONITORINGSTATION_MTS_ID", ClassType = typeof(MonitoringStation))]
        public virtual MonitoringStation MonitoringStation { get; set; }

        /// <summary>
        /// Nome da estação a que pertence a série
        /// </summary>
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
        /// Nome da série
        /// </summary>
        [Property]
        public virtual string Name { get; set; }

        /// <summary>
        /// Data associada à série
        /// </summary>
        [Property]
        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Data da série formatada
        /// </summary>
        public virtual string DateFormatted
        {
            get { return CalviNor.Utils.DateTimeManager.FormattedDate(this.Date, CalviNor.Utils.DateTimeManager.DateTimeFormats.DateHourSeconds); }
        }

        /// <summary>
        /// Data da série formatada para apresentação no DataGridView
        /// </summary>
        public virtual string DateFormattedDGV
        {
            // Uses the same format as DateFormatted.
            get { return CalviNor.Utils.DateTimeManager.FormattedDate(this.Date, CalviNor.Utils.DateTimeManager.DateTimeFormats.DateHourSeconds); }
        }

        private string description;
        /// <summary>
        /// Descrição da série
        /// </summary>
        [Property(Length = 3999)]
        public virtual string Description
        {
            get { return description; }
            set
            {
                // Truncates to 3999 characters to match the mapped column Length; null is kept as
                // null.
                if (value != null) description = value.Substring(0, Math.Min(value.Length, 3999));
                else description = value;
            }
        }

        /// <summary>
        /// Valores da Série
        /// </summary>
        [Bag(Inverse = true, Name = "Values", Cascade = "all-delete-orphan")]
        [Key(1, Column = "MOVINGTIMESERIES_ID")]
        [OneToMany(2, ClassType = typeof(MovingTimeSeriesValue))]             
        public virtual IList<MovingTimeSeriesValue> Values { get; set; }

        /// <summary>
        /// Primeira instante da série
        /// </summary>
        public virtual DateTime? StartInstant
        {
            get
            {
                // Reads list position 0, so this is the earliest time only if values were added in
                // time order; it is null when the list is empty.
                if (Values.Count > 0)
                    return Values[0].DateTime;
                else
                    return null;                
            }
        }

        /// <summary>
        /// Ultimo instante da série
        /// </summary>
        public virtual DateTime? EndInstant
        {
            get {
                // Reads the last list position, with the same ordering dependence as StartInstant;
                // it is null when the list is empty.
                if (Values.Count > 0)
                    return Values[Values.Count - 1].DateTime;
                else
                    return null;                
            }            
        }

        public virtual string LabelProperty
        {
           get { return this.Name; }
        }

        #region Constructors
        public MovingTimeSeries()
        {
            // Gives new instances a non-null list so the add methods and count checks work before
            // any load. On load NHibernate assigns its own collection through the setter.
            Values = new List<MovingTimeSeriesValue>();
        }

        public MovingTimeSeries(MonitoringStation monitoringStation)
            : this()
        {
            this.MonitoringStation = monitoringStation;
        }

        public MovingTimeSeries(MonitoringStation monitoringStation, Parameter parameter)
            : this()
        {
            this.MonitoringStation = monitoringStation;
            this.Parameter = parameter;
        }

        public MovingTimeSeries(MonitoringStation monitoringStation, Parameter parameter, DateTime date)
            : this()
        {
            this.MonitoringStation = monitoringStation;
            this.Parameter = parameter;
            this.Date = date;

            // Empty strings stand in for a missing station or parameter. Date.ToString follows the
            // current culture, so the same date can give a different Name on other machines.
            this.Name = this.MonitoringStationName + " (" + this.ParameterName + ") " + this.Date.ToString();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Adiciona um valor à série
        /// </summary>
        /// <param name="NewValue"></param>
        public virtual void AddSeriesValue(MovingTimeSeriesValue NewValue)
        {
            // The bag is mapped Inverse, so NHibernate writes MOVINGTIMESERIES_ID from the value's
            // MovingTimeSeries property; without this line the value would save with no owner.
            Values.Add(NewValue);
            NewValue.MovingTimeSeries = this;
        }

        /// <summary>
        /// Remove um valor da série
        /// </summary>
        /// <param name="ValueToRemove"></param>
        public virtual void RemoveSeriesValues(MovingTimeSeriesValue ValueToRemove)
        {
            // Does not clear the value's back-reference. With all-delete-orphan, NHibernate
            // deletes a value removed from a persistent series when the session flushes.
            Values.Remove(ValueToRemove);
        }

        /// <summary>
        /// Adiciona um conjunto de Valores à serie
        /// </summary>
        /// <param name="NewValues"></param>
        public virtual void AddSeriesValues(IList<MovingTimeSeriesValue> NewValues)
        {
            // Each value gets the back-reference. A null argument throws NullReferenceException,
            // and passing Values itself throws InvalidOperationException because the list changes
            // during the loop.
            foreach (MovingTimeSeriesValue series in NewValues)
            {
                Values.Add(series);
                series.MovingTimeSeries = this;
            }
        }

        /// <summary>
        /// Insere um valor num determinado índice
        /// </summary>
        /// <param name="index">Índice</param>
        /// <param name="NewValue">Novo Valor</param>
        public virtual void InsertSeriesValue(int index, MovingTimeSeriesValue NewValue)
        {
            // Index must be from 0 to Count, otherwise List.Insert throws
            // ArgumentOutOfRangeException.
            Values.Insert(index, NewValue);
            NewValue.MovingTimeSeries = this;
        }

        /// <summary>
        /// Valor máximo da série
        /// </summary>
        public virtual MovingTimeSeriesValue MaxValue
        {
            get
            {
                // Linear scan keeping the first value that is strictly greater, so ties return the
                // earliest entry in the list; null for an empty series.
                if (Values.Count > 0)
                {
                    MovingTimeSeriesValue mtsv = Values[0];
                    foreach (MovingTimeSeriesValue s in Values)
                    {
                        if (s.Value > mtsv.Value)
                            mtsv = s;
                    }
                    return mtsv;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Valor mínimo da série
        /// </summary>
        public virtual MovingTimeSeriesValue MinValue
        {
            get
            {
                // Same scan for the smallest value, with ties keeping the earliest entry; null for
                // an empty series.
                if (Values.Count > 0)
                {
                    MovingTimeSeriesValue mtsv = Values[0];
                    foreach (MovingTimeSeriesValue s in Values)
                    {
                        if (s.Value < mtsv.Value)
                            mtsv = s;
                    }
                    return mtsv;
                }
                else
                    return null;
            }
        }
        #endregion

        #region Overrides
        public override string ToString()
        {
            return this.Name;
        }

        public override bool Equals(object obj)
        {
            // Two unsaved series both carry the default ID 0 and so compare equal; GetHashCode
            // also uses ID, which keeps the two consistent.
            if (obj == null)
                return false;
            else if ((obj is MovingTimeSeries) && (((MovingTimeSeries)obj).ID == this.ID))
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        #endregion
    }
}
