using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CalviNor.CoastalRisk.Domain;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.DAL;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.VehicleTracking.Domain;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Business;
using Common.Logging;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using NetTopologySuite.Geometries;
using SharpMap.Data;
using SharpMap.Data.Providers;
using PT.FrameworkIntegration.DAL;
using Config = CalviNor.CoastalRisk.Business.Configuration;

namespace CalviNor.CoastalRisk.Business
{
    /// <summary>
    /// All members are static and the only field is the ignoreValue constant, so nothing is carried
    /// between calls inside the class. Anything that persists from one call to the next lives in
    /// the database, the configuration object, or the files placed in the working model directory.
    /// </summary>
    public static class CoastalRiskHandler
    {
        /// <summary>
        /// Accident kinds scored per vessel. Shallow-water positions are scored for
        /// ShipToShipCollision, PortCollision and Grounding. Deep-water positions are scored for
        /// ShipToShipCollision, Foundering, GroundingDuringNavigation and DriftGrounding. The
        /// switches further down return 0 for any kind they do not list, so scoring a kind at the
        /// other water depth yields a zero frequency or correction factor instead of an exception.
        /// </summary>
        public enum CoastalRiskTypes
        {
            ShipToShipCollision = 1,
            PortCollision = 2,
            Foundering = 3,
            Grounding = 4,
            GroundingDuringNavigation = 5,
            DriftGrounding = 6,
            Modelled = 50
        }

        /// <summary>
        /// Sentinel that the severity methods return when no severity can be computed: the vessel
        /// type is outside cargo, tanker and fishing, the oil-spill value is not positive, or, in
        /// the modelled case, the vessel has no .tro file. Callers test it with ==. That test holds
        /// because the constant is returned unchanged, and computed severities are clamped to 0..8
        /// and so can never equal it. A non-modelled sentinel makes the whole vessel result null,
        /// while a modelled sentinel only zeroes the modelled fields.
        /// </summary>
        private const double ignoreValue = -100000;

        /// <summary>
        /// Entry point for scheduled runs. It always saves to the database, uses the current
        /// configuration, passes no progress reporter, and passes a token that is never cancelled.
        /// It returns the list that DetermineVesselRisk builds. That list is empty, not null, when
        /// the run stops early because a model domain or the vessels are missing.
        /// </summary>
        public static IList<VesselRisk> DetermineVesselRiskService(DateTime dateTimeToCalculateVesselRisk)
        {
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Vessel Risk Calculation: Service Start (Vessel Risk Determination)");
            IList<VesselRisk> vesselRisksToReturn;
            DetermineVesselRisk(dateTimeToCalculateVesselRisk, true, Config.CurrentConfiguration, null, CancellationToken.None, out vesselRisksToReturn);
            logger.Debug("Vessel Risk Calculation: Service Finish (Vessel Risk Determination)");
            return vesselRisksToReturn;
        }

        /// <summary>
        /// Scores each vessel position that VehiclesAtInstantView returns for the given instant and
        /// the configured back window. A first session loads the model domains, the grid fields,
        /// the positions and the coastline. Per-position scoring runs after that session is
        /// disposed, and saving uses a second session. The out list is assigned an empty list
        /// before any work, so every early return still gives the caller a non-null, empty list.
        /// </summary>
        public static void DetermineVesselRisk(DateTime dateTimeToCalculateVesselRisk, Boolean saveRiskInDatabase,  Config currentConfiguration, IProgress<Tuple<int, string>> progress, CancellationToken cts, out IList<VesselRisk> vesselRisksToReturn)
        {
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Coastal Risk Calculation: Start (Vessel)");

            vesselRisksToReturn = new List<VesselRisk>();

            // A null configuration falls back to the process-wide current configuration. The debug
            // line records that this fallback happened for the run.
            if (currentConfiguration == null)
            {
                currentConfiguration = Config.CurrentConfiguration;
                logger.Debug("Coastal Risk Calculation: Configuration = null!!");
            }

            ModelDomain meteorologicalModelDomain;
            ModelDomain hydrodynamicModelDomain;
            ModelDomain wavesModelDomain;

            Parameter parameterWindModulus;
            Parameter parameterVelocityModulus;
            Parameter parameterSignifitantWaveHeight;

            GridData windField;
            GridData currentField;
            GridData waveField;

            GeometryCollection coastLine;
            
            // Get all vessel positions in the time window
            // &
            // Get all coast line geometry
            VehiclesAtInstantView vehiclesAtInstant;

            // This session covers every read needed before scoring: the three model domains, the
            // three parameters, the three grid fields, the vessel positions and the active
            // coastline geometries. Nothing is saved through it, and it is disposed before the
            // per-position loop starts.
            using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                // One OperationalDAL on the shared session serves both the domain lookups and the
                // database fallback for each grid field.
                IOperationalDAL operationalDal = new OperationalDAL(sessonScope);

                meteorologicalModelDomain = operationalDal.ModelDomain.GetByName(currentConfiguration.ModelDomainNameForMeteorological);
                hydrodynamicModelDomain = operationalDal.ModelDomain.GetByName(currentConfiguration.ModelDomainNameForHydrodynamic);
                wavesModelDomain = operationalDal.ModelDomain.GetByName(currentConfiguration.ModelDomainNameForWaves);

                // The three parameters are resolved through ParameterManager before any field is
                // read, because each field reader below takes the resolved Parameter object rather
                // than a name.
                parameterWindModulus = ParameterManager.Instance.CheckParameterExistenceInDb(sessonScope, new Parameter("wind modulus"));
                parameterVelocityModulus = ParameterManager.Instance.CheckParameterExistenceInDb(sessonScope, new Parameter("velocity modulus"));
                parameterSignifitantWaveHeight = ParameterManager.Instance.CheckParameterExistenceInDb(sessonScope, new Parameter("significant wave height"));

                // Get grid data from HDF file OR DataSet
                if (!String.IsNullOrEmpty(currentConfiguration.PathToFileMM5) && File.Exists(currentConfiguration.PathToFileMM5))
                {
                    // A configured file that exists on disk takes priority over the database. In
                    // that case the field is read from the HDF file at the requested instant;
                    // otherwise it is taken from the model data stored for the domain. The current
                    // and wave fields below follow the same rule independently, so a single run
                    // may mix file and database sources.
                    windField = HDFFileHandler.GetGridDataFromHDFFile(currentConfiguration.PathToFileMM5, parameterWindModulus, dateTimeToCalculateVesselRisk);
                }
                else
                {
                    windField = ModelledHDFFileHandler.GetModelGridData(operationalDal, meteorologicalModelDomain, parameterWindModulus, dateTimeToCalculateVesselRisk);
                }

                if (!String.IsNullOrEmpty(currentConfiguration.PathToFileMohid) && File.Exists(currentConfiguration.PathToFileMohid))
                {
                    currentField = HDFFileHandler.GetGridDataFromHDFFile(currentConfiguration.PathToFileMohid, parameterVelocityModulus, dateTimeToCalculateVesselRisk);
                }
                else
                {
                    currentField = ModelledHDFFileHandler.GetModelGridData(operationalDal, hydrodynamicModelDomain, parameterVelocityModulus, dateTimeToCalculateVesselRisk);
                }

                if (!String.IsNullOrEmpty(currentConfiguration.PathToFileWW3) && File.Exists(currentConfiguration.PathToFileWW3))
                {
                    waveField = HDFFileHandler.GetGridDataFromHDFFile(currentConfiguration.PathToFileWW3, parameterSignifitantWaveHeight, dateTimeToCalculateVesselRisk);
                }
                else
                {
                    waveField = ModelledHDFFileHandler.GetModelGridData(operationalDal, wavesModelDomain, parameterSignifitantWaveHeight, dateTimeToCalculateVesselRisk);
                }
                
                // Only the first missing domain is named, in the order meteorological,
                // hydrodynamic, waves. For example, if both the hydrodynamic and wave domains are
                // missing, the log says Hydrodynamic. The method then returns the empty list and
                // saves nothing.
                if (meteorologicalModelDomain == null || hydrodynamicModelDomain == null || wavesModelDomain == null)
                {
                    String descriptionProblem = "";
                    if (meteorologicalModelDomain == null)
                    {
                        descriptionProblem = "Meteorological";
                    }else if (hydrodynamicModelDomain == null)
                    {
                        descriptionProblem = "Hydrodynamic";
                    }
                    else
                    {
                        descriptionProblem = "Waves";
                    }
                    logger.Debug("Coastal Risk Calculation: Finish (Vessel) - Reason: No model domain (" + descriptionProblem + ") found");
                    return;
                }
                
                // The back window is passed through Convert.ToInt32 to get whole minutes. If the
                // setting holds a fractional number it is rounded to the nearest integer with ties
                // to even, so 12.5 becomes 12 and 13.5 becomes 14.
                vehiclesAtInstant = new VehiclesAtInstantView(dateTimeToCalculateVesselRisk, new TimeSpan(0, Convert.ToInt32(currentConfiguration.VesselBackWindowMinutes), 0));

                // A null or empty position list ends the run with the empty result, and nothing is
                // saved.
                if (vehiclesAtInstant.VehiclesPositions == null || vehiclesAtInstant.VehiclesPositions.Count == 0)
                {
                    logger.Debug("Coastal Risk Calculation: Finish (Vessel) - Reason: No vessels found");
                    return;
                }

                ICoastalRiskDAL coastalRiskDal = new CoastalRiskDAL(sessonScope);
                // All active geo locations are merged into one GeometryCollection. Each position's
                // distance to the coast is then a single NetTopologySuite Distance call, which
                // measures to the nearest member of the collection.
                coastLine = new GeometryCollection(coastalRiskDal.GeoLocation.GetAllActiveGeoLocation().Select(g => g.Geometry).ToArray());
            }

            // Calculate Risk to all positions
            IList<VesselRisk> vesselRisks = new List<VesselRisk>();
            // Each position is scored independently. An exception while scoring one position is
            // caught and logged below, and the loop continues with the remaining positions.
            foreach (VehiclePosition position in vehiclesAtInstant.VehiclesPositions)
            {
                var vessel = position.Vehicle as Vessel;

                // A position whose vehicle is not a Vessel is skipped, and the loop carries on
                // with the other positions.
                if (vessel == null)
                {
                    logger.Debug("Coastal Risk Calculation: Finish (Vessel) - Reason: Vessel not found!?");
                    continue;
                }

                try
                {
                    VesselRisk toAddVesselRisk = null;
                    // The shallow/deep split comes from the polygon test, not from depth data.
                    // VesselInThreeMileZone takes its shapefile path from
                    // Config.CurrentConfiguration and reopens the file for every position. It
                    // returns false on any error, which sends that position down the deep-water
                    // path. Only the deep-water scorer receives the wave field.
                    if (VesselInThreeMileZone(position.Geometry))
                    {
                        toAddVesselRisk = determineVesselRiskForShallowWaters(position, windField, currentField, coastLine, currentConfiguration);
                    }
                    else
                    {
                        toAddVesselRisk = determineVesselRiskForDeepWaters(position, windField, currentField, waveField, coastLine, currentConfiguration);
                    }
                    // A null result means the scorer found a sentinel among the non-modelled
                    // severities, or the integrated value came out NaN. Such positions are dropped
                    // and never saved.
                    if (toAddVesselRisk != null)
                    {
                        // The requested instant is written into DateTimeOfRisk here and again just
                        // before saving. Stored and returned risks therefore carry the requested
                        // time, which GetVesselRiskToDetermineCoastPollutionNonModelledRisk later
                        // uses as its lookup key.
                        toAddVesselRisk.DateTimeOfRisk = dateTimeToCalculateVesselRisk;

                        if (double.IsNaN(toAddVesselRisk.IntegratedRiskValueNonModelled))
                        {
                            toAddVesselRisk.IntegratedRiskValueNonModelled = 0;
                        }

                        vesselRisks.Add(toAddVesselRisk);
                    }

                }
                catch (Exception e)
                {
                    // The message mentions the three mile zone, but the try block also covers both
                    // scorers, so any exception raised during scoring is logged here at debug
                    // level.
                    logger.Debug("Coastal Risk Calculation: Finish (Vessel) - Error in 3 Mile Zone", e);
                }
            }
            
