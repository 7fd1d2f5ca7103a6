/*
 * Starts the Garsaza console service and keeps it running. It sets the company type, makes sure
 * the PostgreSQL database exists, checks the dependency files and activates geo locations. Next it
 * seeds default parameters, initialises ParameterManager, and starts the drive import and the risk
 * calculation job. Main then blocks until the risk scheduler shuts down. Startup failures end the
 * process with exit code -1 for dependency files or -2 for database creation.
 */
using System;
using PT.FrameworkIntegration.DAL;
using CalviNor.BDManager;
using Garsaza.Business;
using log4net;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using MOHID.Operational.Business;
using Logger = Garsaza.Business.Logger;

namespace Garsaza.ConsoleApplication
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Garsaza App: Start");
            // The company type is set before setupDatabase opens the first session, so it is
            // already in place for every later BDManagerBaseClass call.
            BDManagerBaseClass.CompanyType = BDManagerBaseClass.CompanyTypes.Garsaza;

            ILog log = Logger.GetLogger();

            log.Debug("Check for database");

            setupDatabase();

            // An empty string means the check passed; any other text is the error message, which
            // is logged before the process exits with -1.
            string msgErro = GarsazaManagement.CheckForDependencyFiles();

            if (msgErro != "")
            {
                log.Debug("Configuration: Start up failure!! Dependency file is missing or corrupt.");
                log.Debug(msgErro);
                Environment.Exit(-1);
            }

            GeoLocationHandler.DefineActiveGeoLocations();

            log.Debug("Geo Locations: Defined with success.");

            //Setup default parameter
            #region Setup default parameter
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                ISharedDAL sharedDal = new SharedDAL(session);
                Parameter sharedTemperature = sharedDal.Parameter.GetByName("temperature");
                // Seeding depends on "temperature": if it exists, nothing is saved. Otherwise
                // salinity and temperature are added, and the three modulus and wave parameters
                // are added only when "wind modulus" is also missing.
                if (sharedTemperature == null)
                {
                    Parameter sharedWindModulus = sharedDal.Parameter.GetByName("wind modulus");

                    if (sharedWindModulus == null)
                    {
                        session.Save(new Parameter("wind modulus", "wind modulus", string.Empty, false));

                        session.Save(new Parameter("velocity modulus", "velocity modulus", string.Empty, false));

                        session.Save(new Parameter("significant wave height", "significant wave height", string.Empty, false));
                    }

                    session.Save(new Parameter("salinity", "salinity", string.Empty, false));

                    session.Save(new Parameter("temperature", "temperature", string.Empty, false));

                    // Commits the seeded rows and clears the session while the scope stays open,
                    // before ParameterManager.InitDefault runs.
                    session.CommitWithoutClose();

                    session.Clear();
                }
            }

            ParameterManager.Instance.InitDefault();
            #endregion

            ImportFileFromDriveManager.Instance.StartCheckAndImportFileFromDrive();
            log.Debug("Garsaza jobs: Initializing....");
            RiskCalculationManager.Instance.StartRiskCalculationJob();

            Console.WriteLine("Garsaza App: Running....");
            // Quartz 3 runs the jobs on background threads: Main waits while the scheduler runs.
            while (!RiskCalculationManager.Instance.RiskCalculationScheduler.IsShutdown) System.Threading.Thread.Sleep(1000);
        }

        private static void setupDatabase()
        {
            ILog log = Logger.GetLogger();
            bool setupFlag = false;
            try
            {
                using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    // PostgreSQL opens the connection on the first query: read a Garsaza table.
                    new Garsaza.DAL.GarsazaDAL(session).GeoLocation.GetAllActiveGeoLocation();
                    log.Debug("Database: Ok");
                }
            }
            catch (Exception ex)
            {
                // Any exception from the probe query is treated as a missing database and triggers
                // creation; a non-empty message from setup ends the process with -2, otherwise
                // startup continues.
                Console.WriteLine("DB does not exists!" + ex);
                string msgErro = BDManagerBaseClassNH.SetupDataBasePgSQLServer(false, out setupFlag);
                if (msgErro != "")
                {
                    Environment.Exit(-2);
                }
                log.Debug("Database: Created with success.");
            }
        }
    }
}
