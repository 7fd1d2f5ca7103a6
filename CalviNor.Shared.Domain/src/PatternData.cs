using System;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Discrete value of a given pattern at a certain time instant.
    /// </summary>
    public class PatternData
    {
        private string oid;
        /// <summary>
        /// Sequence orders the factors for display. Nothing here enforces that it is unique or that
        /// it matches the item's list position.
        /// </summary>
        private int sequence;
        private TimeSpan timeFromStart;
        private double factor;
        private Pattern pattern;

        /// <summary>
        /// Holds the ID of the pattern data value
        /// </summary>
        public string Oid
        {
            get { return oid; }
            set { oid = value; }
        }


        /// <summary>
        /// DisplaySequence of the factors in defining the Pattern
        /// </summary>
        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        /// <summary>
        /// Declares the Time Reference for this Factor
        /// TimeUnits are refered to the next time value, not the last time value
        /// </summary>
        public TimeSpan TimeFromStart
        {
            get { return timeFromStart; }
            set { timeFromStart = value; }
        }

        /// <summary>
        /// The Multiplier for the reference value of the corresponding characteristic element
        /// </summary>
        public double Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        /// <summary>
        /// Pattern.AddPatternData sets this. Setting it directly does not add the item to that
        /// pattern's DataValues.
        /// </summary>
        public Pattern Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }
    }
}
