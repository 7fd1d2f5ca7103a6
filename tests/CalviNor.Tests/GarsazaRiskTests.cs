using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CalviNor.VehicleTracking.Domain;
using Garsaza.Business;
using Garsaza.DAL;
using Garsaza.Domain;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.DAL;
using Xunit;

namespace CalviNor.Tests
{
    // The Garsaza risk rules (041 RiskHandler) on the database: vessel positions and a coast zone are stored as
    // the risk service finds them, the rules run as its job runs them, and the risks they store are read back.
    // Each test starts from no positions and no active zone other than its own.
    [Collection("Database")]
    public class GarsazaRiskTests
    {
        // A stretch of coast near Vigo (lon -8.78, lat 42.20..42.22); one degree of longitude there is ~82.5 km.
        const double CoastLongitude = -8.78;

        public GarsazaRiskTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
            ClearPositions();
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                GeoLocationHandler.InactiveGeoLocation(scope, new GarsazaDAL(scope).GeoLocation.GetAllActiveGeoLocation());
        }

        static void ClearPositions()
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Session.CreateQuery("delete from VesselRisk").ExecuteUpdate();
                scope.Session.CreateQuery("delete from VehiclePosition").ExecuteUpdate();
            }
        }

        static GeoLocation AddCoastZone(double ambientalIndex, double socioEconomicIndex)
        {
            var line = new NetTopologySuite.Geometries.LineString(new[] { new Coordinate(CoastLongitude, 42.20), new Coordinate(CoastLongitude, 42.22) });
            var zone = new GeoLocation("Zone " + Guid.NewGuid(), "test coast", line) { Active = true };
            zone.AddIndex(new GeoLocationIndexes(DateTime.Now, ambientalIndex, socioEconomicIndex));
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(zone);
            return zone;
        }

        /// <summary>A 100 000 t tanker.</summary>
        static Vessel AddTanker()
        {
            var vessel = new Vessel("Tanker", "PT", Guid.NewGuid().ToString("N").Substring(0, 9), Vessel.VesselTypes.TankerTypes) { DeadWeight = 100000 };
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(vessel);
            return vessel;
        }

        /// <summary>Reports the vessel now, sailing at 10 knots nauticalMiles west of the coast, outside the three-mile zone.</summary>
        static void Report(Vessel vessel, double nauticalMiles)
        {
            double degrees = nauticalMiles * 1852 / (111320 * Math.Cos(42.21 * Math.PI / 180));
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                Vessel stored = new CalviNor.VehicleTracking.DAL.VehicleTrackingDAL(scope).Vessel.GetByID(vessel.ID);
                stored.AddNewPosition(new VehiclePosition(CoastLongitude - degrees, 42.21, 10, 0, VehiclePosition.VehicleStatusTypes.UnderWayUsingEngine, DateTime.Now));
                scope.SaveOrUpdate(stored);
            }
        }

        static VesselRisk RiskOf(Vessel vessel)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
                return new GarsazaDAL(scope).VesselRisk.GetAllVesselRisks().Single(r => r.VehiclePosition.Vehicle.ID == vessel.ID);
        }

        /// <summary>Runs the risk job's two rules on the reported positions; the zone's newest stored risk.</summary>
        static GeoLocationRisk CoastZoneRisk(GeoLocation zone)
        {
            RiskHandler.DetermineVesselRisk();
            RiskHandler.DetermineRiskForGeoLocation();
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
                return new GarsazaDAL(scope).GeoLocationRisk.GetAll().Where(r => r.GeoLocation.ID == zone.ID).OrderBy(r => r.ID).Last();
        }

        [Fact]
        public void AVesselNearTheCoastGetsTheGroundingFrequenciesOfTheNearBandAndTheSameCollisionAndFounderingAsOneFarOff()
        {
            AddCoastZone(3, 4);
            Vessel near = AddTanker(), far = AddTanker();
            Report(near, 4);   // inside 6 NM of the coast: coast proximity factor 2
            Report(far, 20);   // beyond 8 NM: factor 0.8

            RiskHandler.DetermineVesselRisk();

            VesselRisk nearRisk = RiskOf(near), farRisk = RiskOf(far);
            Assert.Equal(VesselRisk.VesselPositionTypes.DeepWater, nearRisk.VesselPositionType);
            Assert.Equal(VesselRisk.VesselPositionTypes.DeepWater, farRisk.VesselPositionType);
            Assert.True(farRisk.FrequencyIndexDriftGrounding > 0);
            // Frequency indexes are log10(yearly frequency) + 6: the grounding ones differ by log10(2 / 0.8).
            Assert.Equal(Math.Log10(2 / 0.8), nearRisk.FrequencyIndexDriftGrounding - farRisk.FrequencyIndexDriftGrounding, 9);
            Assert.Equal(Math.Log10(2 / 0.8), nearRisk.FrequencyIndexGroundingDuringNavigation - farRisk.FrequencyIndexGroundingDuringNavigation, 9);
            Assert.Equal(farRisk.FrequencyIndexCollisionShipToShip, nearRisk.FrequencyIndexCollisionShipToShip, 9);
            Assert.Equal(farRisk.FrequencyIndexFoundering, nearRisk.FrequencyIndexFoundering, 9);
            Assert.True(nearRisk.VesselRiskValue > farRisk.VesselRiskValue);
        }

        [Fact]
        public void TheCoastZoneRiskOfTwoVesselsIsThe98thPercentileOfWhatEachGivesAlone()
        {
            GeoLocation zone = AddCoastZone(3, 4);
            Vessel near = AddTanker(), far = AddTanker();

            Report(near, 4);
            double nearAlone = CoastZoneRisk(zone).RiskValue;
            ClearPositions();
            Report(far, 20);
            double farAlone = CoastZoneRisk(zone).RiskValue;
            ClearPositions();
            Report(near, 4);
            Report(far, 20);
            GeoLocationRisk both = CoastZoneRisk(zone);

            // The nearer vessel scores higher (its distance to the zone costs it less).
            Assert.True(nearAlone > farAlone && farAlone > 0);
            Assert.Equal(farAlone + (nearAlone - farAlone) * 0.98, both.RiskValue, 9);
            // Deep-water risks count for the zone through collision, foundering and grounding during
            // navigation; port collision and grounding come only from vessels in the three-mile zone.
            Assert.True(both.RiskValueGroundingDuringNavigation > 0 && both.RiskValueCollisionShipToShip > 0);
            Assert.Equal(0, both.RiskValuePortCollision);
            Assert.Equal(0, both.RiskValueGrounding);
        }

        [Fact]
        public void TheServiceEndsWithMinusOneWhenTheCoastZonesFileIsMissing()
        {
            // The program as installed, but without its Storage folder (the coast-zone KML and the three-mile
            // zone), and with the tests' configuration (their database).
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "garsaza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                foreach (string file in Directory.GetFiles(here).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                File.Copy(Path.Combine(here, "CalviNor.Tests.dll.config"), Path.Combine(folder, "Garsaza.ConsoleApplication.exe.config"));

                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Garsaza.ConsoleApplication.exe") + "\"")
                {
                    WorkingDirectory = folder,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (Process program = Process.Start(start))
                {
                    string output = program.StandardOutput.ReadToEnd();
                    program.StandardError.ReadToEnd();
                    Assert.True(program.WaitForExit(120000));
                    Assert.Contains("Garsaza App: Start", output);
                    Assert.DoesNotContain("Garsaza App: Running", output);
                    Assert.Equal(-1, (sbyte)program.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
