// Stand-in for Kitware.VTK (ActiViz, not served): the pipeline and rendering classes 040 wires up
// (filters, mappers, actors, scalar bar). There is no renderer: they keep what they are given and
// do nothing else; a filter's output is an empty data set of the right kind. Lookup tables hold
// their colours; colour transfer functions interpolate theirs for real.
using System;
using System.Collections.Generic;

namespace Kitware.VTK
{
    /// <summary>A pipeline step: keeps its input; its output is an empty data set (no processing).</summary>
    public abstract class vtkAlgorithm<TOutput> : vtkObject where TOutput : vtkDataSet, new()
    {
        /// <summary>
        /// The output is one empty data set made once, and the input is never read, unlike VTK,
        /// where updating the pipeline builds the output from the input; every GetOutput call
        /// returns that same empty object.
        /// </summary>
        private readonly TOutput output = new TOutput();

        public vtkDataObject Input { get; private set; }

        public void SetInput(vtkDataObject input)
        {
            Input = input;
        }

        public TOutput GetOutput()
        {
            return output;
        }
    }

    public class vtkStructuredGridGeometryFilter : vtkAlgorithm<vtkPolyData>
    {
        public static vtkStructuredGridGeometryFilter New() { return new vtkStructuredGridGeometryFilter(); }
    }

    public class vtkImageDataGeometryFilter : vtkAlgorithm<vtkPolyData>
    {
        public static vtkImageDataGeometryFilter New() { return new vtkImageDataGeometryFilter(); }
    }

    public class vtkCellDataToPointData : vtkAlgorithm<vtkImageData>
    {
        public static vtkCellDataToPointData New() { return new vtkCellDataToPointData(); }
    }

    public class vtkWarpScalar : vtkAlgorithm<vtkPolyData>
    {
        public static vtkWarpScalar New() { return new vtkWarpScalar(); }

        public double ScaleFactor { get; private set; }

        public void SetScaleFactor(double factor) { ScaleFactor = factor; }
    }

    public class vtkPolyDataNormals : vtkAlgorithm<vtkPolyData>
    {
        public static vtkPolyDataNormals New() { return new vtkPolyDataNormals(); }

        public double FeatureAngle { get; private set; }

        public void SetFeatureAngle(double angle) { FeatureAngle = angle; }
    }

    public class vtkClipPolyData : vtkAlgorithm<vtkPolyData>
    {
        public static vtkClipPolyData New() { return new vtkClipPolyData(); }

        public int InsideOut { get; private set; }
        public double Value { get; private set; }

        public void SetInsideOut(int insideOut) { InsideOut = insideOut; }
        public void SetValue(double value) { Value = value; }
    }

    public abstract class vtkMapper : vtkObject
    {
        public vtkDataObject Input { get; private set; }
        public vtkScalarsToColors LookupTable { get; private set; }
        /// <summary>
        /// ScalarVisibility starts false here, while a VTK mapper starts with it on, so a mapper
        /// colours by scalars only after ScalarVisibilityOn is called.
        /// </summary>
        public bool ScalarVisibility { get; private set; }
        public bool UseLookupTableScalarRange { get; private set; }

        public void SetInput(vtkDataObject input) { Input = input; }
        public void SetLookupTable(vtkScalarsToColors lut) { LookupTable = lut; }
        public void ScalarVisibilityOn() { ScalarVisibility = true; }
        public void ScalarVisibilityOff() { ScalarVisibility = false; }
        public void UseLookupTableScalarRangeOn() { UseLookupTableScalarRange = true; }
    }

    public class vtkPolyDataMapper : vtkMapper
    {
        public static vtkPolyDataMapper New() { return new vtkPolyDataMapper(); }
    }

    public class vtkDataSetMapper : vtkMapper
    {
        public static vtkDataSetMapper New() { return new vtkDataSetMapper(); }
    }

    public class vtkProp : vtkObject
    {
        /// <summary>
        /// Visibility starts false here, while a VTK prop starts visible, so a prop shows as
        /// visible only after VisibilityOn is called.
        /// </summary>
        public bool Visibility { get; private set; }

        public void VisibilityOn() { Visibility = true; }
        public void VisibilityOff() { Visibility = false; }
    }

