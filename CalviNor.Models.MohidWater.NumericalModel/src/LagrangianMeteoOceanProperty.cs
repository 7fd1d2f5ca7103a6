using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Meteo Ocean Property properties
    /// </summary>
    public class LagrangianMeteoOceanProperty : BaseProperty
    {
        /// <summary>
        /// Meteo-ocean files of the property
        /// </summary>
        public IList<string> MeteoOceanFiles { get; set; }
       

        /// <summary>
        ///number of dimensions of the mask space
        ///this is read from file: one or two dimensions
        ///should be read from file or at least valid if of form [ixj]
        /// </summary>
        public int MaskDim { get; set; }



        /// <summary>
        /// FieldName
        /// </summary>
        public string FieldName { get; set; }

        public LagrangianMeteoOceanProperty()
        {
            // The file list starts empty rather than null, so files can be added straight away.
            this.MeteoOceanFiles = new List<string>();

            this.Name = "Default Property Name";
            this.Description = "Default Description";
            this.Units = "Default units";
            FieldName = "";
            // MaskDim -99 means no dimension has been read yet, since the valid values are one or
            // two.
            MaskDim = -99;
        }

    }
}