            // Save in DB
            if (saveRiskInDatabase)
            {
                logger.Debug("Coastal Risk Calculation: Saving in database - Starting");
                // Saving uses a fresh session opened after all scoring is done. Each risk is saved
                // on its own, and a save that throws is logged and skipped. The single Flush at
                // the end pushes whatever was accepted. The count in the final log line is the
                // number of computed risks, not the number that saved without error.
                using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        if (vesselRisk != null)
                        {
                            vesselRisk.DateTimeOfRisk = dateTimeToCalculateVesselRisk; // Sometimes this datetime has discrepancy with the model datetime and the datetime sent by the client

                            try
                            {
                                sessonScope.Save(vesselRisk);
                            }
                            catch (Exception e)
                            {
                                logger.Error("Error saving Vessel Risk. ", e);
                            }

                        }
                    }
                    sessonScope.Flush();
                }
                logger.Debug("Coastal Risk Calculation: Saving in database - Finish [Saved: " + vesselRisks.Count + "]");
            }

            logger.Debug("Coastal Risk Calculation: Finish (Vessel)");

            // The caller receives the same list instance that was handed to the saving loop.
            vesselRisksToReturn = vesselRisks;
        }


        /// <summary>
        /// Scores a position inside the shallow-water polygon for ship-to-ship collision, port
        /// collision and grounding. It reads wind and current at the position, using 1 where no
        /// value is available, and builds the partial factor from them. It scales that factor by
        /// the coast-proximity table, then multiplies by a per-kind constant and a vessel-type
        /// factor to get each frequency. Each frequency becomes a probability index, and the
        /// severity index is added to give the risk value. The only caller skips positions whose
        /// vehicle is not a Vessel before calling.
        /// </summary>
        private static VesselRisk determineVesselRiskForShallowWaters(VehiclePosition position, GridData windField, GridData currentField, GeometryCollection coastLine, Config currentConfiguration)
        {
            // Variables
            double windFromModel = getValueFromModel(position, windField, 1);
            double currentFromModel = getValueFromModel(position, currentField, 1);

            var vessel = position.Vehicle as Vessel;
            if (vessel == null && Debugger.IsAttached)
            {
                Debugger.Break();
            }

            // Calculate partial factor (FPL) - [VR_ijkl] = ytr-1 `
            double partialFactorCurrentWind = calculatePartialFactorCurrentWind(currentFromModel, windFromModel, position.Speed, currentConfiguration);

            // Calculate distance between position and coast line
            double distanceToCoastLine = position.Geometry.Distance(coastLine) * GPSUtility.CalculateDistanceBetweenGPSCoordinates(position.Longitude, position.Latitude, position.Longitude + 1, position.Latitude);

            // Correct partial factor
            double partialFactorCurrentWindWithCoeficent = partialFactorCurrentWind * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorCoastProximityTableRelation, distanceToCoastLine);

            // Calculate frequency index

            double frequencyIndexCollisionShipToShip = calculateRiskForShallowWaters(partialFactorCurrentWindWithCoeficent, CoastalRiskTypes.ShipToShipCollision, vessel.VesselType, currentConfiguration);
            // The coast distance used above is the NetTopologySuite distance in coordinate units
            // multiplied by the GPSUtility distance spanned by one degree of longitude at the
            // position's latitude. Each frequency is then the per-kind constant times the
            // corrected partial factor times the vessel-type factor. For example, constant 1e-6,
            // corrected partial factor 157,680 and type factor 0.5 give 0.07884.
            double frequencyIndexPortCollsion = calculateRiskForShallowWaters(partialFactorCurrentWindWithCoeficent, CoastalRiskTypes.PortCollision, vessel.VesselType, currentConfiguration);
            double frequencyIndexGrounding = calculateRiskForShallowWaters(partialFactorCurrentWindWithCoeficent, CoastalRiskTypes.Grounding, vessel.VesselType, currentConfiguration);

            // Calculate severity index - NON MDELLED
            double severityIndexCollisionShipToShipNonModelled = determineSeverityIndexForShallowWaters(vessel, CoastalRiskTypes.ShipToShipCollision);
            // Non-modelled severities depend only on vessel type and, for tankers, dead weight.
            // The position and the environmental fields play no part in them.
            double severityIndexPortCollisionNonModelled = determineSeverityIndexForShallowWaters(vessel, CoastalRiskTypes.PortCollision);
            double severityIndexGroundingNonModelled = determineSeverityIndexForShallowWaters(vessel, CoastalRiskTypes.Grounding);

            // Calculate severity index - MODELLED
            double severityIndexCollisionShipToShipModelled = 0;
            // Modelled severities stay 0 unless Lagrangian mode is on. They are computed before
            // the sentinel check below, so the .tro file is read even for a position that is then
            // dropped.
            double severityIndexPortCollisionModelled = 0;
            double severityIndexGroundingModelled = 0;

            if (currentConfiguration.DetermineRiskUsingLagrangian)
            {
                severityIndexCollisionShipToShipModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.ShipToShipCollision, currentConfiguration);
                severityIndexPortCollisionModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.PortCollision, currentConfiguration);
                severityIndexGroundingModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.Grounding, currentConfiguration);
            }

            // This situation means that an error was found on file
            if (severityIndexCollisionShipToShipNonModelled == ignoreValue || severityIndexPortCollisionNonModelled == ignoreValue || severityIndexGroundingNonModelled == ignoreValue)
            {
                // A single sentinel among the three non-modelled severities drops the whole
                // position, so no risk value is ever built from -100000.
                return null;
            }

            // Calculate probability index value
            double probabilityIndexValueCollisionShipToShip = determineProbabilityIndexValue(frequencyIndexCollisionShipToShip);
            // Probability index is log10(frequency) + 6, clamped to 0..8. A frequency of 0.07884
            // has a log10 of about -1.103, which gives an index of 4.897.
            double probabilityIndexValuePortCollision = determineProbabilityIndexValue(frequencyIndexPortCollsion);
            double probabilityIndexValueGrounding = determineProbabilityIndexValue(frequencyIndexGrounding);

            // Risk value collision ship to ship (non-modelled)
            double riskValueCollisionShipToShipNonModelled = probabilityIndexValueCollisionShipToShip + severityIndexCollisionShipToShipNonModelled;
            // Each risk value adds the probability index to the severity index. Both are clamped
            // to 0..8, so whenever both are numbers each risk value falls in 0..16.
            double riskValuePortCollisionNonModelled = probabilityIndexValuePortCollision + severityIndexPortCollisionNonModelled;
            double riskValueGroundingNonModelled = probabilityIndexValueGrounding + severityIndexGroundingNonModelled;

            // Determine the vessel risk
            VesselRisk toReturnVesselRisk = new VesselRisk(position,
                riskValueCollisionShipToShipNonModelled,
                riskValuePortCollisionNonModelled,
                riskValueGroundingNonModelled,
                frequencyIndexCollisionShipToShip,
                frequencyIndexPortCollsion,
                frequencyIndexGrounding,
                probabilityIndexValueCollisionShipToShip,
                probabilityIndexValuePortCollision,
                probabilityIndexValueGrounding,
                severityIndexCollisionShipToShipNonModelled,
                severityIndexPortCollisionNonModelled,
                severityIndexGroundingNonModelled);

            // The integrated value reads the ProbabilityValue and severity properties of the new
            // VesselRisk, not the local variables above. If those probability values sum to 0, the
            // weighted severity divides 0 by 0 and yields NaN, and the next check turns that into
            // a null result.
            toReturnVesselRisk.IntegratedRiskValueNonModelled = determineIntegratedRiskValue(toReturnVesselRisk, false);

            if (double.IsNaN(toReturnVesselRisk.IntegratedRiskValueNonModelled))
            {
                return null;
            }

            // MODELLED LAGRANGIAN: SET MODELLED DATA
            if (currentConfiguration.DetermineRiskUsingLagrangian)
            {
                // If any one kind has a missing .tro file or a non-positive modelled oil value,
                // every modelled severity, modelled risk value and the modelled integrated value
                // are set to 0 together. Modelled results are therefore all-or-nothing for each
                // vessel.
                if (severityIndexCollisionShipToShipModelled == ignoreValue || severityIndexPortCollisionModelled == ignoreValue || severityIndexGroundingModelled == ignoreValue)
                {
                    toReturnVesselRisk.SeverityIndexCollisionShipToShipModelled = 0;
                    toReturnVesselRisk.SeverityIndexPortCollisionModelled = 0;
                    toReturnVesselRisk.SeverityIndexGroundingModelled = 0;

                    toReturnVesselRisk.RiskValueCollisionShipToShipModelled = 0;
                    toReturnVesselRisk.RiskValuePortCollisionModelled = 0;
                    toReturnVesselRisk.RiskValueGroundingModelled = 0;

                    toReturnVesselRisk.IntegratedRiskValueModelled = 0;
                }
                else
                {
                    toReturnVesselRisk.SeverityIndexCollisionShipToShipModelled = severityIndexCollisionShipToShipModelled;
                    toReturnVesselRisk.SeverityIndexPortCollisionModelled = severityIndexPortCollisionModelled;
                    toReturnVesselRisk.SeverityIndexGroundingModelled = severityIndexGroundingModelled;

                    // Modelled risk values reuse the probability indices from the non-modelled
                    // path; only the severity index differs.
                    toReturnVesselRisk.RiskValueCollisionShipToShipModelled = probabilityIndexValueCollisionShipToShip + severityIndexCollisionShipToShipModelled;
                    toReturnVesselRisk.RiskValuePortCollisionModelled = probabilityIndexValuePortCollision + severityIndexPortCollisionModelled;
                    toReturnVesselRisk.RiskValueGroundingModelled = probabilityIndexValueGrounding + severityIndexGroundingModelled;

                    // This must run after the modelled severities are assigned above, because
                    // determineIntegratedRiskValue reads them from the object's properties.
                    toReturnVesselRisk.IntegratedRiskValueModelled = determineIntegratedRiskValue(toReturnVesselRisk, true);
                }
            }
            return toReturnVesselRisk;
        }

        /// <summary>
        /// Deep-water counterpart for positions outside the polygon, scored for ship-to-ship
        /// collision, foundering, grounding during navigation and drift grounding. It also reads
        /// the wave field at the position. Frequencies come from calculateRiskForDeepWaters, whose
        /// vessel-type factor is configured only for cargo and tankers and is 0 for every other
        /// type. The null rules and the modelled handling match the shallow-water method.
        /// </summary>
        private static VesselRisk determineVesselRiskForDeepWaters(VehiclePosition position, GridData windField, GridData currentField, GridData waveField, GeometryCollection coastLine, Config currentConfiguration)
        {
            // Variables
            var vessel = position.Vehicle as Vessel;
            // Visibility is the constant 1 for every position and is only passed into the
            // visibility tables; no visibility field is read.
            double visibility = 1;
            double windFromModel = getValueFromModel(position, windField, 1);
            double currentFromModel = getValueFromModel(position, currentField, 1);
            double wavesFromModel = getValueFromModel(position, waveField, 1);

            // Calculate partial factor (FPL) - [VR_ijkl] = ytr-1 `
            double partialFactorCurrentWind = calculatePartialFactorCurrentWind(currentFromModel, windFromModel, position.Speed, currentConfiguration);

            // Calculate Frequency Index (Collision Ship to Ship)
            double frequencyIndexCollisionShipToShip = calculateRiskForDeepWaters(partialFactorCurrentWind, position.Speed, visibility, wavesFromModel, position, coastLine, CoastalRiskTypes.ShipToShipCollision, vessel.VesselType, currentConfiguration);

            // Calculate Frequency Index (Foundering)
            double frequencyIndexFoundering = calculateRiskForDeepWaters(partialFactorCurrentWind, position.Speed, visibility, wavesFromModel, position, coastLine, CoastalRiskTypes.Foundering, vessel.VesselType, currentConfiguration);

            // Calculate Frequency Index (Grounding during navigation)
            double frequencyIndexGroundingDuringNavigation = calculateRiskForDeepWaters(partialFactorCurrentWind, position.Speed, visibility, wavesFromModel, position, coastLine, CoastalRiskTypes.GroundingDuringNavigation, vessel.VesselType, currentConfiguration);

            // Calculate Frequency Index (Drift of Grounding)
            double frequencyIndexDriftGrounding = calculateRiskForDeepWaters(partialFactorCurrentWind, position.Speed, visibility, wavesFromModel, position, coastLine, CoastalRiskTypes.DriftGrounding, vessel.VesselType, currentConfiguration);

            // Calculate Severity Index (Non-Modelled)
            double severityIndexCollisionShipToShipNonModelled = determineSeverityIndexForDeepWaters(vessel, CoastalRiskTypes.ShipToShipCollision);
            // Deep-water severities use their own coefficients. For a tanker with dead weight
            // 10,000, foundering uses the dead weight itself as the oil value: 0.4037 * ln(10000)
            // + 1.9534 = 0.4037 * 9.210 + 1.9534 = 5.672.
            double severityIndexFounderingNonModelled = determineSeverityIndexForDeepWaters(vessel, CoastalRiskTypes.Foundering);
            double severityIndexGroundingDuringNavigationNonModelled = determineSeverityIndexForDeepWaters(vessel, CoastalRiskTypes.GroundingDuringNavigation);
            double severityIndexDriftGroundingNonModelled = determineSeverityIndexForDeepWaters(vessel, CoastalRiskTypes.DriftGrounding);

            // Calculate Severity Index (Modelled)
            double severityIndexCollisionShipToShipModelled = 0;
            double severityIndexFounderingModelled = 0;
            double severityIndexGroundingDuringNavigationModelled = 0;
            double severityIndexDriftGroundingModelled = 0;

            if (currentConfiguration.DetermineRiskUsingLagrangian)
            {
                severityIndexCollisionShipToShipModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.ShipToShipCollision, currentConfiguration);
                severityIndexFounderingModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.Foundering, currentConfiguration);
                severityIndexGroundingDuringNavigationModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.GroundingDuringNavigation, currentConfiguration);
                severityIndexDriftGroundingModelled = determineSeverityIndexModelled(vessel, CoastalRiskTypes.DriftGrounding, currentConfiguration);
            }

            // This situation means that an error was found on file
            if (severityIndexCollisionShipToShipNonModelled == ignoreValue || severityIndexFounderingNonModelled == ignoreValue || severityIndexGroundingDuringNavigationNonModelled == ignoreValue || severityIndexDriftGroundingNonModelled == ignoreValue)
            {
                // As in shallow waters, a single sentinel among the four non-modelled severities
                // drops the position.
                return null;
            }

            // Calculate probability index value
            double probabilityIndexValueCollisionShipToShip = determineProbabilityIndexValue(frequencyIndexCollisionShipToShip);
            // The same log10 + 6 rule, clamped to 0..8, applies here. A fishing vessel has every
            // deep-water frequency equal to 0, so each of its indices is log10(0) + 6 = -Infinity,
            // which is clamped to 0.
            double probabilityIndexValueFoundering = determineProbabilityIndexValue(frequencyIndexFoundering);
            double probabilityIndexValueDriftGrounding = determineProbabilityIndexValue(frequencyIndexDriftGrounding);
            double probabilityIndexValueGroundingDuringNavigation = determineProbabilityIndexValue(frequencyIndexGroundingDuringNavigation);

            // Risk value (non-modelled)
            double riskValueCollisionShipToShipNonModelled = probabilityIndexValueCollisionShipToShip + severityIndexCollisionShipToShipNonModelled;
            double riskValueFounderingNonModelled = probabilityIndexValueFoundering + severityIndexFounderingNonModelled;
            double riskValueDriftGroundingNonModelled = probabilityIndexValueDriftGrounding + severityIndexDriftGroundingNonModelled;
            double riskValueGroundingDuringNavigationNonModelled = probabilityIndexValueGroundingDuringNavigation + severityIndexGroundingDuringNavigationNonModelled;

            // Determine the vessel risk
            VesselRisk toReturnVesselRisk = new VesselRisk(position,
                riskValueCollisionShipToShipNonModelled,
                riskValueFounderingNonModelled,
                riskValueDriftGroundingNonModelled,
                riskValueGroundingDuringNavigationNonModelled,
                frequencyIndexCollisionShipToShip,
                frequencyIndexFoundering,
                frequencyIndexDriftGrounding,
                frequencyIndexGroundingDuringNavigation,
                probabilityIndexValueCollisionShipToShip,
                probabilityIndexValueFoundering,
                probabilityIndexValueDriftGrounding,
                probabilityIndexValueGroundingDuringNavigation,
                severityIndexCollisionShipToShipNonModelled,
                severityIndexDriftGroundingNonModelled,
                severityIndexFounderingNonModelled,
                severityIndexGroundingDuringNavigationNonModelled);

            // Computed from the object's properties, as in the shallow-water method. A NaN result
            // makes the method return null.
            toReturnVesselRisk.IntegratedRiskValueNonModelled = determineIntegratedRiskValue(toReturnVesselRisk, false);

            if (double.IsNaN(toReturnVesselRisk.IntegratedRiskValueNonModelled))
            {
                return null;
            }

            // MODELLED LAGRANGIAN: SET MODELLED DATA
            if (currentConfiguration.DetermineRiskUsingLagrangian)
            {
                // A sentinel in any of the four modelled severities resets all four modelled
                // severities, all four modelled risk values and the modelled integrated value to
                // 0.
                if (severityIndexCollisionShipToShipModelled == ignoreValue || severityIndexFounderingModelled == ignoreValue || 
                    severityIndexDriftGroundingModelled == ignoreValue || severityIndexGroundingDuringNavigationModelled == ignoreValue)
                {
                    toReturnVesselRisk.SeverityIndexCollisionShipToShipModelled = 0;
                    toReturnVesselRisk.SeverityIndexFounderingModelled = 0;
                    toReturnVesselRisk.SeverityIndexDriftGroundingModelled = 0;
                    toReturnVesselRisk.SeverityIndexGroundingDuringNavigationModelled = 0;

                    toReturnVesselRisk.RiskValueCollisionShipToShipModelled = 0;
                    toReturnVesselRisk.RiskValueFounderingModelled = 0;
                    toReturnVesselRisk.RiskValueDriftGroundingModelled = 0;
                    toReturnVesselRisk.RiskValueGroundingDuringNavigationModelled = 0;

                    toReturnVesselRisk.IntegratedRiskValueModelled = 0;
                }
                else
                {
                    toReturnVesselRisk.SeverityIndexCollisionShipToShipModelled = severityIndexCollisionShipToShipModelled;
                    toReturnVesselRisk.SeverityIndexFounderingModelled = severityIndexFounderingModelled;
                    toReturnVesselRisk.SeverityIndexDriftGroundingModelled = severityIndexDriftGroundingModelled;
                    toReturnVesselRisk.SeverityIndexGroundingDuringNavigationModelled = severityIndexGroundingDuringNavigationModelled;

                    toReturnVesselRisk.RiskValueCollisionShipToShipModelled = probabilityIndexValueCollisionShipToShip + severityIndexCollisionShipToShipModelled;
                    toReturnVesselRisk.RiskValueFounderingModelled = probabilityIndexValueFoundering + severityIndexFounderingModelled;
                    toReturnVesselRisk.RiskValueDriftGroundingModelled = probabilityIndexValueDriftGrounding + severityIndexDriftGroundingModelled;
                    toReturnVesselRisk.RiskValueGroundingDuringNavigationModelled = probabilityIndexValueGroundingDuringNavigation + severityIndexGroundingDuringNavigationModelled;

                    // Must follow the four modelled severity assignments above, which it reads
                    // through the object's properties.
                    toReturnVesselRisk.IntegratedRiskValueModelled = determineIntegratedRiskValue(toReturnVesselRisk, true);
                }
            }
            return toReturnVesselRisk;
        }

        /// <summary>
        /// Partial factor = current-table factor × wind-table factor × vessel speed × 365 × 24.
        /// Each table lookup returns 0 when no band contains the value, and that 0 zeroes the whole
        /// product. Example: current factor 1.2, wind factor 1.5 and speed 10 give 1.2 * 1.5 * 10 *
        /// 8760 = 157,680. A stationary vessel with speed 0 gets a partial factor of 0, and so zero
        /// shallow-water frequencies.
        /// </summary>
        private static Double calculatePartialFactorCurrentWind(Double currentFromModel, Double windFromModel, Double vesselSpeed, Config currentConfiguration)
        {
            return GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorCurrentVelocityFactorTableRelation, currentFromModel) * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorWindVelocityTableRelation, windFromModel) * vesselSpeed * 365 * 24;
        }

        /// <summary>
        /// This method will calculate the risk for all three cenarios that one boat can be in: 
        /// Ship to ship, against port and grounding
        /// </summary>
        private static Double calculateRiskForShallowWaters(Double partialFactor, CoastalRiskTypes riskType, CalviNor.VehicleTracking.Domain.Vessel.VesselTypes vesselType, Config currentConfiguration)
        {
            Double toReturn = 0;
            switch (riskType)
            {
                case CoastalRiskTypes.ShipToShipCollision:
                    toReturn = currentConfiguration.ShallowWaterAccidentFrequencyConstantFactorForCollisionShipToShip * partialFactor;
                    break;

                case CoastalRiskTypes.PortCollision:
                    toReturn = currentConfiguration.ShallowWaterAccidentFrequencyConstantFactorForPortCollision * partialFactor;
                    break;

                case CoastalRiskTypes.Grounding:
                    toReturn = currentConfiguration.ShallowWaterAccidentFrequencyConstantFactorForGrounding * partialFactor;
                    break;
                default:
                    toReturn = 0;
                    break;
            }
            // The product is scaled by the vessel-type factor. A type that is not cargo, tanker or
            // fishing gets factor 0, so all its shallow-water frequencies are 0.
            return toReturn * getVesselRiskForShallowWaterByVesselType(riskType, vesselType, currentConfiguration);
        }

        /// <summary>
        /// Returns the shallow-water correction for a vessel-type group and an accident kind. The
        /// group checks run in the order cargo, tanker, fishing, so if a type satisfied more than
        /// one check the first group would win. Unmatched types and unlisted kinds return 0.
        /// </summary>
        private static Double getVesselRiskForShallowWaterByVesselType(CoastalRiskTypes riskType, CalviNor.VehicleTracking.Domain.Vessel.VesselTypes vesselType, Config currentConfiguration)
        {
            if (VehicleTrackingHandler.IsVesselCargo(vesselType))
            {
                switch (riskType)
                {

                    case CoastalRiskTypes.ShipToShipCollision:
                        return currentConfiguration.ShallowWaterCorrectionFactorForCargoCollisionShipToShip;

                    case CoastalRiskTypes.PortCollision:
                        return currentConfiguration.ShallowWaterCorrectionFactorForCargoPortCollision;

                    case CoastalRiskTypes.Grounding:
                        return currentConfiguration.ShallowWaterCorrectionFactorForCargoGrounding;
                    default:
                        return 0;
                }
            }
            if (VehicleTrackingHandler.IsVesselTanker(vesselType))
            {
                switch (riskType)
                {

                    case CoastalRiskTypes.ShipToShipCollision:
                        return currentConfiguration.ShallowWaterCorrectionFactorForTankerCollisionShipToShip;

                    case CoastalRiskTypes.PortCollision:
                        return currentConfiguration.ShallowWaterCorrectionFactorForTankerPortCollision;

                    case CoastalRiskTypes.Grounding:
                        return currentConfiguration.ShallowWaterCorrectionFactorForTankerGrounding;
                    default:
                        return 0;
                }
            }
            if (VehicleTrackingHandler.IsVesselFishing(vesselType))
            {
                switch (riskType)
                {

                    case CoastalRiskTypes.ShipToShipCollision:
                        return currentConfiguration.ShallowWaterCorrectionFactorForFishingCollisionShipToShip;

                    case CoastalRiskTypes.PortCollision:
                        return currentConfiguration.ShallowWaterCorrectionFactorForFishingPortCollision;

                    case CoastalRiskTypes.Grounding:
                        return currentConfiguration.ShallowWaterFactorForFishingGrounding;
                    default:
                        return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Clamps a value to the closed range 0..8; for example 9.3 becomes 8 and -0.2 becomes 0.
        /// NaN passes through unchanged, because both comparisons are false for NaN.
        /// </summary>
        private static Double checkLimitBetween0and8(Double value)
        {
            if (value < 0) return 0;
            if (value > 8) return 8;
            return value;
        }

        /// <summary>
        /// Converts a frequency to a log-scale index with log10(value) + 6, clamped to 0..8. A
        /// frequency of 1e-6 maps to 0, 1e-2 maps to 4, and 100 or more maps to 8. A frequency of 0
        /// maps to 0 by way of -Infinity. A negative frequency yields NaN.
        /// </summary>
        private static Double determineProbabilityIndexValue(Double value)
        {
            return checkLimitBetween0and8(Math.Log10(value) + 6);
        }

        /// <summary>
        /// Integrated risk = integrated probability index + probability-weighted severity, both
        /// read from the VesselRisk properties. The modelled flag chooses which set of severities
        /// is weighted.
        /// </summary>
        private static Double determineIntegratedRiskValue(VesselRisk vesselRisk, bool modelled)
        {
            return determineIntegratedProbabilityIndex(vesselRisk) + determineIntegratedSeverityIndex(vesselRisk, modelled);
        }

        private static Double determineIntegratedProbabilityIndex(VesselRisk vesselRisk)
        {
            // Applies the same log10 + 6 clamp to the sum of the six ProbabilityValue properties.
            // Example: 1e-4, 1e-3 and 1e-2 sum to 0.0111, whose log10 is about -1.955, giving an
            // index of 4.045.
            return checkLimitBetween0and8(Math.Log10(determineSumOfProbabilty(vesselRisk)) + 6);
        }

        /// <summary>
        /// Adds all six ProbabilityValue properties whether the position was shallow or deep. Kinds
        /// that were not scored contribute whatever their property holds.
        /// </summary>
        private static Double determineSumOfProbabilty(VesselRisk vesselRisk)
        {
            return vesselRisk.ProbabilityValueCollisionShipToShip + vesselRisk.ProbabilityValuePortCollision + vesselRisk.ProbabilityValueGrounding + vesselRisk.ProbabilityValueGroundingDuringNavigation + vesselRisk.ProbabilityValueFoundering + vesselRisk.ProbabilityValueDriftGrounding;
        }

        /// <summary>
        /// Probability-weighted mean of the six severity indices: each severity is multiplied by
        /// its ProbabilityValue, and the total is divided by the sum of those values. Example:
        /// probabilities 0.0001, 0.001 and 0.01 with severities 4, 3 and 2 give (0.0004 + 0.003 +
        /// 0.02) / 0.0111 = 2.108. A zero sum gives 0/0, which is NaN.
        /// </summary>
        private static Double determineIntegratedSeverityIndex(VesselRisk vesselRisk, bool modelled)
        {
            if (modelled)
            {
                return (vesselRisk.ProbabilityValueCollisionShipToShip * vesselRisk.SeverityIndexCollisionShipToShipModelled + vesselRisk.ProbabilityValuePortCollision * vesselRisk.SeverityIndexPortCollisionModelled + vesselRisk.ProbabilityValueGrounding * vesselRisk.SeverityIndexGroundingModelled + vesselRisk.ProbabilityValueGroundingDuringNavigation * vesselRisk.SeverityIndexGroundingDuringNavigationModelled + vesselRisk.ProbabilityValueFoundering * vesselRisk.SeverityIndexFounderingModelled + vesselRisk.ProbabilityValueDriftGrounding * vesselRisk.SeverityIndexDriftGroundingModelled) / determineSumOfProbabilty(vesselRisk);
            }
            else
            {
                return (vesselRisk.ProbabilityValueCollisionShipToShip * vesselRisk.SeverityIndexCollisionShipToShipNonModelled + vesselRisk.ProbabilityValuePortCollision * vesselRisk.SeverityIndexPortCollisionNonModelled + vesselRisk.ProbabilityValueGrounding * vesselRisk.SeverityIndexGroundingNonModelled + vesselRisk.ProbabilityValueGroundingDuringNavigation * vesselRisk.SeverityIndexGroundingDuringNavigationNonModelled + vesselRisk.ProbabilityValueFoundering * vesselRisk.SeverityIndexFounderingNonModelled + vesselRisk.ProbabilityValueDriftGrounding * vesselRisk.SeverityIndexDriftGroundingNonModelled) / determineSumOfProbabilty(vesselRisk);
            }
        }

        /// <summary>
        /// Shallow-water severity is a per-type straight line in the natural log of the oil-spill
        /// value, clamped to 0..8. Example: cargo ship-to-ship collision uses oil value 60, giving
        /// 0.4517 * ln(60) + 2.1643 = 0.4517 * 4.094 + 2.1643 = 4.014. A tanker with dead weight 0
        /// gets oil value 0 and therefore the sentinel.
        /// </summary>
        private static Double determineSeverityIndexForShallowWaters(CalviNor.VehicleTracking.Domain.Vessel vessel, CoastalRiskTypes riskType)
        {
            if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValue(vessel, riskType);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4517 * Math.Log(oilSpillValue) + 2.1643);
                }
                else
                {
                    return ignoreValue;
                }
            }
            else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValue(vessel, riskType);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4693 * Math.Log(oilSpillValue) + 1.9903);
                }
                else
                {
                    return ignoreValue;
                }
            }
            else if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValue(vessel, riskType);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    // Example: fishing grounding uses oil value 2, giving 0.4689 * ln(2) + 1.666 =
                    // 0.4689 * 0.693 + 1.666 = 1.991.
                    return checkLimitBetween0and8(0.4689 * Math.Log(oilSpillValue) + 1.666);
                }
                else
                {
                    return ignoreValue;
                }
            }

            // Vessel types outside cargo, tanker and fishing end here. The sentinel makes the
            // calling scorer return null, so such vessels never get a VesselRisk from either
            // scorer.
            return ignoreValue;
        }

        /// <summary>
        /// Determine severity index by reading the .tro file, produced by the Lagrangian model, for the specific MMSI
        /// </summary>
        private static Double determineSeverityIndexModelled(CalviNor.VehicleTracking.Domain.Vessel vessel, CoastalRiskTypes riskType, Config currentConfiguration)
        {
            // Applies the same per-type formulas as the shallow-water non-modelled severity, but
            // takes the oil value from the vessel's .tro file. Deep-water positions also use these
            // shallow coefficients for their modelled severities.
            if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValueModelled(vessel, riskType, currentConfiguration);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4517 * Math.Log(oilSpillValue) + 2.1643);
                }
                else
                {
                    return ignoreValue;
                }
            }
            else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValueModelled(vessel, riskType, currentConfiguration);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4693 * Math.Log(oilSpillValue) + 1.9903);
                }
                else
                {
                    return ignoreValue;
                }
            }
            else if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValueModelled(vessel, riskType, currentConfiguration);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4689 * Math.Log(oilSpillValue) + 1.666);
                }
                else
                {
                    return ignoreValue;
                }
            }

            return ignoreValue;
        }

        /// <summary>
        /// Oil-spill value for a vessel type and accident kind. Cargo and fishing use fixed
        /// numbers; tankers use a quadratic in dead weight, except foundering, which uses the dead
        /// weight itself. All three grounding kinds share one value. Example tanker with dead
        /// weight 10,000: ship-to-ship is 1e-7 * 1e8 + 0.0327 * 10,000 = 10 + 327 = 337, and
        /// grounding is 5e-7 * 1e8 + 0.1362 * 10,000 = 50 + 1362 = 1412. Other types and kinds
        /// return 0, which the severity methods turn into the sentinel.
        /// </summary>
        private static double getOilSpillValue(CalviNor.VehicleTracking.Domain.Vessel vessel, CoastalRiskTypes riskType)
        {
            if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
            {
                switch (riskType)
                {
                    case CoastalRiskTypes.ShipToShipCollision:
                        return 60;
                    case CoastalRiskTypes.PortCollision:
                        return 25;
                    case CoastalRiskTypes.Foundering:
                        return 1300;
                    case CoastalRiskTypes.Grounding:
                    case CoastalRiskTypes.GroundingDuringNavigation:
                    case CoastalRiskTypes.DriftGrounding:
                        return 130;
                    default:
                        return 0;
                }
            }
            if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
            {
                switch (riskType)
                {
                    case CoastalRiskTypes.ShipToShipCollision:
                        return (0.0000001 * Math.Pow(vessel.DeadWeight, 2) + 0.0327 * vessel.DeadWeight);
                    case CoastalRiskTypes.PortCollision:
                        return (0.00000005 * Math.Pow(vessel.DeadWeight, 2) + 0.0134 * vessel.DeadWeight);
                    case CoastalRiskTypes.Foundering:
                        return vessel.DeadWeight;
                    case CoastalRiskTypes.Grounding:
                    case CoastalRiskTypes.GroundingDuringNavigation:
                    case CoastalRiskTypes.DriftGrounding:
                        return (0.0000005 * Math.Pow(vessel.DeadWeight, 2) + 0.1362 * vessel.DeadWeight);
                    default:
                        return 0;
                }
            }
            if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
            {
                switch (riskType)
                {
                    case CoastalRiskTypes.ShipToShipCollision:
                        return 6;
                    case CoastalRiskTypes.PortCollision:
                        return 3;
                    case CoastalRiskTypes.Foundering:
                        return 12;
                    case CoastalRiskTypes.Grounding:
                    case CoastalRiskTypes.GroundingDuringNavigation:
                    case CoastalRiskTypes.DriftGrounding:
                        return 2;
                    default:
                        return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Looks for &lt;WorkingModelRootDirectory&gt;/res/Run1/&lt;MMSI&gt;.tro. If the file
        /// exists, the value from OilSpillHandler.ReadingFileContent, which is also given the
        /// non-modelled oil value, is multiplied by LUnitValue. A missing file returns the
        /// sentinel. The modelled severity then returns its own sentinel, because -100000 is not
        /// positive.
        /// </summary>
        private static double getOilSpillValueModelled(CalviNor.VehicleTracking.Domain.Vessel vessel, CoastalRiskTypes riskType, Config currentConfiguration)
        {
            var pathToTroFile = Path.Combine(currentConfiguration.WorkingModelRootDirectory, "res", "Run1", vessel.MMSI + ".tro");

            if (File.Exists(pathToTroFile))
            {
                return (OilSpillHandler.ReadingFileContent(pathToTroFile, getOilSpillValue(vessel, riskType)) * currentConfiguration.LUnitValue);
            }

            return ignoreValue;
        }

        /// <summary>
        /// This method will calculate the risk for all four cenarios that one boat can be in: 
        /// Ship to ship, Foundering during navigation, Grounding during navigation and drift grounding
        /// </summary>
        private static Double calculateRiskForDeepWaters(Double partialFactor, Double vesselSpeed, Double visibilityFromModel, Double wavesFromModel, 
                                                         VehiclePosition position, GeometryCollection coastLine, CoastalRiskTypes riskType, CalviNor.VehicleTracking.Domain.Vessel.VesselTypes vesselType, Config currentConfiguration)
        {
            // Coast distance is computed only for the kinds that use the coast-proximity table;
            // ship-to-ship collision skips it. Foundering uses vessel speed × 365 × 24 directly
            // instead of the partial factor, so wind and current do not affect it.
            Double toReturn = 0;
            Double distanceToCoastLine = 0;
            switch (riskType)
            {
                case CoastalRiskTypes.ShipToShipCollision:
                    toReturn = currentConfiguration.DeepWaterAccidentFrequencyConstantFactorForCollisionShipToShip * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorVisibilityForCollisionShipToShipTableRelation, visibilityFromModel) * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorWavesHeightForGroundingDuringNavigationTableRelation, wavesFromModel) * partialFactor;
                    break;

                case CoastalRiskTypes.Foundering:
                    // Coast distance is the NetTopologySuite distance to the nearest coastline
                    // geometry, in coordinate units, multiplied by the GPSUtility distance between
                    // the position and a point one degree of longitude east. For example, 0.1
                    // times a one-degree span of 80,000 gives 8,000 in GPSUtility's units.
                    distanceToCoastLine = position.Geometry.Distance(coastLine) * GPSUtility.CalculateDistanceBetweenGPSCoordinates(position.Longitude, position.Latitude, position.Longitude + 1, position.Latitude);
                    toReturn = currentConfiguration.DeepWaterAccidentFrequencyConstantFactorForFoundering * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorCoastProximityTableRelation, distanceToCoastLine) * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorWavesHeightForFounderingTableRelation, wavesFromModel) * vesselSpeed * 365 * 24;
                    break;

                case CoastalRiskTypes.GroundingDuringNavigation:
                    distanceToCoastLine = position.Geometry.Distance(coastLine) * GPSUtility.CalculateDistanceBetweenGPSCoordinates(position.Longitude, position.Latitude, position.Longitude + 1, position.Latitude);
                    toReturn = currentConfiguration.DeepWaterAccidentFrequencyConstantFactorForGroundingDuringNavigation * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorWavesHeightForGroundingDuringNavigationTableRelation, wavesFromModel) * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorCoastProximityTableRelation, distanceToCoastLine) * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorVisibilityForCollisionShipToShipTableRelation, visibilityFromModel) * partialFactor;
                    break;

                case CoastalRiskTypes.DriftGrounding:
                    distanceToCoastLine = position.Geometry.Distance(coastLine) * GPSUtility.CalculateDistanceBetweenGPSCoordinates(position.Longitude, position.Latitude, position.Longitude + 1, position.Latitude);
                    toReturn = currentConfiguration.DeepWaterAccidentFrequencyConstantFactorForDriftGrounding * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorWavesHeightForDriftGroundingTableRelation, wavesFromModel) * GetValueFromListRelationKeyFromTo(currentConfiguration.CorrectionFactorCoastProximityTableRelation, distanceToCoastLine) * partialFactor;
                    break;
                default:
                    toReturn = 0;
                    break;
            }

            // Types other than cargo and tanker get factor 0 here, so fishing vessels have every
            // deep-water frequency equal to 0.
            return toReturn * getVesselRiskForDeepWaterByVesselType(riskType, vesselType, currentConfiguration);
        }

        /// <summary>
        /// Deep-water counterpart of getVesselRiskForShallowWaterByVesselType. It covers only the
        /// cargo and tanker groups; PortCollision is not a deep-water kind and falls to the default
        /// of 0.
        /// </summary>
        private static Double getVesselRiskForDeepWaterByVesselType(CoastalRiskTypes riskType, CalviNor.VehicleTracking.Domain.Vessel.VesselTypes vesselType, Config currentConfiguration)
        {
            if (VehicleTrackingHandler.IsVesselCargo(vesselType))
            {
                switch (riskType)
                {
                    case CoastalRiskTypes.ShipToShipCollision:
                        return currentConfiguration.DeepWaterCorrectionFactorForCargoCollisionShipToShip;
                    case CoastalRiskTypes.Foundering:
                        return currentConfiguration.DeepWaterCorrectionFactorForCargoFoundering;
                    case CoastalRiskTypes.GroundingDuringNavigation:
                        return currentConfiguration.DeepWaterCorrectionFactorForCargoGroundingDuringNavigation;
                    case CoastalRiskTypes.DriftGrounding:
                        return currentConfiguration.DeepWaterCorrectionFactorForCargoDriftGrounding;
                    default:
                        return 0;
                }
            }
            if (VehicleTrackingHandler.IsVesselTanker(vesselType))
            {
                switch (riskType)
                {
                    case CoastalRiskTypes.ShipToShipCollision:
                        return currentConfiguration.DeepWaterCorrectionFactorForTankerCollisionShipToShip;
                    case CoastalRiskTypes.Foundering:
                        return currentConfiguration.DeepWaterCorrectionFactorForTankerFoundering;
                    case CoastalRiskTypes.GroundingDuringNavigation:
                        return currentConfiguration.DeepWaterCorrectionFactorForTankerGroundingDuringNavigation;
                    case CoastalRiskTypes.DriftGrounding:
                        return currentConfiguration.DeepWaterCorrectionFactorForTankerDriftGrounding;
                    default:
                        return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Deep-water severity with its own per-type coefficients. A non-positive oil value falls
        /// through to the final return, which gives the same sentinel. Example: cargo foundering
        /// with oil value 1300 gives 0.3996 * ln(1300) + 1.9285 = 0.3996 * 7.170 + 1.9285 = 4.794.
        /// </summary>
        private static Double determineSeverityIndexForDeepWaters(CalviNor.VehicleTracking.Domain.Vessel vessel, CoastalRiskTypes riskType)
        {
            if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
            {
                // Get Value for the equation depending on the risk type
                double oilSpillValue = getOilSpillValue(vessel, riskType);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.3996 * Math.Log(oilSpillValue) + 1.9285);
                }
            }
            else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
            {
                double oilSpillValue = getOilSpillValue(vessel, riskType);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4037 * Math.Log(oilSpillValue) + 1.9534);
                }
            }
            else if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
            {
                double oilSpillValue = getOilSpillValue(vessel, riskType);

                // Algorithm its not defined for values equal or less then 0
                if (oilSpillValue > 0)
                {
                    return checkLimitBetween0and8(0.4343 * Math.Log(oilSpillValue) + 1.301);
                }
            }

            return ignoreValue;
        }

        /// <summary>
        /// Checks if a position is in three mile zone
        /// </summary>
        /// <param name="boatPosGeoApi">The position</param>
        /// <returns>True or False, depending if it is in three mile zone or not</returns>
        public static Boolean VesselInThreeMileZone(GeoAPI.Geometries.IGeometry boatPosGeoApi)
        {
            // Opens the shapefile named in Config.CurrentConfiguration on every call and tests
            // only feature 0, so the shallow zone has to be stored as the first record of that
            // file. Any failure, including a file that will not open or a missing feature, returns
            // false, which callers treat as deep water.
            FeatureDataRow fdr;
            try
            {
                using (var shp = new ShapeFile(Config.CurrentConfiguration.PathToShapeFileShallowWaterFile))
                {
                    try
                    {
                        shp.Open();
                    }
                    catch (Exception e)
                    {
                        var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
                        logger.Error("Coastal Risk: Error opening shapefile: " + Config.CurrentConfiguration.PathToShapeFileShallowWaterFile, e);
                        return false;
                    }
                    fdr = shp.GetFeature(0);
                    shp.Close();
                }
                
                // Contains is strict at the boundary: a position lying exactly on the polygon edge
                // is not contained and so counts as deep water.
                if (fdr.Geometry.Contains(boatPosGeoApi))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
                logger.Error("### ERROR: Determine if vessel is in 3 mile zone", ex);
                return false;
            }
            return false;
        }

        public static void DetermineRiskForGeoLocationWithService(DateTime dateTimeToCalculateVesselRisk, Boolean useLagrangian)
        {
            // Scheduled entry point for location risk. It runs DetermineRiskForGeoLocation with
            // saving on, no precomputed vessel risks and executedByService set, so vessel risks
            // are read from the database for the given instant. Exceptions are logged at debug
            // level and are not rethrown.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("%% Coastal Risk Calculation: Service Start (Geo Location Risk)");

            IList<VesselGeoLocationRiskView> vesselGeoLocationRiskViews;

            Config currentConfiguration = Config.CurrentConfiguration;

            try
            {
                DetermineRiskForGeoLocation(dateTimeToCalculateVesselRisk, true, null, true, currentConfiguration, out vesselGeoLocationRiskViews, null, CancellationToken.None);
                
            }
            catch (Exception ex)
            {
                logger.Debug("%% Coastal Risk Calculation: Service - Error!\n", ex);
            }

            logger.Debug("%% Coastal Risk Calculation: Service Finish (Geo Location Risk)");  
        }

        public static void DetermineRiskForGeoLocation(DateTime dateTimeToCalculateVesselRisk, Boolean saveDetermineRiskInDatabase, IList<VesselRisk> vesselRisks, Boolean executedByService, Config currentConfiguration, out IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView, IProgress<Tuple<Int32, String>> progress, CancellationToken cts)
        {
            // Computes location risk and saves it when asked. The work runs with its own new
            // progress reporter and an uncancelled token. An exception there leaves the out list
            // null and skips saving, because geoLocationRiskViews stays null.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Risk Calculation: Geo Location (Start)");

            IList<GeoLocationRiskView> geoLocationRiskViews = null;

            try
            {
                logger.Debug("#DEBUG: #In");
                geoLocationRiskViews = DetermineCoastPollutionNonModelledRisk(dateTimeToCalculateVesselRisk, null, null, vesselRisks, executedByService, currentConfiguration, new Progress<Tuple<Int32, String>>(), new CancellationToken(), out vesselGeoLocationRiskView);
                logger.Debug("#DEBUG: #Out");
            }
            catch (Exception e)
            {
                vesselGeoLocationRiskView = null;
                logger.Debug("Risk Calculation: Geo Location Error!\n", e);
            }
            if (geoLocationRiskViews != null & saveDetermineRiskInDatabase)
            {
                saveGeoLocationRiskViewInDB(geoLocationRiskViews);
            }
            logger.Debug("Risk Calculation: Geo Location (Finish)");
        }

        public static IList<VesselGeoLocationRiskView> DetermineRiskForGeoLocation(IList<VehiclePosition> vehiclePositions, IList<GeoLocationView> geoLocationsViews, IList<VesselRisk> vesselRisks, Config currentConfiguration, IProgress<Tuple<int, string>> progress, CancellationToken cts)
        {
            // Interactive variant for given positions and locations. It checks cancellation before
            // and after the computation and reports 20% first, so progress must not be null. Only
            // the per-vessel views are returned; the location views are discarded and nothing is
            // saved.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Risk Calculation: Geo Location (Start)");

            if (cts.IsCancellationRequested)
            {
                return null;
            }

            progress.Report(new Tuple<int, string>(20, "Executing"));

            IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView;

            // Because executedByService is false, the given vesselRisks are used as they are and
            // are never fetched from the database. DateTime.Now is passed in, but only the service
            // path reads the instant.
            DetermineCoastPollutionNonModelledRisk(DateTime.Now, vehiclePositions, geoLocationsViews, vesselRisks, false, currentConfiguration, progress, cts, out vesselGeoLocationRiskView);

            if (cts.IsCancellationRequested)
            {
                return null;
            }

            logger.Debug("Risk Calculation: Geo Location (Finish)");
            return vesselGeoLocationRiskView;
        }

        // Non-modelled
        public static IList<GeoLocationRiskView> DetermineCoastPollutionNonModelledRisk(DateTime dateTimeToCalculateVesselRisk, IList<VehiclePosition> vehiclePositions, IList<GeoLocationView> geoLocationsViews, IList<VesselRisk> vesselRisks, Boolean executedByService, Config config, IProgress<Tuple<int, String>> progress, CancellationToken cts, out IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView)
        {

            // Builds the location index list and the vessel risk list, then hands both to
            // determineGeoLocationRisk. Locations come from the configured KML file when it
            // exists, otherwise from the database. The 30% progress report is unconditional, so
            // progress must not be null when this method runs.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Risk Calculation (Coast Pollution Non-Modelled): Vessel (Start)");

            IList<GeoLocation> geoLocations = new List<GeoLocation>();
            IList<GeoLocationIndexes> geoLocationIndexes = new List<GeoLocationIndexes>();

            logger.Debug("#DEBUG: #1");

            // Service runs ignore cancellation here. Interactive runs stop at this point with null
            // for both outputs.
            if (!executedByService && cts.IsCancellationRequested)
            {
                vesselGeoLocationRiskView = null;
                logger.Debug("Risk Calculation (Coast Pollution Non-Modelled): cancelled #1");
                return null;
            }

            logger.Debug("#DEBUG: #1a");

            if (config == null)
            {
                config = Config.CurrentConfiguration;
            }

            logger.Debug("#DEBUG: #1b");

            // This branch runs only when a KML path is configured and the file exists. Its inner
            // else ignores the file when exactly one location view is passed.
            if (!String.IsNullOrEmpty(config.PathToFileKml) && File.Exists(config.PathToFileKml))
            {
                // Read GeoLocations from Kml file
                if (geoLocationsViews == null || geoLocationsViews.Count != 1)
                {
                    // Unless exactly one location view was passed, the whole KML file is parsed.
                    // Each entry becomes an active GeoLocation with one index stamped with the
                    // current time. These objects are not loaded from the database;
                    // saveGeoLocationRiskViewInDB later stores any whose name it cannot find.
                    var geoLocationViews = KMLHandler.ParseKMLfile(config.PathToFileKml);
                    geoLocations = new List<GeoLocation>();
                    geoLocationIndexes = new List<GeoLocationIndexes>();
                    var date = DateTime.Now;

                    foreach (KMLParserView geoLocationView in geoLocationViews)
                    {
                        var geoLocation = new GeoLocation(geoLocationView.Name, geoLocationView.Description, geoLocationView.Geometry);
                        var geoLocationIndex = new GeoLocationIndexes(date, geoLocationView.EnvironmentalIndex, geoLocationView.SocioEconomicIndex, geoLocationView.EcologicalIndex);
                        geoLocation.AddIndex(geoLocationIndex);

                        geoLocation.Active = true;
                        geoLocations.Add(geoLocation);
                        geoLocationIndexes.Add(geoLocationIndex);
                    }

                    logger.Debug("#DEBUG: #1c");
                }
                else
                {
                    logger.Debug("#DEBUG: #1d");

                    // With exactly one view, all active locations come from the database and the
                    // indexes are narrowed to that one location's ID.
                    using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                    {
                        ICoastalRiskDAL coastalRiskDal = new CoastalRiskDAL(sessonScope);
                        geoLocations = coastalRiskDal.GeoLocation.GetAllActiveGeoLocation();
                        long geoId = geoLocationsViews[0].ID;

                        geoLocationIndexes =

                            (from x in coastalRiskDal.GeoLocationIndexes.GetAllActiveGeoLocation() where x.GeoLocation.ID == geoId select x).ToList();
                    }
                }

                logger.Debug("#DEBUG: #1f");
            }
            else
            {
                logger.Debug("#DEBUG: #1g");
                // Geo Locations
                if (geoLocations.Count == 0 || geoLocationIndexes.Count == 0 || geoLocationsViews.Count == 0)
                {
                    // In this branch both lists still hold the empty lists created at the top, so
                    // the condition is true and all active locations and indexes are loaded. The
                    // || stops before geoLocationsViews.Count is evaluated, so a null view list is
                    // accepted here.
                    using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                    {
                        ICoastalRiskDAL coastalRiskDal = new CoastalRiskDAL(sessonScope);
                        geoLocations = coastalRiskDal.GeoLocation.GetAllActiveGeoLocation();
                        geoLocationIndexes = coastalRiskDal.GeoLocationIndexes.GetAllActiveGeoLocation();
                    }
                }
            }

            logger.Debug("#DEBUG: #2");
            progress.Report(new Tuple<int, string>(30, "Executing"));

            // Read Position from Trial
            logger.Debug("#DEBUG: #3");

            // Only service runs that were not given risks fetch them here. The geoLocations output
            // replaces the local list, but the geoLocationIndexes loaded above, not this call's
            // index output, are what the scoring receives.
            if (executedByService)
            {
                if (vesselRisks == null)
                {
                    IList<GeoLocationIndexes> indexes;
                    vesselRisks = GetVesselRiskToDetermineCoastPollutionNonModelledRisk(dateTimeToCalculateVesselRisk, vehiclePositions, geoLocationsViews, config, out geoLocations, out indexes);

                    // A null result (no vessels at the instant) or an empty one ends with null for
                    // both outputs, so the service caller saves nothing.
                    if (vesselRisks == null || vesselRisks.Count == 0)
                    {
                        if (vesselRisks == null)
                        {
                            logger.Debug("Risk Calculation (Coast Pollution Non-Modelled): Vessel Risk is null. [End]");
                        }
                        else
                        {
                            logger.Debug("Risk Calculation (Coast Pollution Non-Modelled): Vessel Risk Count is 0. [End]");
                        }
                        vesselGeoLocationRiskView = null;
                        return null;
                    }
                }
            }
            else
            {
                if (cts.IsCancellationRequested)
                {
                    vesselGeoLocationRiskView = null;
                    return null;
                }
            }

            if (progress != null)
            {
                progress.Report(new Tuple<int, string>(40, "Executing"));
            }

            // For each GeoLocation, calculate risk
            return determineGeoLocationRisk(geoLocationIndexes, vesselRisks, config, progress, cts, out vesselGeoLocationRiskView);
        }

        /// <summary>
        /// Gathers the vessel risks to spread onto locations, choosing one of three sources by
        /// which arguments are null. With no views and no positions it loads the risks stored for
        /// the exact instant. With positions but no views it loads risks for those positions plus
        /// all active locations and indexes. With both it loads risks for the positions and only
        /// the indexes of the given locations. The last two paths need a non-empty
        /// vehiclePositions, because Min and Max throw on an empty sequence.
        /// </summary>
        public static IList<VesselRisk> GetVesselRiskToDetermineCoastPollutionNonModelledRisk(DateTime dateTimeToCalculateVesselRisk, IList<VehiclePosition> vehiclePositions, IList<GeoLocationView> geoLocationsViews, Config currentConfiguration, out IList<GeoLocation> geoLocations, out IList<GeoLocationIndexes> geoLocationIndexes)
        {
            IList<VesselRisk> vesselRisks = new List<VesselRisk>();

            geoLocations = new List<GeoLocation>();
            geoLocationIndexes = new List<GeoLocationIndexes>();

            // Geo Locations
            if (geoLocationsViews == null && vehiclePositions == null && vesselRisks.Count == 0)
            {
                // vesselRisks was just created, so its Count is 0 and only the two null checks
                // decide this path. It returns null when VehiclesAtInstantView finds no positions,
                // even though the risks themselves are then read by DateTimeOfRisk, not by those
                // positions.
                using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    ICoastalRiskDAL coastalRiskDal = new CoastalRiskDAL(sessonScope);

                    var vehiclesAtInstant = new VehiclesAtInstantView(dateTimeToCalculateVesselRisk, new TimeSpan(0, Convert.ToInt32(currentConfiguration.VesselBackWindowMinutes), 0));

                    if (vehiclesAtInstant.VehiclesPositions.Count == 0)
                    {
                        var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
                        logger.Debug("Risk Calculation (Coast Pollution Non-Modelled): No Vessels found. [End]");
                        return null;
                    }

                    // Risks are matched on the exact instant, so they must have been saved with
                    // this DateTimeOfRisk, which DetermineVesselRisk sets from its own argument.
                    vesselRisks = coastalRiskDal.VesselRisk.GetByDateTime(dateTimeToCalculateVesselRisk);

                    geoLocations = coastalRiskDal.GeoLocation.GetAllActiveGeoLocation();
                    geoLocationIndexes = coastalRiskDal.GeoLocationIndexes.GetAllActiveGeoLocation();
                }

                return vesselRisks;
            }

            if (geoLocationsViews == null)
            {
                using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    ICoastalRiskDAL coastalRiskDal = new CoastalRiskDAL(sessonScope);
                    geoLocations = coastalRiskDal.GeoLocation.GetAllActiveGeoLocation();
                    geoLocationIndexes = coastalRiskDal.GeoLocationIndexes.GetAllActiveGeoLocation();

                    // The query takes the position ID range from Min to Max, which can include
                    // positions that are not in the list; the loop below keeps only risks whose
                    // position ID is one of the given ones. Example: IDs 5, 9 and 12 query 5..12,
                    // and a risk for position 7 is discarded.
                    IList<VesselRisk> tmpVesselRisk = coastalRiskDal.VesselRisk.GetVesselRisksByVehiclePosition(vehiclePositions.Select(p => p.ID).Min(), vehiclePositions.Select(p => p.ID).Max());
                    IList<long> vehiclePositionIds = vehiclePositions.Select(p => p.ID).ToList();

                    foreach (VesselRisk vesselRisk in tmpVesselRisk)
                    {
                        if (vehiclePositionIds.Contains(vesselRisk.VehiclePosition.ID))
                        {
                            vesselRisks.Add(vesselRisk);
                        }
                    }
                }
                return vesselRisks;
            }

            using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                ICoastalRiskDAL coastalRiskDal = new CoastalRiskDAL(sessonScope);
                
                IList<VesselRisk> tmpVesselRisk = coastalRiskDal.VesselRisk.GetVesselRisksByVehiclePosition(vehiclePositions.Select(p => p.ID).Min(), vehiclePositions.Select(p => p.ID).Max());
                IList<long> vehiclePositionIds = vehiclePositions.Select(p => p.ID).ToList();

                foreach (VesselRisk vesselRisk in tmpVesselRisk)
                {
                    if (vehiclePositionIds.Contains(vesselRisk.VehiclePosition.ID))
                    {
                        vesselRisks.Add(vesselRisk);
                    }
                }

                // Location indexes are taken once per distinct view ID. SingleOrDefault throws if
                // a location has more than one active index and adds null if it has none.
                // geoLocations stays empty in this path.
                IList<GeoLocationIndexes> allGeoLocationIndexes = coastalRiskDal.GeoLocationIndexes.GetAllActiveGeoLocation();
                IList<long> geoLocationsViewsIds = new List<long>();
                foreach (GeoLocationView geo in geoLocationsViews)
                {
                    if (!geoLocationsViewsIds.Contains(geo.ID))
                    {
                        geoLocationsViewsIds.Add(geo.ID);
                        GeoLocationIndexes index = allGeoLocationIndexes.Where(g => g.GeoLocation.ID == geo.ID).SingleOrDefault();
                        geoLocationIndexes.Add(index);
                    }
                }

            }

            return vesselRisks;
        }

        private static void saveGeoLocationRiskViewInDB(IList<GeoLocationRiskView> geoLocationRiskViews)
        {
            // Get Loaded GeoLocation
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            // Stores one GeoLocationRisk per computed view. Each view's location is matched to an
            // active database location by Name only. An unmatched location, such as one parsed
            // from KML, is saved first and then used. The view is repointed to the matched or
            // saved instance, so the risk row refers to the session's object.
            using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IList<GeoLocation> geoLocations = ((ICoastalRiskDAL)new CoastalRiskDAL(sessonScope)).GeoLocation.GetAllActiveGeoLocation();

                logger.Info("Saving GeoLocation Risk: Start");


                foreach (GeoLocationRiskView view in geoLocationRiskViews)
                {
                    GeoLocation current = geoLocations.Where(g => view.GeoLocation.Name == g.Name).FirstOrDefault();
                    if (current == null)
                    {
                        logger.Info("Saving GeoLocation Risk: NEW GEOLOCATION SAVED!!");
                        sessonScope.SaveOrUpdate(view.GeoLocation);
                        logger.Info("Saving GeoLocation Risk: GeoLocation saved with success: " + view.GeoLocation);
                        current = view.GeoLocation;
                    }
                    view.GeoLocation = current;
                    sessonScope.Save(new GeoLocationRisk(view.DateTimeOfRisk, view.GeoLocation, view.GeoLocationIntegratedRiskNonModelled, view.GeoRiskCollisionShipToShipNonModelled, view.GeoRiskPortCollisionNonModelled, view.GeoRiskGroundingNonModelled, view.GeoRiskDriftGroundingNonModelled, view.GeoRiskFounderingNonModelled, view.GeoRiskGroundingDuringNavigationNonModelled, view.GeoLocationIntegratedRiskModelled, view.GeoRiskCollisionShipToShipModelled, view.GeoRiskPortCollisionModelled, view.GeoRiskGroundingModelled, view.GeoRiskDriftGroundingModelled, view.GeoRiskFounderingModelled, view.GeoRiskGroundingDuringNavigationModelled));
                    
                }
                logger.Info("Saving GeoLocation Risk: End [Saved: " + geoLocationRiskViews.Count + "]");
            }
        }

        private static IList<GeoLocationRiskView> determineGeoLocationRisk(IList<GeoLocationIndexes> geoLocationIndexes, IList<VesselRisk> vesselRisks, Config currentConfiguration, IProgress<Tuple<Int32, String>> progress, CancellationToken cts, out IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView)
        {
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Coastal Risk Calculation: determine GeoLocation Risk - In");

            if (currentConfiguration == null)
            {
                currentConfiguration = Config.CurrentConfiguration;
            }

            if (cts.IsCancellationRequested)
            {
                vesselGeoLocationRiskView = null;
                return null;
            }

            // Pre-Load for performance reasones
            IList<Vessel> vessels = new List<Vessel>();

            // When any risk has a database ID, each risk is reloaded by ID in one session so its
            // position's vehicle ID can be read. Vessels are cached, so each distinct vehicle is
            // fetched once. When every risk is unsaved (ID 0) this block is skipped, and the loop
            // below uses each risk's own Vehicle.
            if (vesselRisks.Where(v => v.ID != 0).FirstOrDefault() != null)
            {
                using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    IVehicleTrackingDAL iVehicleTrackingDal = new VehicleTrackingDAL(sessonScope);
                    ICoastalRiskDAL iCoastalRiskDal = new CoastalRiskDAL(sessonScope);

                    foreach (VesselRisk r in vesselRisks)
                    {
                        VesselRisk loadedRisk = iCoastalRiskDal.VesselRisk.GetByID(r.ID);
                        Vessel vessel = vessels.Where(v => v.ID == loadedRisk.VehiclePosition.Vehicle.ID).FirstOrDefault();
                        if (vessel == null)
                        {
                            vessel = iVehicleTrackingDal.Vessel.GetByID(loadedRisk.VehiclePosition.Vehicle.ID);
                            vessels.Add(vessel);
                        }
                    }
                }
            }

            // Print all in this list
            IList<GeoLocationRiskView> geoLocationRiskViews = new List<GeoLocationRiskView>();

            vesselGeoLocationRiskView = new List<VesselGeoLocationRiskView>();

            if (cts.IsCancellationRequested)
            {
                vesselGeoLocationRiskView = null;
                return null;
            }

            // Scoring runs once per location index, so a location with several active indexes is
            // scored once for each of them.
            foreach (GeoLocationIndexes geoLocationIndex in geoLocationIndexes)
            {
                DateTime dateTimeOfRisk = DateTime.Now; // Will be overwritten in the next foreach below (foreach (VesselRisk risk in vesselRisks))

                var geoLocation = geoLocationIndex.GeoLocation;
                double environmentalIndex = geoLocationIndex.EnvironmentalIndex;
                double socioEconomicIndex = geoLocationIndex.SocioEconomicIndex;
                double ecologicalIndex = geoLocationIndex.EcologicalIndex;
                ecologicalIndex = 3;
                // Sensitivity = 1.6 × (0.5 × environmental + socio-economic + ecological) / 3.
                // Example: environmental 4, socio-economic 2 and ecological 3 give 1.6 × (2 + 2 +
                // 3) / 3 = 3.733.
                double sensitivityIndex = 1.6 * ((0.5 * environmentalIndex + socioEconomicIndex + ecologicalIndex) / 3);

                // -------- Non-Modelled risk --------
                List<object> riskValueCollisionShipToShipNonModelled = new List<object>();
                // Per-location collectors, one per kind plus the two totals, filled only from
                // vessels above the minimum risk. They are List<object> holding boxed doubles,
                // which getPercentile sorts and reads back as double.
                List<object> riskValuePortCollisionNonModelled =       new List<object>();
                List<object> riskValueGroundingNonModelled =           new List<object>();
                List<object> riskValueDriftGroundingNonModelled =      new List<object>();
                List<object> riskValueFounderingNonModelled =          new List<object>();
                List<object> riskValueGroundingDuringNavigationNonmodelled = new List<object>();

                // -------- Modelled risk --------
                List<object> riskValueCollisionShipToShipModelled = new List<object>();
                List<object> riskValuePortCollisionModelled = new List<object>();
                List<object> riskValueGroundingModelled = new List<object>();
                List<object> riskValueDriftGroundingModelled = new List<object>();
                List<object> riskValueFounderingModelled = new List<object>();
                List<object> riskValueGroundingDuringNavigationModelled = new List<object>();

                // General Integrated risk
                List<object> totalRiskValue = new List<object>();
                List<object> totalRiskValueModelled = new List<object>();

                // Every vessel risk is evaluated against every location index, so the work grows
                // as locations × risks.
                foreach (VesselRisk risk in vesselRisks)
                {
                    // Find correct vessel from loaded list or get the default from db (makes only one request per vessel and not one request by vessel/risk)
                    Vessel vessel = vessels.Where(v => v.ID == risk.VehiclePosition.Vehicle.ID).FirstOrDefault();
                    // When nothing was preloaded because all risks were unsaved, the vessel is
                    // taken from the risk's own position.
                    if (vessel == null && vessels.Count == 0)
                    {
                        vessel = (Vessel)risk.VehiclePosition.Vehicle;
                    }

                    // dateTimeOfRisk ends up holding the last risk's time, and that value stamps
                    // the location's result.
                    dateTimeOfRisk = risk.DateTimeOfRisk;

                    // The correction coefficient depends on the distance to this location, so it
                    // is recomputed for each location and vessel. The summed probability depends
                    // only on the risk and is the same for every location.
                    double correctionFactorCoeficiente = determineCorrectionFactorCoeficiente(risk, geoLocation, currentConfiguration, vessel);
                    double summedOfProbability = determineSummedOfProbability(risk);

                    // -------- Non-Modelled --------
                    double riskXjCollisionShipToShipNonModelled = 0;
                    double riskXjPortCollisionNonModelled = 0;
                    double riskXjGroundingNonModelled = 0;
                    double riskXjFounderingNonModelled = 0;
                    double riskXjDriftGroundingNonModelled = 0;
                    double riskXjGroundingDuringNavigationNmModelled = 0;

                    // -------- Modelled --------
                    double riskXjCollisionShipToShipModelled = 0;
                    double riskXjPortCollisionModelled = 0;
                    double riskXjGroundingModelled = 0;
                    double riskXjFounderingModelled = 0;
                    double riskXjDriftGroundingModelled = 0;
                    double riskXjGroundingDuringNavigationModelled = 0;

                    // -------- Collision Ship to Ship --------
                    if (risk.FrequencyIndexCollisionShipToShip != 0 && risk.SeverityIndexCollisionShipToShipNonModelled != 0 || risk.SeverityIndexCollisionShipToShipModelled != 0)
                    {
                        // Per-kind vessel-location risk = max(0, frequency index + 0.5 ×
                        // sensitivity + 0.5 × severity − correction coefficient). Example:
                        // frequency index 3, sensitivity 3.733, severity 4.014 and coefficient 0.5
                        // give 3 + 1.867 + 2.007 − 0.5 = 6.374. The modelled variant leaves out
                        // the coefficient, so distance to the location does not lower it.
                        riskXjCollisionShipToShipNonModelled = Math.Max(0, risk.FrequencyIndexCollisionShipToShip + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexCollisionShipToShipNonModelled - correctionFactorCoeficiente);

                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            riskXjCollisionShipToShipModelled = Math.Max(0, risk.FrequencyIndexCollisionShipToShip + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexCollisionShipToShipModelled);
                        }
                    }

                    // -------- Port Collision --------
                    if (risk.FrequencyIndexPortCollision != 0 && risk.SeverityIndexPortCollisionNonModelled != 0 || risk.SeverityIndexPortCollisionModelled != 0)
                    {
                        riskXjPortCollisionNonModelled = Math.Max(0, risk.FrequencyIndexPortCollision + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexPortCollisionNonModelled - correctionFactorCoeficiente);

                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            riskXjPortCollisionModelled = Math.Max(0, risk.FrequencyIndexPortCollision + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexPortCollisionModelled);
                        }
                    }

                    // -------- Grounding --------
                    if (risk.FrequencyIndexGrounding != 0 && risk.SeverityIndexGroundingNonModelled != 0 || risk.SeverityIndexGroundingModelled != 0)
                    {
                        riskXjGroundingNonModelled = Math.Max(0, risk.FrequencyIndexGrounding + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexGroundingNonModelled - correctionFactorCoeficiente);

                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            riskXjGroundingModelled = Math.Max(0, risk.FrequencyIndexGrounding + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexGroundingModelled);
                        }
                    }

                    // -------- Foundering --------
                    if (risk.FrequencyIndexFoundering != 0 && risk.SeverityIndexFounderingNonModelled != 0 || risk.SeverityIndexFounderingModelled != 0)
                    {
                        riskXjFounderingNonModelled = Math.Max(0, risk.FrequencyIndexFoundering + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexFounderingNonModelled - correctionFactorCoeficiente);

                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            riskXjFounderingModelled = Math.Max(0, risk.FrequencyIndexFoundering + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexFounderingModelled);
                        }
                    }

                    // -------- Grounding During Navigation --------
                    if (risk.FrequencyIndexGroundingDuringNavigation != 0 && risk.SeverityIndexGroundingDuringNavigationNonModelled != 0 || risk.SeverityIndexGroundingDuringNavigationModelled != 0)
                    {
                        riskXjGroundingDuringNavigationNmModelled = Math.Max(0, risk.FrequencyIndexGroundingDuringNavigation + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexGroundingDuringNavigationNonModelled - correctionFactorCoeficiente);

                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            riskXjGroundingDuringNavigationModelled = Math.Max(0, risk.FrequencyIndexGroundingDuringNavigation + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexGroundingDuringNavigationModelled);
                        }
                    }

                    // -------- Drift Grounding --------
                    if (risk.FrequencyIndexDriftGrounding != 0 && risk.SeverityIndexDriftGroundingNonModelled != 0 || risk.SeverityIndexDriftGroundingModelled != 0)
                    {
                        riskXjDriftGroundingNonModelled = Math.Max(0, risk.FrequencyIndexDriftGrounding + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexDriftGroundingNonModelled - correctionFactorCoeficiente);

                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            riskXjDriftGroundingModelled = Math.Max(0, risk.FrequencyIndexDriftGrounding + 0.5 * sensitivityIndex
                            + 0.5 * risk.SeverityIndexDriftGroundingModelled);
                        }
                    }

                    // Weighted severity per vessel, built from the frequency indices and
                    // independent of the location. It is computed once with the non-modelled
                    // severities and once with the modelled ones.
                    double severityIndexRiskByVessel = getSeverityIndexRiskByVessel(risk, false);
                    double severityIndexRiskByVesselModelled = getSeverityIndexRiskByVessel(risk, true);

                    // -------- Calculate Total Risk --------
                    double totalRiskValueCalc = 0;
                    double totalRiskValueCalcModelled = 0;
                    // The total uses the probability index of the summed probabilities; a sum of 0
                    // gives index 0 and leaves both totals at 0. Example: summed probability
                    // 0.0111 gives index 4.045. With sensitivity 3.733, coefficient 0.5 and
                    // weighted severity 3, the total is 4.045 + 1.867 − 0.5 + 1.5 = 6.912.
                    if (determineProbabilityIndexValue(summedOfProbability) != 0)
                    {
                        if (severityIndexRiskByVessel != 0)
                        {
                            totalRiskValueCalc = Math.Max(0, determineProbabilityIndexValue(summedOfProbability) + 0.5 * sensitivityIndex
                                - correctionFactorCoeficiente + 0.5 * severityIndexRiskByVessel);
                        }
                        else
                        {
                            totalRiskValueCalc = 0;
                        }

                        // The modelled total is computed only in Lagrangian mode and only when the
                        // modelled weighted severity is nonzero. Like the per-kind modelled
                        // values, it has no correction coefficient.
                        if (currentConfiguration.DetermineRiskUsingLagrangian && severityIndexRiskByVesselModelled != 0)
                        {
                            // Integrated risk with modelling
                            if (severityIndexRiskByVesselModelled != 0)
                            {
                                totalRiskValueCalcModelled = Math.Max(0, determineProbabilityIndexValue(summedOfProbability) + 0.5 * sensitivityIndex
                                + 0.5 * severityIndexRiskByVesselModelled);
                            }
                            else
                            {
                                totalRiskValueCalcModelled = 0;
                            }
                        }
                    }

                    // Only vessels whose non-modelled or modelled total exceeds
                    // MinVesselGeoLocationRisk add a view and add their values to the percentile
                    // lists. All other vessels are left out of this location's result entirely.
                    if (totalRiskValueCalc > currentConfiguration.MinVesselGeoLocationRisk || totalRiskValueCalcModelled > currentConfiguration.MinVesselGeoLocationRisk)
                    {
                        // The view holds both sets of per-kind values and totals, the coefficient
                        // and the vessel's UniqueIdentification. Its location-wide totals are
                        // filled in after the percentiles below.
                        vesselGeoLocationRiskView.Add(new VesselGeoLocationRiskView(geoLocation,
                                                                                    riskXjCollisionShipToShipNonModelled,
                                                                                    riskXjPortCollisionNonModelled,
                                                                                    riskXjGroundingNonModelled,
                                                                                    riskXjDriftGroundingNonModelled,
                                                                                    riskXjFounderingNonModelled,
                                                                                    riskXjGroundingDuringNavigationNmModelled,
                                                                                    totalRiskValueCalc,
                                                                                    correctionFactorCoeficiente,
                                                                                    risk.VehiclePosition,
                                                                                    risk.DateTimeOfRisk,
                                                                                    vessel.UniqueIdentification,
                                                                                    risk.IntegratedRiskValueNonModelled,
                                                                                    riskXjCollisionShipToShipModelled,
                                                                                    riskXjPortCollisionModelled,
                                                                                    riskXjGroundingModelled,
                                                                                    riskXjDriftGroundingModelled,
                                                                                    riskXjFounderingModelled,
                                                                                    riskXjGroundingDuringNavigationModelled,
                                                                                    totalRiskValueCalcModelled));

                        // These values come from Math.Max(0, …) or stay 0, so the >= 0 tests only
                        // keep NaN out of the lists, since NaN compares false.
                        if (riskXjCollisionShipToShipNonModelled >= 0)
                        {
                            riskValueCollisionShipToShipNonModelled.Add(riskXjCollisionShipToShipNonModelled);
                        }
                        if (riskXjPortCollisionNonModelled >= 0)
                        {
                            riskValuePortCollisionNonModelled.Add(riskXjPortCollisionNonModelled);
                        }
                        if (riskXjGroundingNonModelled >= 0)
                        {
                            riskValueGroundingNonModelled.Add(riskXjGroundingNonModelled);
                        }
                        if (riskXjDriftGroundingNonModelled >= 0)
                        {
                            riskValueDriftGroundingNonModelled.Add(riskXjDriftGroundingNonModelled);
                        }
                        if (riskXjFounderingNonModelled >= 0)
                        {
                            riskValueFounderingNonModelled.Add(riskXjFounderingNonModelled);
                        }
                        if (riskXjGroundingDuringNavigationNmModelled >= 0)
                        {
                            riskValueGroundingDuringNavigationNonmodelled.Add(riskXjGroundingDuringNavigationNmModelled);
                        }
                        if (totalRiskValueCalc >= 0)
                        {
                            totalRiskValue.Add(totalRiskValueCalc);
                        }

                        // Modelled values are collected only in Lagrangian mode; otherwise the
                        // modelled lists stay empty.
                        if (currentConfiguration.DetermineRiskUsingLagrangian)
                        {
                            // -------- Modelled --------

                            if (riskXjCollisionShipToShipModelled >= 0)
                            {
                                riskValueCollisionShipToShipModelled.Add(riskXjCollisionShipToShipModelled);
                            }
                            if (riskXjPortCollisionModelled >= 0)
                            {
                                riskValuePortCollisionModelled.Add(riskXjPortCollisionModelled);
                            }
                            if (riskXjGroundingModelled >= 0)
                            {
                                riskValueGroundingModelled.Add(riskXjGroundingModelled);
                            }
                            if (riskXjDriftGroundingModelled >= 0)
                            {
                                riskValueDriftGroundingModelled.Add(riskXjDriftGroundingModelled);
                            }
                            if (riskXjFounderingModelled >= 0)
                            {
                                riskValueFounderingModelled.Add(riskXjFounderingModelled);
                            }
                            if (riskXjGroundingDuringNavigationModelled >= 0)
                            {
                                riskValueGroundingDuringNavigationModelled.Add(riskXjGroundingDuringNavigationModelled);
                            }
                            if (totalRiskValueCalcModelled >= 0)
                            {
                                totalRiskValueModelled.Add(totalRiskValueCalcModelled);
                            }
                        }
                    }

                    // Cancellation is checked after each vessel. A cancel discards every result,
                    // including locations that were already finished.
                    if (cts.IsCancellationRequested)
                    {
                        vesselGeoLocationRiskView = null;
                        return null;
                    }
                }

                // Each location value is the configured percentile of the collected values. An
                // empty list yields 0, so a location with no vessel above the minimum gets 0 for
                // every kind.
                double riskGeoValueCollisionShipToShipNonModelled = getPercentile(riskValueCollisionShipToShipNonModelled, currentConfiguration);
                double riskGeoValuePortCollisionNonModelled = getPercentile(riskValuePortCollisionNonModelled, currentConfiguration);
                double riskGeoValueGroundingNonModelled = getPercentile(riskValueGroundingNonModelled, currentConfiguration);
                double riskGeoValueDriftGroundingNonModelled = getPercentile(riskValueDriftGroundingNonModelled, currentConfiguration);
                double riskGeoValueFounderingNonModelled = getPercentile(riskValueFounderingNonModelled, currentConfiguration);
                double riskGeoValueGroundingDuringNavigationNonmodelled = getPercentile(riskValueGroundingDuringNavigationNonmodelled, currentConfiguration);
                double riskGeoIntegratedRiskNonModelled = getPercentile(totalRiskValue, currentConfiguration);
                double riskGeoIntegratedRiskModelled = 0;

                // The location view carries the time of the last vessel risk seen, or the time
                // taken at the start of this location's loop if there were no risks.
                GeoLocationRiskView geoLocationRiskView = new GeoLocationRiskView(dateTimeOfRisk, geoLocation, riskGeoIntegratedRiskNonModelled,
                                                                                 riskGeoValueCollisionShipToShipNonModelled,
                                                                                 riskGeoValuePortCollisionNonModelled,
                                                                                 riskGeoValueGroundingNonModelled,
                                                                                 riskGeoValueDriftGroundingNonModelled,
                                                                                 riskGeoValueFounderingNonModelled,
                                                                                 riskGeoValueGroundingDuringNavigationNonmodelled);

                // Modelled location values are set only in Lagrangian mode; otherwise the modelled
                // integrated value written back below stays 0.
                if (currentConfiguration.DetermineRiskUsingLagrangian)
                {
                    geoLocationRiskView.GeoRiskCollisionShipToShipModelled = getPercentile(riskValueCollisionShipToShipModelled, currentConfiguration);
                    geoLocationRiskView.GeoRiskPortCollisionModelled = getPercentile(riskValuePortCollisionModelled, currentConfiguration);
                    geoLocationRiskView.GeoRiskGroundingModelled = getPercentile(riskValueGroundingModelled, currentConfiguration);
                    geoLocationRiskView.GeoRiskDriftGroundingModelled = getPercentile(riskValueDriftGroundingModelled, currentConfiguration);
                    geoLocationRiskView.GeoRiskFounderingModelled = getPercentile(riskValueFounderingModelled, currentConfiguration);
                    geoLocationRiskView.GeoRiskGroundingDuringNavigationModelled = getPercentile(riskValueGroundingDuringNavigationModelled, currentConfiguration);

                    riskGeoIntegratedRiskModelled = getPercentile(totalRiskValueModelled, currentConfiguration);
                    geoLocationRiskView.GeoLocationIntegratedRiskModelled = riskGeoIntegratedRiskModelled;
                }

                if (cts.IsCancellationRequested)
                {
                    vesselGeoLocationRiskView = null;
                    return null;
                }

                // Vessel views are matched to this location with == against the location object,
                // and they receive the location's integrated percentile values.
                foreach (VesselGeoLocationRiskView vesselGeoLocationRiskView2 in vesselGeoLocationRiskView.Where(v => v.GeoLocation == geoLocation).ToList())
                {
                    vesselGeoLocationRiskView2.GeoLocationSumOfIntegratedRiskNonModelled = riskGeoIntegratedRiskNonModelled;
                    vesselGeoLocationRiskView2.GeoLocationSumOfIntegratedRiskModelled = riskGeoIntegratedRiskModelled;
                }

                geoLocationRiskViews.Add(geoLocationRiskView);
            }

            logger.Debug("Coastal Risk Calculation: determine GeoLocation Risk - OUT with #geo location risks:" + geoLocationRiskViews.Count);
            return geoLocationRiskViews;
        }


        private static Double determineCorrectionFactorCoeficiente(VesselRisk risk, GeoLocation geoLocation, Config currentConfiguration, Vessel vessel)
        {
            // Correction coefficient = type spill-site factor × distance / 6, where distance is
            // the GPSUtility distance from the position to the location centroid divided by 1852.
            // Example: 11,112 / 1852 = 6, so at that distance the coefficient equals the
            // configured factor. Types outside the three groups get 0, so distance never lowers
            // their risk.
            double distance = GPSUtility.CalculateDistanceBetweenGPSCoordinates(risk.VehiclePosition.GeoPosition, geoLocation.Geometry.Centroid) / 1852;

            if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
            {
                return currentConfiguration.CorrectionFactorSpillSiteForCargo * distance / 6;
            }

            if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
            {
                return currentConfiguration.CorrectionFactorSpillSiteForTanker * distance / 6;
            }

            if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
            {
                return currentConfiguration.CorrectionFactorSpillSiteForFishing * distance / 6;
            }

            return 0;
        }

        private static Double determineSummedOfProbability(VesselRisk risk)
        {
            // Turns frequency indices back into probabilities with 10^(index − 6), the inverse of
            // the log10 + 6 mapping, and adds those of the kinds for the position type. OffShore
            // uses the three shallow kinds, HighSeas uses the four deep kinds, and any other type
            // gives 0. Example: OffShore indices 2, 3 and 4 give 1e-4 + 1e-3 + 1e-2 = 0.0111.
            if (risk.VesselPositionType == VesselRisk.VesselPositionTypes.OffShore)
            {
                double collisionShipToShip = Math.Pow(10, risk.FrequencyIndexCollisionShipToShip - 6);
                double portCollision = Math.Pow(10, risk.FrequencyIndexPortCollision - 6);
                double grounding = Math.Pow(10, risk.FrequencyIndexGrounding - 6);

                return (collisionShipToShip + portCollision + grounding);
            }

            if (risk.VesselPositionType == VesselRisk.VesselPositionTypes.HighSeas) // deep water ->highseas
            {
                double collisionShipToShip = Math.Pow(10, risk.FrequencyIndexCollisionShipToShip - 6);
                double founding = Math.Pow(10, risk.FrequencyIndexFoundering - 6);
                double groundingDuringNavigation = Math.Pow(10, risk.FrequencyIndexGroundingDuringNavigation - 6);
                double driftGrounding = Math.Pow(10, risk.FrequencyIndexDriftGrounding - 6);

                return (collisionShipToShip + founding + groundingDuringNavigation + driftGrounding);
            }
            return 0;
        }

        private static Double getSeverityIndexRiskByVessel(VesselRisk risk, Boolean useModelledValues)
        {
            // Probability-weighted severity using the same 10^(index − 6) weights. Unlike
            // determineSummedOfProbability, every position type other than OffShore uses the
            // deep-water kinds. A weight sum that is not positive returns 0 instead of dividing.
            // Example: weights 1e-4, 1e-3 and 1e-2 with severities 4, 3 and 2 give (0.0004 + 0.003
            // + 0.02) / 0.0111 = 2.108.
            var correctionFactorCollisionShipToShip = 0.0;
            var correctinoFactorPortCollision = 0.0;
            var correctionFactorFoundering = 0.0;
            var correctionFactorGrounding = 0.0;
            var correctionFactorGroundingDuringNavigation = 0.0;
            var correctionFactorDriftGrounding = 0.0;
            double totalSumCorrectionFactors = 0.0;

            if (risk.VesselPositionType == VesselRisk.VesselPositionTypes.OffShore)
            {
                correctionFactorCollisionShipToShip = Math.Pow(10, risk.FrequencyIndexCollisionShipToShip - 6);
                correctinoFactorPortCollision = Math.Pow(10, risk.FrequencyIndexPortCollision - 6);
                correctionFactorGrounding = Math.Pow(10, risk.FrequencyIndexGrounding - 6);
                totalSumCorrectionFactors = correctionFactorCollisionShipToShip + correctinoFactorPortCollision + correctionFactorGrounding;
            }
            else
            {
                correctionFactorCollisionShipToShip = Math.Pow(10, risk.FrequencyIndexCollisionShipToShip - 6);
                correctionFactorFoundering = Math.Pow(10, risk.FrequencyIndexFoundering - 6);
                correctionFactorGroundingDuringNavigation = Math.Pow(10, risk.FrequencyIndexGroundingDuringNavigation - 6);
                correctionFactorDriftGrounding = Math.Pow(10, risk.FrequencyIndexDriftGrounding - 6);
                totalSumCorrectionFactors = correctionFactorCollisionShipToShip + correctionFactorFoundering + correctionFactorGroundingDuringNavigation + correctionFactorDriftGrounding;

            }

            if (totalSumCorrectionFactors > 0)
            {
                if (!useModelledValues)
                {
                    return ((correctionFactorCollisionShipToShip * risk.SeverityIndexCollisionShipToShipNonModelled +
                             correctinoFactorPortCollision * risk.SeverityIndexPortCollisionNonModelled +
                             correctionFactorFoundering * risk.SeverityIndexFounderingNonModelled +
                             correctionFactorGrounding * risk.SeverityIndexGroundingNonModelled +
                             correctionFactorGroundingDuringNavigation * risk.SeverityIndexGroundingDuringNavigationNonModelled + correctionFactorDriftGrounding * risk.SeverityIndexDriftGroundingNonModelled) / totalSumCorrectionFactors);
                }
                else
                {
                    return ((correctionFactorCollisionShipToShip * risk.SeverityIndexCollisionShipToShipModelled +
                             correctinoFactorPortCollision * risk.SeverityIndexPortCollisionModelled +
                             correctionFactorFoundering * risk.SeverityIndexFounderingModelled +
                             correctionFactorGrounding * risk.SeverityIndexGroundingModelled +
                             correctionFactorGroundingDuringNavigation * risk.SeverityIndexGroundingDuringNavigationModelled + correctionFactorDriftGrounding * risk.SeverityIndexDriftGroundingModelled) / totalSumCorrectionFactors);
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Run the Lagrangian Model to get .tro files that will be used to calculate oil spill for each vessel
        /// </summary>
        /// <param name="dateTimeToCalculateVesselRisk">Vessel Risk Date value</param>
        /// <param name="configuration">Configuration to use for location of working model and running time span</param>
        /// <param name="statusError">Out returned value with error status from this method</param>
        public static void RunLagrangianModel(DateTime dateTimeToCalculateVesselRisk, Config configuration, IProgress<Tuple<Int32, String>> progress, CancellationToken cts, out String statusError)
        {
            // Copies the model folders into the working directory. Then, for each of the
            // meteorological, hydrodynamic and wave inputs, it does one of two things: it either
            // checks that the database holds data from two hours before the start to two hours
            // after the end and queues an extraction, or it checks that the configured file covers
            // the run and copies it into place. Finally it extracts the queued files in one batch
            // and runs the model. Failures set statusError and return; a cancellation returns with
            // statusError still empty.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            logger.Debug("Coastal Risk Calculation: Modelled - Start Lagrangian");

            statusError = "";   // will be the return string for initial error checking

            try
            {
                // Copy all files that are needed to '$configRootDir$\CoastRiskAlgorithmModel'
                var modelRootDirectory = configuration.ModelRootDirectory;
                var workingModelRootDirectory = configuration.WorkingModelRootDirectory;

                // Only the data, exe, GeneralData and res subfolders are copied; any other folder
                // under the model root is left behind. The copied res folder is where
                // getOilSpillValueModelled later looks for .tro files.
                foreach (String folderPath in Directory.GetDirectories(modelRootDirectory))
                {
                    var di = new DirectoryInfo(folderPath);
                    var name = di.Name;
                    if (name == "data" || name == "exe" || name == "GeneralData" || name == "res")
                    {
                        Directory.CreateDirectory(Path.Combine(workingModelRootDirectory, name));
                        FileHandler.CopyDirectories(Path.Combine(modelRootDirectory, name), Path.Combine(workingModelRootDirectory, name));
                    }
                }

            }
            catch (Exception)
            {
                statusError = "Coastal Risk Calculation: Modelled - Copying Model Folder to Working Folder";
                logger.Error(statusError);
                Directory.Delete(configuration.WorkingModelRootDirectory);
                return;
            }

            // The run spans LagrangianRunTimeInHours from the requested instant. The database
            // checks and the extraction widen that span by two hours on each side.
            DateTime endDateTime = dateTimeToCalculateVesselRisk.AddHours(configuration.LagrangianRunTimeInHours);

            if (cts.IsCancellationRequested)
            {
                return;
            }

            Dictionary<string, string> filesToExtractFromDb = new Dictionary<string, string>();

            // model domains
            if (String.IsNullOrEmpty(configuration.PathToFileMM5))
            {
                // An empty path means database input. The domain and the air temperature parameter
                // are looked up by fixed names and must have data sets across the widened span.
                // The file itself is only queued here and is extracted later together with the
                // others.
                using (ISessionScope sessonScope = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    ISharedDAL sharedDal = new SharedDAL(sessonScope);
                    var operationalDal = new OperationalDAL(sessonScope);

                    Parameter parameterAirTemperature = sharedDal.Parameter.GetByName("air temperature");
                    ModelDomain meteorologicalModelDomain = operationalDal.ModelDomain.GetByName("MM5");

                    if (!validateHdfFiles(parameterAirTemperature, meteorologicalModelDomain, dateTimeToCalculateVesselRisk.AddHours(-2), endDateTime.AddHours(2), operationalDal))
                    {
                        statusError = "Coastal Risk Calculation - Validate HDF Failed on Model Domain: MM5! - No values found on DB";
                        logger.Error(statusError);
                        return;
                    }
                }

                // The extraction target is a fixed path under the working directory, keyed by the
                // configured meteorological domain name.
                filesToExtractFromDb.Add(configuration.ModelDomainNameForMeteorological, Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\METEO-IST_MM5\\meteo.hdf5"));
            }
            else
            {
                // A non-empty path is used here even if the file does not exist; the validation
                // call then decides. The file must cover the run itself, without the two-hour
                // margins. An existing target is deleted first, because File.Copy without
                // overwrite throws when the destination exists.
                if (!HDFFileHandler.ValidateHdfStartDateEndDateParameter(configuration.PathToFileMM5, dateTimeToCalculateVesselRisk, endDateTime, "air temperature"))
                {
                    statusError = "Coastal Risk Calculation - Validate HDF Failed on Model Domain: MM5! - No values found on file: " + configuration.PathToFileMM5;
                    logger.Error(statusError);
                    return;
                }
                try
                {
                    if (File.Exists(Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\METEO-IST_MM5\\meteo.hdf5")))
                    {
                        FileHandler.DeleteFileSafe(Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\METEO-IST_MM5\\meteo.hdf5"));
                        logger.Debug("Coastal Risk Calculation - File deleted: " + Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\METEO-IST_MM5\\meteo.hdf5"));
                    }
                    logger.Debug("Coastal Risk Calculation - Copying file " + configuration.PathToFileMM5 + " to: " + Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\METEO-IST_MM5\\meteo.hdf5"));
                    File.Copy(configuration.PathToFileMM5, Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\METEO-IST_MM5\\meteo.hdf5"));
                    logger.Debug("Coastal Risk Calculation - File copied with success: " + configuration.PathToFileMM5);
                }
                catch (Exception e)
                {
                    statusError = "Coastal Risk Calculation - Copying HDF file to run location failed: MM5! : " + configuration.PathToFileMM5;
                    logger.Error(statusError);
                    logger.Error(e);
                    return;
                }
            }

            if (cts.IsCancellationRequested)
            {
                return;
            }

            // Same pattern for the hydrodynamic input. The database branch validates with a
            // temperature parameter, and the file branch validates with water level.
            if (String.IsNullOrEmpty(configuration.PathToFileMohid))
            {
                using (ISessionScope sessonScope = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    ISharedDAL sharedDal = new SharedDAL(sessonScope);
                    var operationalDal = new OperationalDAL(sessonScope);

                    Parameter parameterWater = sharedDal.Parameter.GetByName("temperature");
                    ModelDomain hydrodynamicModelDomain = operationalDal.ModelDomain.GetByName("MOHID");

                    if (!validateHdfFiles(parameterWater, hydrodynamicModelDomain, dateTimeToCalculateVesselRisk.AddHours(-2), endDateTime.AddHours(2), operationalDal))
                    {
                        statusError = "Coastal Risk Calculation - Validate HDF Failed on Model Domain: MOHID Hydrodynamics! - No values found on DB";
                        logger.Error(statusError);
                        return;
                    }
                }

                filesToExtractFromDb.Add(configuration.ModelDomainNameForHydrodynamic, Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\PCOMS_MOHID\\hydro.hdf5"));
            }
            else
            {
                if (!HDFFileHandler.ValidateHdfStartDateEndDateParameter(configuration.PathToFileMohid, dateTimeToCalculateVesselRisk, endDateTime, "water level"))
                {
                    statusError = "Coastal Risk Calculation - Validate HDF Failed on Model Domain: MOHID (Hydrodynamics)! - No values found on file: " + configuration.PathToFileMohid;
                    logger.Error(statusError);
                    return;
                }
                try
                {
                    if (File.Exists(Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\PCOMS_MOHID\\hydro.hdf5")))
                    {
                        FileHandler.DeleteFileSafe(Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\PCOMS_MOHID\\hydro.hdf5"));
                        logger.Debug("Coastal Risk Calculation - File deleted: " + Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\PCOMS_MOHID\\hydro.hdf5"));
                    }
                    logger.Debug("Coastal Risk Calculation - Copying file " + configuration.PathToFileMohid + " to: " + Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\PCOMS_MOHID\\hydro.hdf5"));
                    File.Copy(configuration.PathToFileMohid, Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\PCOMS_MOHID\\hydro.hdf5"));
                    logger.Debug("Coastal Risk Calculation - File copied with success: " + configuration.PathToFileMohid);
                }
                catch (Exception e)
                {
                    statusError = "Coastal Risk Calculation - Copying HDF file to run location failed: MOHID! - No values found on file: " + configuration.PathToFileMohid;
                    logger.Error(statusError);
                    logger.Error(e);
                    return;
                }
            }

            if (cts.IsCancellationRequested)
            {
                return;
            }

            // Same pattern for the wave input, validated with significant wave height in both
            // branches.
            if (String.IsNullOrEmpty(configuration.PathToFileWW3))
            {
                using (ISessionScope sessonScope = BDManagerBaseClass.Instance.NewISessionScope())
                {
                    ISharedDAL sharedDal = new SharedDAL(sessonScope);
                    var operationalDal = new OperationalDAL(sessonScope);

                    Parameter parameterSignificantWaveHeight = sharedDal.Parameter.GetByName("significant wave height");
                    ModelDomain wavesModelDomain = operationalDal.ModelDomain.GetByName("WW3");

                    if (!validateHdfFiles(parameterSignificantWaveHeight, wavesModelDomain, dateTimeToCalculateVesselRisk.AddHours(-2), endDateTime.AddHours(2), operationalDal))
                    {
                        statusError = "Coastal Risk Calculation - Validate HDF Failed on Model Domain: WW3! - No values found on DB";
                        logger.Error(statusError);
                        return;
                    }
                }

                filesToExtractFromDb.Add(configuration.ModelDomainNameForWaves, Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\IST_WW3\\waves.hdf5"));
            }
            else
            {
                if (!HDFFileHandler.ValidateHdfStartDateEndDateParameter(configuration.PathToFileWW3, dateTimeToCalculateVesselRisk, endDateTime, "significant wave height"))
                {
                    statusError = "Coastal Risk Calculation - Validate HDF Failed on Model Domain: WW3! - No values found on file: " + configuration.PathToFileWW3;
                    logger.Error(statusError);
                    return;
                }
                try
                {
                    if (File.Exists(Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\IST_WW3\\waves.hdf5")))
                    {
                        FileHandler.DeleteFileSafe(Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\IST_WW3\\waves.hdf5"));
                        logger.Debug("Coastal Risk Calculation - File deleted: " + Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\IST_WW3\\waves.hdf5"));
                    }
                    logger.Debug("Coastal Risk Calculation - Copying file " + configuration.PathToFileWW3 + " to: " + Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\IST_WW3\\waves.hdf5"));
                    File.Copy(configuration.PathToFileWW3, Path.Combine(configuration.WorkingModelRootDirectory, "GeneralData\\ImposedSolution\\IST_WW3\\waves.hdf5"));
                    logger.Debug("Coastal Risk Calculation - File copied with success: " + configuration.PathToFileWW3);
                }
                catch (Exception e)
                {
                    statusError = "Coastal Risk Calculation - Copying HDF file to run location failed: WW3! - No values found on file: " + configuration.PathToFileWW3;
                    logger.Error(statusError);
                    logger.Error(e);
                    return;
                }
            }

            if (cts.IsCancellationRequested)
            {
                return;
            }

            // All the HDF5 file extractions from DB
            if (filesToExtractFromDb.Count > 0)
            {
                // All queued extractions run in one call over the widened span. A new progress
                // reporter is passed rather than the caller's, and the caller's cancellation token
                // is passed on.
                ModelledHDFFileHandler.ExtractHdfFilesFromDataBase(filesToExtractFromDb, dateTimeToCalculateVesselRisk.AddHours(-2), endDateTime.AddHours(2), new Progress<Tuple<Int32, String>>(), cts);
            }

            if (cts.IsCancellationRequested)
            {
                return;
            }

            // Run the Lagrangian model from the database and save the .tro file for further processing
            try
            {
                // An exception from the model run is stored in statusError with its full text
                // instead of being rethrown, and the end log line is written either way.
                LagrangianModelHandler.RunModelFromDataBase(dateTimeToCalculateVesselRisk, configuration, progress, cts);
            }
            catch (Exception e)
            {
                statusError = "Error executing LagrangianModelHandler - Exception:\n" + e.ToString();
                logger.Error("Error executing LagrangianModelHandler - Exception:\n", e);
            }

            logger.Debug("Coastal Risk Calculation: Modelled - End Lagrangian");
        }

        /// <summary>
        /// Looks up a banded factor by returning ValueKey of the first entry, in list order, with
        /// ValueMin &lt;= value &lt; ValueMax. Example: bands [0,5)→1.0 and [5,10)→1.5 map 5 to 1.5
        /// and 10 to 0. A value outside every band, or NaN, returns 0, which zeroes any product it
        /// feeds.
        /// </summary>
        public static double GetValueFromListRelationKeyFromTo(IList<RelationKeyFromTo> list, Double value)
        {
            foreach (RelationKeyFromTo relationKeyFromTo in list)
            {
                if (relationKeyFromTo.ValueMin <= value && relationKeyFromTo.ValueMax > value)
                {
                    return relationKeyFromTo.ValueKey;
                }
            }
            return 0;
        }

        /// <summary>
        /// Linear-interpolated percentile. It sorts the boxed values in place, computes the 1-based
        /// rank 1 + (n − 1) × p with p = Percentile / 100, and interpolates between the values at
        /// floor(rank) and the next rank. Example: p = 0.9 over 1, 2, 3, 4, 5 gives rank 4.6,
        /// values 4 and 5, and the result 4.6. With a single value, or when the rank lands on the
        /// last value, that value is returned; an empty list gives 0.
        /// </summary>
        private static double getPercentile(List<object> riskValues, Config currentConfiguration)
        {
            double currentConfigurationPercentileNumber = (currentConfiguration.Percentile / 100);

            riskValues.Sort();
            var arrayLength = riskValues.Count;

            double position = 1 + ((arrayLength - 1) * currentConfigurationPercentileNumber);
            int indexToGet1 = Convert.ToInt32(Math.Floor(position));
            int indexToGet2 = indexToGet1 + 1;

            double value1 = 0;
            double value2 = 0;

            int i = 0;

            foreach (double value in riskValues)
            {
                // value2 starts equal to value1, so when no next element exists the interpolation
                // adds nothing.
                if (i == indexToGet1 - 1)
                {
                    value1 = value;
                    value2 = value;
                }
                else if (i == indexToGet2 - 1)
                {
                    value2 = value;
                    break;
                }

                i++;
            }

            // position − indexToGet1 is the fractional part of the rank and serves as the
            // interpolation weight.
            return value1 + (value2 - value1) * (position - indexToGet1);
        }

        /// <summary>
        /// Reads the grid value in the position's cell. The default is kept when there is no grid,
        /// when the position falls outside the grid, or when the cell's Mapping flag is false.
        /// Every call in this class passes 1, so missing model data reaches the correction tables
        /// as the value 1.
        /// </summary>
        private static Double getValueFromModel(VehiclePosition position, GridData gridData, Double defaultValue)
        {
            double toReturn = defaultValue;

            if (gridData != null)
            {
                GridPoint gridPoint = gridData.Grid.GetGridPoint(position.GeoPosition);

                if (gridPoint != null && gridData.Mapping[gridPoint.I, gridPoint.J])
                {
                    toReturn = gridData.Values[gridPoint.I, gridPoint.J];
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Validates a parameter in one HDF5 files
        /// </summary>
        private static Boolean validateHdfFiles(Parameter parameter, ModelDomain modelDomain, DateTime startDate, DateTime endDate, IOperationalDAL operationalDal)
        {
            // A null domain or parameter fails at once. An empty in-span list fails before the
            // boundary lookups, so dataSet[0] and the last element always exist when the later
            // messages read them. Every failure is logged at debug level and returns false.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            if (modelDomain == null)
            {
                logger.Debug("Coastal Risk Calculation: Validate HDF - Modem Domain not Found!\n");
                return false;
            }

            if (parameter == null)
            {
                logger.Debug("Coastal Risk Calculation: Validate HDF - Parameter not found!\n");
                return false;
            }

            IList<HDFDataSet> dataSet = operationalDal.HDFDataset.GetByModelDomainParameterAndTime(modelDomain, parameter, startDate, endDate);

            if (dataSet.Count == 0)
            {
                logger.Debug("Coastal Risk Calculation: Validate HDF - No data set values found for the period defined (" + startDate.ToString("yyyy-MM-dd HH:mm") + " -> " + endDate.ToString("yyyy-MM-dd HH:mm") + "\n");
                return false;
            }
            // The data must start at or before startDate and end at or after endDate. The list above
            // holds only data sets inside the period, so both ends are looked up on their own.
            if (operationalDal.HDFDataset.GetHDFDataSet(modelDomain, parameter, startDate, false) == null) // if no instant of data is at or before the beggining time period
            {
                logger.Debug("Coastal Risk Calculation: Validate HDF - There are no values for the initial period!" +
                                 "\nFirst instant found " + dataSet[0].DataSetInstant.ToString("yyyy-MM-dd HH:mm") + " the start instant was: " + startDate.ToString("yyyy-MM-dd HH:mm") + "\n");
                return false;
            }
            if (operationalDal.HDFDataset.GetHDFDataSet(modelDomain, parameter, endDate, true) == null) // if no instant of data is at or after the ending time period
            {
                logger.Debug("Coastal Risk Calculation: Validate HDF - There are no values for the end period!" +
                                 "\nLast instant found " + dataSet[dataSet.Count - 1].DataSetInstant.ToString("yyyy-MM-dd HH:mm") + " the start instant was: " + startDate.ToString("yyyy-MM-dd HH:mm") + "\n");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates store directory for one execution in the root path
        /// </summary>
        /// <param name="rootPath">Path to the folder that stores all the run models</param>
        /// <param name="startDateTime">The start date index for the model to run</param>
        /// <param name="endDateTime">The end date index for the model run</param>
        public static String CreateModelRunStorageDirectory(String rootPath, DateTime startDateTime, DateTime endDateTime)
        {
            // Creates '<root>/ModelRun_<start>_<end> [Run_NN]', writing both instants as
            // yyyyMMdd-HHmm and choosing the first NN, counting from 01, whose folder does not
            // exist yet, then returns its path. The loop exits only through that return. A missing
            // root directory returns an empty string and creates nothing. NN has two digits up to
            // 99 and gets more digits after that.
            if (Directory.Exists(rootPath))
            {
                var storagePath = Path.Combine(rootPath, "ModelRun_" + startDateTime.ToString("yyyyMMdd-HHmm") + "_" + endDateTime.ToString("yyyyMMdd-HHmm"));
                var i = 1;

                var notCreated = false;
                while (!notCreated)
                {
                    if (!Directory.Exists(storagePath + " [Run_" + i.ToString("D2") + "]"))
                    {
                        Directory.CreateDirectory(storagePath + " [Run_" + i.ToString("D2") + "]");
                        return storagePath + " [Run_" + i.ToString("D2") + "]";
                    }
                    i++;
                }
            }
            return String.Empty;
        } 

        // HDF5
        /// <summary>
        /// Return the file that stores all the copied values for running models
        /// </summary>
        /// <param name="storeFolder">Storage path of generated zip</param>
        /// <param name="baseName">Name of file without extention</param>
        /// <param name="dateTime">Current datetime</param>
        public static String CreateUniqueZipFileName(String storeFolder, String baseName, DateTime dateTime)
        {
            // Builds baseName followed by the timestamp in yyyyMMdd-HHmmss. If that .zip already
            // exists it appends _001, _002 and so on until it finds a free name. Only the name is
            // produced; no file is created.
            var dateTimeString = baseName + dateTime.ToString("yyyyMMdd-HHmmss");

            if (!File.Exists(Path.Combine(storeFolder, dateTimeString + ".zip")))
            {
                return Path.Combine(storeFolder, dateTimeString + ".zip");
            }

            int i = 1;
            while (true)
            {
                if (!File.Exists(Path.Combine(storeFolder, dateTimeString + "_" + i.ToString("D3") + ".zip")))
                {
                    break;
                }
                i++;
            }
            return Path.Combine(storeFolder, dateTimeString + "_" + i.ToString("D3") + ".zip");
        }

        /// <summary>
        /// Parses a .txt file and return a list of vessel positions
        /// </summary>
        /// <param name="filename">File to parse</param>
        /// <param name="cts">Cancelation token</param>
        public static IList<VesselPositionView> ParseVesselPositionFromFile(String filename, IProgress<Tuple<Int32, String>> progress, CancellationToken cts)
        {
            // Returns an empty list, never null, for an empty name, a missing file or any parse
            // error. A cancellation returns the positions read so far.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            IList<VesselPositionView> vesselPositions = new List<VesselPositionView>();
            if (String.IsNullOrEmpty(filename))
            {
                logger.Debug("Error parsing the file: File name null or empty" + filename);
                return vesselPositions;
            }

            // Check if file exists
            if (!File.Exists(filename))
            {
                logger.Debug("Error parsing the file: File not found" + filename);
                return vesselPositions;
            }

            // Read all lines else the one with the labels
            int counter = 0;
            try
            {
                // The first line is skipped as a header. Each line is split on commas and fixed
                // column indices are passed to VesselPositionView, so every line needs at least 21
                // fields. A shorter line throws, and the catch below then discards the whole file
                // rather than just that line.
                var allLines = File.ReadAllLines(filename).Skip(1).ToArray();
                foreach (var line in allLines)
                {
                    var splitedLines = line.Split(',');
                    var toAdd = new VesselPositionView(splitedLines[0], splitedLines[7], splitedLines[20], "0", splitedLines[3], splitedLines[2], splitedLines[1], splitedLines[4], "unknown", splitedLines[5]);
                    vesselPositions.Add(toAdd);

                    // Report progress
                    if ((counter = counter + 1) %10000 == 0)
                    {
                        // Progress is reported every 10,000 lines as the share of lines processed
                        // so far. The counter is reset so the test fires again after the next
                        // 10,000 lines.
                        counter = 0;
                        progress.Report(new Tuple<Int32, String>(Convert.ToInt32((vesselPositions.Count / (double)allLines.Length) * 100), "Reading file"));
                        logger.Info("Parsing the file: " + filename);
                    }

                    // Cancelation token if notified cancel
                    if (cts.IsCancellationRequested)
                    {
                        logger.Debug("Parsing the file: Canceled! " + filename);
                        return vesselPositions;
                    }
                }
            }
            catch (Exception e)
            {
                // Error in one line or file not in correct data
                logger.Debug("Error parsing the file:" + filename, e);
                // Any exception discards the lines already parsed as well, and the caller gets an
                // empty list.
                return new List<VesselPositionView>();
            }

            logger.Info("Parsing the file complete: " + filename);

            return vesselPositions;
        }

        /// <summary>
        /// Parses all the information loaded from the file and creates the POSITION, DOWNLOAD INFORMATION and DOWNLOAD IMAGE & SAVE
        /// </summary>
        /// <param name="cts">Cancelation token</param>
        public static Boolean InsertVesselPositionViewIntoDatabase(IList<VesselPositionView> vesselPositionViews, IProgress<Tuple<Int32, String>> progress, CancellationToken cts)
        {
            // Imports parsed positions in four steps. It groups rows into in-memory vessels by
            // MMSI, finds MMSIs not yet stored, fetches details for those from a web lookup, and
            // then saves qualifying vessels with copies of their positions, one session per
            // vessel. Cancellation returns false between steps, and vessels already flushed in the
            // last step stay saved. Returns true once every vessel has been considered.
            var logger = LogManager.GetLogger(typeof(CoastalRiskHandler));
            // Parse everything from CSV to the vessels with position info (don't request on web)
            IList<Vessel> vessels = new List<Vessel>();
            logger.Info("Insert Vessel Positions from file into database: STEP 1");
            double progressCounter = 0;

            foreach (var view in vesselPositionViews)
            {
                // Check persistence
                var currentVessel = vessels.Where(v => v.MMSI == view.MMSI).FirstOrDefault();
                // The first row for an MMSI creates the vessel with an empty name and flag. Later
                // rows may fill a dead weight that is still 0 or a type that is still Unknown. The
                // two repairs are chained with else-if, so one row changes at most one of them.
                if (currentVessel == null)
                {
                    currentVessel = new Vessel("", "", view.MMSI, view.VesselType);
                    currentVessel.DeadWeight = view.DeadWeight;
                    vessels.Add(currentVessel);
                }
                else if (currentVessel.DeadWeight.Equals(0) && view.DeadWeight > 0) // Error on file: It does not contain the same cargo values to all same mmsi. This overrides with the last non 0
                {
                    currentVessel.DeadWeight = view.DeadWeight;
                }
                else if (currentVessel.VesselType == Vessel.VesselTypes.Unknown && view.VesselType != Vessel.VesselTypes.Unknown) // Error on file: It does not contain the same vessel type values to all same mmsi. This overrides with the last non 0
                {
                    currentVessel.VesselType = view.VesselType;
                }
                // Every row adds a position, including rows that repaired fields, so each
                // in-memory vessel holds its rows' positions in file order.
                currentVessel.AddNewPosition(new VehiclePosition(view.Longitude, view.Latitude, view.Speed, view.Course, view.Status, view.DateTimeStamp));

                // progressCounter is a double, so the modulo test allows a small tolerance; a
                // report goes out every 1,000 rows.
                if ((progressCounter += 1) % 1000 < 0.001)
                {
                    progress.Report(new Tuple<Int32, String>(Convert.ToInt32((progressCounter / vesselPositionViews.Count) * 100), "Creating objects"));
                }

                if (cts.IsCancellationRequested)
                {
                    logger.Info("Insert Vessel Positions from file into database: Process Canceled");
                    return false;
                }
            }

            progressCounter = 0;
            logger.Info("Insert Vessel Positions from file into database: STEP 2");
            // Open session and compare with them in the database and ONLY DOWNLOAD need ones
            progress.Report(new Tuple<Int32, String>(0, "Checking for objects"));
            IList<Vessel> vesselInDb;
            using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                // All stored vessels are loaded once, and the MMSI comparison for each parsed
                // vessel is then done in memory.
                vesselInDb = ((IVehicleTrackingDAL)new VehicleTrackingDAL(sessonScope)).Vessel.GetAll();
            }
            // Remove duplicate on new
            IList<Vessel> toDownload = new List<Vessel>();
            foreach (Vessel vessel in vessels)
            {
                // Vessels already stored under the same MMSI are not looked up on the web; their
                // new positions are still saved in the last step.
                if (vesselInDb.Where(v => v.MMSI == vessel.MMSI).FirstOrDefault() == null)
                {
                    toDownload.Add(vessel);
                }
                progress.Report(new Tuple<Int32, String>(Convert.ToInt32(((progressCounter += 1) / vessels.Count) * 100), "Checking for objects"));
            }

            progressCounter = 0;
            logger.Info("Insert Vessel Positions from file into database: STEP 3");
            if (cts.IsCancellationRequested)
            {
                logger.Info("Insert Vessel Positions from file into database: Process Canceled");
                return false;
            }

            // Download the necessary info from Web
            Random random = new Random();
            foreach (Vessel vessel in toDownload)
            {
                VesselView vesselView = DownloadVehicleInfo.GetVesselPropertiesFromMarineTraffic(vessel.MMSI);
                // The matching in-memory vessel is the same object as the loop variable. A
                // successful lookup overwrites its details, including DeadWeight, which replaces
                // the file's value; a null result leaves the file values in place.
                Vessel toSaveVessel = vessels.Where(vs => vs.MMSI == vessel.MMSI).FirstOrDefault();
                if (toSaveVessel != null)
                {
                    // If vessel view is null then the web request failed! do not update vessel
                    if (vesselView != null)
                    {
                        toSaveVessel.Name = vesselView.Name;
                        toSaveVessel.Flag = vesselView.Flag;
                        toSaveVessel.Year = vesselView.Year;
                        toSaveVessel.Breadth = vesselView.Breadth;
                        toSaveVessel.Length = vesselView.Length;
                        toSaveVessel.DeadWeight = vesselView.DeadWeight;
                        toSaveVessel.IMO = vesselView.IMO;
                        toSaveVessel.Photo = vesselView.Photo;
                        toSaveVessel.DateUpdated = DateTime.Now;
                    }
                    else
                    {
                        logger.Debug("Insert Vessel Positions from file into database: Vessel web requeste failed - MMSI: " + toSaveVessel.MMSI);
                    }

                
                    // Sleep to avoid error on post
                    Thread.Sleep(random.Next(498, 1494));
                    // The pause before this report lasts 498 to 1493 ms, because Random.Next
                    // excludes its upper bound, so with n new vessels this step takes at least
                    // about 0.5 × n seconds.
                    progress.Report(new Tuple<Int32, String>(Convert.ToInt32(((progressCounter += 1) / toDownload.Count) * 100), "Downloading updates"));
                }
            }

            progressCounter = 0;

            if (cts.IsCancellationRequested)
            {
                logger.Info("Insert Vessel Positions from file into database: Process Canceled");
                return false;
            }

            logger.Info("Insert Vessel Positions from file into database: STEP 4");
            // Save into database the new positions and everything
            foreach (Vessel vessel in vessels)
            {
                // Only cargo and tanker vessels with dead weight above 100, any fishing vessel,
                // and the type whose numeric value is 999 are stored; other vessels and their
                // positions are dropped. && binds tighter than ||, so the dead-weight test applies
                // to cargo and to tanker separately.
                if (vessel.VesselType == Vessel.VesselTypes.Cargo && vessel.DeadWeight > 100 || vessel.VesselType == Vessel.VesselTypes.Tanker && vessel.DeadWeight > 100 || vessel.VesselType == Vessel.VesselTypes.Fishing || (int)vessel.VesselType == 999)
                {
                    // new session, to many positions at the same time gives error
                    using (ISessionScope sessonScopeInsertion = BDManagerBaseClass.GetInstance().NewISessionScope())
                    {
                        // The vessel is looked up again inside the new session, so a vessel that
                        // is already stored gets the positions appended to it. A new vessel copies
                        // the fetched details and schedules its next property update 1.7 days
                        // (40.8 hours) ahead.
                        Vessel currentVesselInDb = ((IVehicleTrackingDAL)new VehicleTrackingDAL(sessonScopeInsertion)).Vessel.GetVesselByMMSI(vessel.MMSI);

                        if (currentVesselInDb == null)
                        {
                            try
                            {
                                currentVesselInDb = new Vessel(vessel.Name, vessel.Flag, vessel.MMSI, vessel.VesselType);
                                currentVesselInDb.Year = vessel.Year;
                                currentVesselInDb.Breadth = vessel.Breadth;
                                currentVesselInDb.Length = vessel.Length;
                                currentVesselInDb.DeadWeight = vessel.DeadWeight;
                                currentVesselInDb.IMO = String.IsNullOrEmpty(vessel.IMO) ? "" : vessel.IMO;
                                currentVesselInDb.Photo = vessel.Photo;
                                currentVesselInDb.DateUpdated = vessel.DateUpdated;
                                currentVesselInDb.NextVesselPropertiesUpdateDateTime = DateTime.Now.AddDays(1.7);
                            }
                            catch (Exception e)
                            {
                                // A failure while building the new vessel skips that vessel; the
                                // using block still disposes the session.
                                logger.Error("Insert Vessel Positions from file into database: Error - creating new vessel", e);
                                continue;
                            }
                        }


                        // Positions
                        if (cts.IsCancellationRequested)
                        {
                            logger.Info("Insert Vessel Positions from file into database: Process Canceled");
                            return false;
                        }
                        // Positions are created again as new VehiclePosition objects from the
                        // in-memory ones and attached to the vessel handled by this session.
                        foreach (VehiclePosition position in vessel.VehiclePositions)
                        {
                            currentVesselInDb.AddNewPosition(new VehiclePosition(position.Longitude, position.Latitude, position.Speed, position.Course, position.VehicleStatusType, position.UpdateDateTime));
                        }
                        if (cts.IsCancellationRequested)
                        {
                            logger.Info("Insert Vessel Positions from file into database: Process Canceled");
                            return false;
                        }

                        // SaveOrUpdate and Flush run once per vessel, so each vessel's batch of
                        // positions is flushed in its own session before the next vessel starts.
                        sessonScopeInsertion.SaveOrUpdate(currentVesselInDb);
                        sessonScopeInsertion.Flush();
                        progress.Report(new Tuple<Int32, String>(Convert.ToInt32(((progressCounter += 1) / vessels.Count) * 100), "Saving objects"));
                    }
                }
            }

            progress.Report(new Tuple<int, string>(100, "File import completed with success!"));
            logger.Info("Insert Vessel Positions from file into database: Process Complete");

            return true;
        }

        public static IList<VesselRisk> GetVesselRisksFromMapWindow(IList<VesselRiskView> vesselRiskViewsFromMap)
        {
            // Resolves map views to stored VesselRisk objects by ID. Only risks from
            // VesselBackWindowMinutes before the display time to the same span after it are
            // searched. Views whose risk lies outside that window, or no longer exists, are left
            // out, and the result keeps the order of the input views.
            IList<VesselRisk> vesselRisks = new List<VesselRisk>();

            if (vesselRiskViewsFromMap.Count == 0)
                return vesselRisks;

            using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IList<VesselRisk> allVesselRisks = ((ICoastalRiskDAL)new CoastalRiskDAL(sessonScope)).VesselRisk.GetAllVesselRisks(DateTimeManager.Instance.DisplayTime.AddMinutes(-Config.CurrentConfiguration.VesselBackWindowMinutes), DateTimeManager.Instance.DisplayTime.AddMinutes(Config.CurrentConfiguration.VesselBackWindowMinutes));

                foreach (VesselRiskView view in vesselRiskViewsFromMap)
                {
                    VesselRisk vesselRiskToAdd = allVesselRisks.Where(v => v.ID == view.VesselRiskId).FirstOrDefault();
                    if (vesselRiskToAdd != null)
                    {
                        vesselRisks.Add(vesselRiskToAdd);
                    }
                }
            }

            return vesselRisks;
        }

        public static IList<VesselRiskView> GetVesselRiskViewList(VesselRiskView view)
        {
            // For one MMSI, picks the stored risk closest in time among those inside the back
            // window around the display time, and returns it as a single-item list. Closeness is
            // measured to DateTimeManager.Instance.Now, while the window is centred on
            // DisplayTime. With zero or one stored risk, the input view is returned unchanged.
            IList<VesselRiskView> vesselRiskViewsCoastRisk = new List<VesselRiskView>();

            using (ISessionScope sessonScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IList<VesselRisk> vesselRiskTimeWindow = ((ICoastalRiskDAL)new CoastalRiskDAL(sessonScope)).VesselRisk.GetByTimeWindow(DateTimeManager.Instance.DisplayTime.AddMinutes(-Config.CurrentConfiguration.VesselBackWindowMinutes), DateTimeManager.Instance.DisplayTime.AddMinutes(Config.CurrentConfiguration.VesselBackWindowMinutes)).Where(l => l.Vessel.UniqueIdentification == view.MMSI).ToList();

                if (vesselRiskTimeWindow.Count > 1)
                {
                    // The first entry seeds the search. Because the comparison is strict, a later
                    // entry replaces it only when its difference is smaller, so ties keep the
                    // earlier entry in query order.
                    long currentDifference = Math.Abs(DateTimeManager.Instance.Now.Ticks - vesselRiskTimeWindow[0].DateTimeOfRisk.Ticks);
                    VesselRiskView tempVesselRiskView = new VesselRiskView(vesselRiskTimeWindow[0].DateTimeOfRisk, vesselRiskTimeWindow[0].IntegratedRiskValueNonModelled, vesselRiskTimeWindow[0].VehiclePosition, vesselRiskTimeWindow[0].VehiclePosition.VehicleStatusType, (Vessel) vesselRiskTimeWindow[0].Vessel, vesselRiskTimeWindow[0].RiskValueCollisionShipToShipNonModelled, vesselRiskTimeWindow[0].RiskValueDriftGroundingNonModelled, vesselRiskTimeWindow[0].RiskValueFounderingNonModelled, vesselRiskTimeWindow[0].RiskValueGroundingNonModelled, vesselRiskTimeWindow[0].RiskValueGroundingDuringNavigationNonModelled, vesselRiskTimeWindow[0].RiskValuePortCollisionNonModelled, vesselRiskTimeWindow[0].ID);

                    foreach (VesselRisk vesselRisk in vesselRiskTimeWindow)
                    {
                        long newDifference = Math.Abs(DateTimeManager.Instance.Now.Ticks - vesselRisk.DateTimeOfRisk.Ticks);
                        if (newDifference < currentDifference)
                        {
                            currentDifference = newDifference;
                            // VesselRiskView for the risk closest to the current time (used to paint map symbol and tooltip data)
                            tempVesselRiskView = new VesselRiskView(vesselRisk.DateTimeOfRisk, vesselRisk.IntegratedRiskValueNonModelled, vesselRisk.VehiclePosition, vesselRisk.VehiclePosition.VehicleStatusType, (Vessel) vesselRisk.Vessel, vesselRisk.RiskValueCollisionShipToShipNonModelled, vesselRisk.RiskValueDriftGroundingNonModelled, vesselRisk.RiskValueFounderingNonModelled, vesselRisk.RiskValueGroundingNonModelled, vesselRisk.RiskValueGroundingDuringNavigationNonModelled, vesselRisk.RiskValuePortCollisionNonModelled, vesselRisk.ID);
                        }
                    }
                    // Exactly one view is added on each path, so the returned list always holds a
                    // single item.
                    vesselRiskViewsCoastRisk.Add(tempVesselRiskView);
                }
                else
                {
                    vesselRiskViewsCoastRisk.Add(view);
                }
            }

            return vesselRiskViewsCoastRisk;
        }
    }
}
