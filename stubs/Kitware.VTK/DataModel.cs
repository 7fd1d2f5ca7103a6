// Stand-in for Kitware.VTK (ActiViz, not served): the data-set classes the 3D visualisation (029/040)
// builds. They hold their points, extents, cells and attribute arrays for real, so that
// vtkDataSetWriter can write them as legacy VTK files.
using System;
using System.Collections.Generic;

namespace Kitware.VTK
{
    public class vtkObjectBase : IDisposable
    {
        /// <summary>
        /// Nothing is released here, since no native object exists; in Kitware.VTK, Dispose frees
        /// the wrapped VTK object.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }

    public class vtkObject : vtkObjectBase
    {
    }

    public abstract class vtkDataArray : vtkObject
    {
        public abstract int GetNumberOfTuples();
        public abstract double GetTuple1(int i);
        internal abstract string VtkTypeName { get; }
    }

    public class vtkDoubleArray : vtkDataArray
    {
        private readonly List<double> values = new List<double>();

        public static vtkDoubleArray New()
        {
            return new vtkDoubleArray();
        }

        public int InsertNextValue(double value)
        {
            values.Add(value);
            return values.Count - 1;
        }

        public override int GetNumberOfTuples()
        {
            return values.Count;
        }

        public override double GetTuple1(int i)
        {
            return values[i];
        }

        internal override string VtkTypeName
        {
            get { return "double"; }
        }
    }

    public class vtkPoints : vtkObject
    {
        private readonly List<double[]> points = new List<double[]>();

        public static vtkPoints New()
        {
            return new vtkPoints();
        }

        public int InsertNextPoint(double x, double y, double z)
        {
            points.Add(new[] { x, y, z });
            return points.Count - 1;
        }

        /// <summary>Sets point id, growing the list when id lies past its end.</summary>
        public void InsertPoint(int id, double x, double y, double z)
        {
            while (points.Count <= id)
                points.Add(new double[3]);
            points[id] = new[] { x, y, z };
        }

        /// <summary>Sizes the list to n points (new ones at the origin).</summary>
        public void SetNumberOfPoints(int n)
        {
            while (points.Count > n)
                points.RemoveAt(points.Count - 1);
            while (points.Count < n)
                points.Add(new double[3]);
        }

        public int GetNumberOfPoints()
        {
            return points.Count;
        }

        public double[] GetPoint(int id)
        {
            return (double[])points[id].Clone();
        }
    }

    public class vtkIdList : vtkObject
    {
        private long[] ids = new long[0];

        public static vtkIdList New()
        {
            return new vtkIdList();
        }

        public void SetNumberOfIds(long number)
        {
            Array.Resize(ref ids, (int)number);
        }

        public void SetId(long i, long vtkid)
        {
            ids[i] = vtkid;
        }

        public long GetId(long i)
        {
            return ids[i];
        }

        public long GetNumberOfIds()
        {
            return ids.Length;
        }
    }

    public abstract class vtkCell : vtkObject
    {
        private readonly vtkIdList pointIds = new vtkIdList();

        public vtkIdList GetPointIds()
        {
            return pointIds;
        }
    }

    public class vtkPolygon : vtkCell
    {
        public static vtkPolygon New()
        {
            return new vtkPolygon();
        }
    }

    /// <summary>A list of cells, each a list of point ids.</summary>
    public class vtkCellArray : vtkObject
    {
        private readonly List<long[]> cells = new List<long[]>();

        public static vtkCellArray New()
        {
            return new vtkCellArray();
        }

        public long InsertNextCell(vtkCell cell)
        {
            vtkIdList ids = cell.GetPointIds();
            long[] cellIds = new long[ids.GetNumberOfIds()];
            for (long i = 0; i < cellIds.Length; i++)
                cellIds[i] = ids.GetId(i);
            cells.Add(cellIds);
            return cells.Count - 1;
        }

        public long GetNumberOfCells()
        {
            return cells.Count;
        }

        internal IList<long[]> Cells
        {
            get { return cells; }
        }
    }

    public class vtkDataSetAttributes : vtkObject
    {
        private vtkDataArray scalars;

        public int SetScalars(vtkDataArray da)
        {
            scalars = da;
            // Only one scalars array is held and 0 is always returned; VTK returns the index of
            // the array among the attribute's arrays.
            return 0;
        }

        public vtkDataArray GetScalars()
        {
            return scalars;
        }
    }

    public class vtkPointData : vtkDataSetAttributes
    {
        public static vtkPointData New()
        {
            return new vtkPointData();
        }
    }

    public class vtkCellData : vtkDataSetAttributes
    {
    }

    public abstract class vtkDataObject : vtkObject
    {
        /// <summary>Brings the data up to date (the data here is always up to date).</summary>
        public virtual void Update()
        {
        }
    }

    public abstract class vtkDataSet : vtkDataObject
    {
        private readonly vtkPointData pointData = new vtkPointData();
        private readonly vtkCellData cellData = new vtkCellData();

        public vtkPointData GetPointData()
        {
            return pointData;
        }

        public vtkCellData GetCellData()
        {
            return cellData;
        }

        public abstract long GetNumberOfPoints();
        public abstract long GetNumberOfCells();
        public abstract double[] GetPoint(long ptId);
    }

    /// <summary>Base of the data sets laid out on an i, j, k extent.</summary>
    public abstract class vtkStructuredDataSet : vtkDataSet
    {
        protected readonly int[] extent = new int[6];

        public void SetExtent(int x1, int x2, int y1, int y2, int z1, int z2)
        {
            extent[0] = x1; extent[1] = x2; extent[2] = y1; extent[3] = y2; extent[4] = z1; extent[5] = z2;
        }

