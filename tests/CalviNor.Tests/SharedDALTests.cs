/*
 * Checks the shared data layer against the test database. Each test first saves a fresh station
 * and parameter under unique names, writes through a session scope opened with true, and reads
 * back in a separate scope opened afterwards. The first test covers the lookups by id, name, type
 * and parameter and the value range queries. The second stores two overlapping runs through
 * BestTimeSeriesToDataBase and checks which run's value is kept at each instant.
 */
using System;
using System.Linq;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using Xunit;
using MonitoringStationTypes = CalviNor.Shared.Domain.MonitoringStation.MonitoringStationTypes;

namespace CalviNor.Tests
{
    // The shared domain (072) through its DAL (055) and TimeSeriesHandler (071) on the test database.
    [Collection("Database")]
    public class SharedDALTests
    {
        /// <summary>
        /// Every value's instant is T0 plus the hours passed to V, so the hour figures in the tests
        /// map directly to stored instants.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2021, 3, 1, 0, 0, 0);

        /// <summary>
        /// Fails every test of the class at construction unless the fixture's SetupError is empty,
        /// so a database that could not be set up shows as that message rather than as later query
        /// failures.
        /// </summary>
        public SharedDALTests(DatabaseFixture db)
        {
            Assert.Equal(string.Empty, db.SetupError);
        }

        /// <summary>A saved station with a saved parameter, both under names no other test uses.</summary>
        private static long NewStation(out long parameterId)
        {
            // The "N" format gives 32 hex digits with no dashes, so the names never clash with
            // other tests' rows and the name lookups below can match exactly one row.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var parameter = new Parameter("temperature " + Guid.NewGuid().ToString("N"));
                scope.Save(parameter);
                var station = new MonitoringStation("Station " + Guid.NewGuid().ToString("N"), MonitoringStationTypes.Station,
                    new NetTopologySuite.Geometries.Point(-9.2, 38.7));
                scope.Save(station);
                // Both ids are read after both Save calls, while the scope is still open.
                parameterId = parameter.ID;
                return station.ID;
            }
        }

        /// <summary>
        /// Builds an unsaved surface series at the station's own point. Values are added in the
        /// order given, so a caller can pass them out of time order and check that the queries sort
        /// them.
        /// </summary>
        private static TimeSeries Series(Parameter parameter, params Tuple<double, double>[] hoursAndValues)
        {
            var series = new TimeSeries(parameter, new NetTopologySuite.Geometries.Point(-9.2, 38.7), TimeSeries.TimeSeriesTypes.Surface);
            foreach (var hv in hoursAndValues)
                series.AddSeriesValue(new TimeSeriesValue(T0.AddHours(hv.Item1), hv.Item2));
            return series;
        }

        /// <summary>
        /// Shorthand that keeps the value lists of the tests readable as (hour, value) pairs.
        /// </summary>
        private static Tuple<double, double> V(double hour, double value)
        {
            return Tuple.Create(hour, value);
        }

