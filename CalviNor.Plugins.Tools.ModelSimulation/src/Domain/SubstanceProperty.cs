/*
 * A numeric substance property with its units, reference temperature and type label; it prints as
 * text and sorts by value alone.
 */
using System;

namespace CalviNor.Plugins.Tools.ModelSimulation.Domain
{
    public class SubstanceProperty : IComparable
    {
        public double PropertyValue { get; set; }
        public string PropertyUnits { get; set; }
        public double PropertyRefTemperature { get; set; }
        public string PropertyType { get; set; }

        public override string ToString()
        {
            // For example, value 850, units kg/m3 and temperature 15 give "850 kg/m3 at 15 ºC";
            // the numbers are formatted with the current culture.
            return PropertyValue + " " + PropertyUnits + " at " + PropertyRefTemperature + " ºC";
        }

        public int CompareTo(object obj)
        {
            // Null sorts before any property; another SubstanceProperty is compared by
            // PropertyValue only, ignoring units and temperature, and any other type throws.
            if (obj == null) return 1;

            SubstanceProperty otherSubstanceProperty = obj as SubstanceProperty;
            if (otherSubstanceProperty != null)
                return this.PropertyValue.CompareTo(otherSubstanceProperty.PropertyValue);
            else
                throw new ArgumentException("Object is not a Substance Property");
        }


    }
}
