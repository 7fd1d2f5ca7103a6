/*
 * Builds VTK datasets from gridded values: one entry point writes a single grid to an ASCII VTK
 * file, another writes a sequence of grids to numbered files, and a converter returns an in-memory
 * image dataset. Both paths branch on the grid type. Writing accepts constant-spacing and fixed
 * grids, while conversion accepts only constant-spacing grids.
 */
using CalviNor.Shared.Domain;
using Kitware.VTK;
using System.Collections.Generic;
using System.IO;

namespace CalviNor.VTK.Business {
    public static class VTKWriter {
        /// <summary>
        /// Scanline grids and any other type match no case, so nothing is written and no error is
        /// raised.
        /// </summary>
        public static void WriteGridDataToVTK(GridData gridData, string fileName, double invertFactor = 1) {
            switch (gridData.Grid.GridType) {
                case Grid.GridTypes.ConstantSpacing:
                    writeConstantSpacingGrid(gridData, fileName, invertFactor);
                    break;
                case Grid.GridTypes.Fixed:
                    writeConstantSpacingGrid(gridData, fileName, invertFactor);
                    break;
            }
        }
        /// <summary>
        /// Each grid gets the base name plus a five-digit counter starting at 1, e.g.
        /// "out/grid.vtk" gives "out/grid_00001.vtk", then "out/grid_00002.vtk".
        /// </summary>
        public static void WriteGridDatasToVTK(IList<GridData> gridDatas, string basefilename) {
            var directory = Path.GetDirectoryName(basefilename);
            var fileName = Path.GetFileNameWithoutExtension(basefilename);
            var extension = Path.GetExtension(basefilename);
            int counter = 1;
            foreach (var gridData in gridDatas) {
                string relativeFileName = Path.Combine(directory, fileName + "_" + counter.ToString("00000") + extension);
                // invertFactor is not passed, so every grid in the batch uses the default of 1.
                WriteGridDataToVTK(gridData, relativeFileName);
                counter++;
            }
        }
        private static void writeConstantSpacingGrid(GridData gridData, string fileName, double invertFactor = 1) {
            var struc = VtkObjectConverter.ConvertGridDataToStructuredPoints(gridData, invertFactor);
            var w = vtkDataSetWriter.New();
                
            w.SetFileName(fileName);
            w.SetFileTypeToASCII();
            w.SetHeader("File created from: " + gridData.FileName);
            w.SetInput(struc);
            w.Write();
            // Both objects are created in this method, so it disposes them once the file is
            // written.
            w.Dispose();
            struc.Dispose();
        }
        public static vtkDataSet ConvertGridDataToStructured(GridData gridData, bool invertZValues = false) {
            switch (gridData.Grid.GridType) {
                case Grid.GridTypes.ConstantSpacing:
                    // Every other grid type returns null, so callers must check the result.
                    return convertContantSpacedGrid(gridData, invertZValues);
                case Grid.GridTypes.Scanline:
                case Grid.GridTypes.Fixed:
                default:
                    return null;
            }
        }
        private static vtkDataSet convertContantSpacedGrid(GridData gridData, bool invertZValues) {
            var struc = vtkImageData.New();

            // Extent 0..JUB along x by 0..IUB along y, a single Z layer: (JUB+1) by (IUB+1) points
            // around JUB by IUB cells.
            struc.SetExtent(0, gridData.Grid.JUB, 0, gridData.Grid.IUB, 0, 0);
            struc.SetOrigin(gridData.Grid.OriginX, gridData.Grid.OriginY, 0);
            // Spacing comes from the first two connection points along each axis, e.g. ConnectionX
            // 100 and 125 gives an x spacing of 25. It therefore needs a second column and row.
            struc.SetSpacing(gridData.Grid.ConnectionX[0, 1] - gridData.Grid.ConnectionX[0, 0], gridData.Grid.ConnectionY[1, 0] - gridData.Grid.ConnectionY[0, 0], 0);
            var s = struc.GetPoint(0);
            // One value per cell, row by row with j inner as VTK numbers the cells; masked cells
            // get -99. invertZValues changes the sign of every value.
            var values = vtkDoubleArray.New();
            for (int i = 0; i < gridData.Grid.IUB; i++)
                for (int j = 0; j < gridData.Grid.JUB; j++)
                    values.InsertNextValue((gridData.Mapping[i, j] ? gridData.Values[i, j] : -99.0) * (invertZValues ? -1 : 1));
            struc.GetCellData().SetScalars(values);
            return struc;
        }

    } 
}
