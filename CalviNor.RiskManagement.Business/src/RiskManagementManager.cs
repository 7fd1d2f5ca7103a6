/*
 * A singleton that computes the risk level of an area for a date. It reloads the area and maps
 * each level number above zero to its logical test for that area. Every registered risk provider
 * is then asked for a level, and the highest is kept. The Instance getter builds the single object
 * on first use and registers a TimeSeriesRiskManager wired to
 * LogicalTestHandler.PerformLogicalTest. The provider list stays public and settable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.Utils;
using CalviNor.LogicalTests.Domain;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement;
using CalviNor.LogicalTests.Business;
using PT.FrameworkIntegration.DAL;
using Common.Logging;

namespace CalviNor.RiskManagement.Business
{
    public sealed class RiskManagementManager
    {
        private static RiskManagementManager _instance = null;

        private IList<IRiskProvider> _riskProviders;

        public IList<IRiskProvider> RiskProviders
        {
            get { return _riskProviders; }
            set { _riskProviders = value; }
        }

        /// <summary>
        /// A second construction throws. The constructor records itself in _instance, so Instance
        /// can safely refer to itself while it adds the default provider.
        /// </summary>
        private RiskManagementManager()
        {
            if (_instance != null)
            {
                throw new System.Exception("This is a Singleton, use GetInstance instead...");
            }
            this.RiskProviders = new List<IRiskProvider>();
            _instance = this;
        }

        public RiskLevel DetermineRiskLevel(AreaAtRisk areaAtRisk, DateTime date)
        {
            ILog log = LogManager.GetLogger(typeof(RiskManagementManager));
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                // To Force the Flush Mode to NEVER while on this manager...
                scope.DisableAutoFlush();

                IRiskManagementDAL riskManagentDAL = new RiskManagementDAL(scope);

                // The area is reloaded by ID in this scope, so the caller's object only needs a
                // valid ID.
                areaAtRisk = riskManagentDAL.AreaAtRisk.GetByID(areaAtRisk.ID);

                // The first entry of RiskLevels is the starting result; providers can only raise
                // it.
                RiskLevel level = areaAtRisk.RiskType.RiskLevels[0];

                #region loading logicalTests
                IDictionary<int, ILogicalTest> logicalTestsForCalculation = new Dictionary<int, ILogicalTest>();

                IList<RiskLevelAtAreaAtRisk> riskLevelsAtRisk = riskManagentDAL.RiskLevelAtAreaAtRisk.GetAllRiskByArea(areaAtRisk);

                log.DebugFormat("Found {0} RiskLevels Tests for area {1}.", riskLevelsAtRisk.Count, areaAtRisk.AreaID);

                foreach (RiskLevel riskLevel in areaAtRisk.RiskType.RiskLevels)
                {
                    if (riskLevel.Level > 0)
                    {
                        // Levels with no test for this area are left out of the map. Two tests for
                        // the same level make SingleOrDefault throw.
                        RiskLevelAtAreaAtRisk riskLevelAtAreaAtRisk = riskLevelsAtRisk.SingleOrDefault(x => x.RiskLevel.Level == riskLevel.Level);
                        if (riskLevelAtAreaAtRisk != null)
                        {
                            // Add throws if RiskLevels holds the same level number twice.
                            logicalTestsForCalculation.Add(riskLevel.Level, riskLevelAtAreaAtRisk.LogicalTest);
                        }
                    }
                }

                #endregion
                log.DebugFormat("Using {0} RiskProviders.", this.RiskProviders.Count);

                foreach (IRiskProvider riskProvider in this.RiskProviders)
                {
                    int calc = riskProvider.GetRiskLevelAtArea(areaAtRisk.ID, date, logicalTestsForCalculation);
                    log.DebugFormat("RiskLevel Calculated is {0} for RiskArea {1}.", calc, areaAtRisk.AreaID);
                    // Example: starting at level 0, providers returning 2 then 1 leave level 2. If
                    // no RiskLevel has the returned number, level becomes null.
                    if (calc > level.Level)
                        level = areaAtRisk.RiskType.RiskLevels.SingleOrDefault(x => x.Level == calc);
                }

                //release memory back to pool
                scope.Clear();

                return level;
            }
        }

        #region Instance
        public static RiskManagementManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The first call creates the instance and registers the default time-series
                    // provider; later calls return the same object.
                    _instance = new RiskManagementManager();
                    IRiskProvider temp = new TimeSeriesRiskManager();
                    temp.PerformLogicalTests = new PerformLogicalTestDelegate(LogicalTestHandler.PerformLogicalTest);
                    Instance.RiskProviders.Add(temp);
                    return _instance;
                }
                else
                {
                    return _instance;
                }
            }
        }
        #endregion
    } // end of class

} // end of namespace
