/*
 * Presents a cyclic TimeSeries as twelve month-named numeric properties plus a total, so a
 * property grid or data binding can edit one value per calendar month. Each month property
 * forwards to GetMonthValue or SetMonthValue. These find the base series value whose Instant falls
 * in that month, whatever its year. Reads multiply by the factor and writes divide by it, so the
 * series keeps raw numbers while callers see scaled ones.
 */
using System;
using System.Linq;

namespace CalviNor.Shared.Domain
{
    public class MonthlyCiclicTimeSeriesHelper
    {
        /// <summary>
        /// Scale between stored and shown values: with factor 10, a stored 0.5 reads as 5, and
        /// writing 5 stores 0.5.
        /// </summary>
        private double factor = 1;
        /// <summary>
        /// Only a non-null series flagged IsCyclic is accepted; anything else throws
        /// ApplicationException before any property is set.
        /// </summary>
        public MonthlyCiclicTimeSeriesHelper(TimeSeries ts, string name, double factor = 1)
        {
            if (ts == null || !ts.IsCyclic)
                throw new ApplicationException("Invalid TimeSeries");
            this.BaseTimeSeries = ts;
            this.factor = factor;
            this.Name = name;
        }
        public string Name { get; set; }

        /// <summary>
        /// Hidden from property grids, so only the name, the months and the total are shown.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TimeSeries BaseTimeSeries { get; set; }
        public double January
        {
            get
            {
                return GetMonthValue(1);
            }
            set
            {
                SetMonthValue(1, value);
            }
        }
        public double February
        {
            get
            {
                return GetMonthValue(2);
            }
            set
            {
                SetMonthValue(2, value);
            }
        }
        public double March
        {
            get
            {
                return GetMonthValue(3);
            }
            set
            {
                SetMonthValue(3, value);
            }
        }
        public double April
        {
            get
            {
                return GetMonthValue(4);
            }
            set
            {
                SetMonthValue(4, value);
            }
        }
        public double May
        {
            get
            {
                return GetMonthValue(5);
            }
            set
            {
                SetMonthValue(5, value);
            }
        }
        public double June
        {
            get
            {
                return GetMonthValue(6);
            }
            set
            {
                SetMonthValue(6, value);
            }
        }
        public double July
        {
            get
            {
                return GetMonthValue(7);
            }
            set
            {
                SetMonthValue(7, value);
            }
        }
        public double August
        {
            get
            {
                return GetMonthValue(8);
            }
            set
            {
                SetMonthValue(8, value);
            }
        }
        public double September
        {
            get
            {
                return GetMonthValue(9);
            }
            set
            {
                SetMonthValue(9, value);
            }
        }

        public double October
        {
            get
            {
                return GetMonthValue(10);
            }
            set
            {
                SetMonthValue(10, value);
            }
        }

        public double November
        {
            get
            {
                return GetMonthValue(11);
            }
            set
            {
                SetMonthValue(11, value);
            }
        }
        public double December
        {
            get
            {
                return GetMonthValue(12);
            }
            set
            {
                SetMonthValue(12, value);
            }
        }
        public double GlobalValue
        {
            get
            {
                // Sums every stored value, not just one per month, and then scales once; an empty
                // series gives 0.
                return BaseTimeSeries.Values.Sum(x => x.Value) * factor;
            }
        }
        public double GetMonthValue(int month)
        {
            // Matches on the month alone, so the series must hold at most one value per calendar
            // month; two values in the same month make SingleOrDefault throw
            // InvalidOperationException. A month with no value reads as 0.
            var tsv = BaseTimeSeries.Values.SingleOrDefault(x => x.Instant.Month == month);
            if (tsv != null) return tsv.Value * factor;
            return 0;
        }
        public void SetMonthValue(int month, double value)
        {
            var tsv = BaseTimeSeries.Values.SingleOrDefault(x => x.Instant.Month == month);
            if (tsv != null) tsv.Value = value /factor;
            else
            {
                // A missing month is created on the first day of that month in 1900, because only
                // the month takes part in lookups.
                BaseTimeSeries.Values.Add(new TimeSeriesValue(new DateTime(1900, month, 1), value/factor));
            }
        }
    }
}
