using CalviNor.Shared.Domain;
using Kitware.VTK;
using System;
using System.Collections.Generic;

namespace CalviNor.VTK.Business
{
    public static class VtkObjectConverter
    {

        /// <summary>
        /// Always builds a structured grid from explicit corner positions, so curved or unevenly
        /// spaced grids keep their shape.
        /// </summary>
        public static vtkDataSet ConvertGrid(Grid grid)
        {
            return convertFromGenericGrid(grid);
        }
        /// <summary>
        /// Assumes even spacing, taken from the first row and first column only, e.g.
        /// ConnectionX[0,0]=0 and [0,1]=50 give an x step of 50.
        /// </summary>
        private static vtkDataSet convertConstantSpacedGrid(Grid grid)
        {
            vtkImageData img = vtkImageData.New();
            // Extents count points: 0..JUB and 0..IUB give JUB×IUB cells in a single z layer.
            img.SetExtent(0, grid.JUB, 0, grid.IUB, 0, 0);
            img.SetOrigin(grid.OriginX, grid.OriginY, 0.0f);
            img.SetSpacing(grid.ConnectionX[0, 1] - grid.ConnectionX[0, 0], grid.ConnectionY[1, 0] - grid.ConnectionY[0, 0], 0.00000f); //because it is 2D
            return img;
        }

        private static vtkDataSet convertFromVectorGrid(Grid grid)
        {
            vtkRectilinearGrid img = vtkRectilinearGrid.New();
            img.SetExtent(0, grid.JUB, 0, grid.IUB, 0, 0);
            vtkDoubleArray valuesX = vtkDoubleArray.New();
            for (int i = 0; i < grid.IUB; i++)
            {
                valuesX.InsertNextValue(grid.ConnectionY[i + 1, 0] - grid.ConnectionY[i, 0]);
            }
            vtkDoubleArray valuesY = vtkDoubleArray.New();
            for (int i = 0; i < grid.IUB; i++)
            {
                valuesX.InsertNextValue(grid.ConnectionY[0, i + 1] - grid.ConnectionY[0, i]);
            }
            img.SetXCoordinates(valuesY);
            img.SetYCoordinates(valuesX);
            valuesY.Dispose();
            valuesX.Dispose();
            return img;
        }

        private static vtkDataSet convertFromGenericGrid(Grid grid)
        {
            vtkStructuredGrid img = vtkStructuredGrid.New();
            img.SetExtent(0, grid.JUB, 0, grid.IUB, 0, 0);
            vtkPoints points = vtkPoints.New();
            // The j loop is inner because VTK expects x (here j) to vary fastest; swapping the
            // loops would transpose the grid.
            for (int i = 0; i < grid.IUB + 1; i++)
            {
                for (int j = 0; j < grid.JUB + 1; j++)
                {
                    points.InsertNextPoint(grid.ConnectionX[i, j], grid.ConnectionY[i, j], 0);
                }
            }
            img.SetPoints(points);
            points.Dispose();

            return img;
        }

        /// <summary>
        /// Same corner layout as ConvertGrid, but each corner's z is the mean of the mapped cells
        /// touching it, times verticalDistortion.
        /// </summary>
        public static vtkDataSet ConvertGridWithZ(GridData gridData, double verticalDistortion, double nonComputeHeight)
        {
            vtkStructuredGrid img = vtkStructuredGrid.New();
            img.SetExtent(0, gridData.Grid.JUB, 0, gridData.Grid.IUB, 0, 0);
            vtkPoints points = vtkPoints.New();

            IList<long> flatPoints = new List<long>();
            long id = 0;
            double totalValue = 0.0;
            double cells;
            for (int i = 0; i < gridData.Grid.IUB + 1; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB + 1; j++)
                {
                    totalValue = 0.0;
                    cells = 0.0;
                    // The up to four cells sharing corner (i,j) are (i-1,j-1), (i-1,j), (i,j-1)
                    // and (i,j); the bounds test drops those off the grid and Mapping drops
                    // unmapped ones. Example: corner (0,0) only touches cell (0,0); with value 4
                    // and distortion 2 its z is 8.
                    for (int k = -1; k <= 0; k++)
                    {
                        for (int l = -1; l <= 0; l++)
                        {
                            if (i + k >= 0 && j + l >= 0 && i + k < gridData.Grid.IUB && j + l < gridData.Grid.JUB && gridData.Mapping[i + k, j + l])
                            {
                                cells += 1.0;
                                totalValue += gridData.Values[i + k, j + l];
                            }
                        }
                    }
                    // cells holds a whole count, so above 0.5 means at least one mapped neighbour;
                    // otherwise the corner sits at nonComputeHeight, scaled the same way.
                    if (cells > (0.5))
                    {
                        points.InsertNextPoint(gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], (totalValue / cells)*verticalDistortion);
                    }
                    else
                    {
                        points.InsertNextPoint(gridData.Grid.ConnectionX[i, j], gridData.Grid.ConnectionY[i, j], nonComputeHeight*verticalDistortion);
                        flatPoints.Add(id);
                    }
                    
                    id++;
                }
            }
            img.SetPoints(points);
            points.Dispose();

