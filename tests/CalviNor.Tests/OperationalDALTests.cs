/*
 * Tests OperationalDAL's queries against a live database, using data the test saves itself. The
 * test saves two parameters and two domains in one session scope, each domain with one run whose
 * file holds hourly data sets. It then queries them through the DAL in a second scope. The queries
 * cover data sets by domain, parameter and time window, the nearest data set before or after an
 * instant, and runs by exact and enclosing windows. They also cover lookup of a file by path and
 * of file-run links by domain.
 */
using System;
using System.Linq;
using CalviNor.Shared.Domain;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using Xunit;

namespace CalviNor.Tests
{
    // 063's OperationalDAL over 052's domain on PostgreSQL: a dataset belongs to a domain through its file's run.
    [Collection("Database")]
    public class OperationalDALTests
    {
        /// <summary>
        /// The shared fixture of the "Database" collection. Its SetupError must be empty before any
        /// query.
        /// </summary>
        private readonly DatabaseFixture db;

        public OperationalDALTests(DatabaseFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void TheTimeWindowQueryReturnsTheDatasetsOfTheDomainAndParameterInsideTheWindowInTimeOrder()
        {
            Assert.Equal(string.Empty, db.SetupError);
            // The full GUID in every name keeps this test's parameters, domains and paths apart
            // from other rows in the shared database.
            string tag = Guid.NewGuid().ToString("N");
            var t0 = new DateTime(2021, 3, 1, 0, 0, 0);
            long domainId, temperatureId;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var temperature = new Parameter("temperature " + tag, "Temperature " + tag, "ºC");
                var salinity = new Parameter("salinity " + tag, "Salinity " + tag, "psu");
                scope.Save(temperature);
                scope.Save(salinity);
                var domain = new ModelDomain("Domain " + tag, ModelDomain.ModelTypes.MohidWater);
                var other = new ModelDomain("Other " + tag, ModelDomain.ModelTypes.MohidWater);
                scope.Save(domain);
                scope.Save(other);
                // Hourly datasets 00:00 .. 05:00 of both parameters in the domain; the same instants in another domain.
                AddRun(scope, domain, "/tmp/" + tag + "/a.hdf5", t0, temperature, salinity);
                AddRun(scope, other, "/tmp/" + tag + "/b.hdf5", t0, temperature, salinity);
                domainId = domain.ID;
                temperatureId = temperature.ID;
            }

            // A second scope, so the queries go through a new session rather than the one that
            // saved the data.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dal = new OperationalDAL(scope);
                var domain = dal.ModelDomain.GetByName("Domain " + tag);
                Assert.Equal(domainId, domain.ID);
                var temperature = scope.Session.Get<Parameter>(temperatureId);

                // Both ends of the window count: hours 1, 2 and 3 give three data sets, none from
                // the other domain.
                var inside = dal.HDFDataset.GetByModelDomainParameterAndTime(domain, temperature, t0.AddHours(1), t0.AddHours(3));
                Assert.Equal(new[] { t0.AddHours(1), t0.AddHours(2), t0.AddHours(3) }, inside.Select(x => x.DataSetInstant));
                Assert.All(inside, x => Assert.Equal("temperature " + tag, x.Parameter.Name));
                Assert.All(inside, x => Assert.Equal("/tmp/" + tag + "/a.hdf5", x.HDFFile.Path));

                // The same window without a parameter gives 3 instants × 2 parameters = 6.
                Assert.Equal(6, dal.HDFDataset.GetByModelDomainAndTime(domain, t0.AddHours(1), t0.AddHours(3)).Count);
                // Every instant lies between hours 0 and 5, so a window from hour 6 to 9 finds
                // nothing.
                Assert.Empty(dal.HDFDataset.GetByModelDomainParameterAndTime(domain, temperature, t0.AddHours(6), t0.AddHours(9)));
                // 6 hours × 2 parameters, only from this domain's file.
                Assert.Equal(12, dal.HDFDataset.GetByModelDomain(domain).Count);

                // From 2.5 h, true picks the next data set (3 h) and false the previous one (2 h).
                // From 5.5 h, no later data set exists, so the result is null.
                Assert.Equal(t0.AddHours(3), dal.HDFDataset.GetHDFDataSet(domain, temperature, t0.AddHours(2.5), true).DataSetInstant);
                Assert.Equal(t0.AddHours(2), dal.HDFDataset.GetHDFDataSet(domain, temperature, t0.AddHours(2.5), false).DataSetInstant);
                Assert.Null(dal.HDFDataset.GetHDFDataSet(domain, temperature, t0.AddHours(5.5), true));

                var run = dal.ModelRun.GetByModelDomainAndTimeWindow(domain, t0, t0.AddHours(5));
                Assert.NotNull(run);
                // The run lasts from hour 0 to hour 5. A window from 0 to 4 finds no run, even
                // though the run covers it.
                Assert.Null(dal.ModelRun.GetByModelDomainAndTimeWindow(domain, t0, t0.AddHours(4)));
                // A window from -3 h to 8 h encloses the run, and exactly that run comes back.
                Assert.Equal(run.ID, Assert.Single(dal.ModelRun.GetByModelDomainAndInTimeWindow(domain, t0.AddHours(-3), t0.AddHours(8))).ID);
                Assert.NotNull(dal.HDFFile.GetByPath("/tmp/" + tag + "/a.hdf5"));
                // Only this domain's file-run link counts, not the other domain's.
                Assert.Single(dal.HDFFileInModelRun.GetByModelDomain(domain));
            }
        }

        private static void AddRun(ISessionScope scope, ModelDomain domain, string path, DateTime t0, params Parameter[] parameters)
        {
            // Every run spans exactly five hours from t0, which the run-window queries above
            // depend on.
            var run = new ModelRun { StartInstant = t0, EndInstant = t0.AddHours(5) };
            domain.AddModelRun(run);
            var file = new HDFFile { Path = path };
            int index = 1;
            // The index advances with the hour, so all parameters at one instant share a number,
            // 00001 for hour 0 through 00006 for hour 5.
            for (int h = 0; h <= 5; h++, index++)
                foreach (var parameter in parameters)
                    file.AddHDFDataSet(new HDFDataSet(parameter, parameter.Name + "_" + index.ToString("00000"), "/Results/" + parameter.Name, index, 2, t0.AddHours(h)));
            run.AddHDFFileToModelRun(new HDFFileInModelRun(run, file));
            scope.Save(run);
        }
    }
}
