/*
 * Holds one water property's settings for ModuleWaterProperties. Several defaults are values that
 * WriteToFile's optional-key tests leave out of a file: an empty FileName, a column of -1, a null
 * BoxesValues and a MinValue of -99.
 */
using System.Collections.Generic;
using CalviNor.Utils; 

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class WaterPropertiesProperty : BaseProperty
    {

        public WaterPropertiesProperty() : base()
        {
            
            Name = "Default property name";
            Units = "Default units";
            Description = "Default property description";
            InitializationMethod = "CONSTANT";
            FileInTime = "NONE";
            FileName = "";
            DataColumn = -1;
            BoxesValues = null;
            DefaultValue = new List<double> { 0 };
            MinValue = -99;
            RemainConstant = false;
            BottomFluxes = false;
            SurfaceFluxes = false;
            TimeSerie = false;
            OutputHdf = false;
            // Advection-diffusion starts on here, while the AddNewProperty methods of
            // ModuleWaterProperties switch it off.
            AdvectionDiffusion = true;
            Discharges = false;
            Particulate = false;
            WaterQuality = false;
            CEQualW2 = false;
         }

        public bool AdvectionDiffusion { get; set; }
        public bool Discharges { get; set; }
        public bool Particulate { get; set; }
        public bool BottomFluxes { get; set; }
        public bool SurfaceFluxes { get; set; }
        /// <summary>
        /// VerticalMovement gets no constructor value and starts false.
        /// </summary>
        public bool VerticalMovement { get; set; }
        public double MinValue { get; set; }
        public bool WaterQuality { get; set; }
        public bool CEQualW2 { get; set; }
        public bool Life { get; set; }
        

      


    }
}
