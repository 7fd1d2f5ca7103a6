using CalviNor.Shared.Domain;
using NetTopologySuite.Geometries;
using Xunit;

namespace CalviNor.Tests
{
    // Figures of a MOHID grid (072 Grid) built from its origin and spacing: cell polygons, areas,
    // envelope and the cell a point falls in.
    public class GridGeometryTests
    {
        [Fact]
        public void AConstantGridHasCellsOfDxByDyAndFindsTheCellHoldingAPoint()
        {
            // 2 rows (I) by 3 columns (J) of 10 x 5 cells from (100, 200): rows go up in y, columns in x.
            var grid = Grid.BuildConstantGrid(100, 200, 0, 10, 5, 3, 2, 5);

            Assert.Equal(2, grid.IUB);
            Assert.Equal(3, grid.JUB);
            Assert.Equal(50, grid.Polygons[1, 2].Area, 9);
            Assert.Equal(6 * 50, grid.Geometry.Area, 9);
            Assert.Equal(100, grid.Envelope.MinX, 9);
            Assert.Equal(130, grid.Envelope.MaxX, 9);
            Assert.Equal(210, grid.Envelope.MaxY, 9);

            // (125, 207) lies in the top row, last column: cell (1, 2), centred at (125, 207.5).
            var point = new Point(125, 207);
            var cell = grid.GetGridPoint(point);
            Assert.Equal(1, cell.I);
            Assert.Equal(2, cell.J);
            Assert.True(grid.Polygons[cell.I, cell.J].Contains(point));
            Assert.False(grid.Polygons[0, 2].Contains(point));
            Assert.Equal(207.5, grid.CenterY[1, 2], 9);
            Assert.Null(grid.GetGridPoint(new Point(99, 207)));
        }

        [Fact]
        public void ARotatedGridTurnsItsCellsAboutTheOrigin()
        {
            // One 10 x 5 cell turned 90 degrees: its x side now runs up the y axis.
            var grid = Grid.BuildConstantGrid(0, 0, 90, 10, 5, 1, 1, 5);
            Assert.Equal(0, grid.ConnectionX[0, 1], 9);
            Assert.Equal(10, grid.ConnectionY[0, 1], 9);
            Assert.Equal(-5, grid.ConnectionX[1, 0], 9);
            Assert.Equal(50, grid.Polygons[0, 0].Area, 9);
            Assert.True(grid.Polygons[0, 0].Contains(new Point(-2.5, 5)));
        }

        [Fact]
        public void AStationLocationCrossesAServiceBoundaryAsGeoJSONAndComesBackTheSame()
        {
            var station = new MonitoringStation("Cascais", MonitoringStation.MonitoringStationTypes.Tide, new Point(-9.4166, 38.6929));
            string json = station.LocationGeoJSON;
            Assert.Contains("\"Point\"", json);

            var received = new MonitoringStation { LocationGeoJSON = json };
            Assert.Equal(-9.4166, received.Longitude, 9);
            Assert.Equal(38.6929, received.Latitude, 9);
            Assert.True(received.Location.EqualsExact(station.Location));
        }
    }
}
