using System;
using System.Collections.Generic;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents a structure that models al Pattern defined in EPANET
    /// </summary>
    public class Pattern
    {
        /// <summary>
        /// The database identifier is held as a string, not a number.
        /// </summary>
        private string oid;
        private string label;
        private IList<PatternData> dataValues;
        /// <summary>
        /// TimeStep is a bare number; TimeUnits supplies its unit.
        /// </summary>
        private double timeStep;
        private PatternTimeUnits timeUnits;
        private PatternTypes patternType;
        /// <summary>
        /// This pattern-level offset is separate from each PatternData's TimeFromStart, and nothing
        /// keeps the two in step.
        /// </summary>
        private TimeSpan timeFromStart;
        private PatternCategories patternCategory;
        int waterGemsId;

        /// <summary>
        /// Holds the ID of the pattern in database
        /// </summary>
        public string Oid
        {
            get { return oid; }
            set { oid = value; }
        }


        /// <summary>
        /// Describes what is the pattern
        /// </summary>
        public string Label
        {
            get { return label; }
            set { label = value; }
        }


        /// <summary>
        /// Gets or Sets the List of PatternData
        /// </summary>
        public IList<PatternData> DataValues
        {
            get { return dataValues; }
            set { dataValues = value; }
        }

        /// <summary>
        /// Gets or Sets the Time Step used to consider the percentage change
        /// </summary>
        public double TimeStep
        {
            get { return timeStep; }
            set { timeStep = value; }
        }

        /// <summary>
        /// The reference TimeUnit used for the pattern during the simulation.
        /// As the values are percentages, they apply indifferently to any unit
        /// </summary>
        public PatternTimeUnits TimeUnits
        {
            get { return timeUnits; }
            set { timeUnits = value; }
        }

        /// <summary>
        /// Gets or Sets the PatternType value
        /// </summary>
        public PatternTypes PatternType
        {
            get { return patternType; }
            set { patternType = value; }
        }

        /// <summary>
        /// TimeUnits are refered to the next time value, not the last time value
        /// </summary>
        public TimeSpan TimeFromStart
        {
            get { return timeFromStart; }
            set { timeFromStart = value; }
        }

        /// <summary>
        /// Gets or Sets the PatternCategory value
        /// </summary>
        public PatternCategories PatternCategory
        {
            get { return patternCategory; }
            set { patternCategory = value; }
        }

        /// <summary>
        /// Provides an identifier to use the pattern within WaterGEMS
        /// </summary>
        public int WaterGemsId
        {
            get { return waterGemsId; }
            set { waterGemsId = value; }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public Pattern()
        {
            // DataValues starts empty so that AddPatternData can append straight away. Assigning
            // null through the setter removes that guarantee.
            DataValues = new List<PatternData>();
        }

        /// <summary>
        /// This sets the back-reference before appending, so PatternData.Pattern matches the owning
        /// list. There is no duplicate check, and a null argument throws before anything is added.
        /// </summary>
        public void AddPatternData(PatternData newValue)
        {
            newValue.Pattern = this;
            this.DataValues.Add(newValue);
        }

        public enum PatternTimeUnits
        {
            Seconds,
            Minutes,
            Hours,
            Days
        }


        public enum PatternTypes
        {
            Stepwise,
            Continuous
        }
        
        public enum PatternCategories
        {
            Demand,
            ReservoirLevel,
            WaterQualitySource,
            Energy
        }
    }
}
