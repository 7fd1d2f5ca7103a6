using System;
using System.Collections.Generic;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>
    /// A column of a layer's features that a style or a label can use: numeric with its range, or
    /// text with its distinct values. Saved with the layer in the map state.
    /// </summary>
    [Serializable]
    public class FeatureColumn
    {
        public FeatureColumn()
        {
            DistinctStringValues = new List<string>();
        }

        public FeatureColumn(string name, double minimum, double maximum) : this()
        {
            Name = name;
            Minimum = minimum;
            Maximum = maximum;
            IsNumeric = true;
        }

        public FeatureColumn(string name, List<string> distinctStringValues)
        {
            Name = name;
            DistinctStringValues = distinctStringValues ?? new List<string>();
            IsNumeric = false;
        }

        public string Name { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public bool IsNumeric { get; set; }
        public List<string> DistinctStringValues { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
