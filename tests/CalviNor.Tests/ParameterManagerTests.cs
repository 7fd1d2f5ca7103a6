using System;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using Xunit;

namespace CalviNor.Tests
{
    // ParameterManager (071): its cache of parameters starts from the database (InitDefault).
    [Collection("Database")]
    public class ParameterManagerTests
    {
        public ParameterManagerTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
        }

        /// <summary>Empties the shared domain's parameter table (and the rows that refer to it).</summary>
        private static void EmptyParameters()
        {
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                foreach (var entity in new[] { "TimeSeriesValue", "TimeSeries", "MovingTimeSeriesValue", "MovingTimeSeries", "HDFDataSet", "Parameter" })
                    scope.Session.CreateQuery("delete from " + entity).ExecuteUpdate();
            }
        }

        [Fact]
        public void InitDefaultOnAnEmptyDatabaseLeavesOnlyUnsavedParametersAndLaterReadsTheStoredOnes()
        {
            EmptyParameters();
            ParameterManager.Instance.InitDefault();

            // Nothing is stored: a name gives a new, unsaved parameter, the same object on every lookup.
            var unsaved = ParameterManager.Instance.GetByName("water level");
            Assert.Equal(0, unsaved.ID);
            Assert.Same(unsaved, ParameterManager.Instance.GetByName("Water Level"));

            long id;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var stored = ParameterManager.Instance.CheckParameterExistenceInDb(scope, "water level");
                scope.Flush();
                id = stored.ID;
                Assert.NotEqual(0, id);
                // Asked again, the stored row is found instead of a second one being made.
                Assert.Equal(id, ParameterManager.Instance.CheckParameterExistenceInDb(scope, new Parameter("water level")).ID);
            }

            ParameterManager.Instance.InitDefault();
            var loaded = ParameterManager.Instance.GetByName("WATER LEVEL");
            Assert.Equal(id, loaded.ID);
            Assert.Equal("water level", loaded.Name);
        }
    }
}
