/*
 * Defines the point-value branch of boundary condition providers, which turn a time window into a
 * short series of timestamped values, plus field providers that store a constant or a hold
 * duration. ConstantValueProvider spans the window with one fixed value, while
 * RemainLastValueProvider carries the last known value forward for a limited number of hours. Each
 * subclass is mapped as a joined table keyed by the base provider ID and builds its description
 * from its stored number.
 */
using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;

namespace MOHID.Operational.Domain
{
    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(BoundaryConditionProvider), DynamicUpdate = true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public abstract class PointProvider: BoundaryConditionProvider
    {        
        /// <summary>
        /// Returns values covering Start to End; lastValue is a value a subclass may carry forward,
        /// and of the subclasses here only RemainLastValueProvider reads it.
        /// </summary>
        public abstract IList<TimeSeriesValue> GetValues(DateTime Start, DateTime End, TimeSeriesValue lastValue);
    }

    
    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(PointProvider), DynamicUpdate = true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public class ConstantValueProvider : PointProvider
    {
        private double constantValue;

        [NHibernate.Mapping.Attributes.Property]
        public virtual double ConstantValue
        {
            get { return constantValue; }
            set { constantValue = value; }
        }

        public ConstantValueProvider()
        {
        }

        public ConstantValueProvider(double value)
        {
            ConstantValue = value;
            // Uses the double's default formatting, so 2.5 gives 'Constant Value of 2.5' in the
            // current culture, which may print the decimal separator differently.
            Description = "Constant Value of " + ConstantValue;
        }

        /// <summary>
        /// Ignores the last value and returns exactly two points, at Start and at End, both holding
        /// ConstantValue, so any reader that interpolates between them sees a flat line.
        /// </summary>
        public override IList<TimeSeriesValue> GetValues(DateTime Start, DateTime End, TimeSeriesValue value)
        {
            IList<TimeSeriesValue> list = new List<TimeSeriesValue>();
            list.Add(new TimeSeriesValue(Start, ConstantValue));
            list.Add(new TimeSeriesValue(End, ConstantValue));
            return list;
        }

        /// <summary>
        /// Returns Description, which is null for an instance built with the parameterless
        /// constructor and never given one.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }
    }

    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(ValueFieldProvider), DynamicUpdate = true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public class ConstantValueFieldProvider : ValueFieldProvider
    {
        private double value;

        [NHibernate.Mapping.Attributes.Property]
        public virtual double Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override IList<HDFDataSet> GetFields(DateTime Start, DateTime End)
        {
            throw new NotImplementedException();
        }

        public ConstantValueFieldProvider() : base()
        { }

        public ConstantValueFieldProvider(double val)
        {
            this.Value = val;
            this.Description = "Constant Field of " + Value;
        }
    }

    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(ValueFieldProvider), DynamicUpdate = true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public class RemainLastValueFieldProvider : ValueFieldProvider
    {
        private double hours;

        [NHibernate.Mapping.Attributes.Property]
        public virtual double HoursToRemain
        {
            get { return hours; }
            set { hours = value; }
        }

        public override IList<HDFDataSet> GetFields(DateTime Start, DateTime End)
        {
            throw new NotImplementedException();
        }

        public RemainLastValueFieldProvider()
        { }

        public RemainLastValueFieldProvider(double val)
        {
            this.HoursToRemain = val;
            // With 6 this gives 'Remain Last Field during 6h'.
            this.Description = "Remain Last Field during " + this.HoursToRemain + "h";
        }

    }

    [NHibernate.Mapping.Attributes.JoinedSubclass(ExtendsType = typeof(PointProvider), DynamicUpdate = true)]
    [NHibernate.Mapping.Attributes.Key(Column = "ID")]
    public class RemainLastValueProvider : PointProvider
    {
        private double hours;

        [NHibernate.Mapping.Attributes.Property]
        public virtual double HoursToRemain
        {
            get { return hours; }
            set { hours = value; }
        }

        public RemainLastValueProvider()
        { }

        public RemainLastValueProvider(double value)
        {
            this.HoursToRemain = value;
            this.Description = "Remain Last Value during " + this.HoursToRemain + "h";
        }

        /// <summary>
        /// With no last value the list is empty. Otherwise it holds lastValue, then one more point
        /// with the same value at whichever is earlier, End or lastValue.Instant plus
        /// HoursToRemain; Start is not used. Example: a last value of 3 at 06:00 with 12 hours
        /// gives a limit of 18:00, so End 12:00 yields a point at 12:00, while End 20:00, or
        /// exactly 18:00, yields one at 18:00.
        /// </summary>
        public override IList<TimeSeriesValue> GetValues(DateTime Start, DateTime End, TimeSeriesValue lastValue)
        {
            IList<TimeSeriesValue> list = new List<TimeSeriesValue>();
            if (lastValue != null)
            {
                list.Add(lastValue);
                if (End < lastValue.Instant.AddHours(HoursToRemain))
                    list.Add(new TimeSeriesValue(End, lastValue.Value));
                else
                    list.Add(new TimeSeriesValue(lastValue.Instant.AddHours(HoursToRemain), lastValue.Value));
            }

            return list;
        }

        public override string ToString()
        {
            return this.Description;
        }
    }
}
