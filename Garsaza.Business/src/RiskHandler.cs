/*
 * Computes oil-spill risk scores in two stages. DetermineVesselRisk reads recent vessel positions
 * and samples wind, wave and current grids. For each eligible position without a stored record it
 * saves one VesselRisk, using a three-accident formula inside the three-mile zone and a
 * four-accident formula outside it. The coast-pollution methods read those stored records back and
 * score each one against each coastal location: they add the location's environmental and
 * socio-economic indexes and subtract a distance penalty. They then reduce each location's scores
 * to configured percentiles; the parameterless variant saves them as GeoLocationRisk rows, while
 * the two overloads only return per-vessel views. The class keeps no state of its own, and every
 * factor, band table and percentile comes from Configuration.CurrentConfiguration at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.VehicleTracking.Business;
using Garsaza.Domain;
using CalviNor.VehicleTracking.Domain;
using log4net;
using PT.FrameworkIntegration.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using CalviNor.Utils;
using System.Diagnostics;
using Garsaza.DAL;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using GisSharpBlog.NetTopologySuite.Geometries;

namespace Garsaza.Business
{
    /// <summary>
    /// Computes oil-spill risk indexes per vessel position and per coastal area. Frequency indexes
    /// are log10 of a yearly frequency plus 6, clamped to 0..8. Severity indexes come from log
    /// formulas on spill sizes and are clamped to the same range.
    /// </summary>
    public static class RiskHandler
    {
        /// <summary>
        /// Entry point for the area-level calculation. It only logs and delegates to the
        /// parameterless DetermineCoastPollutionNonModelledRisk, which stores one GeoLocationRisk
        /// per active location.
        /// </summary>
        public static void DetermineRiskForGeoLocation()
        {
            ILog log = Logger.GetLogger();
            log.Debug("Risk Calculation: Geo Location (Start)");

            // The area calculation scores only VesselRisk records already stored for the recent
            // time window, so its result reflects whatever DetermineVesselRisk saved before it
            // runs. The called method catches and logs its own exceptions, so the finish message
            // below is still written after a failed area calculation.
            DetermineCoastPollutionNonModelledRisk();

            log.Debug("Risk Calculation: Geo Location (Finish)");
        }

        /// <summary>
        /// Computes and saves one VesselRisk per recent vessel position that has none yet. Any
        /// exception is logged together with the last reached step and then swallowed, so callers
        /// never see a failure.
        /// </summary>
        public static void DetermineVesselRisk()
        {
            // Everything from opening the session to the last save runs inside one try block. A
            // failure at any single position therefore stops processing of every later position in
            // the same run, not just the failing one.
            ILog log = Logger.GetLogger();
            log.Debug("Risk Calculation: Vessel (Start)");

            // The step counter exists only for the error log, to show how far processing got
            // before an exception.
            Int32 step = 0;

            try
            {
                // One session serves all reads and every Save in the loop below. It is disposed
                // when the using block ends, whether the loop completes or an exception leaves it
                // early.
                using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    // operational DAL
                    IOperationalDAL operationalDAL = new OperationalDAL(session);

                    // The three domain names are matched as literal strings by GetByName, so a
                    // domain stored under any other spelling is not found and the values of that
                    // model fall back to their defaults.
                    String mm5Name = "MM5";
                    String mohidName = "Mohid";
                    // The WW3 domain supplies only significant wave height, and only the branch
                    // for vessels outside the three-mile zone reads that value.
                    String ww3Name = "WW3";

                    // GetByName may find no domain. In that case GetModelGridData returns null and
                    // every model lookup below falls back to its default of 1.
                    ModelDomain mm5Domain = operationalDAL.ModelDomain.GetByName(mm5Name);
                    ModelDomain mohidDomain = operationalDAL.ModelDomain.GetByName(mohidName);
                    ModelDomain ww3Domain = operationalDAL.ModelDomain.GetByName(ww3Name);

                    // CheckParameterExistence receives a new Parameter that carries only the name.
                    // If it yields null, GetModelGridData receives a null parameter and returns
                    // null, and the matching model value then stays at its default of 1 for every
                    // vessel in the run.
                    Parameter windModulusParameter = ParameterManager.Instance.CheckParameterExistence(session, new Parameter("wind modulus"));
                    Parameter velocityModulusParameter = ParameterManager.Instance.CheckParameterExistence(session, new Parameter("velocity modulus"));
                    Parameter significantWaveHeightParameter = ParameterManager.Instance.CheckParameterExistence(session, new Parameter("significant wave height"));

                    // Wind comes from the MM5 domain, waves from WW3 and current velocity from
                    // Mohid. Each value is read from the dataset the DAL selects for the current
                    // time.
                    GridData windModulusGridData = GetModelGridData(operationalDAL, mm5Domain, windModulusParameter);
                    // All three grids are loaded once per run, before any position is read, so
                    // every vessel in the same run is sampled from the same datasets, whatever its
                    // own update time.
                    GridData significantWaveHeightGridData = GetModelGridData(operationalDAL, ww3Domain, significantWaveHeightParameter);
                    GridData velocityModulusGridData = GetModelGridData(operationalDAL, mohidDomain, velocityModulusParameter);

                    // get vehicles positions
                    VehiclesAtInstantView vehiclesAtInstantView = new VehiclesAtInstantView(DateTime.Now, new TimeSpan(0, Convert.ToInt32(Configuration.CurrentConfiguration.VesselBackWindowMinutes), 0));


                    // With no recent positions nothing is computed or saved. This guard also keeps
                    // Min() and Max() below from running on an empty sequence.
                    if ((vehiclesAtInstantView.VehiclesPositions != null) && (vehiclesAtInstantView.VehiclesPositions.Count > 0))
                    {
                        // The Garsaza DAL is built on the same session that later receives the
                        // saves, so location geometries, earlier risks and new records all go
                        // through one session scope.
                        IGarsazaDAL garsazaDAL = new GarsazaDAL(session);

                        // Steps 1 to 7 mark progress through setup and through each position. Step
                        // 7 is the last value set inside an iteration, so a failure in the
                        // formulas, the grid sampling or the Save of any position is reported as
                        // step 7.
                        step = 1;

                        // All active coast geometries are merged into one collection, so Distance
                        // returns the gap to the nearest of them.
                        GeometryCollection polygonCoast = new GeometryCollection((from g in garsazaDAL.GeoLocation.GetAllActiveGeoLocation() select g.Geometry).ToArray());

                        // check if there was already a calculation for the vessels instant
                        IList<VesselRisk> vesselsRisksExists = garsazaDAL.VesselRisk.GetByTimeWindow(vehiclesAtInstantView.VehiclesPositions.Select(v => v.UpdateDateTime).Min(), vehiclesAtInstantView.VehiclesPositions.Select(v => v.UpdateDateTime).Max());

                        // At this point the stored risks for the whole time span are loaded.
                        // Positions are matched to them by position ID below, not by time, so a
                        // risk counts only if it belongs to the very same position record.
                        step = 2;

                        // The result is materialised with ToList before anything is removed, so
                        // the view's list is never changed while the join is still reading it.
                        IList<VehiclePosition> vehiclesToRemove = (from vr in vesselsRisksExists
                                                                   join vp in vehiclesAtInstantView.VehiclesPositions on vr.VehiclePosition.ID equals vp.ID
                                                                   select vp).ToList();
                        // Removing positions that already have a VesselRisk means a later run over
                        // an overlapping time window does not save a second record for the same
                        // position.
                        step = 3;
                        foreach (VehiclePosition vehicleToRemove in vehiclesToRemove)
                        {
                            // The removal changes the view's own list, so the loop below sees only
                            // the remaining positions.
                            vehiclesAtInstantView.VehiclesPositions.Remove(vehicleToRemove);
                        }
                        // From here the list holds only positions without a stored risk. Each one
                        // leads to at most one Save. It is skipped when it is finished and out of
                        // the system or when its deadweight is not positive. Otherwise it is saved
                        // exactly once, in either the shallow or the deep branch.
                        step = 4;
                        // foreach vessel position calculate all indexes for geometry datum
                        foreach (VehiclePosition position in vehiclesAtInstantView.VehiclesPositions)
                        {
                            // Steps 5, 6 and 7 are set again for every position. The logged step
                            // therefore shows the stage inside the failing position, but not which
                            // position failed.
                            step = 5;

                            // The cast requires every vehicle in the view to be a Vessel. Any
                            // other vehicle type throws InvalidCastException, which ends the run
                            // through the outer catch with step 5 in the log.
                            Vessel vessel = (Vessel)position.Vehicle;

                            step = 6;

                            // Positions of vessels marked as finished and out of the system get no
                            // risk record.
                            if ((position.VehicleStatusType == VehiclePosition.VehicleStatusTypes.FinishedAndOutOfTheSystem))
                                continue;

                            // as_coef, ps_coef, sg_coef and csg_cfb feed only the tanker
                            // severities. For cargo and fishing vessels they matter only through
                            // the positivity check below, which decides whether the position is
                            // scored at all.
                            step = 7;
                            // Quadratic coefficients on deadweight feed the tanker severity
                            // formulas. For example, with DeadWeight 100000, as_coef =
                            // 0.0000001·1e10 + 0.0327·1e5 = 1000 + 3270 = 4270.
                            Double as_coef = (0.0000001 * Math.Pow(vessel.DeadWeight, 2)) + (0.0327 * vessel.DeadWeight);
                            // With DeadWeight 100000, ps_coef = 0.00000005·1e10 + 0.0134·1e5 = 500
                            // + 1340 = 1840.
                            Double ps_coef = (0.00000005 * Math.Pow(vessel.DeadWeight, 2)) + (0.0134 * vessel.DeadWeight);
                            // Deadweight itself is used as a coefficient in the deep-water tanker
                            // foundering severity.
                            Double csg_cfb = vessel.DeadWeight;
                            // With DeadWeight 100000, sg_coef = 0.0000005·1e10 + 0.1362·1e5 = 5000
                            // + 13620 = 18620. Because csg_cfb equals the deadweight itself, the
                            // check below catches every non-positive deadweight. That holds even
                            // for a very negative one such as −1e6, where the quadratic terms
                            // alone would turn positive.
                            Double sg_coef = (0.0000005 * Math.Pow(vessel.DeadWeight, 2)) + (0.1362 * vessel.DeadWeight);

                            // Math.Log needs a positive argument. A zero or negative deadweight
                            // therefore skips the vessel entirely, with nothing saved, instead of
                            // producing NaN or infinite severities.
                            if (as_coef <= 0 || csg_cfb <= 0 || sg_coef <= 0 || ps_coef <= 0)
                                continue;

                            // These fixed spill sizes and index constants are fed into the cargo
                            // and fishing severity formulas in place of vessel-specific values.
                            Double fishing_Severity_Index = 6d;
                            Double cargo_Severity_Index = 3d;
                            Double tanker_Severity_Index = 2d;
                            Double oil_Grounding_Spill = 12d;
                            Double oil_Founder_Spill = 60d;
                            Double oil_Collision_Spill = 25d;
                            // None of these sizes depends on the vessel. So within one zone every
                            // cargo vessel gets the same severities, and every shallow-water
                            // fishing vessel gets the same three. Only tanker severities change
                            // with deadweight.
                            Double fuel_Founder_Spill = 1300d;
                            Double fuel_Collision_Spill = 130d;

                            #region Vessel In Three Mile Zone
                            // Inside the three-mile zone, three accident types are scored:
                            // ship-to-ship collision, port collision and grounding. Outside it,
                            // four types are scored: collision, foundering, drift grounding and
                            // grounding during navigation.
                            if (position.VesselInThreeMileZone)
                            {
                                // A default of 1 is kept when there is no grid or the vessel's
                                // grid cell is masked out.
                                Double generatedWindModulus = 1d;
                                // Only wind and current are sampled in this zone. The wave grid is
                                // loaded for the run, but no shallow-water formula reads it.
                                Double velocityModulus = 1d;

                                generatedWindModulus = GetValueFromModel(position, windModulusGridData, generatedWindModulus);
                                // Current velocity comes from the Mohid grid. A vessel outside
                                // that grid, or on a masked cell, keeps 1, so the current band
                                // that contains 1 supplies its factor.
                                velocityModulus = GetValueFromModel(position, velocityModulusGridData, velocityModulus);

                                // The current factor and the wind factor multiply. A value outside
                                // every configured band yields 0, which zeroes all three
                                // frequencies below.
                                Double shallowWaterValue = GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.CurrentVelocityFactorTableRelation, velocityModulus) * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.WindFactorTableRelation, generatedWindModulus);

                                // Speed × 365 × 24 scales an hourly rate to a yearly one. For
                                // example, a factor product of 1e-7 at speed 10 gives 1e-7·10·8760
                                // ≈ 8.76e-3 per year.
                                Double shallowWaterFrequencyValueForCollisionShipToShip = Configuration.CurrentConfiguration.ShallowWaterFactorForCollisionShipToShip * shallowWaterValue * position.Speed * 365 * 24;
                                // Port collision and grounding use the same factor product, speed
                                // and hours as collision, and only their configured shallow-water
                                // factor differs. Their ratios to the collision frequency are
                                // therefore set purely by configuration until the type factors
                                // below change them.
                                Double shallowWaterFrequencyValueForPortCollision = Configuration.CurrentConfiguration.ShallowWaterFactorForPortCollision * shallowWaterValue * position.Speed * 365 * 24;
                                Double shallowWaterFrequencyValueForGrounding = Configuration.CurrentConfiguration.ShallowWaterFactorForGrounding * shallowWaterValue * position.Speed * 365 * 24;

                                // When the risk indexes are summed below, the fuel severity is
                                // paired with collision, the oil severity with port collision and
                                // the fined-oil severity with grounding.
                                Double shallowFuelConsumptionSeverityIndex = 0;
                                Double shallowOilConsumptionSeverityIndex = 0;
                                Double shallowFinedOilConsumptionSeverityIndex = 0;

                                // The type checks run in order, cargo before tanker before
                                // fishing, so only the first match applies. A vessel of any other
                                // type keeps the generic frequencies and all three severities stay
                                // 0.
                                if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
                                {
                                    // Type factors multiply the generic frequencies. A factor of
                                    // 0.5 halves a frequency, which lowers its index by log10(2) ≈
                                    // 0.30 once converted below.
                                    shallowWaterFrequencyValueForCollisionShipToShip = shallowWaterFrequencyValueForCollisionShipToShip * Configuration.CurrentConfiguration.ShallowWaterFactorForCargoCollisionShipToShip;
                                    shallowWaterFrequencyValueForPortCollision = shallowWaterFrequencyValueForPortCollision * Configuration.CurrentConfiguration.ShallowWaterFactorForCargoPortCollision;
                                    shallowWaterFrequencyValueForGrounding = shallowWaterFrequencyValueForGrounding * Configuration.CurrentConfiguration.ShallowWaterFactorForCargoGrounding;

                                    // Example: 0.4517·ln(60) + 2.1643 ≈ 0.4517·4.094 + 2.1643 ≈
                                    // 4.01.
                                    shallowFuelConsumptionSeverityIndex = checkLimitBetween0and8(0.4517 * Math.Log(oil_Founder_Spill) + 2.1643);
                                    // ln(25) ≈ 3.219, so this port-collision severity is
                                    // 0.4517·3.219 + 2.1643 ≈ 3.62.
                                    shallowOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4517 * Math.Log(oil_Collision_Spill) + 2.1643);
                                    // ln(130) ≈ 4.868, giving a grounding severity of about
                                    // 0.4517·4.868 + 2.1643 ≈ 4.36.
                                    shallowFinedOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4517 * Math.Log(fuel_Collision_Spill) + 2.1643);
                                }
                                else
                                {
                                    if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
                                    {
                                        // Each of the three tanker frequencies gets its own
                                        // configured tanker factor in place of the generic-only
                                        // value.
                                        shallowWaterFrequencyValueForCollisionShipToShip = shallowWaterFrequencyValueForCollisionShipToShip * Configuration.CurrentConfiguration.ShallowWaterFactorForTankerCollisionShipToShip;
                                        shallowWaterFrequencyValueForPortCollision = shallowWaterFrequencyValueForPortCollision * Configuration.CurrentConfiguration.ShallowWaterFactorForTankerPortCollision;
                                        shallowWaterFrequencyValueForGrounding = shallowWaterFrequencyValueForGrounding * Configuration.CurrentConfiguration.ShallowWaterFactorForTankerRiskOfGrounding;
                                        // Tanker severity grows with deadweight through the
                                        // coefficients above. For example, with as_coef = 4270,
                                        // 0.4693·ln(4270) + 1.9903 ≈ 0.4693·8.36 + 1.99 ≈ 5.91.
                                        shallowFuelConsumptionSeverityIndex = checkLimitBetween0and8(0.4693 * Math.Log(as_coef) + 1.9903);
                                        // With ps_coef = 1840 from a deadweight of 100000,
                                        // ln(1840) ≈ 7.52, so the port-collision severity is about
                                        // 0.4693·7.52 + 1.99 ≈ 5.52.
                                        shallowOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4693 * Math.Log(ps_coef) + 1.9903);
                                        // With sg_coef = 18620, ln ≈ 9.83 and the grounding
                                        // severity is about 6.60. It reaches the clamp of 8 only
                                        // when ln(sg_coef) exceeds (8 − 1.9903) / 0.4693 ≈ 12.8,
                                        // that is sg_coef above about 364000, which needs a
                                        // deadweight near 728000.
                                        shallowFinedOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4693 * Math.Log(sg_coef) + 1.9903);
                                    }
                                    else
                                    {
                                        if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
                                        {
                                            // Fishing factors exist only in this shallow branch.
                                            // Outside the three-mile zone a fishing vessel keeps
                                            // the generic deep-water frequencies.
                                            shallowWaterFrequencyValueForCollisionShipToShip = shallowWaterFrequencyValueForCollisionShipToShip * Configuration.CurrentConfiguration.ShallowWaterFactorForFishingCollision;
                                            shallowWaterFrequencyValueForPortCollision = shallowWaterFrequencyValueForPortCollision * Configuration.CurrentConfiguration.ShallowWaterFactorForFishingPortCollision;
                                            shallowWaterFrequencyValueForGrounding = shallowWaterFrequencyValueForGrounding * Configuration.CurrentConfiguration.ShallowWaterFactorForFishingGrounding;
                                            // For fishing vessels the formula is applied to the
                                            // constant values 6, 3 and 2. For example,
                                            // 0.4689·ln(6) + 1.666 ≈ 2.51.
                                            shallowFuelConsumptionSeverityIndex = checkLimitBetween0and8(0.4689 * Math.Log(fishing_Severity_Index) + 1.666);
                                            // ln(3) ≈ 1.099, so this severity is 0.4689·1.099 +
                                            // 1.666 ≈ 2.18.
                                            shallowOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4689 * Math.Log(cargo_Severity_Index) + 1.666);
                                            // ln(2) ≈ 0.693, giving 0.4689·0.693 + 1.666 ≈ 1.99.
                                            shallowFinedOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4689 * Math.Log(tanker_Severity_Index) + 1.666);
                                        }
                                    }
                                }

                                // The frequency is converted to an index: log10(f) + 6, clamped to
                                // 0..8. For example, 8.76e-3 → log10 ≈ -2.06 → 3.94.
                                Double shallowFrequencyForCollisionShipToShip = determineFrequencyIndexValue(shallowWaterFrequencyValueForCollisionShipToShip);
                                // A frequency of exactly 0 gives an index of 0 rather than an
                                // error. Such a zero comes from a zero speed or from a factor
                                // table with no matching band, and the clamp lifts the negative
                                // infinity from log10(0) back to 0.
                                Double shallowFrequencyForPortCollision = determineFrequencyIndexValue(shallowWaterFrequencyValueForPortCollision);
                                Double shallowFrequencyForGrounding = determineFrequencyIndexValue(shallowWaterFrequencyValueForGrounding);

                                // The risk index for each accident type is its frequency index
                                // plus its severity index. It is then scaled by
                                // GenericSpillRiskFactor.
                                Double shallowFrequencyIndexCollisionShipToShip = shallowFrequencyForCollisionShipToShip + shallowFuelConsumptionSeverityIndex;
                                // A frequency index and a severity are each at most 8, so this sum
                                // lies in 0..16 before scaling. A stationary vessel still scores
                                // its full severity here, because its frequency index is 0 while
                                // the severity is unchanged.
                                Double shallowFrequencyIndexPortCollision = shallowFrequencyForPortCollision + shallowOilConsumptionSeverityIndex;
                                // Example: a frequency index of 3.94 plus a cargo grounding
                                // severity of 4.36 gives 8.30 before GenericSpillRiskFactor is
                                // applied.
                                Double shallowFrequencyIndexGrounding = shallowFrequencyForGrounding + shallowFinedOilConsumptionSeverityIndex;

                                // Only the three per-accident risk indexes are scaled. The final
                                // index, the raw frequencies, the frequency indexes and the
                                // severities are all saved unscaled.
                                shallowFrequencyIndexCollisionShipToShip *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;
                                shallowFrequencyIndexPortCollision *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;
                                // The Save below takes its values in this order: the three scaled
                                // risk indexes, then the final index, then the three raw yearly
                                // frequencies, then the three frequency indexes, then the three
                                // severities. Each group runs in collision, port collision,
                                // grounding order.
                                shallowFrequencyIndexGrounding *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;

                                // The overall value sums the raw yearly frequencies, not the
                                // indexes, and only then converts the sum to a single index.
                                Double shallowFrequencySum = shallowWaterFrequencyValueForCollisionShipToShip + shallowWaterFrequencyValueForPortCollision + shallowWaterFrequencyValueForGrounding;

                                // Example: frequencies of 8.76e-3, 1e-3 and 2e-4 sum to about
                                // 9.96e-3, whose index is log10(9.96e-3) + 6 ≈ 4.00. That is
                                // slightly above the largest single index of 3.94.
                                Double shallowFinalFrequencyValue = determineFrequencyIndexValue(shallowFrequencySum);

                                // save the risk result
                                session.Save(new VesselRisk(position.UpdateDateTime,
                                                            position,
                                                            shallowFrequencyIndexCollisionShipToShip,
                                                            shallowFrequencyIndexPortCollision,
                                                            shallowFrequencyIndexGrounding,
                                                            shallowFinalFrequencyValue,
                                                            shallowWaterFrequencyValueForCollisionShipToShip,
                                                            shallowWaterFrequencyValueForPortCollision,
                                                            shallowWaterFrequencyValueForGrounding,
                                                            shallowFrequencyForCollisionShipToShip,
                                                            shallowFrequencyForPortCollision,
                                                            shallowFrequencyForGrounding,
                                                            shallowFuelConsumptionSeverityIndex,
                                                            shallowOilConsumptionSeverityIndex,
                                                            shallowFinedOilConsumptionSeverityIndex));

                            }
                            #endregion
                            else
                            {
                                #region Vessel Out Three Mile Zone
                                // All model values start at 1. A missing grid or masked cell
                                // therefore still looks up the band that contains 1 in each factor
                                // table.
                                Double generatedWindModulus = 1d;
                                Double velocityModulus = 1d;
                                Double generatedSignificantWaveHeight = 1d;
                                // Visibility has no model source. It is always 1, so the
                                // visibility tables are always looked up at 1.
                                Double visibility = 1d;

                                generatedWindModulus = GetValueFromModel(position, windModulusGridData, generatedWindModulus);
                                velocityModulus = GetValueFromModel(position, velocityModulusGridData, velocityModulus);
                                // Wave height is sampled only in this branch, where it keys the
                                // three wave factor tables for foundering and the two grounding
                                // types.
                                generatedSignificantWaveHeight = GetValueFromModel(position, significantWaveHeightGridData, generatedSignificantWaveHeight);

                                // Geometry.Distance is measured in coordinate degrees. Multiplying
                                // by the length of one degree of longitude at the vessel's
                                // latitude turns it into a GPS distance, which is then used as the
                                // key into the coast-proximity table.
                                Double proximityCoast = position.Geometry.Distance(polygonCoast) * GPSUtility.CalculateDistanceBetweenGPSCoordinates(position.Longitude, position.Latitude, (position.Longitude + 1), position.Latitude);

                                // Example: a vessel 0.05 degrees from the nearest coast geometry,
                                // at a latitude where one degree of longitude measures 80 in the
                                // units GPSUtility returns, gets a proximity of 4. The band that
                                // contains 4 then supplies this factor.
                                Double factorCostalDistance = GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.CoastProximityFactorTableRelation, proximityCoast);

                                // This is the same wind-and-current product computed in the
                                // shallow branch. Here it multiplies three of the four deep-water
                                // frequencies.
                                Double shallowWaterValue = GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.CurrentVelocityFactorTableRelation, velocityModulus) * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.WindFactorTableRelation, generatedWindModulus);

                                // As in shallow water, any factor table that misses its band
                                // returns 0 and zeroes that frequency. Foundering does not use
                                // shallowWaterValue, so wind and current do not affect it.
                                Double deepWaterFrequencyValueForCollisionShipToShip = shallowWaterValue * Configuration.CurrentConfiguration.DeepWaterFactorForCollisionShipToShip * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.VisibilityFactorForCollisionShipToShipTableRelation, visibility) * position.Speed * 365 * 24;
                                // Visibility is fixed at 1, so both visibility lookups return the
                                // same band on every run, and their factors act as constants set
                                // in configuration.
                                Double deepWaterFrequencyValueForFounder = Configuration.CurrentConfiguration.DeepWaterFactorForFoundering * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.WavesFactorForFounderingTableRelation, generatedSignificantWaveHeight) * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.VisibilityFactorForFounderingTableRelation, visibility) * position.Speed * 365 * 24;
                                // Only the two grounding types depend on coast proximity, through
                                // factorCostalDistance.
                                Double deepWaterFrequencyValueForGroundingDuringNavigation = shallowWaterValue * Configuration.CurrentConfiguration.DeepWaterFactorForGroundingDuringNavigation * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.WavesFactorForGroundingDuringNavigationTableRelation, generatedSignificantWaveHeight) * factorCostalDistance * position.Speed * 365 * 24;
                                // Drift grounding and grounding during navigation share the same
                                // inputs. They differ only in their configured deep-water factor
                                // and their wave table.
                                Double deepWaterFrequencyValueForDriftGrounding = shallowWaterValue * Configuration.CurrentConfiguration.DeepWaterFactorForDriftGrounding * GetValueFromListRelationKeyFromTo(Configuration.CurrentConfiguration.WavesFactorForDriftGroundingTableRelation, generatedSignificantWaveHeight) * factorCostalDistance * position.Speed * 365 * 24;


                                Double deepFuelConsumptionSeverityIndex = 0;
                                Double deepOilConsumptionSeverityIndex = 0;
                                Double deepFinedOilConsumptionSeverityIndex = 0;
                                Double deepGroundingDuringNavigationSeverityIndex = 0;


                                // Only cargo and tankers get type factors and severities here.
                                // Other types, fishing included, keep the generic frequencies with
                                // every severity at 0.
                                if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
                                {
                                    // The cargo type factors apply to all four deep frequencies,
                                    // including foundering, which is otherwise independent of
                                    // wind, current and coast distance.
                                    deepWaterFrequencyValueForCollisionShipToShip = deepWaterFrequencyValueForCollisionShipToShip * Configuration.CurrentConfiguration.DeepWaterFactorForCargoCollisionShipToShip;
                                    deepWaterFrequencyValueForFounder = deepWaterFrequencyValueForFounder * Configuration.CurrentConfiguration.DeepWaterFactorForCargoFoundering;
                                    deepWaterFrequencyValueForDriftGrounding = deepWaterFrequencyValueForDriftGrounding * Configuration.CurrentConfiguration.DeepWaterFactorForCargoDriftGrounding;
                                    deepWaterFrequencyValueForGroundingDuringNavigation = deepWaterFrequencyValueForGroundingDuringNavigation * Configuration.CurrentConfiguration.DeepWaterFactorForCargoGroundingDuringNavigation;

                                    // With the fixed spill sizes, the four cargo severities are
                                    // constants for every cargo vessel. ln(60) ≈ 4.094 gives
                                    // 0.3996·4.094 + 1.9285 ≈ 3.57.
                                    deepFuelConsumptionSeverityIndex = checkLimitBetween0and8(0.3996 * Math.Log(oil_Founder_Spill) + 1.9285);
                                    // ln(130) ≈ 4.868 gives about 3.87. The
                                    // grounding-during-navigation severity two lines down uses the
                                    // same spill size and therefore has the same value.
                                    deepOilConsumptionSeverityIndex = checkLimitBetween0and8(0.3996 * Math.Log(fuel_Collision_Spill) + 1.9285);
                                    // ln(1300) ≈ 7.170 gives about 4.79. This is the largest of
                                    // the four cargo severities, and it is paired with foundering.
                                    deepFinedOilConsumptionSeverityIndex = checkLimitBetween0and8(0.3996 * Math.Log(fuel_Founder_Spill) + 1.9285);
                                    deepGroundingDuringNavigationSeverityIndex = checkLimitBetween0and8(0.3996 * Math.Log(fuel_Collision_Spill) + 1.9285);
                                }
                                else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
                                {
                                    deepWaterFrequencyValueForCollisionShipToShip = deepWaterFrequencyValueForCollisionShipToShip * Configuration.CurrentConfiguration.DeepWaterFactorForTankerCollisionShipToShip;
                                    // Tanker factors multiply the same four generic frequencies.
                                    // Foundering gets its tanker factor on top of its wave and
                                    // visibility factors.
                                    deepWaterFrequencyValueForFounder = deepWaterFrequencyValueForFounder * Configuration.CurrentConfiguration.DeepWaterFactorForTankerFoundering;
                                    deepWaterFrequencyValueForDriftGrounding = deepWaterFrequencyValueForDriftGrounding * Configuration.CurrentConfiguration.DeepWaterFactorForTankerDriftGrounding;
                                    deepWaterFrequencyValueForGroundingDuringNavigation = deepWaterFrequencyValueForGroundingDuringNavigation * Configuration.CurrentConfiguration.DeepWaterFactorForTankerGroundingDuringNavigation;

                                    // With csg_cfb equal to deadweight, 100000 gives
                                    // 0.4037·ln(1e5) + 1.9534 ≈ 0.4037·11.51 + 1.95 ≈ 6.6, inside
                                    // the 0..8 clamp.
                                    deepFuelConsumptionSeverityIndex = checkLimitBetween0and8(0.4037 * Math.Log(as_coef) + 1.9534);
                                    // With sg_coef = 18620, ln ≈ 9.83, so this severity is about
                                    // 0.4037·9.83 + 1.9534 ≈ 5.92.
                                    deepOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4037 * Math.Log(sg_coef) + 1.9534);
                                    deepFinedOilConsumptionSeverityIndex = checkLimitBetween0and8(0.4037 * Math.Log(csg_cfb) + 1.9534);
                                    // This value always equals deepOilConsumptionSeverityIndex,
                                    // because both apply the same formula to sg_coef.
                                    deepGroundingDuringNavigationSeverityIndex = checkLimitBetween0and8(0.4037 * Math.Log(sg_coef) + 1.9534);
                                }
                                // no factors for fishery fleet within deep waters

                                Double deepFrequencyForCollisionShipToShip = determineFrequencyIndexValue(deepWaterFrequencyValueForCollisionShipToShip);
                                // Each of the four frequencies is converted separately. A zero
                                // frequency caused by any table miss gives an index of 0 here.
                                Double deepFrequencyForFounder = determineFrequencyIndexValue(deepWaterFrequencyValueForFounder);
                                Double deepFrequencyForDriftGrounding = determineFrequencyIndexValue(deepWaterFrequencyValueForDriftGrounding);
                                Double deepFrequencyForGroundingDuringNavigation = determineFrequencyIndexValue(deepWaterFrequencyValueForGroundingDuringNavigation);

                                // Each frequency index is paired with its matching severity:
                                // collision with fuel, foundering with fined oil, drift grounding
                                // with oil, and grounding during navigation with its own severity.
                                Double deepFrequencyIndexCollisionShipToShip = deepFrequencyForCollisionShipToShip + deepFuelConsumptionSeverityIndex;
                                Double deepFrequencyIndexFoundering = deepFrequencyForFounder + deepFinedOilConsumptionSeverityIndex;
                                Double deepFrequencyIndexDriftGrounding = deepFrequencyForDriftGrounding + deepOilConsumptionSeverityIndex;
                                Double deepFrequencyIndexGroundingDuringNavigation = deepFrequencyForGroundingDuringNavigation + deepGroundingDuringNavigationSeverityIndex;

                                // As in shallow water, only the four per-accident risk indexes are
                                // scaled by GenericSpillRiskFactor. The final index is computed
                                // from raw frequencies and is not scaled.
                                deepFrequencyIndexCollisionShipToShip *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;
                                deepFrequencyIndexFoundering *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;
                                deepFrequencyIndexDriftGrounding *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;
                                deepFrequencyIndexGroundingDuringNavigation *= Configuration.CurrentConfiguration.GenericSpillRiskFactor;

                                // The four raw yearly frequencies are summed before conversion, so
                                // the final index reflects total frequency rather than the largest
                                // single one.
                                Double deepFrequencySum = deepWaterFrequencyValueForCollisionShipToShip + deepWaterFrequencyValueForFounder + deepWaterFrequencyValueForDriftGrounding + deepWaterFrequencyValueForGroundingDuringNavigation;

                                // The Save below passes four risk indexes, the final index, four
                                // raw frequencies and four frequency indexes, each group in
                                // collision, foundering, drift grounding,
                                // grounding-during-navigation order. The severities follow as
                                // fuel, oil, fined oil and grounding during navigation, which
                                // matches collision, drift grounding, foundering and grounding
                                // during navigation.
                                Double deepFinalFrequencyValue = determineFrequencyIndexValue(deepFrequencySum);

                                // save the risk result
                                session.Save(new VesselRisk(position.UpdateDateTime,
                                                            position,
                                                            deepFrequencyIndexCollisionShipToShip,
                                                            deepFrequencyIndexFoundering,
                                                            deepFrequencyIndexDriftGrounding,
                                                            deepFrequencyIndexGroundingDuringNavigation,
                                                            deepFinalFrequencyValue,
                                                            deepWaterFrequencyValueForCollisionShipToShip,
                                                            deepWaterFrequencyValueForFounder,
                                                            deepWaterFrequencyValueForDriftGrounding,
                                                            deepWaterFrequencyValueForGroundingDuringNavigation,
                                                            deepFrequencyForCollisionShipToShip,
                                                            deepFrequencyForFounder,
                                                            deepFrequencyForDriftGrounding,
                                                            deepFrequencyForGroundingDuringNavigation,
                                                            deepFuelConsumptionSeverityIndex,
                                                            deepOilConsumptionSeverityIndex,
                                                            deepFinedOilConsumptionSeverityIndex,
                                                            deepGroundingDuringNavigationSeverityIndex));
                                #endregion
                            }
                        }
                    }
                }

                // The finish message is written only when every remaining position was processed.
                // After an exception only the error line below appears.
                log.Debug("Risk Calculation: Vessel (Finish)");
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so the caller cannot tell from the call itself
                // that the run failed. The log entry is the only trace of the failure.
                log.Error("Risk Calculation: Error somewhere!! STATS:  Step: " + step.ToString() + " ", e);
            }
        }

        /// <summary>
        /// Loads the model grid for one domain and parameter at the current time. It returns null
        /// when the domain or parameter is missing, and callers treat null as "use the default".
        /// </summary>
        private static GridData GetModelGridData(IOperationalDAL operationalDAL, ModelDomain modelDomain, Parameter parameter)
        {
            GridData gridData = null;

            // Both inputs must be present. A missing domain or parameter skips all file access and
            // leaves the result null.
            if (modelDomain != null && parameter != null)
            {
                // Only the first mapping element is used, with all layers, read from the
                // "/Results" group. The file is disposed as soon as the grid is copied out.
                HDFDataSet hdfDataSet = operationalDAL.HDFDataset.GetHDFDataSet(modelDomain, parameter, DateTime.Now, true);

                // If GetHDFDataSet yields null, reading its HDFFile throws. The exception is not
                // caught here, so it reaches DetermineVesselRisk and ends the run with step still
                // 0.
                using (GridBasedHDFFile gridBasedHDFFile = HDFFileHandler.LoadGridBasedHDFFile(hdfDataSet.HDFFile.Path, "/Results", true))
                {
                    // An empty MappingElements collection makes the read at index 0 throw, and
                    // that exception also reaches the caller.
                    gridData = gridBasedHDFFile.GetGridData(hdfDataSet.FullDataSetPath, gridBasedHDFFile.MappingElements[0], gridBasedHDFFile.NumberOfLayers);
                }
            }

            return gridData;
        }

        /// <summary>
        /// Returns the grid value at the position's cell. The default is returned when there is no
        /// grid, the position falls outside it, or the cell's mapping flag is false.
        /// </summary>
        private static Double GetValueFromModel(VehiclePosition position, GridData gridData, Double defaultValue)
        {
            // DetermineVesselRisk always passes 1 as the default, so every value that cannot be
            // sampled is 1.
            Double value = defaultValue;

            // A null grid, which GetModelGridData returns when its domain or parameter is missing,
            // skips the lookup entirely.
            if (gridData != null)
            {
                GridPoint gridPoint = gridData.Grid.GetGridPoint(position.GeoPosition);

                // The mapping flag is checked before the value is read, so a cell whose flag is
                // false never supplies its stored value.
                if (gridPoint != null && gridData.Mapping[gridPoint.I, gridPoint.J])
                {
                    // Mapping and Values share the same I, J indexing, so the flag checked above
                    // belongs to the value read here.
                    value = gridData.Values[gridPoint.I, gridPoint.J];
                }
            }

            return value;
        }

        /// <summary>
        /// Converts a yearly frequency f into an index log10(f) + 6, clamped to 0..8. For example,
        /// 1e-4 → 2, 1e-6 → 0 and 100 → 8. Zero gives -∞, which clamps to 0.
        /// </summary>
        private static Double determineFrequencyIndexValue(Double value)
        {
            // A negative input makes Log10 return NaN. NaN fails both comparisons in the clamp, so
            // it is returned unchanged.
            Double FrequencyIndexValue = Math.Log10(value) + 6;

            return checkLimitBetween0and8(FrequencyIndexValue);
        }

        /// <summary>
        /// Clamps an index to the 0..8 range shared by all frequency and severity indexes.
        /// </summary>
        private static Double checkLimitBetween0and8(Double value)
        {
            // Both bounds are inclusive, so results of exactly 0 and exactly 8 are returned as
            // they are.
            if (value < 0)
                return 0;

            if (value > 8)
                return 8;

            return value;
        }

        #region Coast Pollution Non-Modelled
        /// <summary>
        /// Builds one GeoLocationRisk per active location from the vessel risks stored in the
        /// recent time window. Each location value is a configured percentile of that location's
        /// per-vessel risks.
        /// </summary>
        public static void DetermineCoastPollutionNonModelledRisk()
        {
            ILog log = Logger.GetLogger();
            log.Debug("Risk Calculation (Coast Pollution Non-Modelled): Vessel (Start)");

            // step is not advanced anywhere in this method, so the error log at the end reports
            // step 0 whatever failed.
            Int32 step = 0;

            try
            {
                // These are filled in a short-lived session that is closed before the calculation.
                // The computation below only reads the loaded objects and their related data.
                VehiclesAtInstantView vehiclesAtInstantView;
                IList<VesselRisk> vesselRisks;
                IList<GeoLocation> geoLocations;
                IList<GeoLocationIndexes> geoLocationsIndexes;

                using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    IGarsazaDAL garsazaDAL = new GarsazaDAL(session);
                    // The view is built only to find the time span of the current positions. The
                    // positions themselves are not scored here, only the stored risks within that
                    // span.
                    vehiclesAtInstantView = new VehiclesAtInstantView(DateTime.Now, new TimeSpan(0, Convert.ToInt32(Configuration.CurrentConfiguration.VesselBackWindowMinutes), 0));
                    // Min() and Max() throw when the view has no positions. That exception is
                    // caught below, logged, and nothing is saved.
                    vesselRisks = garsazaDAL.VesselRisk.GetByTimeWindow(vehiclesAtInstantView.VehiclesPositions.Select(v => v.UpdateDateTime).Min(), vehiclesAtInstantView.VehiclesPositions.Select(v => v.UpdateDateTime).Max());
                    // geoLocations is used only by the save loop at the end. The scoring loop
                    // reaches locations through geoLocationsIndexes.
                    geoLocations = garsazaDAL.GeoLocation.GetAllActiveGeoLocation();
                    // The order of geoLocationsIndexes fixes the order of every per-location
                    // result array that is saved below.
                    geoLocationsIndexes = garsazaDAL.GeoLocationIndexes.GetAllActiveGeoLocation();
                }

                IList<GeoLocationRiskView> geoLocationsRiskView = new List<GeoLocationRiskView>();
                IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView = new List<VesselGeoLocationRiskView>();

                // These three hold the values of the location being processed. They are
                // overwritten at the start of each location pass.
                Double ambiental_Frequency_index = 0d;
                Double socioEconomic_Financial_Indice = 0d;
                GeoLocation location = null;
                // The per-vessel arrays are indexed by position in vesselRisks. The per-location
                // arrays are indexed by position in geoLocationsIndexes.
                Int32 vesselRisks_Lenght = vesselRisks.Count;
                Int32 geolIndexes_Lenght = geoLocationsIndexes.Count;

                // The arrays with an underscore before the accident name hold 10^(index − 6) per
                // record and feed only the weighted value. The arrays without it hold the stored
                // indexes and feed the guarded per-accident scores and the index sum.
                Double[] frequencyIndex_Collision = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Founder = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Grounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_DriftGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Founderign = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_GroundinDuringNavigation = new Double[vesselRisks_Lenght];

                Double[] frequencyIndexCollisionShipToShip = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexPortCollision = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexDriftGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexFoundering = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexGroundingDuringNavigation = new Double[vesselRisks_Lenght];

                // The cfb_coef_ arrays hold each record's stored severities, one per accident
                // slot. They serve both as guards for the per-accident scores and as weights in
                // the weighted value.
                Double[] cfb_coef_CAS = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_CFB = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_SOG = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_PSFO = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_SFO = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_PS = new Double[vesselRisks_Lenght];

                Double cfb_coef_CAS_Total = 0;
                Double cfb_coef_CFB_Total = 0;
                Double cfb_coef_SOG_Total = 0;
                Double cfb_coef_PSFO_Total = 0;
                Double cfb_coef_SFO_Total = 0;
                Double cfb_coef_PS_Total = 0;
                Double cfb_coef_Total = 0;

                // distance_Factor is recomputed for every record on every location pass, because
                // each location has its own centroid.
                Double[] distance_Factor = new Double[vesselRisks_Lenght];
                Double[] distance = new Double[vesselRisks_Lenght];
                Int32 inx_vesselRisk = 0;
                // These per-location arrays are written once per location at
                // inx_geoLocationIndexes and read by position in the save loop at the end.
                Double[] finalFrequencyGeoLocation = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_Grounding_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_CollisionShipToShip_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_PortCollision_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_DriftGrounding_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_Foundering_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_GroundingDuringNavigation_final = new Double[geolIndexes_Lenght];
                Int32 inx_geoLocationIndexes = 0;

                // Each location restarts the totals and vessel index. Its own environmental and
                // socio-economic indexes are added to every vessel's score for that location.
                foreach (GeoLocationIndexes geoLocationIndexes in geoLocationsIndexes)
                {
                    // Example: a location with AmbientalIndex 1.5 and SocioEconomicIndex 2 adds
                    // 3.5 to every guarded score of every record for that location.
                    ambiental_Frequency_index = geoLocationIndexes.AmbientalIndex;
                    socioEconomic_Financial_Indice = geoLocationIndexes.SocioEconomicIndex;
                    location = geoLocationIndexes.GeoLocation;

                    cfb_coef_CAS_Total = 0;
                    cfb_coef_CFB_Total = 0;
                    cfb_coef_SOG_Total = 0;
                    cfb_coef_PSFO_Total = 0;
                    cfb_coef_SFO_Total = 0;
                    cfb_coef_PS_Total = 0;
                    cfb_coef_Total = 0;

                    // Resetting the record index keeps each record at the same array position on
                    // every location pass, and the second loop relies on this when it reads by
                    // inx_vesselRisk.
                    inx_vesselRisk = 0;

                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        // The cast requires every stored risk to belong to a Vessel. Any other
                        // vehicle throws, the catch at the end logs it, and no location is saved,
                        // because saving happens only after all scoring.
                        Vessel vessel = (Vessel)vesselRisk.VehiclePosition.Vehicle;

                        // Vessels that are not cargo, tanker or fishing use a distance coefficient
                        // of 0.2.
                        Double fcd_coef = 0.2;
                        // The type tests run in the same order as in DetermineVesselRisk: cargo,
                        // then tanker, then fishing.
                        if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Cargo;
                        else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Tanker;
                        else if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Fishing;

                        // The distance to the location centroid, divided by 1852 (metres per
                        // nautical mile), is scaled by the coefficient and later subtracted from
                        // the score. For example, 0.2 × 18520 m / 1852 = 2 index points.
                        distance_Factor[inx_vesselRisk] = (fcd_coef * GPSUtility.CalculateDistanceBetweenGPSCoordinates(vesselRisk.VehiclePosition.GeoPosition, location.Geometry.Centroid)) / 1852;

                        // ShallowWater records fill the collision, port collision and grounding slots.
                        // DeepWater records fill the collision, foundering, drift grounding and
                        // grounding-during-navigation slots. Every other slot is set to 0.
                        if ((vesselRisk.VesselPositionType == VesselRisk.VesselPositionTypes.ShallowWater))
                        {
                            // A shallow record fills the port-collision and grounding slots, which
                            // a deep record sets to 0. The collision slot is the only one both
                            // record types fill.
                            frequencyIndexCollisionShipToShip[inx_vesselRisk] = vesselRisk.FrequencyIndexCollisionShipToShip;
                            frequencyIndexPortCollision[inx_vesselRisk] = vesselRisk.FrequencyIndexPortCollision;
                            frequencyIndexGrounding[inx_vesselRisk] = vesselRisk.FrequencyIndexGrounding;
                            frequencyIndexGroundingDuringNavigation[inx_vesselRisk] = 0;
                            frequencyIndexFoundering[inx_vesselRisk] = 0;
                            frequencyIndexDriftGrounding[inx_vesselRisk] = 0;

                            // Math.Pow(10, index − 6) reverses determineFrequencyIndexValue. For
                            // example, index 2 gives 1e-4. Note that the stored indexes include
                            // severity and the risk factor, so this is not the raw frequency.
                            frequencyIndex_Collision[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexCollisionShipToShip - 6));
                            // frequencyIndex_Founder holds the shallow port-collision value and
                            // frequencyIndex_Grounding holds shallow grounding. The deep branch
                            // sets both to 0.
                            frequencyIndex_Founder[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexPortCollision - 6));
                            frequencyIndex_Grounding[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexGrounding - 6));
                            frequencyIndex_Founderign[inx_vesselRisk] = 0;
                            frequencyIndex_DriftGrounding[inx_vesselRisk] = 0;
                            frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] = 0;

                            // cfb_coef_PSFO and cfb_coef_SFO pair with the port-collision and
                            // grounding slots in the weighted sum, so they carry the shallow
                            // port-collision and grounding severities.
                            cfb_coef_CAS[inx_vesselRisk] = vesselRisk.SeverityIndexCollisionShipToShip;
                            cfb_coef_PSFO[inx_vesselRisk] = vesselRisk.SeverityIndexPortCollision;
                            cfb_coef_SFO[inx_vesselRisk] = vesselRisk.SeverityIndexGrounding;
                            cfb_coef_SOG[inx_vesselRisk] = 0;
                            cfb_coef_CFB[inx_vesselRisk] = 0;
                            cfb_coef_PS[inx_vesselRisk] = 0;
                        }

                        else if ((vesselRisk.VesselPositionType == VesselRisk.VesselPositionTypes.DeepWater))
                        {
                            // A deep record's collision value goes into the same slot as a shallow
                            // record's. Collision scores from both zones therefore end up in one
                            // percentile list.
                            frequencyIndexCollisionShipToShip[inx_vesselRisk] = vesselRisk.FrequencyIndexCollisionShipToShip;
                            frequencyIndexPortCollision[inx_vesselRisk] = 0;
                            frequencyIndexGrounding[inx_vesselRisk] = 0;
                            frequencyIndexGroundingDuringNavigation[inx_vesselRisk] = vesselRisk.FrequencyIndexGroundingDuringNavigation;
                            frequencyIndexFoundering[inx_vesselRisk] = vesselRisk.FrequencyIndexFoundering;
                            frequencyIndexDriftGrounding[inx_vesselRisk] = vesselRisk.FrequencyIndexDriftGrounding;

                            // Both branches convert collision the same way, so shallow and deep
                            // collision contributions to the weighted value are on the same scale.
                            frequencyIndex_Collision[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexCollisionShipToShip - 6));
                            frequencyIndex_Founder[inx_vesselRisk] = 0;
                            frequencyIndex_Grounding[inx_vesselRisk] = 0;
                            // frequencyIndex_Founderign holds deep foundering and is separate from
                            // frequencyIndex_Founder, which holds shallow port collision.
                            frequencyIndex_Founderign[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexFoundering - 6));
                            frequencyIndex_DriftGrounding[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexDriftGrounding - 6));
                            frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexGroundingDuringNavigation - 6));

                            cfb_coef_CAS[inx_vesselRisk] = vesselRisk.SeverityIndexCollisionShipToShip;
                            cfb_coef_PSFO[inx_vesselRisk] = 0;
                            cfb_coef_SFO[inx_vesselRisk] = 0;
                            // cfb_coef_SOG pairs with drift grounding, cfb_coef_CFB with
                            // foundering and cfb_coef_PS with grounding during navigation,
                            // matching the arrays set just above.
                            cfb_coef_SOG[inx_vesselRisk] = vesselRisk.SeverityIndexDriftGrounding;
                            cfb_coef_CFB[inx_vesselRisk] = vesselRisk.SeverityIndexFoundering;
                            cfb_coef_PS[inx_vesselRisk] = vesselRisk.SeverityIndexGroundingDuringNavigation;
                        }
                        else
                        {
                            // A record of neither type keeps whatever slot values it held for the
                            // previous location, and those values are still summed below. For the
                            // first location they are the array defaults of 0.
                            log.Error("GeoRisk Calculation: Vessel (" + vesselRisk.Vessel.UniqueIdentification + ") out of Shallow Waters and Deep Waters");
                        }

                        // These running totals are accumulated but not used in the scoring that
                        // follows.
                        cfb_coef_CAS_Total += frequencyIndex_Collision[inx_vesselRisk];
                        cfb_coef_PSFO_Total += frequencyIndex_Founder[inx_vesselRisk];
                        cfb_coef_SFO_Total += frequencyIndex_Grounding[inx_vesselRisk];
                        cfb_coef_SOG_Total += frequencyIndex_DriftGrounding[inx_vesselRisk];
                        cfb_coef_CFB_Total += frequencyIndex_Founderign[inx_vesselRisk];
                        cfb_coef_PS_Total += frequencyIndex_GroundinDuringNavigation[inx_vesselRisk];

                        cfb_coef_Total += cfb_coef_CAS_Total + cfb_coef_PSFO_Total + cfb_coef_SFO_Total + cfb_coef_SOG_Total + cfb_coef_CFB_Total + cfb_coef_PS_Total;

                        inx_vesselRisk += 1;
                    }

                    // These per-record result arrays are allocated again for each location, so
                    // every slot starts at 0 on each pass.
                    Double[] frequencyIndexCollisionShipToShip_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexPortCollision_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexGrounding_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexDriftGrounding_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexFoundering_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexGroundingDuringNavigation_final = new Double[vesselRisks_Lenght];
                    Double[] vesselFinalFrequencyGeoLocation = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexSum = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndex = new Double[vesselRisks_Lenght];

                    // The percentile lists are also new for each location, so one location's
                    // scores never enter another location's percentiles.
                    List<Object> riskVesselDeep_SCT = new List<Object>();
                    List<Object> riskVesselDeep_PCT = new List<Object>();
                    List<Object> riskVesselDeep_GT = new List<Object>();
                    List<Object> riskVesselShallow_GDN = new List<Object>();
                    List<Object> riskVesselShallow_DG = new List<Object>();
                    List<Object> riskVesselShallow_F = new List<Object>();
                    List<Object> riskVesselGeoP_SDN = new List<Object>();

                    // The second pass walks vesselRisks in the same order as the first, so
                    // inx_vesselRisk reaches the slots that were filled for the same record.
                    inx_vesselRisk = 0;

                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        // position is read only so it can be attached to the per-record view.
                        VehiclePosition position = vesselRisk.VehiclePosition;

                        // The sum gains the stored collision, port-collision, grounding,
                        // foundering and grounding-during-navigation indexes below. Each is
                        // counted whether or not its guard passed, so a slot with zero severity
                        // still adds to the denominator.
                        frequencyIndexSum[inx_vesselRisk] = 0;

                        // A per-accident score is computed only when both its frequency index and
                        // its severity are non-zero. It is index + environmental + socio-economic
                        // + severity − distance factor, floored at 0.
                        if (frequencyIndexCollisionShipToShip[inx_vesselRisk] != 0)
                            if (cfb_coef_CAS[inx_vesselRisk] != 0)
                                frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = Math.Max(0, frequencyIndexCollisionShipToShip[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_CAS[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = 0;
                        // frequencyIndexSum adds the index values, not frequencies, and serves as
                        // the denominator of the weighted mean below.
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexCollisionShipToShip[inx_vesselRisk];

                        // Example: a stored index of 5 with severity 4, at a location that adds
                        // 3.5, with a distance factor of 2, scores max(0, 5 + 3.5 + 4 − 2) = 10.5.
                        // These scores are floored at 0 but never capped at 8.
                        if (frequencyIndexPortCollision[inx_vesselRisk] != 0)
                            if (cfb_coef_PSFO[inx_vesselRisk] != 0)
                                frequencyIndexPortCollision_final[inx_vesselRisk] = Math.Max(0, vesselRisk.FrequencyIndexPortCollision + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_PSFO[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexPortCollision_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexPortCollision_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexPortCollision[inx_vesselRisk];

                        // Example: with fcd_coef 0.2, a record 100 nautical miles from the
                        // centroid has a distance factor of 20. Its score is then 0 unless the
                        // index, the severity and the location's two indexes together exceed 20.
                        if (frequencyIndexGrounding[inx_vesselRisk] != 0)
                            if (cfb_coef_SFO[inx_vesselRisk] != 0)
                                frequencyIndexGrounding_final[inx_vesselRisk] = Math.Max(0, frequencyIndexGrounding[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_SFO[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexGrounding_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexGrounding_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexGrounding[inx_vesselRisk];

                        // The foundering and grounding-during-navigation slots are filled from
                        // deep records and set to 0 for shallow ones, so shallow records always
                        // score 0 in both.
                        if (frequencyIndexFoundering[inx_vesselRisk] != 0)
                            if (cfb_coef_CFB[inx_vesselRisk] != 0)
                                frequencyIndexFoundering_final[inx_vesselRisk] = Math.Max(0, frequencyIndexFoundering[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_CFB[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexFoundering_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexFoundering_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexFoundering[inx_vesselRisk];

                        // Grounding during navigation is guarded by cfb_coef_PS, which holds the
                        // deep record's severity for that slot.
                        if (frequencyIndexGroundingDuringNavigation[inx_vesselRisk] != 0)
                            if (cfb_coef_PS[inx_vesselRisk] != 0)
                                frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = Math.Max(0, frequencyIndexGroundingDuringNavigation[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_PS[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = 0;
                        // For a shallow record the sum is collision + port collision + grounding.
                        // For a deep record it is collision + foundering + grounding during
                        // navigation.
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexGroundingDuringNavigation[inx_vesselRisk];

                        // This is a severity-weighted value: Σ(10^(index−6) · severity) / Σ index.
                        // A sum of 0 yields 0 instead of dividing by zero.
                        if (frequencyIndexSum[inx_vesselRisk] > 0)
                        {
                            // Example: a shallow record with stored indexes 4, 3 and 5 and
                            // severities 4, 3.6 and 4.4 gives (0.01·4 + 0.001·3.6 + 0.1·4.4) / 12
                            // ≈ 0.040. With a location adding 3.5 and a distance factor of 2, its
                            // overall score below is (log10 12 + 6) + 3.5 − 2 + 0.040 ≈ 7.08 +
                            // 1.54 ≈ 8.62.
                            frequencyIndex[inx_vesselRisk] = ((frequencyIndex_Collision[inx_vesselRisk] * cfb_coef_CAS[inx_vesselRisk]) +
                                                            (frequencyIndex_Founder[inx_vesselRisk] * cfb_coef_PSFO[inx_vesselRisk]) +
                                                            (frequencyIndex_Grounding[inx_vesselRisk] * cfb_coef_SFO[inx_vesselRisk]) +
                                                            (frequencyIndex_DriftGrounding[inx_vesselRisk] * cfb_coef_SOG[inx_vesselRisk]) +
                                                            (frequencyIndex_Founderign[inx_vesselRisk] * cfb_coef_CFB[inx_vesselRisk]) +
                                                            (frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] * cfb_coef_PS[inx_vesselRisk]))
                                                            / frequencyIndexSum[inx_vesselRisk];
                        }
                        else
                        {
                            // A sum of 0 means every counted index is 0. The log conversion then
                            // yields 0 as well, so the overall score below is 0 whatever this
                            // value is.
                            frequencyIndex[inx_vesselRisk] = 0;
                        }

                        // Here the sum of index values is passed through the log conversion again.
                        // For example, a sum of 10 gives log10(10) + 6 = 7.
                        if (determineFrequencyIndexValue(frequencyIndexSum[inx_vesselRisk]) != 0)
                            if (frequencyIndex[inx_vesselRisk] != 0)
                                vesselFinalFrequencyGeoLocation[inx_vesselRisk] = Math.Max(0, determineFrequencyIndexValue(frequencyIndexSum[inx_vesselRisk]) + ambiental_Frequency_index + socioEconomic_Financial_Indice - distance_Factor[inx_vesselRisk] + frequencyIndex[inx_vesselRisk]);
                            else
                                vesselFinalFrequencyGeoLocation[inx_vesselRisk] = 0;
                        else
                            vesselFinalFrequencyGeoLocation[inx_vesselRisk] = 0;

                        // Only vessels above Min_VesselGeoLocationRisk enter this per-vessel view
                        // list. The list is built but not saved or returned by this method.
                        if (vesselFinalFrequencyGeoLocation[inx_vesselRisk] > Configuration.CurrentConfiguration.Min_VesselGeoLocationRisk)
                            vesselGeoLocationRiskView.Add(new VesselGeoLocationRiskView(location, frequencyIndexCollisionShipToShip_final[inx_vesselRisk], frequencyIndexPortCollision_final[inx_vesselRisk], frequencyIndexGrounding_final[inx_vesselRisk], frequencyIndexDriftGrounding_final[inx_vesselRisk], frequencyIndexFoundering_final[inx_vesselRisk], frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk], vesselFinalFrequencyGeoLocation[inx_vesselRisk], distance_Factor[inx_vesselRisk], position, vesselRisk.DateTimeOfRisk, "0"));

                        // Only positive scores enter the percentile lists. Locations with no
                        // contributing vessels therefore get a percentile of 0.
                        if (frequencyIndexCollisionShipToShip_final[inx_vesselRisk] > 0)
                            riskVesselDeep_SCT.Add(frequencyIndexCollisionShipToShip_final[inx_vesselRisk]);
                        // Port-collision scores come only from shallow records, because only they
                        // set that slot.
                        if (frequencyIndexPortCollision_final[inx_vesselRisk] > 0)
                            riskVesselDeep_PCT.Add(frequencyIndexPortCollision_final[inx_vesselRisk]);
                        if (frequencyIndexGrounding_final[inx_vesselRisk] > 0)
                            riskVesselDeep_GT.Add(frequencyIndexGrounding_final[inx_vesselRisk]);

                        if (frequencyIndexDriftGrounding_final[inx_vesselRisk] > 0)
                            riskVesselShallow_DG.Add(frequencyIndexDriftGrounding_final[inx_vesselRisk]);
                        // Foundering and grounding-during-navigation scores come only from deep
                        // records.
                        if (frequencyIndexFoundering_final[inx_vesselRisk] > 0)
                            riskVesselShallow_F.Add(frequencyIndexFoundering_final[inx_vesselRisk]);
                        if (frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] > 0)
                            riskVesselShallow_GDN.Add(frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk]);

                        // riskVesselGeoP_SDN collects each record's overall score, and these
                        // become the location's final value.
                        if (vesselFinalFrequencyGeoLocation[inx_vesselRisk] > 0)
                            riskVesselGeoP_SDN.Add(vesselFinalFrequencyGeoLocation[inx_vesselRisk]);

                        inx_vesselRisk += 1;
                    }

                    // Percentile is read from configuration on a 0–100 scale. GetPercentile
                    // divides it by 100.
                    Double riskPercentil = Configuration.CurrentConfiguration.Percentile;
                    // Example: collision scores of 6, 8, 9 and 10 with Percentile 75 give t = 1 +
                    // 3·0.75 = 3.25, so the value is 9 + (10 − 9)·0.25 = 9.25.
                    frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_SCT, riskPercentil);
                    frequencyIndex_PortCollision_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_PCT, riskPercentil);
                    frequencyIndex_Grounding_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_GT, riskPercentil);

                    frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_DG, riskPercentil);
                    frequencyIndex_Foundering_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_F, riskPercentil);
                    frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_GDN, riskPercentil);

                    // The location's overall value is a percentile of the per-record overall
                    // scores. It is not combined from the per-accident percentiles above.
                    finalFrequencyGeoLocation[inx_geoLocationIndexes] = GetPercentile(riskVesselGeoP_SDN, riskPercentil);

                    geoLocationsRiskView.Add(new GeoLocationRiskView(location, finalFrequencyGeoLocation[inx_geoLocationIndexes], frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes], frequencyIndex_PortCollision_final[inx_geoLocationIndexes], frequencyIndex_Grounding_final[inx_geoLocationIndexes], frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes], frequencyIndex_Foundering_final[inx_geoLocationIndexes], frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes]));
                    // This index must advance exactly once per location, so the save loop below
                    // can read the arrays by position.
                    inx_geoLocationIndexes += 1;
                }

                // Results are matched to locations by position: the i-th active GeoLocation
                // receives the i-th entry computed from geoLocationsIndexes. Both queries must
                // return the same locations in the same order and count.
                inx_geoLocationIndexes = 0;

                // A new session is opened only for saving, after all scoring has finished, so a
                // failure during scoring saves nothing.
                using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    log.Info("Saving GeoLocation Risk: Start");
                    // If geoLocations has more entries than geoLocationsIndexes, the array read
                    // for the first extra entry throws, and the catch logs it after the earlier
                    // entries were already passed to Save. If it has fewer entries, the trailing
                    // results are not saved.
                    foreach (GeoLocation geoLocation in geoLocations)
                    {
                        // Each save is stamped with the current time, not the time of the vessel
                        // positions.
                        session.Save(new GeoLocationRisk(DateTime.Now,
                                                           geoLocation,
                                                           finalFrequencyGeoLocation[inx_geoLocationIndexes],
                                                           frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes],
                                                           frequencyIndex_PortCollision_final[inx_geoLocationIndexes],
                                                           frequencyIndex_Grounding_final[inx_geoLocationIndexes],
                                                           frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes],
                                                           frequencyIndex_Foundering_final[inx_geoLocationIndexes],
                                                           frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes]));
                        inx_geoLocationIndexes += 1;
                    }
                    log.Info("Saving GeoLocation Risk: End");
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the parameterless caller goes on to
                // write its finish message.
                log.Error("Spill Generic Risk Calculation: Error somewhere!! Step: " + step.ToString() + " ", e);
            }
        }

        /// <summary>
        /// Computes a percentile by linear interpolation between 1-based ranks, and sorts
        /// RiskValues in place. For example, [1,2,3,4] at 50 gives t = 2.5, f = 2, c = 3, and a
        /// result of 2 + (3 − 2)·0.5 = 2.5.
        /// </summary>
        private static Double GetPercentile(List<Object> RiskValues, Double Percentile)
        {
            // The list holds boxed Double values only, so the default comparer orders them
            // numerically.
            RiskValues.Sort();

            // Percentile must be on the 0–100 scale. A value of 0.5 here would become 0.005 and
            // select a value near the minimum.
            Percentile /= 100;
            // For an empty list, t ≤ 1 and no rank is matched, so the result is 0. A single value
            // returns that value. At 100, t equals Count and the last value is returned.
            Double t = 1 + (RiskValues.Count - 1) * Percentile;
            // Floor and the +1 give the two neighbouring 1-based ranks around t. Example: five
            // sorted values 1, 3, 5, 7, 9 at 90 give t = 1 + 4·0.9 = 4.6, f = 4 and c = 5.
            Int32 f = Convert.ToInt32(Math.Floor(t));
            Int32 c = f + 1;

            // fR and cR start at 0, and that is what is returned when no rank matches. This
            // happens for an empty list, and also when t is at least Count + 1, as with a
            // percentile well above 100.
            Double fR = 0d;
            Double cR = 0d;
            Int32 i = 0;

            // The loop finds the f-th and c-th values by counting through the sorted list. In the
            // five-value example, i = 3 sets fR and cR to 7, then i = 4 sets cR to 9 and stops.
            foreach (Double RiskValue in RiskValues)
            {
                // When t is an exact rank, c runs past the end and cR keeps fR's value, so the
                // interpolation adds nothing.
                if (i == f - 1)
                {
                    fR = RiskValue;
                    cR = RiskValue;
                }
                else if (i == c - 1)
                {
                    cR = RiskValue;
                    break;
                }
                i++;
            }

            // In the five-value example, RP = 7 + (9 − 7)·0.6 = 8.2.
            Double RP = fR + (cR - fR) * (t - f);
            return RP;

        }

        /// <summary>
        /// Returns the key of the first band where ValueMin ≤ value &lt; ValueMax, so the upper
        /// bound is exclusive. It returns 0 when no band matches, and callers multiply by that 0.
        /// </summary>
        public static Double GetValueFromListRelationKeyFromTo(IList<RelationKeyFromTo> list, Double value)
        {
            // The list is scanned in stored order and the first matching band wins, so overlapping
            // bands resolve in favour of the earlier one. Example: with bands [0, 5) → 0.5 and [5,
            // 10) → 1.2, a value of 5 gives 1.2 and a value of 10 gives 0.
            foreach (RelationKeyFromTo relation in list)
            {
                if (relation.ValueMin <= value && relation.ValueMax > value)
                    return relation.ValueKey;
            }
            // A NaN value fails every comparison, so it also reaches this 0.
            return 0;
        }

        /// <summary>
        /// Scores the given positions against every active location and returns the per-vessel
        /// views without saving anything. It returns null on any exception.
        /// </summary>
        public static IList<VesselGeoLocationRiskView> DetermineCoastPollutionNonModelledRisk(IList<VehiclePosition> positions)
        {
            ILog log = Logger.GetLogger();
            log.Debug("Risk Calculation (Coast Pollution Non-Modelled): Vessel (Start)");

            Int32 step = 0;

            try
            {
                // vesselRisks ends up with only records whose position ID was passed in. Positions
                // without a stored risk are simply absent from the result.
                IList<VesselRisk> vesselRisks = new List<VesselRisk>();
                IList<GeoLocation> geoLocations;
                IList<GeoLocationIndexes> geoLocationsIndexes;

                using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    IGarsazaDAL garsazaDAL = new GarsazaDAL(session);

                    geoLocations = garsazaDAL.GeoLocation.GetAllActiveGeoLocation();
                    // Locations are scored in the order this query returns them, and that order
                    // fixes the order of the returned views.
                    geoLocationsIndexes = garsazaDAL.GeoLocationIndexes.GetAllActiveGeoLocation();

                    // Risks are first fetched by the ID range from Min to Max, then filtered to
                    // the exact IDs given, because the range can include positions that were not
                    // passed in. An empty positions list makes Min throw, and the method returns
                    // null.
                    IList<VesselRisk> vesselRisksNota = garsazaDAL.VesselRisk.GetVesselRisksByVehiclePosition(positions.Min(p => p.ID), positions.Max(p => p.ID));

                    // positionsIDs is a list, so each Contains call scans it. With k positions and
                    // r fetched records the filter makes up to k·r comparisons.
                    IList<long> positionsIDs = positions.Select(p => p.ID).ToList();

                    foreach (VesselRisk vesselRisk in vesselRisksNota)
                        if (positionsIDs.Contains(vesselRisk.VehiclePosition.ID))
                        {
                            // A position with more than one stored risk contributes each of them,
                            // so it can appear several times per location in the result.
                            vesselRisks.Add(vesselRisk);
                        }
                }

                IList<GeoLocationRiskView> geoLocationsRiskView = new List<GeoLocationRiskView>();
                IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView = new List<VesselGeoLocationRiskView>();

                Double ambiental_Frequency_index = 0d;
                Double socioEconomic_Financial_Indice = 0d;
                GeoLocation location = null;
                // From here the scoring follows the stored variant step by step: per-record slots
                // by water type, guarded per-accident scores, the weighted value and the overall
                // score, then percentiles per location. When no given position has a stored risk,
                // every per-record array is empty and each location adds no views.
                Int32 vesselRisks_Lenght = vesselRisks.Count;
                Int32 geolIndexes_Lenght = geoLocationsIndexes.Count;

                Double[] frequencyIndex_Collision = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Founder = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Grounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_DriftGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Founderign = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_GroundinDuringNavigation = new Double[vesselRisks_Lenght];

                Double[] frequencyIndexCollisionShipToShip = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexPortCollision = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexDriftGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexFoundering = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexGroundingDuringNavigation = new Double[vesselRisks_Lenght];

                Double[] cfb_coef_CAS = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_CFB = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_SOG = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_PSFO = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_SFO = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_PS = new Double[vesselRisks_Lenght];

                Double cfb_coef_CAS_Total = 0;
                Double cfb_coef_CFB_Total = 0;
                Double cfb_coef_SOG_Total = 0;
                Double cfb_coef_PSFO_Total = 0;
                Double cfb_coef_SFO_Total = 0;
                Double cfb_coef_PS_Total = 0;
                Double cfb_coef_Total = 0;

                Double[] distance_Factor = new Double[vesselRisks_Lenght];
                Double[] distance = new Double[vesselRisks_Lenght];
                Int32 inx_vesselRisk = 0;
                Double[] finalFrequencyGeoLocation = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_Grounding_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_CollisionShipToShip_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_PortCollision_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_DriftGrounding_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_Foundering_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_GroundingDuringNavigation_final = new Double[geolIndexes_Lenght];
                Int32 inx_geoLocationIndexes = 0;

                foreach (GeoLocationIndexes geoLocationIndexes in geoLocationsIndexes)
                {
                    // Each location's own indexes are added to every guarded score for that
                    // location. Two locations that differ only in these indexes therefore shift
                    // all their record scores by the same amount.
                    ambiental_Frequency_index = geoLocationIndexes.AmbientalIndex;
                    socioEconomic_Financial_Indice = geoLocationIndexes.SocioEconomicIndex;
                    location = geoLocationIndexes.GeoLocation;

                    cfb_coef_CAS_Total = 0;
                    cfb_coef_CFB_Total = 0;
                    cfb_coef_SOG_Total = 0;
                    cfb_coef_PSFO_Total = 0;
                    cfb_coef_SFO_Total = 0;
                    cfb_coef_PS_Total = 0;
                    cfb_coef_Total = 0;

                    inx_vesselRisk = 0;

                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        // A non-Vessel vehicle throws here, and the method then returns null
                        // rather than a partial list.
                        Vessel vessel = (Vessel)vesselRisk.VehiclePosition.Vehicle;

                        // 0.2 is the fallback distance coefficient for vessel types outside the
                        // three configured ones.
                        Double fcd_coef = 0.2;
                        if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Cargo;
                        else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Tanker;
                        else if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Fishing;

                        // The penalty grows linearly with the distance to the location's centroid
                        // only, so the location's shape and extent do not affect it.
                        distance_Factor[inx_vesselRisk] = (fcd_coef * GPSUtility.CalculateDistanceBetweenGPSCoordinates(vesselRisk.VehiclePosition.GeoPosition, location.Geometry.Centroid)) / 1852;

                        if ((vesselRisk.VesselPositionType == VesselRisk.VesselPositionTypes.ShallowWater))
                        {
                            frequencyIndexCollisionShipToShip[inx_vesselRisk] = vesselRisk.FrequencyIndexCollisionShipToShip;
                            frequencyIndexPortCollision[inx_vesselRisk] = vesselRisk.FrequencyIndexPortCollision;
                            frequencyIndexGrounding[inx_vesselRisk] = vesselRisk.FrequencyIndexGrounding;
                            frequencyIndexGroundingDuringNavigation[inx_vesselRisk] = 0;
                            frequencyIndexFoundering[inx_vesselRisk] = 0;
                            frequencyIndexDriftGrounding[inx_vesselRisk] = 0;

                            // Converting back with 10^(index − 6) turns a stored 5 into 0.1 and a
                            // stored 3 into 0.001.
                            frequencyIndex_Collision[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexCollisionShipToShip - 6));
                            frequencyIndex_Founder[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexPortCollision - 6));
                            frequencyIndex_Grounding[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexGrounding - 6));
                            frequencyIndex_Founderign[inx_vesselRisk] = 0;
                            frequencyIndex_DriftGrounding[inx_vesselRisk] = 0;
                            frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] = 0;

                            // The severities are copied from the record as stored. Nothing here
                            // recomputes them from the vessel's current deadweight or type.
                            cfb_coef_CAS[inx_vesselRisk] = vesselRisk.SeverityIndexCollisionShipToShip;
                            cfb_coef_PSFO[inx_vesselRisk] = vesselRisk.SeverityIndexPortCollision;
                            cfb_coef_SFO[inx_vesselRisk] = vesselRisk.SeverityIndexGrounding;
                            cfb_coef_SOG[inx_vesselRisk] = 0;
                            cfb_coef_CFB[inx_vesselRisk] = 0;
                            cfb_coef_PS[inx_vesselRisk] = 0;
                        }

                        else if ((vesselRisk.VesselPositionType == VesselRisk.VesselPositionTypes.DeepWater))
                        {
                            // For a deep record only the collision slot overlaps with shallow
                            // records, and port collision and grounding are zeroed.
                            frequencyIndexCollisionShipToShip[inx_vesselRisk] = vesselRisk.FrequencyIndexCollisionShipToShip;
                            frequencyIndexPortCollision[inx_vesselRisk] = 0;
                            frequencyIndexGrounding[inx_vesselRisk] = 0;
                            frequencyIndexGroundingDuringNavigation[inx_vesselRisk] = vesselRisk.FrequencyIndexGroundingDuringNavigation;
                            frequencyIndexFoundering[inx_vesselRisk] = vesselRisk.FrequencyIndexFoundering;
                            frequencyIndexDriftGrounding[inx_vesselRisk] = vesselRisk.FrequencyIndexDriftGrounding;

                            frequencyIndex_Collision[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexCollisionShipToShip - 6));
                            frequencyIndex_Founder[inx_vesselRisk] = 0;
                            frequencyIndex_Grounding[inx_vesselRisk] = 0;
                            frequencyIndex_Founderign[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexFoundering - 6));
                            frequencyIndex_DriftGrounding[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexDriftGrounding - 6));
                            frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexGroundingDuringNavigation - 6));

                            cfb_coef_CAS[inx_vesselRisk] = vesselRisk.SeverityIndexCollisionShipToShip;
                            cfb_coef_PSFO[inx_vesselRisk] = 0;
                            cfb_coef_SFO[inx_vesselRisk] = 0;
                            cfb_coef_SOG[inx_vesselRisk] = vesselRisk.SeverityIndexDriftGrounding;
                            cfb_coef_CFB[inx_vesselRisk] = vesselRisk.SeverityIndexFoundering;
                            cfb_coef_PS[inx_vesselRisk] = vesselRisk.SeverityIndexGroundingDuringNavigation;
                        }
                        else
                        {
                            // Each record keeps its array index across locations. A record of
                            // neither type therefore has zero slots on every pass and scores 0 for
                            // every location, while this error is logged once per location.
                            log.Error("GeoRisk Calculation: Vessel (" + vesselRisk.Vessel.UniqueIdentification + ") out of Shallow Waters and Deep Waters");
                        }

                        cfb_coef_CAS_Total += frequencyIndex_Collision[inx_vesselRisk];
                        cfb_coef_PSFO_Total += frequencyIndex_Founder[inx_vesselRisk];
                        cfb_coef_SFO_Total += frequencyIndex_Grounding[inx_vesselRisk];
                        cfb_coef_SOG_Total += frequencyIndex_DriftGrounding[inx_vesselRisk];
                        cfb_coef_CFB_Total += frequencyIndex_Founderign[inx_vesselRisk];
                        cfb_coef_PS_Total += frequencyIndex_GroundinDuringNavigation[inx_vesselRisk];

                        cfb_coef_Total += cfb_coef_CAS_Total + cfb_coef_PSFO_Total + cfb_coef_SFO_Total + cfb_coef_SOG_Total + cfb_coef_CFB_Total + cfb_coef_PS_Total;

                        inx_vesselRisk += 1;
                    }

                    // Result arrays and percentile lists are recreated for every location, so no
                    // value carries over from one location to the next.
                    Double[] frequencyIndexCollisionShipToShip_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexPortCollision_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexGrounding_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexDriftGrounding_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexFoundering_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexGroundingDuringNavigation_final = new Double[vesselRisks_Lenght];
                    Double[] vesselFinalFrequencyGeoLocation = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexSum = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndex = new Double[vesselRisks_Lenght];

                    // Each list collects one slot's positive scores across records for this
                    // location. GetPercentile sorts it in place.
                    List<Object> riskVesselDeep_SCT = new List<Object>();
                    List<Object> riskVesselDeep_PCT = new List<Object>();
                    List<Object> riskVesselDeep_GT = new List<Object>();
                    List<Object> riskVesselShallow_GDN = new List<Object>();
                    List<Object> riskVesselShallow_DG = new List<Object>();
                    List<Object> riskVesselShallow_F = new List<Object>();
                    List<Object> riskVesselGeoP_SDN = new List<Object>();

                    inx_vesselRisk = 0;

                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        VehiclePosition position = vesselRisk.VehiclePosition;

                        // The sum collects the stored collision, port-collision, grounding,
                        // foundering and grounding-during-navigation indexes. Each is counted even
                        // where its severity is 0 and its score stays 0.
                        frequencyIndexSum[inx_vesselRisk] = 0;

                        // A score is 0 when either its stored index or its severity is 0. For
                        // example, a deep fishing record has zero severities and so scores 0 in
                        // every slot.
                        if (frequencyIndexCollisionShipToShip[inx_vesselRisk] != 0)
                            if (cfb_coef_CAS[inx_vesselRisk] != 0)
                                frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = Math.Max(0, frequencyIndexCollisionShipToShip[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_CAS[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexCollisionShipToShip[inx_vesselRisk];

                        // The port-collision score adds the record's stored value. That equals the
                        // slot value for the shallow records that pass the guard.
                        if (frequencyIndexPortCollision[inx_vesselRisk] != 0)
                            if (cfb_coef_PSFO[inx_vesselRisk] != 0)
                                frequencyIndexPortCollision_final[inx_vesselRisk] = Math.Max(0, vesselRisk.FrequencyIndexPortCollision + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_PSFO[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexPortCollision_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexPortCollision_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexPortCollision[inx_vesselRisk];

                        // Grounding here is the shallow grounding slot. Deep records carry their
                        // groundings in the drift and navigation slots instead.
                        if (frequencyIndexGrounding[inx_vesselRisk] != 0)
                            if (cfb_coef_SFO[inx_vesselRisk] != 0)
                                frequencyIndexGrounding_final[inx_vesselRisk] = Math.Max(0, frequencyIndexGrounding[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_SFO[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexGrounding_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexGrounding_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexGrounding[inx_vesselRisk];

                        // Foundering, like grounding during navigation, is scored only for deep
                        // records, because shallow records leave both slots at 0.
                        if (frequencyIndexFoundering[inx_vesselRisk] != 0)
                            if (cfb_coef_CFB[inx_vesselRisk] != 0)
                                frequencyIndexFoundering_final[inx_vesselRisk] = Math.Max(0, frequencyIndexFoundering[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_CFB[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexFoundering_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexFoundering_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexFoundering[inx_vesselRisk];

                        if (frequencyIndexGroundingDuringNavigation[inx_vesselRisk] != 0)
                            if (cfb_coef_PS[inx_vesselRisk] != 0)
                                frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = Math.Max(0, frequencyIndexGroundingDuringNavigation[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_PS[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexGroundingDuringNavigation[inx_vesselRisk];

                        // The numerator weights each 10^(index − 6) by its severity. A slot with
                        // index 6 counts with its full severity, and one with index 4 counts with
                        // a hundredth of it.
                        if (frequencyIndexSum[inx_vesselRisk] > 0)
                        {
                            frequencyIndex[inx_vesselRisk] = ((frequencyIndex_Collision[inx_vesselRisk] * cfb_coef_CAS[inx_vesselRisk]) +
                                                            (frequencyIndex_Founder[inx_vesselRisk] * cfb_coef_PSFO[inx_vesselRisk]) +
                                                            (frequencyIndex_Grounding[inx_vesselRisk] * cfb_coef_SFO[inx_vesselRisk]) +
                                                            (frequencyIndex_DriftGrounding[inx_vesselRisk] * cfb_coef_SOG[inx_vesselRisk]) +
                                                            (frequencyIndex_Founderign[inx_vesselRisk] * cfb_coef_CFB[inx_vesselRisk]) +
                                                            (frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] * cfb_coef_PS[inx_vesselRisk]))
                                                            / frequencyIndexSum[inx_vesselRisk];
                        }
                        else
                        {
                            frequencyIndex[inx_vesselRisk] = 0;
                        }

                        // The index sum passes through log10 + 6 and the 0..8 clamp, so any sum of
                        // 100 or more is capped at 8, since log10(100) + 6 = 8.
                        if (determineFrequencyIndexValue(frequencyIndexSum[inx_vesselRisk]) != 0)
                            if (frequencyIndex[inx_vesselRisk] != 0)
                                vesselFinalFrequencyGeoLocation[inx_vesselRisk] = Math.Max(0, determineFrequencyIndexValue(frequencyIndexSum[inx_vesselRisk]) + ambiental_Frequency_index + socioEconomic_Financial_Indice - distance_Factor[inx_vesselRisk] + frequencyIndex[inx_vesselRisk]);
                            else
                                vesselFinalFrequencyGeoLocation[inx_vesselRisk] = 0;
                        else
                            vesselFinalFrequencyGeoLocation[inx_vesselRisk] = 0;

                        // Unlike the stored variant, every non-zero score is kept, with no
                        // configured minimum, and each view is labelled with the vessel's MMSI.
                        if (vesselFinalFrequencyGeoLocation[inx_vesselRisk] != 0)
                            vesselGeoLocationRiskView.Add(new VesselGeoLocationRiskView(location, frequencyIndexCollisionShipToShip_final[inx_vesselRisk], frequencyIndexPortCollision_final[inx_vesselRisk], frequencyIndexGrounding_final[inx_vesselRisk], frequencyIndexDriftGrounding_final[inx_vesselRisk], frequencyIndexFoundering_final[inx_vesselRisk], frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk], vesselFinalFrequencyGeoLocation[inx_vesselRisk], distance_Factor[inx_vesselRisk], position, vesselRisk.DateTimeOfRisk, ((Vessel)vesselRisk.VehiclePosition.Vehicle).MMSI));

                        if (frequencyIndexCollisionShipToShip_final[inx_vesselRisk] > 0)
                            riskVesselDeep_SCT.Add(frequencyIndexCollisionShipToShip_final[inx_vesselRisk]);
                        if (frequencyIndexPortCollision_final[inx_vesselRisk] > 0)
                            riskVesselDeep_PCT.Add(frequencyIndexPortCollision_final[inx_vesselRisk]);
                        if (frequencyIndexGrounding_final[inx_vesselRisk] > 0)
                            riskVesselDeep_GT.Add(frequencyIndexGrounding_final[inx_vesselRisk]);

                        if (frequencyIndexDriftGrounding_final[inx_vesselRisk] > 0)
                            riskVesselShallow_DG.Add(frequencyIndexDriftGrounding_final[inx_vesselRisk]);
                        if (frequencyIndexFoundering_final[inx_vesselRisk] > 0)
                            riskVesselShallow_F.Add(frequencyIndexFoundering_final[inx_vesselRisk]);
                        if (frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] > 0)
                            riskVesselShallow_GDN.Add(frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk]);

                        if (vesselFinalFrequencyGeoLocation[inx_vesselRisk] > 0)
                            riskVesselGeoP_SDN.Add(vesselFinalFrequencyGeoLocation[inx_vesselRisk]);

                        inx_vesselRisk += 1;
                    }

                    Double riskPercentil = Configuration.CurrentConfiguration.Percentile;
                    frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_SCT, riskPercentil);
                    frequencyIndex_PortCollision_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_PCT, riskPercentil);
                    frequencyIndex_Grounding_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_GT, riskPercentil);

                    frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_DG, riskPercentil);
                    frequencyIndex_Foundering_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_F, riskPercentil);
                    frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_GDN, riskPercentil);

                    finalFrequencyGeoLocation[inx_geoLocationIndexes] = GetPercentile(riskVesselGeoP_SDN, riskPercentil);

                    geoLocationsRiskView.Add(new GeoLocationRiskView(location, finalFrequencyGeoLocation[inx_geoLocationIndexes], frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes], frequencyIndex_PortCollision_final[inx_geoLocationIndexes], frequencyIndex_Grounding_final[inx_geoLocationIndexes], frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes], frequencyIndex_Foundering_final[inx_geoLocationIndexes], frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes]));
                    inx_geoLocationIndexes += 1;
                }

                inx_geoLocationIndexes = 0;

                // The list holds one view per location and per scored record with an overall score
                // above 0, ordered by location and then by record. An empty list means no given
                // position had a stored risk that scored above 0 at any active location.
                return vesselGeoLocationRiskView;

            }
            catch (Exception e)
            {
                log.Error("Spill Generic Risk Calculation: Error somewhere!! Step: " + step.ToString() + " ", e);
                // Returning null rather than an empty list keeps a failure, such as an empty
                // positions list, distinct from a run that found no scores.
                return null;

            }
        }

        /// <summary>
        /// This is the same scoring as the positions-only overload, restricted to the locations
        /// listed in geoLocationsViews. Results are returned and nothing is saved.
        /// </summary>
        public static IList<VesselGeoLocationRiskView> DetermineCoastPollutionNonModelledRisk(IList<GeoLocationView> geoLocationsViews, IList<VehiclePosition> positions)
        {
            ILog log = Logger.GetLogger();
            log.Debug("Risk Calculation (Coast Pollution Non-Modelled): Vessel (Start)");

            Int32 step = 0;

            try
            {
                // Vessel risks are fetched and filtered as in the positions-only overload. The
                // index rows are then narrowed to the requested locations in the same session.
                IList<VesselRisk> vesselRisks = new List<VesselRisk>();
                IList<GeoLocationIndexes> geoLocationsIndexes = new List<GeoLocationIndexes>();

                using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    IGarsazaDAL garsazaDAL = new GarsazaDAL(session);

                    // positions.Min runs before the views are examined, so an empty positions list
                    // returns null even when locations are given.
                    IList<VesselRisk> vesselRisksNota = garsazaDAL.VesselRisk.GetVesselRisksByVehiclePosition(positions.Min(p => p.ID), positions.Max(p => p.ID));

                    IList<long> positionsIDs = positions.Select(p => p.ID).ToList();

                    foreach (VesselRisk vesselRisk in vesselRisksNota)
                        if (positionsIDs.Contains(vesselRisk.VehiclePosition.ID))
                        {
                            vesselRisks.Add(vesselRisk);
                        }

                    // All active index rows are loaded once and then searched in memory for each
                    // requested location.
                    IList<GeoLocationIndexes> geoLocationsIndexesAll = garsazaDAL.GeoLocationIndexes.GetAllActiveGeoLocation();
                    // geoLocationsIDs records which view IDs were already handled. It is a list,
                    // so each Contains call scans it.
                    IList<Int64> geoLocationsIDs = new List<Int64>();

                    foreach (GeoLocationView geoLoc in geoLocationsViews)
                    {
                        // Repeated location IDs in the views are used only once.
                        if (!geoLocationsIDs.Contains(geoLoc.ID))
                        {
                            geoLocationsIDs.Add(geoLoc.ID);
                            // SingleOrDefault throws when more than one index row shares the ID.
                            // When there is none, a null entry is added, and reading it in the
                            // loop below throws, so the method returns null.
                            GeoLocationIndexes geoLocationIndexes = geoLocationsIndexesAll.Where(g => g.GeoLocation.ID == geoLoc.ID).SingleOrDefault();
                            // Index rows are appended in the order the views list them, so the
                            // returned views follow the caller's location order rather than the
                            // query's.
                            geoLocationsIndexes.Add(geoLocationIndexes);
                        }
                    }
                }

                IList<GeoLocationRiskView> geoLocationsRiskView = new List<GeoLocationRiskView>();
                IList<VesselGeoLocationRiskView> vesselGeoLocationRiskView = new List<VesselGeoLocationRiskView>();

                Double ambiental_Frequency_index = 0d;
                Double socioEconomic_Financial_Indice = 0d;
                GeoLocation location = null;
                Int32 vesselRisks_Lenght = vesselRisks.Count;
                // With no views this count is 0, the location loop does not run, and an empty list
                // is returned.
                Int32 geolIndexes_Lenght = geoLocationsIndexes.Count;

                Double[] frequencyIndex_Collision = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Founder = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Grounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_DriftGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_Founderign = new Double[vesselRisks_Lenght];
                Double[] frequencyIndex_GroundinDuringNavigation = new Double[vesselRisks_Lenght];

                Double[] frequencyIndexCollisionShipToShip = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexPortCollision = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexDriftGrounding = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexFoundering = new Double[vesselRisks_Lenght];
                Double[] frequencyIndexGroundingDuringNavigation = new Double[vesselRisks_Lenght];

                Double[] cfb_coef_CAS = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_CFB = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_SOG = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_PSFO = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_SFO = new Double[vesselRisks_Lenght];
                Double[] cfb_coef_PS = new Double[vesselRisks_Lenght];

                Double cfb_coef_CAS_Total = 0;
                Double cfb_coef_CFB_Total = 0;
                Double cfb_coef_SOG_Total = 0;
                Double cfb_coef_PSFO_Total = 0;
                Double cfb_coef_SFO_Total = 0;
                Double cfb_coef_PS_Total = 0;
                Double cfb_coef_Total = 0;

                Double[] distance_Factor = new Double[vesselRisks_Lenght];
                Double[] distance = new Double[vesselRisks_Lenght];
                Int32 inx_vesselRisk = 0;
                Double[] finalFrequencyGeoLocation = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_Grounding_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_CollisionShipToShip_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_PortCollision_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_DriftGrounding_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_Foundering_final = new Double[geolIndexes_Lenght];
                Double[] frequencyIndex_GroundingDuringNavigation_final = new Double[geolIndexes_Lenght];
                Int32 inx_geoLocationIndexes = 0;

                // Each pass scores every fetched record against this one requested location.
                foreach (GeoLocationIndexes geoLocationIndexes in geoLocationsIndexes)
                {
                    ambiental_Frequency_index = geoLocationIndexes.AmbientalIndex;
                    socioEconomic_Financial_Indice = geoLocationIndexes.SocioEconomicIndex;
                    // The location comes from the index row, not from the view, so the distance
                    // penalty uses the stored geometry's centroid.
                    location = geoLocationIndexes.GeoLocation;

                    cfb_coef_CAS_Total = 0;
                    cfb_coef_CFB_Total = 0;
                    cfb_coef_SOG_Total = 0;
                    cfb_coef_PSFO_Total = 0;
                    cfb_coef_SFO_Total = 0;
                    cfb_coef_PS_Total = 0;
                    cfb_coef_Total = 0;

                    inx_vesselRisk = 0;

                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        Vessel vessel = (Vessel)vesselRisk.VehiclePosition.Vehicle;

                        Double fcd_coef = 0.2;
                        if (VehicleTrackingHandler.IsVesselCargo(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Cargo;
                        else if (VehicleTrackingHandler.IsVesselTanker(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Tanker;
                        else if (VehicleTrackingHandler.IsVesselFishing(vessel.VesselType))
                            fcd_coef = Configuration.CurrentConfiguration.fcd_coef_Fishing;

                        // Example: with fcd_coef 0.2, a record 9260 m from the centroid gets
                        // 0.2·9260 / 1852 = 1 point taken off every score for this location.
                        distance_Factor[inx_vesselRisk] = (fcd_coef * GPSUtility.CalculateDistanceBetweenGPSCoordinates(vesselRisk.VehiclePosition.GeoPosition, location.Geometry.Centroid)) / 1852;

                        // Slots are filled the same way as in the other two coast methods, so with
                        // the same configuration a record scores the same at a given location
                        // whichever method computes it.
                        if ((vesselRisk.VesselPositionType == VesselRisk.VesselPositionTypes.ShallowWater))
                        {
                            frequencyIndexCollisionShipToShip[inx_vesselRisk] = vesselRisk.FrequencyIndexCollisionShipToShip;
                            frequencyIndexPortCollision[inx_vesselRisk] = vesselRisk.FrequencyIndexPortCollision;
                            frequencyIndexGrounding[inx_vesselRisk] = vesselRisk.FrequencyIndexGrounding;
                            frequencyIndexGroundingDuringNavigation[inx_vesselRisk] = 0;
                            frequencyIndexFoundering[inx_vesselRisk] = 0;
                            frequencyIndexDriftGrounding[inx_vesselRisk] = 0;

                            frequencyIndex_Collision[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexCollisionShipToShip - 6));
                            frequencyIndex_Founder[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexPortCollision - 6));
                            frequencyIndex_Grounding[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexGrounding - 6));
                            frequencyIndex_Founderign[inx_vesselRisk] = 0;
                            frequencyIndex_DriftGrounding[inx_vesselRisk] = 0;
                            frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] = 0;

                            cfb_coef_CAS[inx_vesselRisk] = vesselRisk.SeverityIndexCollisionShipToShip;
                            cfb_coef_PSFO[inx_vesselRisk] = vesselRisk.SeverityIndexPortCollision;
                            cfb_coef_SFO[inx_vesselRisk] = vesselRisk.SeverityIndexGrounding;
                            cfb_coef_SOG[inx_vesselRisk] = 0;
                            cfb_coef_CFB[inx_vesselRisk] = 0;
                            cfb_coef_PS[inx_vesselRisk] = 0;
                        }

                        else if ((vesselRisk.VesselPositionType == VesselRisk.VesselPositionTypes.DeepWater))
                        {
                            frequencyIndexCollisionShipToShip[inx_vesselRisk] = vesselRisk.FrequencyIndexCollisionShipToShip;
                            frequencyIndexPortCollision[inx_vesselRisk] = 0;
                            frequencyIndexGrounding[inx_vesselRisk] = 0;
                            frequencyIndexGroundingDuringNavigation[inx_vesselRisk] = vesselRisk.FrequencyIndexGroundingDuringNavigation;
                            frequencyIndexFoundering[inx_vesselRisk] = vesselRisk.FrequencyIndexFoundering;
                            frequencyIndexDriftGrounding[inx_vesselRisk] = vesselRisk.FrequencyIndexDriftGrounding;

                            frequencyIndex_Collision[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexCollisionShipToShip - 6));
                            frequencyIndex_Founder[inx_vesselRisk] = 0;
                            frequencyIndex_Grounding[inx_vesselRisk] = 0;
                            frequencyIndex_Founderign[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexFoundering - 6));
                            frequencyIndex_DriftGrounding[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexDriftGrounding - 6));
                            frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] = Math.Pow(10, (vesselRisk.FrequencyIndexGroundingDuringNavigation - 6));

                            cfb_coef_CAS[inx_vesselRisk] = vesselRisk.SeverityIndexCollisionShipToShip;
                            cfb_coef_PSFO[inx_vesselRisk] = 0;
                            cfb_coef_SFO[inx_vesselRisk] = 0;
                            cfb_coef_SOG[inx_vesselRisk] = vesselRisk.SeverityIndexDriftGrounding;
                            cfb_coef_CFB[inx_vesselRisk] = vesselRisk.SeverityIndexFoundering;
                            cfb_coef_PS[inx_vesselRisk] = vesselRisk.SeverityIndexGroundingDuringNavigation;
                        }
                        else
                        {
                            log.Error("GeoRisk Calculation: Vessel (" + vesselRisk.Vessel.UniqueIdentification + ") out of Shallow Waters and Deep Waters");
                        }

                        cfb_coef_CAS_Total += frequencyIndex_Collision[inx_vesselRisk];
                        cfb_coef_PSFO_Total += frequencyIndex_Founder[inx_vesselRisk];
                        cfb_coef_SFO_Total += frequencyIndex_Grounding[inx_vesselRisk];
                        cfb_coef_SOG_Total += frequencyIndex_DriftGrounding[inx_vesselRisk];
                        cfb_coef_CFB_Total += frequencyIndex_Founderign[inx_vesselRisk];
                        cfb_coef_PS_Total += frequencyIndex_GroundinDuringNavigation[inx_vesselRisk];

                        cfb_coef_Total += cfb_coef_CAS_Total + cfb_coef_PSFO_Total + cfb_coef_SFO_Total + cfb_coef_SOG_Total + cfb_coef_CFB_Total + cfb_coef_PS_Total;

                        inx_vesselRisk += 1;
                    }

                    Double[] frequencyIndexCollisionShipToShip_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexPortCollision_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexGrounding_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexDriftGrounding_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexFoundering_final = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexGroundingDuringNavigation_final = new Double[vesselRisks_Lenght];
                    Double[] vesselFinalFrequencyGeoLocation = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndexSum = new Double[vesselRisks_Lenght];
                    Double[] frequencyIndex = new Double[vesselRisks_Lenght];

                    List<Object> riskVesselDeep_SCT = new List<Object>();
                    List<Object> riskVesselDeep_PCT = new List<Object>();
                    List<Object> riskVesselDeep_GT = new List<Object>();
                    List<Object> riskVesselShallow_GDN = new List<Object>();
                    List<Object> riskVesselShallow_DG = new List<Object>();
                    List<Object> riskVesselShallow_F = new List<Object>();
                    List<Object> riskVesselGeoP_SDN = new List<Object>();

                    inx_vesselRisk = 0;

                    foreach (VesselRisk vesselRisk in vesselRisks)
                    {
                        VehiclePosition position = vesselRisk.VehiclePosition;

                        frequencyIndexSum[inx_vesselRisk] = 0;

                        // Example: a shallow record with stored collision index 7.5 and severity
                        // 4, at a location adding 2 with a distance factor of 0.5, scores 7.5 + 2
                        // + 4 − 0.5 = 13.
                        if (frequencyIndexCollisionShipToShip[inx_vesselRisk] != 0)
                            if (cfb_coef_CAS[inx_vesselRisk] != 0)
                                frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = Math.Max(0, frequencyIndexCollisionShipToShip[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_CAS[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexCollisionShipToShip_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexCollisionShipToShip[inx_vesselRisk];

                        if (frequencyIndexPortCollision[inx_vesselRisk] != 0)
                            if (cfb_coef_PSFO[inx_vesselRisk] != 0)
                                frequencyIndexPortCollision_final[inx_vesselRisk] = Math.Max(0, vesselRisk.FrequencyIndexPortCollision + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_PSFO[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexPortCollision_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexPortCollision_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexPortCollision[inx_vesselRisk];

                        if (frequencyIndexGrounding[inx_vesselRisk] != 0)
                            if (cfb_coef_SFO[inx_vesselRisk] != 0)
                                frequencyIndexGrounding_final[inx_vesselRisk] = Math.Max(0, frequencyIndexGrounding[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_SFO[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexGrounding_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexGrounding_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexGrounding[inx_vesselRisk];

                        if (frequencyIndexFoundering[inx_vesselRisk] != 0)
                            if (cfb_coef_CFB[inx_vesselRisk] != 0)
                                frequencyIndexFoundering_final[inx_vesselRisk] = Math.Max(0, frequencyIndexFoundering[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_CFB[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexFoundering_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexFoundering_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexFoundering[inx_vesselRisk];

                        // Example: a deep record with stored index 4 for grounding during
                        // navigation and severity 5.9, at a location adding 1 with a distance
                        // factor of 12, scores max(0, 4 + 1 + 5.9 − 12) = 0, so it is left out of
                        // the percentile list.
                        if (frequencyIndexGroundingDuringNavigation[inx_vesselRisk] != 0)
                            if (cfb_coef_PS[inx_vesselRisk] != 0)
                                frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = Math.Max(0, frequencyIndexGroundingDuringNavigation[inx_vesselRisk] + ambiental_Frequency_index + socioEconomic_Financial_Indice + cfb_coef_PS[inx_vesselRisk] - distance_Factor[inx_vesselRisk]);
                            else
                                frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = 0;
                        else
                            frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] = 0;
                        frequencyIndexSum[inx_vesselRisk] = frequencyIndexSum[inx_vesselRisk] + frequencyIndexGroundingDuringNavigation[inx_vesselRisk];

                        // A sum above 0 needs at least one counted stored index to be positive.
                        // Records whose counted indexes are all 0 get 0 here.
                        if (frequencyIndexSum[inx_vesselRisk] > 0)
                        {
                            frequencyIndex[inx_vesselRisk] = ((frequencyIndex_Collision[inx_vesselRisk] * cfb_coef_CAS[inx_vesselRisk]) +
                                                            (frequencyIndex_Founder[inx_vesselRisk] * cfb_coef_PSFO[inx_vesselRisk]) +
                                                            (frequencyIndex_Grounding[inx_vesselRisk] * cfb_coef_SFO[inx_vesselRisk]) +
                                                            (frequencyIndex_DriftGrounding[inx_vesselRisk] * cfb_coef_SOG[inx_vesselRisk]) +
                                                            (frequencyIndex_Founderign[inx_vesselRisk] * cfb_coef_CFB[inx_vesselRisk]) +
                                                            (frequencyIndex_GroundinDuringNavigation[inx_vesselRisk] * cfb_coef_PS[inx_vesselRisk]))
                                                            / frequencyIndexSum[inx_vesselRisk];
                        }
                        else
                        {
                            frequencyIndex[inx_vesselRisk] = 0;
                        }

                        // A sum of at most 1e-6 maps to index 0 and makes the overall score 0. For
                        // example, a sum of 1e-7 gives log10(1e-7) + 6 = −1, which clamps to 0.
                        if (determineFrequencyIndexValue(frequencyIndexSum[inx_vesselRisk]) != 0)
                            if (frequencyIndex[inx_vesselRisk] != 0)
                                vesselFinalFrequencyGeoLocation[inx_vesselRisk] = Math.Max(0, determineFrequencyIndexValue(frequencyIndexSum[inx_vesselRisk]) + ambiental_Frequency_index + socioEconomic_Financial_Indice - distance_Factor[inx_vesselRisk] + frequencyIndex[inx_vesselRisk]);
                            else
                                vesselFinalFrequencyGeoLocation[inx_vesselRisk] = 0;
                        else
                            vesselFinalFrequencyGeoLocation[inx_vesselRisk] = 0;

                        // Each view carries the vessel's MMSI, so returned scores can be grouped
                        // by vessel across locations.
                        if (vesselFinalFrequencyGeoLocation[inx_vesselRisk] != 0)
                            vesselGeoLocationRiskView.Add(new VesselGeoLocationRiskView(location, frequencyIndexCollisionShipToShip_final[inx_vesselRisk], frequencyIndexPortCollision_final[inx_vesselRisk], frequencyIndexGrounding_final[inx_vesselRisk], frequencyIndexDriftGrounding_final[inx_vesselRisk], frequencyIndexFoundering_final[inx_vesselRisk], frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk], vesselFinalFrequencyGeoLocation[inx_vesselRisk], distance_Factor[inx_vesselRisk], position, vesselRisk.DateTimeOfRisk, ((Vessel)vesselRisk.VehiclePosition.Vehicle).MMSI));

                        if (frequencyIndexCollisionShipToShip_final[inx_vesselRisk] > 0)
                            riskVesselDeep_SCT.Add(frequencyIndexCollisionShipToShip_final[inx_vesselRisk]);
                        if (frequencyIndexPortCollision_final[inx_vesselRisk] > 0)
                            riskVesselDeep_PCT.Add(frequencyIndexPortCollision_final[inx_vesselRisk]);
                        if (frequencyIndexGrounding_final[inx_vesselRisk] > 0)
                            riskVesselDeep_GT.Add(frequencyIndexGrounding_final[inx_vesselRisk]);

                        if (frequencyIndexDriftGrounding_final[inx_vesselRisk] > 0)
                            riskVesselShallow_DG.Add(frequencyIndexDriftGrounding_final[inx_vesselRisk]);
                        if (frequencyIndexFoundering_final[inx_vesselRisk] > 0)
                            riskVesselShallow_F.Add(frequencyIndexFoundering_final[inx_vesselRisk]);
                        if (frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk] > 0)
                            riskVesselShallow_GDN.Add(frequencyIndexGroundingDuringNavigation_final[inx_vesselRisk]);

                        if (vesselFinalFrequencyGeoLocation[inx_vesselRisk] > 0)
                            riskVesselGeoP_SDN.Add(vesselFinalFrequencyGeoLocation[inx_vesselRisk]);

                        inx_vesselRisk += 1;
                    }

                    // The same configured percentile is applied to every slot of every location in
                    // this call.
                    Double riskPercentil = Configuration.CurrentConfiguration.Percentile;
                    frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_SCT, riskPercentil);
                    frequencyIndex_PortCollision_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_PCT, riskPercentil);
                    frequencyIndex_Grounding_final[inx_geoLocationIndexes] = GetPercentile(riskVesselDeep_GT, riskPercentil);

                    frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_DG, riskPercentil);
                    frequencyIndex_Foundering_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_F, riskPercentil);
                    frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes] = GetPercentile(riskVesselShallow_GDN, riskPercentil);

                    finalFrequencyGeoLocation[inx_geoLocationIndexes] = GetPercentile(riskVesselGeoP_SDN, riskPercentil);

                    geoLocationsRiskView.Add(new GeoLocationRiskView(location, finalFrequencyGeoLocation[inx_geoLocationIndexes], frequencyIndex_CollisionShipToShip_final[inx_geoLocationIndexes], frequencyIndex_PortCollision_final[inx_geoLocationIndexes], frequencyIndex_Grounding_final[inx_geoLocationIndexes], frequencyIndex_DriftGrounding_final[inx_geoLocationIndexes], frequencyIndex_Foundering_final[inx_geoLocationIndexes], frequencyIndex_GroundingDuringNavigation_final[inx_geoLocationIndexes]));
                    inx_geoLocationIndexes += 1;
                }

                inx_geoLocationIndexes = 0;

                // The returned list follows the requested location order and, within each
                // location, the order of the fetched vessel risks.
                return vesselGeoLocationRiskView;

            }
            catch (Exception e)
            {
                log.Error("Spill Generic Risk Calculation: Error somewhere!! Step: " + step.ToString() + " ", e);
                // Any failure gives the caller null. This includes a requested location ID with no
                // index row and an empty positions list.
                return null;

            }
        }

        
        #endregion
    }
}
