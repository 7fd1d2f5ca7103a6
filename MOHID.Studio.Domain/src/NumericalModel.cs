/*
 * Describes a numerical model (its type, display name and executable path) as an NHibernate entity
 * that projects reference. The display name is stored. When it is empty, it is filled from
 * ModelType the first time it is read and then kept.
 */
using System;
using NHibernate.Mapping.Attributes;
using NHibernate;

namespace MOHID.Studio.Domain
{
    [Serializable]
    [Class(DynamicUpdate = true)]
    public class NumericalModel
    {
        private string modelName;
        private int _ID;
        private string _PathToExe;
        private ModelTypes _ModelType;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Property]
        public virtual string ModelName
        {
            get
            {
                // The default is computed once and cached in the field, so changing ModelType
                // afterwards does not change a name already read.
                if (string.IsNullOrEmpty(modelName))
                {
                    switch (ModelType)
                    {
                        case ModelTypes.MohidWater:
                            modelName = "Mohid Water";
                            break;
                        case ModelTypes.MohidLand:
                            modelName = "Mohid Land";
                            break;
                        case ModelTypes.MohidRiverNetwork:
                            modelName = "Mohid River Network";
                            break;
                        // Reached for ModelTypes.Other and for any value outside the enum.
                        default:
                            modelName = "Unknown Model";
                            break;
                    }
                }

                return modelName;
            }
            set
            {
                modelName = value;
            }
        }

        [Property]
        public virtual string PathToExe
        {
            get { return _PathToExe; }
            set { _PathToExe = value; }
        }

        [Property]
        public virtual ModelTypes ModelType
        {
            get { return _ModelType; }
            set { _ModelType = value; }
        }

        /// <summary>
        /// ModelType defaults to MohidWater (0) here, so a new instance reads its ModelName as
        /// Mohid Water.
        /// </summary>
        public NumericalModel()
        { }

        public NumericalModel(ModelTypes ModelType)
        {
            this.ModelType = ModelType;
        }

        public override string ToString()
        {
            return ModelName;
        }

        /// <summary>
        /// With no explicit values, MohidWater is 0, MohidLand 1, MohidRiverNetwork 2 and Other 3,
        /// so inserting a member in the middle would shift the numbers of those after it.
        /// </summary>
        public enum ModelTypes
        {
            MohidWater,
            MohidLand,
            MohidRiverNetwork,
            Other
        }
    }
}
