using System;

namespace Garsaza.Business
{
    /// <summary>
    /// Holds a key value together with the minimum and maximum that it applies to.
    /// </summary>
    [Serializable]
    public class RelationKeyFromTo
    {
        /// <summary>
        /// Variable attributes of the class
        /// </summary>
        public double ValueMin { get; set; }
        public double ValueMax { get; set; }
        public double ValueKey{ get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        public RelationKeyFromTo()
        {}
       
        /// <summary>
        /// Class constructor with parameters
        /// </summary>
        public RelationKeyFromTo(double vMin, double vMax, double vKey)
        {
            this.ValueMin = vMin;
            this.ValueMax = vMax;
            this.ValueKey = vKey;
        }
    }
}
