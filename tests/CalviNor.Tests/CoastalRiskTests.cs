using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.DAL;
using CalviNor.CoastalRisk.Domain;
using CalviNor.Plugins.Server.CoastalRiskCalculator;
using CalviNor.VehicleTracking.Domain;
using GeoAPI.Geometries;
using MOHID.Operational.Domain;
using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.DAL;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Xunit;

namespace CalviNor.Tests
{
    // The coastal-risk calculator (019's plugin and 047's CoastalRiskHandler) on the database: vessels report
    // positions, coast zones carry vulnerability indexes, and the vessel and zone risks the rules store are read back.
    // What the Garsaza twin's tests cover (coast-proximity bands, the 98th percentile) is not taken again here.
    // Each test uses model domains and zones of its own; it leaves no coastal risk behind (the Garsaza tests then
    // delete every vessel position).
    [Collection("Database")]
    public class CoastalRiskTests : IDisposable
    {
        const double NauticalMile = 1852;
        const double EarthRadius = 6371000;

        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string folder = Path.Combine(Path.GetTempPath(), "coastalrisk-" + Guid.NewGuid().ToString("N"));
        readonly CalviNor.CoastalRisk.Business.Configuration config = CalviNor.CoastalRisk.Business.Configuration.CurrentConfiguration;

