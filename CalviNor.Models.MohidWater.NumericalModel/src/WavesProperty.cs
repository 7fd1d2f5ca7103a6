/*
 * Sets a new wave property's defaults over BaseProperty: constant initialization, no input file,
 * and a column of -1, which ModuleWaves does not write.
 */
using CalviNor.Utils; 

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class WavesProperty : BaseProperty
    {
        public WavesProperty() : base()
        {
            Name = "Default property name";
            Units = "Default units";
            Description = "Default property description";
            InitializationMethod = "CONSTANT";
            FileInTime = "NONE";
            FileName = "";
            DataColumn = -1;
        }

    }
}
