/*
 * Describes the forcing of a Lagrangian run in four groups: currents, water properties, atmosphere
 * and waves. Each group has a stored Constant flag and a computed FromLocalModelDomain property
 * that reads and writes the inverse of that flag, so the two can never disagree. Each group also
 * has constant values and a list of ModelDomain objects. Only the Constant flags and the model
 * domain name lists are [DataMember]s. The constant values, the ModelDomain lists and the wind
 * drag, drift angle and Stokes drift options are outside the data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MOHID.Operational.Domain;
using GeoAPI.Geometries;
using MOHID.Studio.Business.Views;

namespace MOHID.Operational.Business.Views.MOHIDLagrangianSimulation
{
    [Serializable]
    [DataContract]
    public class BoundaryConditions
    {
        /// <summary>
        /// On a fresh object, each ModelDomain list is empty, the drag coefficient is 3, the drift
        /// angle is constant at 0 and Stokes drift is on. The Constant flags keep their default of
        /// false, so every group starts as FromLocalModelDomain. The name lists are left null.
        /// </summary>
        public BoundaryConditions()
        {
            CurrentsModelDomains = new List<ModelDomain>();
            AtmospherePropertiesModelDomains = new List<ModelDomain>();
            WaterPropertiesModelDomains = new List<ModelDomain>();
            WavesPropertiesModelDomains = new List<ModelDomain>();

            AtmosphereWindDragCoefficient = 3d;
            AtmosphereWindDriftAngleConstant = true;
            AtmosphereWindDriftAngleValue = 0d;
            WavesUseStokesDrift = true;
        }

        #region Currents

        #region Constant

        [DataMember]
        public bool CurrentsConstant { get; set; }

        #endregion

        #region FromLocalModelDomain

        /// <summary>
        /// Has no storage of its own. Setting it to true writes CurrentsConstant = false, and
        /// reading it returns the inverse. For example, after CurrentsConstant = true, this
        /// property returns false.
        /// </summary>
        public bool CurrentsFromLocalModelDomain
        {
            get
            {
                return !CurrentsConstant;
            }
            set
            {
                CurrentsConstant = !value;
            }
        }

        #endregion

        public double CurrentsDirection { get; set; }

        public double CurrentsVelocity { get; set; }

        /// <summary>
        /// These names are what the contract carries. The matching CurrentsModelDomains objects
        /// below are not [DataMember]s, so only these names travel with the data.
        /// </summary>
        [DataMember]
        public IList<String> CurrentsModelDomainNames { get; set; }

        public IList<ModelDomain> CurrentsModelDomains { get; set; }

        #endregion

        #region WaterProperties

        #region Constant

        [DataMember]
        public bool WaterPropertiesConstant { get; set; }

        #endregion

        #region FromLocalModelDomain

        /// <summary>
        /// Uses the same inverse pairing as the currents group, backed by WaterPropertiesConstant.
        /// </summary>
        public bool WaterPropertiesFromLocalModelDomain
        {
            get
            {
                return !WaterPropertiesConstant;
            }
            set
            {
                WaterPropertiesConstant = !value;
            }
        }

        #endregion

        public double WaterPropertiesTemperature { get; set; }

        public double WaterPropertiesSalinity { get; set; }

        public double WaterPropertiesSPM { get; set; }

        [DataMember]
        public IList<String> WaterPropertiesModelDomainNames { get; set; }

        public IList<ModelDomain> WaterPropertiesModelDomains { get; set; }

        #endregion

        #region AtmosphereProperties

        #region Constant

        [DataMember]
        public bool AtmospherePropertiesConstant { get; set; }

        #endregion

        #region FromLocalModelDomain

        public bool AtmospherePropertiesFromLocalModelDomain
        {
            get
            {
                return !AtmospherePropertiesConstant;
            }
            set
            {
                AtmospherePropertiesConstant = !value;
            }
        }

        #endregion

        public double AtmosphereWindDirection { get; set; }

        public double AtmosphereWindVelocity { get; set; }

        public double AtmosphereTemperature { get; set; }

        public double AtmospherePressure { get; set; }

        /// <summary>
        /// This is the serialized name list for the atmosphere group. Its object counterpart is
        /// AtmospherePropertiesModelDomains, which is not a [DataMember].
        /// </summary>
        [DataMember]
        public IList<String> AtmosphereModelDomainNames { get; set; }

        public IList<ModelDomain> AtmospherePropertiesModelDomains { get; set; }

        public double AtmosphereWindDragCoefficient { get;  set; }

        public bool AtmosphereWindDriftAngleConstant { get; set; }

        public double AtmosphereWindDriftAngleValue { get; set; }

        /// <summary>
        /// Inverse view of AtmosphereWindDriftAngleConstant. With the constructor's defaults, it
        /// reads false and AtmosphereWindDriftAngleValue is 0.
        /// </summary>
        public bool AtmosphereWindDriftAngleComputed
        {
            get
            {
                return !AtmosphereWindDriftAngleConstant;
            }
            set
            {
                AtmosphereWindDriftAngleConstant = !value;
            }
        }

        #endregion

        #region WaveProperties

        #region Constant

        [DataMember]
        public bool WavePropertiesConstant { get; set; }

        #endregion

        #region FromLocalModelDomain

        /// <summary>
        /// Backed by WavePropertiesConstant; reading and writing invert it, as in the other groups.
        /// </summary>
        public bool WavePropertiesFromLocalModelDomain
        {
            get
            {
                return !WavePropertiesConstant;
            }
            set
            {
                WavePropertiesConstant = !value;
            }
        }

        #endregion

        public double WavesDirection { get; set; }

        public double WavesHeight { get; set; }

        public double WavesPeriod { get; set; }

        public double WavesLength { get; set; }

        [DataMember]
        public IList<String> WavesModelDomainNames { get; set; }

        public IList<ModelDomain> WavesPropertiesModelDomains { get; set; }

        public bool WavesUseStokesDrift { get; set; }

        #endregion
    }
}