    public class vtkActor : vtkProp
    {
        public static vtkActor New() { return new vtkActor(); }

        public vtkMapper Mapper { get; private set; }

        public void SetMapper(vtkMapper mapper) { Mapper = mapper; }
    }

    public class vtkScalarBarActor : vtkProp
    {
        public static vtkScalarBarActor New() { return new vtkScalarBarActor(); }

        public vtkScalarsToColors LookupTable { get; private set; }
        public string Title { get; private set; }
        public string LabelFormat { get; private set; }
        public int MaximumNumberOfColors { get; private set; }
        public int NumberOfLabels { get; private set; }
        public bool Horizontal { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public int[] DisplayPosition { get; private set; }

        public void SetLookupTable(vtkScalarsToColors lut) { LookupTable = lut; }
        public void SetTitle(string title) { Title = title; }
        public void SetLabelFormat(string format) { LabelFormat = format; }
        public void SetMaximumNumberOfColors(int n) { MaximumNumberOfColors = n; }
        public void SetNumberOfLabels(int n) { NumberOfLabels = n; }
        public void SetDisplayPosition(int x, int y) { DisplayPosition = new[] { x, y }; }
        public void SetOrientationToHorizontal() { Horizontal = true; }
        public void SetWidth(double width) { Width = width; }
        public void SetHeight(double height) { Height = height; }
    }

    public abstract class vtkScalarsToColors : vtkObject
    {
    }

    /// <summary>A table of RGBA colours spread over a scalar range.</summary>
    public class vtkLookupTable : vtkScalarsToColors
    {
        private double[][] table = new double[256][];
        private double[] tableRange = { 0, 1 };
        /// <summary>
        /// The table range, the value range and LogScale are only stored: nothing here maps a
        /// scalar to a colour.
        /// </summary>
        private double[] valueRange = { 0, 1 };

        public vtkLookupTable()
        {
            SetNumberOfTableValues(256);
        }

        public static vtkLookupTable New() { return new vtkLookupTable(); }

        public bool LogScale { get; protected set; }

        public void SetScaleToLinear() { LogScale = false; }

        public void SetNumberOfTableValues(long number)
        {
            double[][] resized = new double[number][];
            for (long i = 0; i < number; i++)
                resized[i] = i < table.Length && table[i] != null ? table[i] : new double[] { 0, 0, 0, 1 };
            table = resized;
        }

        public void SetTableValue(long indx, double r, double g, double b, double a)
        {
            table[indx] = new[] { r, g, b, a };
        }

        public void SetTableRange(double min, double max) { tableRange = new[] { min, max }; }

        public void SetValueRange(double min, double max) { valueRange = new[] { min, max }; }

        /// <summary>Keeps the table values already set (the table is its own build).</summary>
        public virtual void Build()
        {
        }
    }

    public class vtkLogLookupTable : vtkLookupTable
    {
        public vtkLogLookupTable()
        {
            LogScale = true;
        }

        public new static vtkLogLookupTable New() { return new vtkLogLookupTable(); }
    }

    /// <summary>Colours interpolated linearly in RGB between the points added.</summary>
    public class vtkColorTransferFunction : vtkScalarsToColors
    {
        private readonly SortedList<double, double[]> points = new SortedList<double, double[]>();

        public static vtkColorTransferFunction New() { return new vtkColorTransferFunction(); }

        public int AddRGBPoint(double x, double r, double g, double b)
        {
            points[x] = new[] { r, g, b };
            return points.IndexOfKey(x);
        }

        public double[] GetColor(double x)
        {
            if (points.Count == 0)
                return new double[3];
            if (x <= points.Keys[0])
                return (double[])points.Values[0].Clone();
            if (x >= points.Keys[points.Count - 1])
                return (double[])points.Values[points.Count - 1].Clone();
            int upper = 1;
            while (points.Keys[upper] < x)
                upper++;
            double x0 = points.Keys[upper - 1], x1 = points.Keys[upper];
            double t = (x - x0) / (x1 - x0);
            double[] c0 = points.Values[upper - 1], c1 = points.Values[upper];
            return new[] { c0[0] + t * (c1[0] - c0[0]), c0[1] + t * (c1[1] - c0[1]), c0[2] + t * (c1[2] - c0[2]) };
        }
    }
}
