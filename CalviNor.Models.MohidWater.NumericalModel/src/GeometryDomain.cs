using System;
using System.Collections.Generic;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Geometry Domain properties
    /// </summary>
    public class GeometryDomain
    {
        /// <summary>
        /// lastId is an instance field that starts at zero, so the increment in the constructor
        /// always gives 1 and every default domain gets Id 1.
        /// </summary>
        private int lastId = 0;

        int m_Id;
        string m_Type;
        int m_Layers;
        public double Equidistant { get; set; }
        double m_ToleranceDepth;
        double m_DomainDepth;
        double m_MinInitialLayerThickness;
        double m_MinEvolveLayerThickness;
        double m_DisplacementLimit;

        /// <summary>
        /// Defines the z-coordinates vertical coordinate discretization.
        /// Id
        /// </summary>
        public int Id 
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }


        /// <summary>
        /// (SIGMA = SIGMA co-ordinates,CARTESIAN = Z coordinates).
        /// </summary>
        public string Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        /// <summary>
        /// Number of vertical layers
        /// </summary>
        public int Layers
        {
            get
            {
                return this.m_Layers;
            }
            set
            {
                this.m_Layers = value;
            }
        }

        /// <summary>
        /// If VERTICAL_EQUIDISTANT = 0 then the layer thickness of all layers is defined by the user. The last value of the list corresponds to the bottom most layer, 
        /// e.g. { 45 65 100 } - defaults to 45 / boundary condition depth 
        /// </summary>
        public IList<double> LayerThickness { get; set; }

        /// <summary>
        /// User defined tolerance value to determine the water column depth when running barotropic mode 
        /// (helps the computation not to fail when the water column depth is very small - if this happens 
        /// the runge - kutta scheme will fail locally because of the u*depth and v*depth values). Defaults at 0.05m
        /// </summary>
        public double ToleranceDepth
        {
            get
            {
                return this.m_ToleranceDepth;
            }
            set
            {
                this.m_ToleranceDepth = value;
            }
        }

        /// <summary>
        /// Defines the depth for the horizontal 2D barotropic solution
        /// </summary>
        public double DomainDepth
        {
            get
            {
                return this.m_DomainDepth;
            }
            set
            {
                this.m_DomainDepth = value;
            }
        }

        /// <summary>
        /// Defines the minimum value of a layer at start time (when using VERTICAL Z COORDINATES). 
        /// It is related to the geometry module and how it deals when there are single computing cells, 
        /// either the pre existing ones before the actual computation or the ones created by running the 
        /// program in wetting and drying mode (example height = 0.000001), the geometrical tolerance test value 
        /// set by the user (next node- defaults at 0.05m)
        /// </summary>
        public double MinInitialLayerThickness
        {
            get
            {
                return this.m_MinInitialLayerThickness;
            }
            set
            {
                this.m_MinInitialLayerThickness = value;
            }
        }

        /// <summary>
        /// If not defined it assumes = 0, except in particle_crie
        /// </summary>
        public bool Lagrangian { get; set; }

        /// <summary>
        /// Defines the minimum value of a layer at any time. It is related to the geometry module and how 
        /// it deals when there are single computing cells arising during the computation with Z coordinates, 
        /// however the existing single cells at start time are not changed in this case.  (&lt;0.05m ?)
        /// </summary>
        public double MinEvolveLayerThickness
        {
            get
            {
                return this.m_MinEvolveLayerThickness;
            }
            set
            {
                this.m_MinEvolveLayerThickness = value;
            }
        }

        /// <summary>
        /// Assures a correct wetting of the cells when water depths are very small. - Defaults at 1000m.
        /// </summary>
        public double DisplacementLimit
        {
            get
            {
                return this.m_DisplacementLimit;
            }
            set
            {
                this.m_DisplacementLimit = value;
            }
        }

        /// <summary>
        /// MaxThicknessGrad is never set by the constructor and stays at zero.
        /// </summary>
        public double MaxThicknessGrad { get; set; }


        /// <summary>
        /// GeometryDomain constructor (defaults are defined here).
        /// </summary>
        public GeometryDomain(bool setDefaultDomain = false)
        {
            // The counter is incremented before any branch, but it is only stored in Id when a
            // default domain is requested.
            lastId++;

            // LayerThickness is created on every path, so callers can append to it without a null
            // check, though it is left empty unless the default is set.
            LayerThickness = new List<double>();

            // Equidistant -99 is used on both paths, so the equidistant flag holds no value until
            // assigned.
            Equidistant = -99;
            
            // Without this flag every other member keeps its language default: Type is null,
            // Layers is zero and the depths are zero.
            if (setDefaultDomain)
            {
                Id = lastId;
                // The default domain is a single sigma layer whose relative thickness is 1.0,
                // which makes the single list entry match Layers.
                Type = "SIGMA";
                Layers = 1;
                LayerThickness.Add(1.0);
                ToleranceDepth = 0.05;
                // DomainDepth -99 leaves the barotropic depth unset even in the default domain.
                DomainDepth = -99;
                MinInitialLayerThickness = 0.05;
                Lagrangian = false;
                // The evolving minimum of 0.5 is ten times the initial minimum of 0.05 set above.
                MinEvolveLayerThickness = 0.5;
                DisplacementLimit = 1000;
            }
        }
    }

}