        public CoastalRiskTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
            Directory.CreateDirectory(folder);
            // The calculator's configuration as installed (no Lagrangian run), with its files in this test's folder
            // (none there yet) and the three operational models (without results: wind, current and waves count as 1).
            config.DetermineRiskUsingLagrangian = false;
            config.PathToFileKml = Path.Combine(folder, "atlascosteiro.kml");
            config.PathToShapeFileShallowWaterFile = Path.Combine(folder, "Portugal3MilesZone.shp");
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                config.ModelDomainNameForMeteorological = AddModelDomain(scope, "MM5 ", ModelDomain.ModelTypes.MM5);
                config.ModelDomainNameForHydrodynamic = AddModelDomain(scope, "MOHID ", ModelDomain.ModelTypes.MohidWater);
                config.ModelDomainNameForWaves = AddModelDomain(scope, "WW3 ", ModelDomain.ModelTypes.WW3);
                foreach (var zone in new CoastalRiskDAL(scope).GeoLocation.GetAllActiveGeoLocation())
                    zone.Active = false;
            }
        }

        public void Dispose()
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Session.CreateQuery("delete from CoastalRiskVesselRisk").ExecuteUpdate();
                scope.Session.CreateQuery("delete from CoastalRiskGeoLocationRisk").ExecuteUpdate();
            }
            Directory.Delete(folder, true);
        }

        string AddModelDomain(ISessionScope scope, string name, ModelDomain.ModelTypes type)
        {
            scope.Save(new ModelDomain(name + tag, type));
            return name + tag;
        }

        /// <summary>An active zone: a north-south stretch of coast at the longitude, 41.8 to 42.2 N.</summary>
        GeoLocation AddZone(double longitude, double environmentalIndex, double socioEconomicIndex, double ecologicalIndex)
        {
            var zone = new GeoLocation("Zone " + Guid.NewGuid(), "test coast", Coast(longitude)) { Active = true };
            zone.AddIndex(new GeoLocationIndexes(DateTime.Now, environmentalIndex, socioEconomicIndex, ecologicalIndex));
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(zone);
            return zone;
        }

        static ILineString Coast(double longitude)
        {
            return new LineString(new[] { new Coordinate(longitude, 41.8), new Coordinate(longitude, 42.2) });
        }

        /// <summary>The three-mile zone: the box from longitude west to east, 41.8 to 42.2 N.</summary>
        void WriteShallowWaterZone(double west, double east)
        {
            var box = new Polygon(new LinearRing(new[]
            {
                new Coordinate(west, 41.8), new Coordinate(west, 42.2), new Coordinate(east, 42.2), new Coordinate(east, 41.8), new Coordinate(west, 41.8)
            }));
            NetTopologySuite.IO.ShapefileWriter.WriteGeometryCollection(config.PathToShapeFileShallowWaterFile, new GeometryCollection(new IGeometry[] { box }));
        }

        /// <summary>A vessel that reported at the instant, sailing at 10 knots from the point.</summary>
        static Vessel AddVessel(Vessel.VesselTypes type, double deadWeight, double longitude, double latitude, DateTime instant)
        {
            var vessel = new Vessel(type.ToString(), "PT", Guid.NewGuid().ToString("N").Substring(0, 9), type) { DeadWeight = deadWeight };
            vessel.AddNewPosition(new VehiclePosition(longitude, latitude, 10, 0, VehiclePosition.VehicleStatusTypes.UnderWayUsingEngine, instant));
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(vessel);
            return vessel;
        }

        /// <summary>The longitude nauticalMiles west of the longitude at the latitude.</summary>
        static double West(double longitude, double nauticalMiles, double latitude)
        {
            return longitude - nauticalMiles * NauticalMile / EarthRadius * 180 / Math.PI / Math.Cos(latitude * Math.PI / 180);
        }

        static IList<VesselRisk> StoredRisks(DateTime instant)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
                return new CoastalRiskDAL(scope).VesselRisk.GetByDateTime(instant);
        }

        static VesselRisk RiskOf(IList<VesselRisk> risks, Vessel vessel)
        {
            return risks.SingleOrDefault(r => r.VehiclePosition.Vehicle.ID == vessel.ID);
        }

        static IList<GeoLocationRisk> StoredZoneRisks(string zoneName)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
                return new CoastalRiskDAL(scope).GeoLocationRisk.GetAll().Where(r => r.GeoLocation.Name == zoneName).ToList();
        }

        /// <summary>log10 of the summed yearly frequencies + 6 (within 0..8), plus the frequency-weighted severity.</summary>
        static double IntegratedRisk(VesselRisk r)
        {
            double[] frequencies = { r.ProbabilityValueCollisionShipToShip, r.ProbabilityValuePortCollision, r.ProbabilityValueGrounding, r.ProbabilityValueFoundering, r.ProbabilityValueDriftGrounding, r.ProbabilityValueGroundingDuringNavigation };
            double[] severities = { r.SeverityIndexCollisionShipToShipNonModelled, r.SeverityIndexPortCollisionNonModelled, r.SeverityIndexGroundingNonModelled, r.SeverityIndexFounderingNonModelled, r.SeverityIndexDriftGroundingNonModelled, r.SeverityIndexGroundingDuringNavigationNonModelled };
            double sum = frequencies.Sum();
            return Math.Max(0, Math.Min(8, Math.Log10(sum) + 6)) + frequencies.Zip(severities, (f, s) => f * s).Sum() / sum;
        }

        [Fact]
        public void InTheShallowWaterZoneAVesselIsRatedForCollisionPortCollisionAndGroundingAndAFishingBoatOnlyThere()
        {
            var instant = new DateTime(2021, 6, 1, 12, 0, 0);
            WriteShallowWaterZone(-9.1, -8.9);
            AddZone(-8.9, 3, 4, 0);
            Vessel tankerInside = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, -8.95, 42.0, instant);
            Vessel tankerOutside = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, -9.5, 42.0, instant);
            Vessel fishingInside = AddVessel(Vessel.VesselTypes.Fishing, 300, -8.95, 42.1, instant);
            Vessel fishingOutside = AddVessel(Vessel.VesselTypes.Fishing, 300, -9.5, 42.1, instant);

            IList<VesselRisk> returned;
            CoastalRiskHandler.DetermineVesselRisk(instant, true, config, null, CancellationToken.None, out returned);

            IList<VesselRisk> stored = StoredRisks(instant);
            Assert.Equal(3, stored.Count);
            Assert.Equal(3, returned.Count);

            VesselRisk inside = RiskOf(stored, tankerInside);
            Assert.Equal(VesselRisk.VesselPositionTypes.OffShore, inside.VesselPositionType);
            Assert.True(inside.ProbabilityValueCollisionShipToShip > 0 && inside.ProbabilityValuePortCollision > 0 && inside.ProbabilityValueGrounding > 0);
            Assert.Equal(0, inside.ProbabilityValueFoundering + inside.ProbabilityValueDriftGrounding + inside.ProbabilityValueGroundingDuringNavigation);
            Assert.Equal(IntegratedRisk(inside), inside.IntegratedRiskValueNonModelled, 9);

            VesselRisk outside = RiskOf(stored, tankerOutside);
            Assert.Equal(VesselRisk.VesselPositionTypes.HighSeas, outside.VesselPositionType);
            Assert.True(outside.ProbabilityValueFoundering > 0 && outside.ProbabilityValueDriftGrounding > 0 && outside.ProbabilityValueGroundingDuringNavigation > 0);
            Assert.Equal(0, outside.ProbabilityValuePortCollision + outside.ProbabilityValueGrounding);
            Assert.Equal(IntegratedRisk(outside), outside.IntegratedRiskValueNonModelled, 9);
            // Each risk value is the accident's frequency index plus its severity.
            Assert.Equal(outside.FrequencyIndexFoundering + outside.SeverityIndexFounderingNonModelled, outside.RiskValueFounderingNonModelled, 9);

            // Fishing boats have accident factors in shallow water only: out at sea theirs is no risk at all.
            Assert.Equal(VesselRisk.VesselPositionTypes.OffShore, RiskOf(stored, fishingInside).VesselPositionType);
            Assert.Null(RiskOf(stored, fishingOutside));
        }

        [Fact]
        public void AZoneCountsOnlyVesselsAboveTheMinimumRiskEachLessItsDistanceToTheZoneWithTheEcologicalIndexTakenAs3()
        {
            var instant = new DateTime(2021, 6, 2, 12, 0, 0);
            // Two zones on the same stretch of coast, with other indexes (no KML file: the stored zones count).
            GeoLocation vulnerable = AddZone(-9.0, 3, 4, 0);
            GeoLocation lessVulnerable = AddZone(-9.0, 1, 2, 8);
            // Both 20 NM off the coast (the same vessel risk), one abreast of the zones' middle, one 9 NM further
            // north; a third 150 NM off.
            Vessel abreast = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, West(-9.0, 20, 42.0), 42.0, instant);
            Vessel north = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, West(-9.0, 20, 42.15), 42.15, instant);
            Vessel farOff = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, West(-9.0, 150, 42.0), 42.0, instant);

            IList<VesselRisk> vesselRisks;
            CoastalRiskHandler.DetermineVesselRisk(instant, true, config, null, CancellationToken.None, out vesselRisks);
            IList<VesselGeoLocationRiskView> views;
            CoastalRiskHandler.DetermineRiskForGeoLocation(instant, true, null, true, config, out views, null, CancellationToken.None);

            IList<VesselRisk> stored = StoredRisks(instant);
            Assert.Equal(RiskOf(stored, abreast).IntegratedRiskValueNonModelled, RiskOf(stored, north).IntegratedRiskValueNonModelled, 9);
            Func<GeoLocation, Vessel, VesselGeoLocationRiskView> view = (zone, vessel) =>
                views.SingleOrDefault(v => v.GeoLocation.ID == zone.ID && v.MMSI == vessel.MMSI);

            foreach (GeoLocation zone in new[] { vulnerable, lessVulnerable })
            {
                VesselGeoLocationRiskView a = view(zone, abreast), n = view(zone, north);
                // The far vessel's risk, less its distance, falls below the minimum (6): it counts for no zone.
                Assert.Null(view(zone, farOff));
                // The distance correction of a tanker: 0.2 per 6 NM from the zone's middle.
                Assert.Equal(0.2 * 20 / 6, a.Fcd, 3);
                Assert.True(n.Fcd > a.Fcd);
                Assert.Equal(a.GeoLocationIntegratedRiskNonModelled + a.Fcd, n.GeoLocationIntegratedRiskNonModelled + n.Fcd, 9);
                Assert.True(n.GeoLocationIntegratedRiskNonModelled > 6);
                // The zone's stored risk is the 98th percentile of the two that count.
                GeoLocationRisk zoneRisk = Assert.Single(StoredZoneRisks(zone.Name));
                Assert.Equal(n.GeoLocationIntegratedRiskNonModelled + (a.GeoLocationIntegratedRiskNonModelled - n.GeoLocationIntegratedRiskNonModelled) * 0.98,
                    zoneRisk.GeoLocationRiskValueNonModelled, 9);
                Assert.Equal(instant, zoneRisk.DateTime);
            }
            // Sensitivity is 1.6 x the mean of half the environmental index, the socio-economic index and 3 (the
            // stored ecological index is not used); half of it counts: (0.5*3+4) - (0.5*1+2) = 3 gives 0.8.
            Assert.Equal(0.8, view(vulnerable, abreast).GeoLocationIntegratedRiskNonModelled - view(lessVulnerable, abreast).GeoLocationIntegratedRiskNonModelled, 9);
        }

        // The plugin as the Action Server creates it (its KML file read into active zones) and its job fired at once.

        /// <summary>The coast zones file in the layout 047's KMLHandler reads: a "Carta" folder of zone folders.</summary>
        void WriteZonesFile(params Tuple<string, double, string, string>[] zones)
        {
            var kml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\n  <Document>\n    <Folder>\n      <name>Carta 1</name>\n");
            foreach (var zone in zones)
            {
                kml.Append("      <Folder>\n        <name>" + zone.Item1 + "</name>\n");
                kml.Append("        <description>Atlas costeiro - zona de estudo:" + zone.Item1 + " | fonte: atlas costeiro 2010.</description>\n");
                kml.Append("        <Placemark>\n          <name>" + zone.Item1 + "</name>\n");
                kml.Append("          <description>Índice de Sensibilidade do Litoral (ISL); " + zone.Item3 + " (areia fina) Índice Socio-Económico: valor medio do indice nesta zona  ..." + zone.Item4 + " - nivel; centro</description>\n");
                kml.Append("          <LineString>\n            <coordinates>" + zone.Item2.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",41.800,0 " + zone.Item2.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",42.200,0</coordinates>\n          </LineString>\n        </Placemark>\n      </Folder>\n");
            }
            kml.Append("    </Folder>\n  </Document>\n</kml>\n");
            File.WriteAllText(config.PathToFileKml, kml.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Starts a plugin as the server does, fires its job now, waits for the run to end and stops it.</summary>
        static void RunJobOnce(CoastalRiskCalculatorPlugin plugin)
        {
            Assert.True(plugin.Start());
            IScheduler scheduler = new StdSchedulerFactory().GetScheduler(plugin.Name).Result;
            try
            {
                var listener = new RunListener();
                scheduler.ListenerManager.AddJobListener(listener, KeyMatcher<JobKey>.KeyEquals(plugin.JobDetail.Key));
                scheduler.TriggerJob(plugin.JobDetail.Key).Wait();
                Assert.True(listener.Done.Wait(TimeSpan.FromMinutes(2)), "the coastal risk job did not run");
            }
            finally
            {
                plugin.Stop();
                scheduler.Shutdown(true).Wait();
            }
        }

        class RunListener : IJobListener
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public string Name { get { return "test run listener"; } }
            public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken)) { return Task.CompletedTask; }
            public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken)) { return Task.CompletedTask; }
            public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default(CancellationToken))
            {
                Done.Set();
                return Task.CompletedTask;
            }
        }

        [Fact]
        public void TheCalculatorPluginActivatesTheZonesOfItsFileAndItsJobStoresARiskForEachVesselReportedAndEachZone()
        {
            string near = "Praia " + tag, far = "Cabo " + tag;
            WriteZonesFile(Tuple.Create(near, -9.0, "3a", "4b"), Tuple.Create(far, -13.0, "5b", "2a"));
            DateTime reported = DateTime.Now.AddMinutes(-10);
            Vessel tanker = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, West(-9.0, 4, 42.0), 42.0, reported);
            Vessel cargo = AddVessel(Vessel.VesselTypes.CargoTypes, 20000, West(-9.0, 5, 42.1), 42.1, reported);

            var plugin = new CoastalRiskCalculatorPlugin();
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var active = new CoastalRiskDAL(scope).GeoLocation.GetAllActiveGeoLocation();
                Assert.Equal(new[] { far, near }, active.Select(z => z.Name).OrderBy(n => n));
                Assert.Equal(4, active.Single(z => z.Name == near).CurrentGeoLocationIndex.SocioEconomicIndex);
            }
            RunJobOnce(plugin);

            VesselRisk tankerRisk, cargoRisk;
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var risks = new CoastalRiskDAL(scope).VesselRisk.GetByTimeWindow(reported, DateTime.Now);
                tankerRisk = RiskOf(risks, tanker);
                cargoRisk = RiskOf(risks, cargo);
            }
            Assert.NotNull(tankerRisk);
            Assert.NotNull(cargoRisk);
            Assert.Equal(tankerRisk.DateTimeOfRisk, cargoRisk.DateTimeOfRisk);
            Assert.True(tankerRisk.IntegratedRiskValueNonModelled > 0 && cargoRisk.IntegratedRiskValueNonModelled > 0);
            foreach (string zone in new[] { near, far })
                Assert.Equal(tankerRisk.DateTimeOfRisk, Assert.Single(StoredZoneRisks(zone)).DateTime);
            // The tanker 4 NM off the near zone counts for it; some 180 NM off the far zone neither vessel does.
            Assert.True(StoredZoneRisks(near).Single().GeoLocationRiskValueNonModelled > 6);
            Assert.Equal(0, StoredZoneRisks(far).Single().GeoLocationRiskValueNonModelled);
        }

        [Fact]
        public void WithoutItsWavesModelTheJobStoresNoRisk()
        {
            string zone = "Praia " + tag;
            WriteZonesFile(Tuple.Create(zone, -9.0, "3a", "4b"));
            DateTime reported = DateTime.Now.AddMinutes(-10);
            Vessel tanker = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, West(-9.0, 4, 42.0), 42.0, reported);
            config.ModelDomainNameForWaves = "No such domain " + tag;

            RunJobOnce(new CoastalRiskCalculatorPlugin());

            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
                Assert.Null(RiskOf(new CoastalRiskDAL(scope).VesselRisk.GetByTimeWindow(reported, DateTime.Now), tanker));
            Assert.Empty(StoredZoneRisks(zone));
        }

        [Fact]
        public void APositionOfAVehicleThatIsNoVesselIsSkippedAndTheVesselsAreStillRated()
        {
            var instant = new DateTime(2021, 6, 3, 12, 0, 0);
            AddZone(-9.0, 3, 4, 0);
            var buoy = new Vehicle { UniqueIdentification = "buoy " + tag };
            buoy.AddNewPosition(new VehiclePosition(-9.4, 42.0, 0, 0, VehiclePosition.VehicleStatusTypes.Unknown, instant));
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                scope.Save(buoy);
            Vessel tanker = AddVessel(Vessel.VesselTypes.TankerTypes, 100000, -9.5, 42.0, instant);
            try
            {
                IList<VesselRisk> returned;
                CoastalRiskHandler.DetermineVesselRisk(instant, true, config, null, CancellationToken.None, out returned);

                Assert.NotNull(RiskOf(StoredRisks(instant), tanker));
            }
            finally
            {
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                    scope.Session.Delete(scope.Session.Get<Vehicle>(buoy.ID));
            }
        }

        // A clone of the calculator's settings holds them as edited (this test's files and domains), with tables of its own.
        [Fact]
        public void AClonedConfigurationHoldsTheEditedValuesAndTablesOfItsOwn()
        {
            var clone = (CalviNor.CoastalRisk.Business.Configuration)config.Clone();
            Assert.Equal(config.ModelDomainNameForWaves, clone.ModelDomainNameForWaves);
            Assert.Equal(config.PathToFileKml, clone.PathToFileKml);
            Assert.Equal(config.CorrectionFactorWindVelocityTableRelation.Select(r => r.ValueKey), clone.CorrectionFactorWindVelocityTableRelation.Select(r => r.ValueKey));
            clone.CorrectionFactorWindVelocityTableRelation[0].ValueKey = 99;
            Assert.NotEqual(99, config.CorrectionFactorWindVelocityTableRelation[0].ValueKey);
        }

        // A particle (.tro) file of the drift model holds one block per output time, each a count line and its particles.
        [Fact]
        public void EveryParticleBlockOfADriftFileIsRead()
        {
            AddZone(-9.0, 3, 4, 0);
            Func<double[], string> writeTro = masses =>
            {
                var text = new StringBuilder("TRO\r\nNAME : spill\r\nLATITUDE : 42.0\r\nLONGITUDE : -9.1\r\nVOLUME : 100\r\nDATE : 2021.06.02.12.00.00.\r\n"
                    + "DENSITY : 900\r\nOIL_TYPE : crude\r\nAPI : 30\r\nINITIAL_MASS : 100\r\n\r\n\r\n");
                for (int block = 0; block < masses.Length; block++)
                    text.Append("1\r\n1 " + block + " 42.0 -9.01 110 0 0 0 0 0 1 900 0 0 0 0 0 0 " + masses[block] + "\r\n");
                string file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".tro");
                File.WriteAllText(file, text.ToString());
                return file;
            };

            // The most mass reaching the zone at one time counts: that of the fourth block.
            double lastBlockOnly = OilSpillHandler.ReadingFileContent(writeTro(new[] { 10.0 }), 1);
            Assert.True(lastBlockOnly > 0);
            Assert.Equal(1, OilSpillHandler.ReadingFileContent(writeTro(new[] { 1.0, 1.0, 1.0, 10.0 }), 1) / lastBlockOnly, 9);
        }
    }
}
