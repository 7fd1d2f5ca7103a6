using System;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Lagrangian boom properties
    /// </summary>
    public class LagrangianBoom : ICloneable

    {
        /// <summary>
        /// the name of the boom location (only for reference)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// the description of the boom location (only for reference)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// the velocity threshold used to open or close the boom (in m/s)
        /// </summary>
        public double VelTreshold { get; set; }

        /// <summary>
        /// the wave height threshold used to open or close the boom (in m)
        /// </summary>
        public double WaveTreshold { get; set; }

        /// <summary>
        /// the bathymetry file of the boom. The boom polygon is supposed represent closed boom in the system 
        /// - deeper polygon values will close the boom
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// If true, sets a boom buffer inside of the current boom considering the votrider as the closing element
        /// </summary>
        public bool BoomHasBuffer { get; set; }

        /// <summary>
        /// Aditional distance to create a closed inner buffer inside boom
        /// </summary>
        public double BoomBufferDistance { get; set; }

        /// <summary>
        /// LagrangianBoom constructor (defaults are defined here).
        /// </summary>
        public LagrangianBoom()
        {
            this.Name = "Boom";
            this.Description = "Boom to contain a oil spill";
            // The boom switches open or closed at a current of 0.4 m/s or a wave height of 0.6 m.
            this.VelTreshold = 0.4;
            this.WaveTreshold = 0.6;

            // Filename and BoomBufferDistance are not set here, so a new boom has a null filename
            // and a buffer distance of zero.
            this.BoomHasBuffer = false;
        }

        /// <summary>
        /// Clone method to copy the parameters of a specific boom into a new instance of the class
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The copy is built as the runtime type, so a subclass clone needs a public
            // parameterless constructor.
            var obj = Activator.CreateInstance(this.GetType());
            // Property values are matched by position between two property listings of the same
            // type, using different binding flags; the copy relies on both listings returning the
            // properties in the same order.
            var propsInfoObj = obj.GetType().GetProperties(System.Reflection.BindingFlags.Public |
                                                           System.Reflection.BindingFlags.Instance);

            int count = 0;
            foreach (var prop in this.GetType().GetProperties())
            {
                if (prop.CanWrite)
                {
                    // Values are copied by reference, so a reference-type property would be shared
                    // between the boom and its clone.
                    propsInfoObj[count].SetValue(obj, prop.GetValue(this, null), null);
                }
                // The index moves forward for read-only properties too, which keeps both listings
                // aligned.
                count++;
            }

            return obj;
        }
    }
}
