using System;
using System.IO;
using System.Linq;
using CalviNor.Shared.Domain;
using CalviNor.VTK.Business;
using Xunit;

namespace CalviNor.Tests
{
    // 040's VTK export (025's export dialog): a constant-spacing grid data becomes a legacy ASCII VTK file
    // of structured points, one point per cell, with the cell values (scaled by the invert factor, -99 on
    // land) as point data in row order (x, the column, fastest); a grid of another type is not written.
    public class VTKWriterTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calvinor-vtk-" + Guid.NewGuid().ToString("N"));

        public VTKWriterTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>A 5 x 4 cell constant-spacing grid whose cell (i, j) holds 10 * i + j, the last one on land.</summary>
        private static GridData Depths()
        {
            var gridData = new GridData(Grid.BuildConstantGrid(100, 200, 0, 50, 25, 5, 4, 5));
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 5; j++)
                    gridData.Values[i, j] = 10 * i + j;
            gridData.Mapping[3, 4] = false;
            return gridData;
        }

        [Fact]
        public void AConstantSpacingGridIsWrittenAsStructuredPoints()
        {
            var gridData = Depths();
            string file = Path.Combine(folder, "depth.vtk");

            VTKWriter.WriteGridDataToVTK(gridData, file, -1);

            var lines = File.ReadAllLines(file);
            Assert.Equal("# vtk DataFile Version 3.0", lines[0]);
            Assert.Equal("ASCII", lines[2]);
            Assert.Contains("DATASET STRUCTURED_POINTS", lines);
            Assert.Contains("DIMENSIONS 5 4 1", lines);
            Assert.Contains("SPACING 50 25 0", lines);
            Assert.Contains("ORIGIN 100 200 0", lines);
            Assert.Contains("POINT_DATA 20", lines);
            var values = lines.SkipWhile(l => !l.StartsWith("LOOKUP_TABLE")).Skip(1)
                .SelectMany(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Select(double.Parse).ToList();
            Assert.Equal(Enumerable.Range(0, 20).Select(n => n == 19 ? 99.0 : -(10 * (n / 5) + n % 5)), values);
        }

        [Fact]
        public void AConstantSpacingGridConvertsWithItsCellValuesInvertedOnRequest()
        {
            var gridData = Depths();

            var image = (Kitware.VTK.vtkImageData)VTKWriter.ConvertGridDataToStructured(gridData, true);

            Assert.Equal(new[] { 6, 5, 1 }, image.GetDimensions());
            var scalars = image.GetCellData().GetScalars();
            Assert.Equal(20, scalars.GetNumberOfTuples());
            Assert.Equal(Enumerable.Range(0, 20).Select(n => n == 19 ? 99.0 : -(10 * (n / 5) + n % 5)),
                Enumerable.Range(0, 20).Select(scalars.GetTuple1));
        }

        [Fact]
        public void The3DCellsOfAGridBecomePointsCarryingTheirValues()
        {
            var grid = Grid.BuildConstantGrid(0, 0, 0, 10, 10, 2, 2, 5);
            var data = new GridData3D(grid, 2);
            var z = new GridData3D(grid, 3);
            for (int i = 0; i < 2; i++)
                for (int j = 0; j < 2; j++)
                {
                    for (int k = 0; k < 3; k++)
                        z.Values[i, j, k] = -2.0 * (2 - k);
                    data.Mapping[i, j, 1] = true;
                    data.Values[i, j, 1] = i + 0.5 * j;
                }

            var cloud = VtkObjectConverter.ConvertGridData3D(data, z, 1);

            Assert.Equal(4, cloud.GetNumberOfPoints());
            var scalars = cloud.GetPointData().GetScalars();
            Assert.Equal(new[] { 0.0, 0.5, 1.0, 1.5 }, Enumerable.Range(0, 4).Select(scalars.GetTuple1));
        }

        [Fact]
        public void AGridOfAnotherTypeIsNotWritten()
        {
            var grid = Grid.BuildConstantGrid(0, 0, 0, 1, 1, 2, 2, 5);
            grid.GridType = Grid.GridTypes.Generic;
            string file = Path.Combine(folder, "generic.vtk");
            VTKWriter.WriteGridDataToVTK(new GridData(grid), file);
            Assert.False(File.Exists(file));
        }
    }
}
