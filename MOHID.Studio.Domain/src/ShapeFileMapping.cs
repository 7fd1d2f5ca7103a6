/*
 * Pairs a shape-file feature name with the numeric value assigned to it; the class is marked
 * serializable but not mapped by NHibernate.
 */
using System;

namespace MOHID.Studio.Domain
{
    [Serializable]
    public class ShapeFileMapping
    {
        public string ShapeFileFeature
        {
            get;
            set;
        }

        public double Value
        {
            get;
            set;
        }

        public ShapeFileMapping()
        {

        }

        public ShapeFileMapping(string feature, double value)
        {
            ShapeFileFeature = feature;
            Value = value;
        }
    }    
}
