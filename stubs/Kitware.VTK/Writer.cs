// Stand-in for Kitware.VTK (ActiViz, not served): vtkDataSetWriter writes a data set as a legacy
// VTK file ("# vtk DataFile Version 3.0", ASCII): STRUCTURED_POINTS for image
// data, STRUCTURED_GRID, RECTILINEAR_GRID and POLYDATA, with their point and cell scalars.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Kitware.VTK
{
    public class vtkDataSetWriter : vtkObject
    {
        private string fileName;
        private string header = "vtk output";
        private vtkDataSet input;

        public static vtkDataSetWriter New()
        {
            return new vtkDataSetWriter();
        }

        public void SetFileName(string name) { fileName = name; }
        public void SetHeader(string text) { header = text ?? string.Empty; }
        /// <summary>Files are always written as ASCII.</summary>
        public void SetFileTypeToASCII() { }
        public void SetInput(vtkDataObject data) { input = data as vtkDataSet; }

        /// <summary>Writes the input to the file; returns 1 on success as VTK does.</summary>
        public int Write()
        {
            // A missing file name or input throws here, where VTK reports an error through its
            // error event instead.
            if (string.IsNullOrEmpty(fileName))
                throw new InvalidOperationException("vtkDataSetWriter: no file name set.");
            if (input == null)
                throw new InvalidOperationException("vtkDataSetWriter: no input data set.");

            using (Stream stream = File.Create(fileName))
            {
                LegacyWriter w = new LegacyWriter(stream);
                w.Line("# vtk DataFile Version 3.0");
                // The header is a single line of at most 255 characters.
                string title = header.Replace('\r', ' ').Replace('\n', ' ');
                w.Line(title.Length > 255 ? title.Substring(0, 255) : title);
                w.Line("ASCII");

                if (input is vtkImageData)
                    WriteImageData(w, (vtkImageData)input);
                else if (input is vtkStructuredGrid)
                    WriteStructuredGrid(w, (vtkStructuredGrid)input);
                else if (input is vtkRectilinearGrid)
                    WriteRectilinearGrid(w, (vtkRectilinearGrid)input);
                else if (input is vtkPolyData)
                    WritePolyData(w, (vtkPolyData)input);
                else
                    throw new NotSupportedException("vtkDataSetWriter cannot write " + input.GetType().Name);

                WriteAttributes(w, "CELL_DATA", input.GetNumberOfCells(), input.GetCellData());
                WriteAttributes(w, "POINT_DATA", input.GetNumberOfPoints(), input.GetPointData());
            }
            return 1;
        }

        private static void WriteImageData(LegacyWriter w, vtkImageData data)
        {
            int[] d = data.GetDimensions();
            int[] e = data.GetExtent();
            double[] o = data.GetOrigin();
            double[] s = data.GetSpacing();
            w.Line("DATASET STRUCTURED_POINTS");
            w.Line("DIMENSIONS " + d[0] + " " + d[1] + " " + d[2]);
            w.Line("SPACING " + F(s[0]) + " " + F(s[1]) + " " + F(s[2]));
            // The legacy format has no extent: the first point's position is the origin.
            w.Line("ORIGIN " + F(o[0] + e[0] * s[0]) + " " + F(o[1] + e[2] * s[1]) + " " + F(o[2] + e[4] * s[2]));
        }

        private static void WriteStructuredGrid(LegacyWriter w, vtkStructuredGrid data)
        {
            int[] d = data.GetDimensions();
            w.Line("DATASET STRUCTURED_GRID");
            w.Line("DIMENSIONS " + d[0] + " " + d[1] + " " + d[2]);
            WritePoints(w, data.GetPoints());
        }

        private static void WriteRectilinearGrid(LegacyWriter w, vtkRectilinearGrid data)
        {
            int[] d = data.GetDimensions();
            w.Line("DATASET RECTILINEAR_GRID");
            w.Line("DIMENSIONS " + d[0] + " " + d[1] + " " + d[2]);
            WriteCoordinates(w, "X_COORDINATES", d[0], data.GetXCoordinates());
            WriteCoordinates(w, "Y_COORDINATES", d[1], data.GetYCoordinates());
            // Z coordinates are always written as zeros here, whatever the grid holds, unlike VTK,
            // which writes the grid's own Z coordinates.
            WriteCoordinates(w, "Z_COORDINATES", d[2], null);
        }

        private static void WritePolyData(LegacyWriter w, vtkPolyData data)
        {
            w.Line("DATASET POLYDATA");
            WritePoints(w, data.GetPoints());
            // Only polygons are written; vertices, lines and triangle strips are left out, while
            // VTK writes each of these sections when it has cells.
            vtkCellArray polys = data.GetPolys();
            if (polys.GetNumberOfCells() == 0)
                return;
            long size = 0;
            foreach (long[] cell in polys.Cells)
                size += cell.Length + 1;
            w.Line("POLYGONS " + polys.GetNumberOfCells() + " " + size);
            foreach (long[] cell in polys.Cells)
            {
                w.Int(cell.Length);
                foreach (long id in cell)
                    w.Int((int)id);
                w.EndRow();
            }
            w.EndBlock();
        }

        private static void WritePoints(LegacyWriter w, vtkPoints points)
        {
            int n = points.GetNumberOfPoints();
            // Points are always declared double here, while VTK writes the type of the points' own
            // array.
            w.Line("POINTS " + n + " double");
            for (int i = 0; i < n; i++)
            {
                foreach (double v in points.GetPoint(i))
                    w.Double(v);
                w.EndRow();
            }
            w.EndBlock();
        }

        private static void WriteCoordinates(LegacyWriter w, string keyword, int n, vtkDataArray values)
        {
            w.Line(keyword + " " + n + " double");
            for (int i = 0; i < n; i++)
            {
                w.Double(values != null && i < values.GetNumberOfTuples() ? values.GetTuple1(i) : 0.0);
                w.EndRow();
            }
            w.EndBlock();
        }

        /// <summary>
        /// Writes the scalars of point or cell data. Scalars whose count does not match the
        /// data set's are written with the count they have, so the file shows what was given.
        /// </summary>
        private static void WriteAttributes(LegacyWriter w, string keyword, long count, vtkDataSetAttributes attributes)
        {
            vtkDataArray scalars = attributes.GetScalars();
            if (scalars == null)
                return;
            int n = scalars.GetNumberOfTuples();
            w.Line(keyword + " " + n);
            // Only scalars are written, under the fixed name "scalars" and with one component. VTK
            // uses the array's name and component count and also writes vectors, normals and field
            // data.
            w.Line("SCALARS scalars " + scalars.VtkTypeName + " 1");
            w.Line("LOOKUP_TABLE default");
            for (int i = 0; i < n; i++)
            {
                w.Double(scalars.GetTuple1(i));
                w.EndRow();
            }
            w.EndBlock();
        }

        private static string F(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>Writes keyword lines and rows of values as ASCII text.</summary>
        private class LegacyWriter
        {
            private readonly Stream stream;
            private readonly StringBuilder row = new StringBuilder();

            public LegacyWriter(Stream stream)
            {
                this.stream = stream;
            }

            public void Line(string text)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
                stream.Write(bytes, 0, bytes.Length);
            }

            public void Double(double value)
            {
                Text(F(value));
            }

            public void Int(int value)
            {
                Text(value.ToString(CultureInfo.InvariantCulture));
            }

            public void EndRow()
            {
                if (row.Length == 0)
                    return;
                Line(row.ToString());
                row.Length = 0;
            }

            public void EndBlock()
            {
                EndRow();
            }

            private void Text(string value)
            {
                if (row.Length > 0)
                    row.Append(' ');
                row.Append(value);
            }
        }
    }
}