        public int[] GetExtent()
        {
            return (int[])extent.Clone();
        }

        /// <summary>Points along each axis (extent width + 1).</summary>
        public int[] GetDimensions()
        {
            return new[] { extent[1] - extent[0] + 1, extent[3] - extent[2] + 1, extent[5] - extent[4] + 1 };
        }

        public override long GetNumberOfPoints()
        {
            int[] d = GetDimensions();
            return (long)Math.Max(0, d[0]) * Math.Max(0, d[1]) * Math.Max(0, d[2]);
        }

        public override long GetNumberOfCells()
        {
            int[] d = GetDimensions();
            long cells = 1;
            foreach (int n in d)
                cells *= n > 1 ? n - 1 : Math.Max(n, 0);
            return cells;
        }
    }

    public class vtkImageData : vtkStructuredDataSet
    {
        private readonly double[] origin = new double[3];
        private readonly double[] spacing = { 1, 1, 1 };

        public static vtkImageData New()
        {
            return new vtkImageData();
        }

        public void SetOrigin(double x, double y, double z)
        {
            origin[0] = x; origin[1] = y; origin[2] = z;
        }

        public double[] GetOrigin()
        {
            return (double[])origin.Clone();
        }

        public void SetSpacing(double x, double y, double z)
        {
            spacing[0] = x; spacing[1] = y; spacing[2] = z;
        }

        public double[] GetSpacing()
        {
            return (double[])spacing.Clone();
        }

        /// <summary>Point ptId's position: origin + (extent index) * spacing, x fastest.</summary>
        public override double[] GetPoint(long ptId)
        {
            int[] d = GetDimensions();
            long i = ptId % d[0];
            long j = (ptId / d[0]) % d[1];
            long k = ptId / ((long)d[0] * d[1]);
            return new[]
            {
                origin[0] + (extent[0] + i) * spacing[0],
                origin[1] + (extent[2] + j) * spacing[1],
                origin[2] + (extent[4] + k) * spacing[2]
            };
        }
    }

    public class vtkStructuredPoints : vtkImageData
    {
        public new static vtkStructuredPoints New()
        {
            return new vtkStructuredPoints();
        }
    }

    public class vtkRectilinearGrid : vtkStructuredDataSet
    {
        private vtkDataArray xCoordinates;
        private vtkDataArray yCoordinates;

        public static vtkRectilinearGrid New()
        {
            return new vtkRectilinearGrid();
        }

        public void SetXCoordinates(vtkDataArray coordinates) { xCoordinates = coordinates; }
        public void SetYCoordinates(vtkDataArray coordinates) { yCoordinates = coordinates; }

        public vtkDataArray GetXCoordinates() { return xCoordinates; }
        public vtkDataArray GetYCoordinates() { return yCoordinates; }

        public override double[] GetPoint(long ptId)
        {
            int[] d = GetDimensions();
            // A missing coordinate array, or an index past its end, gives 0.0 here. Z is always
            // 0.0 because no z coordinates are kept. VTK's rectilinear grid also has
            // SetZCoordinates and reads each coordinate from its array.
            return new[]
            {
                Coordinate(xCoordinates, (int)(ptId % d[0])),
                Coordinate(yCoordinates, (int)((ptId / d[0]) % d[1])),
                0.0
            };
        }

        private static double Coordinate(vtkDataArray coordinates, int index)
        {
            return coordinates != null && index < coordinates.GetNumberOfTuples() ? coordinates.GetTuple1(index) : 0.0;
        }
    }

    /// <summary>A data set with an explicit point list.</summary>
    public abstract class vtkPointSet : vtkDataSet
    {
        private vtkPoints points = new vtkPoints();

        public void SetPoints(vtkPoints pts)
        {
            // Null is replaced by an empty point list, unlike VTK, where SetPoints(null) leaves
            // the data set without points.
            points = pts ?? new vtkPoints();
        }

        public vtkPoints GetPoints()
        {
            return points;
        }

        public override long GetNumberOfPoints()
        {
            return points.GetNumberOfPoints();
        }

        public override double[] GetPoint(long ptId)
        {
            return points.GetPoint((int)ptId);
        }
    }

    public class vtkStructuredGrid : vtkPointSet
    {
        private readonly int[] extent = new int[6];

        public static vtkStructuredGrid New()
        {
            return new vtkStructuredGrid();
        }

        public void SetExtent(int x1, int x2, int y1, int y2, int z1, int z2)
        {
            extent[0] = x1; extent[1] = x2; extent[2] = y1; extent[3] = y2; extent[4] = z1; extent[5] = z2;
        }

        public int[] GetExtent()
        {
            return (int[])extent.Clone();
        }

        public int[] GetDimensions()
        {
            return new[] { extent[1] - extent[0] + 1, extent[3] - extent[2] + 1, extent[5] - extent[4] + 1 };
        }

        public override long GetNumberOfCells()
        {
            long cells = 1;
            foreach (int n in GetDimensions())
                cells *= n > 1 ? n - 1 : Math.Max(n, 0);
            return cells;
        }
    }

    public class vtkPolyData : vtkPointSet
    {
        private vtkCellArray polys = new vtkCellArray();

        public static vtkPolyData New()
        {
            return new vtkPolyData();
        }

        public void SetPolys(vtkCellArray p)
        {
            // Null becomes an empty cell array here; VTK stores the null.
            polys = p ?? new vtkCellArray();
        }

        public vtkCellArray GetPolys()
        {
            return polys;
        }

        public override long GetNumberOfCells()
        {
            // Only polygons are held, so this counts polys alone; VTK's poly data also counts its
            // verts, lines and strips.
            return polys.GetNumberOfCells();
        }
    }
}
