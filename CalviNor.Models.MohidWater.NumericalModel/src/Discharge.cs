using System.Collections.Generic;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Discharge class (all created discharges of module hydrodynamic should be included)
    /// </summary>
    public class Discharge
    {
        /// <summary>
        /// Properties of the discharge
        /// </summary>
        public IList<DischargeProperty> DischargeProperties { get; set; }

        /// <summary>
        /// Name of the discharge 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of the discharge (Optional)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// I cell position of the discharge, if relevant
        /// </summary>
        public int Icell { get; set; }

        /// <summary>
        /// J cell position of the discharge, if relevant
        /// </summary>
        public int Jcell { get; set; }

        /// <summary>
        /// X coordinate position of the discharge, if relevant
        /// </summary>
        public double CoordX { get; set; }

        /// <summary>
        /// Y coordinate position of the discharge, if relevant
        /// </summary>
        public double CoordY { get; set; }

        /// <summary>
        /// Node identification of the discharge, if relevant
        /// </summary>
        public int NodeId { get; set; }

        /// <summary>
        /// K position of the discharge layer (-1 = empty, 0 = surface, -2 = middle column, -3 = bottom column)
        /// </summary>
        public int Kcell { get; set; }

        /// <summary>
        /// Default flow value of the discharge
        /// </summary>
        public double DefaultFlowValue { get; set; }

        /// <summary>
        /// Database file for the time serie of the discharge
        /// </summary>
        public string DataBaseFile { get; set; }

        /// <summary>
        /// Flow column in the database file
        /// </summary>
        public int FlowColumn { get; set; }

        /// <summary>
        /// Discharge constructor (defaults are defined here)
        /// </summary>
        public Discharge()
        {
            // Cell indices and node id start at -1 and coordinates at -999, so a discharge reads
            // as unplaced until one of these is set.
            this.Name = "Deafult Discharge Name";
            this.Description = "Default Description";
            this.Icell = -1;
            this.Jcell = -1;
            this.CoordX = -999;
            this.CoordY = -999;
            this.NodeId = -1;
            // Kcell 0 selects the surface layer in the layer code list described above, so a new
            // discharge releases at the surface.
            Kcell = 0;
            this.DefaultFlowValue = 1.0;
            this.DataBaseFile = "";
            // The flow is read from column 2 of the database file by default.
            this.FlowColumn = 2;
             
            // Create a default temperature and salinity for the discharge 
            this.DischargeProperties = new List<DischargeProperty>();

            // Every new discharge carries a temperature and a salinity property, each with the
            // DischargeProperty defaults, so a caller that rebuilds the list replaces these two
            // entries rather than adding to them.
            List<string> properties = new List<string>
                                    {
                                        "temperature", "salinity"
                                    };
            
            foreach (string prop in properties)
            {
                // A fresh instance is created for each name so the two properties never share
                // state or a DefaultValue list.
                DischargeProperty newProp = new DischargeProperty();
                newProp.Name = prop;
                DischargeProperties.Add(newProp);
            }
        }
       
    }
}