            return img;
        }

        /// <summary>
        /// Mapped values are multiplied by factor (value 3 with factor -1 gives -3); unmapped cells
        /// get fillValue unscaled, by default Double.MinValue.
        /// </summary>
        public static vtkDataSet ConvertGridData(GridData gridData, double factor = 1.0, double fillValue = Double.MinValue)
        {
            vtkDataSet grid = ConvertGrid(gridData.Grid);
            vtkDoubleArray cellData = vtkDoubleArray.New();
            // Must keep i outer and j inner so the n-th value lands on VTK's n-th cell.
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    if (gridData.Mapping[i, j])
                    {
                        cellData.InsertNextValue(gridData.Values[i, j] * factor);
                    }
                    else
                    {
                        cellData.InsertNextValue(fillValue);
                    }
                }
            }
            grid.GetCellData().SetScalars(cellData);
            return grid;
        }

        /// <summary>
        /// Cell scalars are the raw values, not scaled by verticalDistortion, while unmapped cells
        /// take nonComputeHeight as their scalar.
        /// </summary>
        public static vtkDataSet ConvertGridDataWithDepth(GridData gridData, double verticalDistortion, double nonComputeHeight)
        {
            vtkDataSet grid = ConvertGridWithZ(gridData, verticalDistortion, nonComputeHeight);
            vtkDoubleArray cellData = vtkDoubleArray.New();
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    if (gridData.Mapping[i, j])
                    {
                        cellData.InsertNextValue(gridData.Values[i, j]);
                    }
                    else
                    {
                        cellData.InsertNextValue(nonComputeHeight);
                    }
                }
            }
            grid.GetCellData().SetScalars(cellData);
            return grid;
        }

        /// <summary>
        /// Makes one point per mapped cell at its horizontal center, with z midway between
        /// verticalZ layers k and k+1 (10 and 20 give 15), so verticalZ needs one more layer than
        /// KUB.
        /// </summary>
        public static vtkPolyData ConvertGridData3D(GridData3D gridData3D, GridData3D verticalZ, double invertFactor, double fillValue = Double.MinValue)
        {
            vtkPolyData grid = vtkPolyData.New();

            vtkPoints points = vtkPoints.New();
            for (int i = 0; i < gridData3D.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData3D.Grid.JUB; j++)
                {
                    for (int k = 0; k < gridData3D.KUB; k++)
                    {
                        if (gridData3D.Mapping[i, j, k])
                        {
                            points.InsertNextPoint(gridData3D.Grid.GetCenter(i, j).X, gridData3D.Grid.GetCenter(i, j).Y, (verticalZ.Values[i, j, k] + verticalZ.Values[i, j, k + 1]) / 2);
                        }
                    }
                }
            }
            grid.SetPoints(points);
            points.Dispose();
            vtkDoubleArray pointsData = vtkDoubleArray.New();
            // Repeats the same traversal and Mapping test as the point loop so the n-th scalar
            // belongs to the n-th point; both loops must stay in step.
            for (int i = 0; i < gridData3D.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData3D.Grid.JUB; j++)
                {
                    for (int k = 0; k < gridData3D.KUB; k++)
                    {
                        if (gridData3D.Mapping[i, j, k])
                        {
                            pointsData.InsertNextValue(gridData3D.Values[i, j, k]);
                        }
                    }
                }
            }
            grid.GetPointData().SetScalars(pointsData);
            return grid;
        }

        /// <summary>
        /// A fixed 3×3-point, 2×2-cell image of 100-unit squares; cell values run 0.25, 1.25, 0.25,
        /// 1.25, varying along x.
        /// </summary>
        public static vtkDataSet create2x2DataSet()
        {
            vtkImageData grid = vtkImageData.New();
            grid.SetExtent(0, 2, 0, 2, 0, 0);
            grid.SetOrigin(0.0, 0.0, 0.0);
            grid.SetSpacing(100.0, 100.0, 0.0000);
            vtkDoubleArray array = vtkDoubleArray.New();
            double value = 0.0;
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    value = j + 0.25;
                    array.InsertNextValue(value);
                }
            }
            grid.GetCellData().SetScalars(array);
            return grid;
        }


        /// <summary>
        /// Places one point per cell rather than per corner, at even spacing from the first row and
        /// column; the extent ends at JUB-1 and IUB-1, matching the IUB×JUB values the loop writes
        /// when ILB and JLB are 0.
        /// </summary>
        public static vtkStructuredPoints ConvertGridDataToStructuredPoints(GridData gridData, double invertFactor)
        {
            vtkStructuredPoints grid = vtkStructuredPoints.New();
            grid.SetOrigin(gridData.Grid.OriginX, gridData.Grid.OriginY, 0.0f);
            double dx = gridData.Grid.ConnectionX[0, 1] - gridData.Grid.ConnectionX[0, 0];
            double dy = gridData.Grid.ConnectionY[1, 0] - gridData.Grid.ConnectionY[0, 0];
            grid.SetSpacing(dx, dy, 0.00000f); //because it is 2D
            grid.SetExtent(gridData.Grid.JLB, gridData.Grid.JUB - 1, gridData.Grid.ILB, gridData.Grid.IUB - 1, 1, 1);
            grid.Update();
            vtkDoubleArray cellData = vtkDoubleArray.New();
             for (int i = 0; i < gridData.Grid.IUB; i++)
             {
                 for (int j = 0; j < gridData.Grid.JUB; j++)
                 {
                     if (gridData.Mapping[i, j])
                     {
                         cellData.InsertNextValue(gridData.Values[i, j] * invertFactor);
                         
                     }
                     else
                     {
                         // Unmapped cells take -99 times invertFactor, so they flip sign together
                         // with mapped values.
                         cellData.InsertNextValue(-99.0 * invertFactor);
                     }
                 }
             }
            grid.GetPointData().SetScalars(cellData);
            cellData.Dispose();
            return grid;
        }
    }
}