        [Fact]
        public void ATimeSeriesWithValuesIsSavedAndReadBackThroughTheSharedDAL()
        {
            long parameterId;
            long stationId = NewStation(out parameterId);
            string stationName;
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                ISharedDAL dal = new SharedDAL(scope);
                var station = dal.MonitoringStation.GetByID(stationId);
                stationName = station.Name;
                // The values are deliberately given as hours 2, 0, 1, so the ordered reads below
                // show that sorting comes from the queries.
                var series = Series(dal.Parameter.GetByID(parameterId), V(2, 12.5), V(0, 10.0), V(1, 11.25));
                // The series is attached to the station before it is saved.
                station.AddTimeSeries(series);
                scope.SaveOrUpdate(series);
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                ISharedDAL dal = new SharedDAL(scope);
                var parameter = dal.Parameter.GetByID(parameterId);
                // Within one scope, the lookup by name returns the very instance already loaded by
                // id.
                Assert.Same(parameter, dal.Parameter.GetByName(parameter.Name));
                var station = dal.MonitoringStation.GetByNameAndType(stationName, MonitoringStationTypes.Station);
                Assert.Equal(stationId, station.ID);
                // The same name under another station type finds nothing, so the lookup needs both
                // name and type to match.
                Assert.Null(dal.MonitoringStation.GetByNameAndType(stationName, MonitoringStationTypes.Virtual));
                // Compared to 6 decimals. Longitude and latitude come from the point's x (-9.2)
                // and y (38.7).
                Assert.Equal(-9.2, station.Longitude, 6);
                Assert.Equal(38.7, station.Latitude, 6);
                Assert.Contains(dal.MonitoringStation.GetByTimeSeriesParameterSortByName(parameter), s => s.ID == stationId);

                // The window 00:30–05:00 starts after the first value (hour 0) yet still finds the
                // series, because its values at hours 1 and 2 fall inside.
                var found = dal.TimeSeries.GetByParameterMonitoringStationAndDate(parameter, station, TimeSeries.TimeSeriesTypes.Surface, T0.AddMinutes(30), T0.AddHours(5));
                var series = Assert.Single(found);
                Assert.Empty(dal.TimeSeries.GetByParameterMonitoringStationAndDate(parameter, station, TimeSeries.TimeSeriesTypes.Bottom, T0, T0.AddHours(5)));
                // A window starting at hour 3 begins after the last value (hour 2), so no series
                // is found even with the right type.
                Assert.Empty(dal.TimeSeries.GetByParameterMonitoringStationAndDate(parameter, station, TimeSeries.TimeSeriesTypes.Surface, T0.AddHours(3), T0.AddHours(5)));

                // Values come back in time order, the range bounds included.
                var values = dal.TimeSeriesValue.GetByStartDateAndEndDate(series, T0, T0.AddHours(1));
                // Both bounds are inclusive: hours 0 and 1 come back and hour 2 is left out.
                Assert.Equal(new[] { T0, T0.AddHours(1) }, values.Select(v => v.Instant));
                Assert.Equal(new[] { 10.0, 11.25 }, values.Select(v => v.Value));
                // All values of the station's series within one day, again in time order.
                var all = dal.TimeSeriesValue.GetByMonitoringStationStartDateAndEndDate(station, T0, T0.AddDays(1));
                Assert.Equal(new[] { 10.0, 11.25, 12.5 }, all.Select(v => v.Value));
                // A window with no value inside still gets its neighbours on both sides.
                Assert.Equal(new[] { 10.0, 11.25 }, TimeSeriesHandler.GetTimeSeriesWithBoundaries(scope, series, T0.AddMinutes(50), T0.AddMinutes(55)).Select(v => v.Value));
            }
        }

        [Fact]
        public void TheBestSeriesKeepsStoredValuesOverTheSpinUpAndTakesTheNewRunAfterIt()
        {
            long parameterId;
            long stationId = NewStation(out parameterId);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var dal = new SharedDAL(scope);
                var station = dal.MonitoringStation.GetByID(stationId);
                // First run: hourly values 1..6 from hour 0 to hour 5 (the station has no series yet).
                TimeSeriesHandler.BestTimeSeriesToDataBase(scope, station,
                    Series(dal.Parameter.GetByID(parameterId), V(0, 1), V(1, 2), V(2, 3), V(3, 4), V(4, 5), V(5, 6)));
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var dal = new SharedDAL(scope);
                var station = dal.MonitoringStation.GetByID(stationId);
                // Second run from hour 3 to hour 8 with a 2-hour spin-up: it is the best from hour 5 on;
                // during its spin-up (hours 3, 3.5, 4) it only fills the instant the first run lacks (3.5).
                TimeSeriesHandler.BestTimeSeriesToDataBase(scope, station,
                    Series(dal.Parameter.GetByID(parameterId), V(3, 103), V(3.5, 103.5), V(4, 104), V(5, 105), V(6, 106), V(7, 107), V(8, 108)),
                    TimeSpan.FromHours(2));
            }

            using (var scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                var dal = new SharedDAL(scope);
                var station = dal.MonitoringStation.GetByID(stationId);
                // A single series means the second run was merged into the station's existing
                // series rather than stored as a new one.
                var series = Assert.Single(station.TimeSeries);
                var values = dal.TimeSeriesValue.GetByStartDateAndEndDate(series, T0, T0.AddDays(1));
                // Trace: hours 0–2 come only from the first run. Hours 3 and 4 lie in the second
                // run's spin-up (3 to 5), so the first run's 4 and 5 stay. Hour 3.5 exists only in
                // the second run, giving 103.5. From hour 5 the second run wins: 105 replaces 6,
                // and 106–108 are new.
                Assert.Equal(new[] { 0, 1, 2, 3, 3.5, 4, 5, 6, 7, 8 }, values.Select(v => (v.Instant - T0).TotalHours));
                Assert.Equal(new[] { 1, 2, 3, 4, 103.5, 5, 105, 106, 107, 108 }, values.Select(v => v.Value));
            }
        }
    }
}
