/*
 * A serializable holder of a numeric range from ValueMin to ValueMax, paired with a ValueKey; it
 * does no checking, so the minimum may exceed the maximum.
 */
using System;

namespace CalviNor.CoastalRisk.Business
{
    [Serializable]
    public class RelationKeyFromTo
    {
        public double ValueMin { get; set; }
        public double ValueMax { get; set; }
        public double ValueKey { get; set; }

        public RelationKeyFromTo() { }

        public RelationKeyFromTo(double vMin, double vMax, double vKey)
        {
            ValueMin = vMin;
            ValueMax = vMax;
            ValueKey = vKey;
        }
    }
}
