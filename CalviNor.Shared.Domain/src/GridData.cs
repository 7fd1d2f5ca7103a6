/*
 * Holds one two-dimensional field of doubles on a Grid, together with a boolean mask marking which
 * cells carry data. Instances come from a keyword text file parsed by EnterData, from a Grid
 * filled with one value, or from callers that set Values and Mapping directly. Save writes the
 * same text format back. Minimum, Maximum, PointsWithValues and the point lists are computed on
 * first use from Values and Mapping and then cached, so ResetDerivateProperties must be called
 * after those arrays change. For data contracts, the whole object travels as one gzip-compressed,
 * Base64-encoded copy of its text file.
 */
using System;
using System.Collections.Generic;

using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;

using GeoAPI.Geometries;

using CalviNor.Utils;
using NetTopologySuite.Geometries;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Only GridDataASCII is a data member, so the grid, values, mask and fill value cross the
    /// contract solely inside that string.
    /// </summary>
    [DataContract]
    public class GridData : IGisDataItem
    {
        #region Attributes
        private string fileName;
        private Grid grid;
        private double[,] values;
        /// <summary>
        /// When a file is read, cells whose value is at or below this are unmapped; a FILL_VALUE
        /// read from the file replaces it.
        /// </summary>
        private double fillValue = -99;
        private bool[,] mapping;

        /// <summary>
        /// NaN marks that the extremes have not been computed yet.
        /// </summary>
        private double minValue = Double.NaN;
        private double maxValue = Double.NaN;

        private DateTime? instant=null;
        /// <summary>
        /// Cached geometry of the mapped cells, built by PointsWithValues.
        /// </summary>
        private IMultiPolygon pointsWithValues;
        #endregion

        /// <summary>
        /// Getting serializes through a temporary file. Setting decodes Base64, decompresses with
        /// gzip and parses the text, replacing the grid, values, mask and fill value.
        /// </summary>
        [DataMember]
        public string GridDataASCII
        {
            get
            {
                return this.SerializeToString();
            }
            set
            {
                int inSize = 0, outSize = 0;
                byte[] gzBuffer = System.Convert.FromBase64String(value);
                inSize = value.Length;
                outSize = gzBuffer.Length;
                byte[] xyz = Decompress(gzBuffer);
             
                inSize = xyz.Length;

                string txt = System.Text.Encoding.Default.GetString(xyz); 
                System.IO.MemoryStream stream = new MemoryStream(xyz);
                // Disposing the StreamReader also closes the memory stream it wraps.
                using (System.IO.StreamReader outFile = new System.IO.StreamReader(stream))
                {
                    this.ReadFromStream(outFile);
                }  
            }
        }



        #region Properties
        public Grid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        public double[,] Values
        {
            get { return values; }
            set { values = value; }
        }

        public bool[,] Mapping
        {
            get { return mapping; }
            set { mapping = value; }
        }

        public DateTime? Instant
        {
            get { return instant; }
            set { instant = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Scans only mapped cells and fills both extremes at once, so the first call to Mininum or
        /// Maximum serves the other too. Example: mapped values 2, -1 and 7 give -1 and 7, while an
        /// unmapped 100 is ignored. If no cell is mapped, the results stay double.MaxValue and
        /// double.MinValue.
        /// </summary>
        public double Mininum
        {
            get
            {
                if (double.IsNaN(minValue))
                {
                    minValue = double.MaxValue;
                    maxValue = double.MinValue;

                    for (int i = 0; i < grid.IUB; i++)
                    {
                        for (int j = 0; j < grid.JUB; j++)
                        {
                            if (mapping[i, j])
                            {
                                minValue = Math.Min(minValue, values[i, j]);
                                maxValue = Math.Max(maxValue, values[i, j]);
                            }
                        }
                    }
                }

                return minValue;
            }
        }

        /// <summary>
        /// Same computation as Mininum; it is triggered while maxValue is NaN.
        /// </summary>
        public double Maximum
        {
            get
            {
                if (double.IsNaN(maxValue))
                {
                    minValue = double.MaxValue;
                    maxValue = double.MinValue;

                    for (int i = 0; i < grid.IUB; i++)
                    {
                        for (int j = 0; j < grid.JUB; j++)
                        {
                            if (mapping[i, j])
                            {
                                minValue = Math.Min(minValue, values[i, j]);
                                maxValue = Math.Max(maxValue, values[i, j]);
                            }
                        }
                    }
                }

                return maxValue;
            }
        }

        /// <summary>
        /// Builds one multipolygon from the grid cell polygons of the mapped cells, in row order (i
        /// outer, j inner), with a single-precision floating model. Each polygon's UserData is set
        /// to a GridDataPoint carrying its indices and value, so a picked polygon leads back to its
        /// cell.
        /// </summary>
        public IMultiPolygon PointsWithValues
        {
            get
            {
                if (pointsWithValues == null)
                {
                    IPrecisionModel pm = new PrecisionModel(PrecisionModels.FloatingSingle);
                    var geometryFactory = new GeometryFactory(pm);

                    int count = 0;
                    // Counting first sizes the polygon array exactly.
                    for (int i = 0; i < grid.IUB; i++)
                    {
                        for (int j = 0; j < grid.JUB; j++)
                        {
                            if (mapping[i, j])
                                count++;
                        }
                    }

                    IPolygon[] polygons = new IPolygon[count];

                    int index = 0;
                    for (int i = 0; i < grid.IUB; i++)
                    {
                        for (int j = 0; j < grid.JUB; j++)
                        {
                            if (mapping[i, j])
                            {
                                polygons[index] = grid.Polygons[i, j];
                                polygons[index].UserData = new GridDataPoint(this, i, j, values[i, j]);
                                index++;
                            }
                        }
                    }

                    pointsWithValues = geometryFactory.CreateMultiPolygon(polygons);
                }

                return pointsWithValues;
            }
        }

        public GisDataItemTypes GisDataItemType
        {
            get { return GisDataItemTypes.GridData; }
        }

        public double FillValue
        {
            get { return fillValue; }
            set { fillValue = value; }
        }

        /// <summary>
        /// Clears what is derived from Values and Mapping (minimum, maximum, the point lists, the
        /// geometry of the cells with values); to be called after they are changed in place.
        /// </summary>
        public void ResetDerivateProperties()
        {
            minValue = double.NaN;
            maxValue = double.NaN;
            pointsWithValues = null;
            gridDataPoints = null;
            mappedGridDataPoints = null;
            unmappedGridDataPoints = null;
            undefinedGridDataPoints = null;
            definedGridDataPoints = null;
        }
        #endregion

        #region ListHandling
       /// <summary>
       /// Lazy caches for the point list properties; null means not built yet.
       /// </summary>
       IList<GridDataPoint> gridDataPoints = null;
       IList<GridDataPoint> mappedGridDataPoints = null;
       IList<GridDataPoint> unmappedGridDataPoints = null;
       IList<GridDataPoint> undefinedGridDataPoints = null;
       IList<GridDataPoint> definedGridDataPoints = null;
        #endregion

        #region Constructors

        public GridData()
        {
        }

        /// <summary>
        /// Parses the file at GridDataFile and remembers its path for Save; FileMode.Open throws if
        /// the file is missing.
        /// </summary>
        public GridData(string GridDataFile)
            : this()
        {
            fileName = GridDataFile;


            using (System.IO.StreamReader myFile = new System.IO.StreamReader(new FileStream(GridDataFile, FileMode.Open)))
            {
                ReadFromStream(myFile);
            }
        }

        /// <summary>
        /// Builds the grid from the header through Grid(GF), then searches the buffer for
        /// FILL_VALUE and a data block tagged GridData2D or Bathymetry. Values are read one per
        /// line in row order, with j fastest: for JUB 3, the lines go to (0,0), (0,1), (0,2), (1,0)
        /// and so on. A file with neither block throws NotImplementedException.
        /// </summary>
        private void ReadFromStream(StreamReader stream)
        {

            using (EnterData GF = new EnterData(stream))
            {
                grid = new Grid(GF);

                // The arrays are sized from the grid header, so the block must hold IUB × JUB
                // lines; missing lines leave the value 0 and the cell unmapped.
                values = new double[grid.IUB, grid.JUB];
                mapping = new bool[grid.IUB, grid.JUB];

                // Rewinds after Grid has read its header, so the searches below start from the top
                // of the buffer.
                GF.RewindBuffer();
                GF.GetData("FILL_VALUE",ref fillValue);
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                if (GF.ExtractBlock("<BeginGridData2D>", "<EndGridData2D>") ||
                    GF.ExtractBlock("<BeginBathymetry>", "<EndBathymetry>"))
                {

                    EnterDataBlock limits = GF.GetReadingLimits();

                    int i = 0, j = 0;

                    for (int l = limits.StartLine; l <= limits.EndLine; l++)
                    {
                        double aux = EnterData.ConvertToDouble(GF.GetFullLine(l));

                        // Example with fill value -99: a line of -99 or -120 leaves the cell
                        // unmapped and 3.5 maps it; the raw value is stored either way.
                        if (aux <= fillValue)
                            mapping[i, j] = false;
                        else
                            mapping[i, j] = true;
                        values[i, j] = aux;

                        j++;

                        if (j == grid.JUB)
                        {
                            j = 0;
                            i++;
                        }
                    }

                }
                else
                    throw new System.NotImplementedException("Invalid MOHID Data File");
            }
        }


        private void readDataBlock(EnterData GF)
        {
            EnterDataBlock limits = GF.GetReadingLimits();
            int i = 0, j = 0;

            for (int l = limits.StartLine; l <= limits.EndLine; l++)
            {
                double aux = EnterData.ConvertToDouble(GF.GetFullLine(l));

                if (aux <= fillValue)
                    mapping[i, j] = false;
                else
                    mapping[i, j] = true;
                values[i, j] = aux;

                j++;

                if (j == grid.JUB)
                {
                    j = 0;
                    i++;
                }

            }
        }


        /// <summary>
        /// Every cell is mapped and set to -999.
        /// </summary>
        public GridData(Grid grid)
            : this()
        {
            this.grid = grid;

            values = new double[this.grid.IUB, this.grid.JUB];
            mapping = new bool[this.grid.IUB, this.grid.JUB];
            for (int i = 0; i < this.grid.IUB; i++)
            {
                for (int j = 0; j < this.grid.JUB; j++)
                {
                    mapping[i, j] = true;
                    values[i, j] = -999; 
                }
            }
        }
        /// <summary>A grid data on the grid with every cell mapped and set to value (077 SWANUtils).</summary>
        public GridData(Grid grid, double value)
            : this(grid)
        {
            for (int i = 0; i < this.grid.IUB; i++)
                for (int j = 0; j < this.grid.JUB; j++)
                    values[i, j] = value;
        }
        #endregion

        #region Gets and Sets

     
        /// <summary>
        /// Lists every cell in row order, mapped or not, and caches the list.
        /// </summary>
        public IList<GridDataPoint> GridDataPoints
        {
            get
            {
                if (gridDataPoints == null)
                {
                    gridDataPoints = new List<GridDataPoint>();

                    for (int i = 0; i < grid.IUB; i++)
                        for (int j = 0; j < grid.JUB; j++)
                            gridDataPoints.Add(new GridDataPoint(this, i, j, values[i, j]));
                }

                return gridDataPoints;
            }
        }

        /// <summary>
        /// Mapped cells only, in row order; UnMappedGridDataPoints is its complement, so each cell
        /// is in exactly one of the two.
        /// </summary>
        public IList<GridDataPoint> MappedGridDataPoints
        {
            get
            {
                if (mappedGridDataPoints == null)
                {
                    mappedGridDataPoints = new List<GridDataPoint>();

                    for (int i = 0; i < grid.IUB; i++)
                        for (int j = 0; j < grid.JUB; j++)
                            if (mapping[i, j])
                                mappedGridDataPoints.Add(new GridDataPoint(this, i, j, values[i, j]));
                }

                return mappedGridDataPoints;
            }
        }

        public IList<GridDataPoint> UnMappedGridDataPoints
        {
            get
            {
                if (unmappedGridDataPoints == null)
                {
                    unmappedGridDataPoints = new List<GridDataPoint>();

                    for (int i = 0; i < grid.IUB; i++)
                        for (int j = 0; j < grid.JUB; j++)
                            if (!mapping[i, j])
                                unmappedGridDataPoints.Add(new GridDataPoint(this, i, j, values[i, j]));
                }

                return unmappedGridDataPoints;
            }
        }


        /// <summary>
        /// Mapped cells whose value equals -55 within 1e-11. Together with DefinedGridDataPoints
        /// this leaves mapped cells below -55 in neither list.
        /// </summary>
        public IList<GridDataPoint> UndefinedGridDataPoints
        {
            get
            {
                if (undefinedGridDataPoints == null)
                {
                    undefinedGridDataPoints = new List<GridDataPoint>();

                    for (int i = 0; i < grid.IUB; i++)
                        for (int j = 0; j < grid.JUB; j++)
                            if (mapping[i, j] && Math.Abs(values[i, j] - -55) < 0.00000000001)
                                undefinedGridDataPoints.Add(new GridDataPoint(this, i, j, values[i, j]));
                }

                return undefinedGridDataPoints;
            }
        }

        /// <summary>
        /// Mapped cells strictly above -55, so a value of -55 counts as undefined, not defined.
        /// </summary>
        public IList<GridDataPoint> DefinedGridDataPoints
        {
            get
            {
                if (definedGridDataPoints == null)
                {
                    definedGridDataPoints = new List<GridDataPoint>();

                    for (int i = 0; i < grid.IUB; i++)
                        for (int j = 0; j < grid.JUB; j++)
                            if (mapping[i, j] && values[i, j] > -55)
                                definedGridDataPoints.Add(new GridDataPoint(this, i, j, values[i, j]));
                }

                return definedGridDataPoints;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a new GridDataPoint on every call, with no caching; indices outside the arrays
        /// throw IndexOutOfRangeException.
        /// </summary>
        public GridDataPoint GetGridDataPoint(int i, int j)
        {
            return new GridDataPoint(this, i, j, values[i, j]);
        }

        public GridDataPoint GetGridDataPoint(GridPoint gp)
        {
            return new GridDataPoint(this, gp.I, gp.J, values[gp.I, gp.J]);
        }
       

        /// <summary>
        /// Saves through SaveAs to a temporary file, which changes fileName. The finally block
        /// restores fileName and deletes the file even when saving fails. The bytes are then
        /// compressed with gzip and encoded in Base64.
        /// </summary>
        public string SerializeToString()
        {
   
            string tmpfilename = System.IO.Path.GetTempFileName();
            string originalFileName = fileName;
            byte[] gridDataFile;

            try
            {
                SaveAs(tmpfilename);
                gridDataFile = System.IO.File.ReadAllBytes(tmpfilename);
            }
            finally
            {
                fileName = originalFileName;
                System.IO.File.Delete(tmpfilename);
            }

            int inSize = 0, midSize = 0, outSize = 0;

            inSize = gridDataFile.Length;

            MemoryStream output = new MemoryStream(gridDataFile.Length);
            // The gzip stream must be disposed before output.ToArray so its final block is
            // flushed; ToArray still works on the closed memory stream.
            using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
            {
                gzip.Write(gridDataFile, 0, gridDataFile.Length);
            }

            byte[] gzBuffer = output.ToArray();
            midSize = gzBuffer.Length;

            String gzString = System.Convert.ToBase64String(gzBuffer);
            outSize = gzString.Length;

            return gzString;
        }

        #region Save
        /// <summary>
        /// Writes the grid header, FILL_VALUE and the values, one per line in row order inside a
        /// GridData2D block, which is the layout ReadFromStream expects. The mask is not written;
        /// on reading, it is rebuilt by comparing each value with FILL_VALUE. A cell that is
        /// unmapped in memory but above the fill value therefore comes back mapped.
        /// </summary>
        public void Save()
        {
            using (EnterData file = new EnterData(fileName, FileAccess.Write, true))
            {
                Grid.Save(file);

                file.WriteLine("FILL_VALUE", fillValue);

                file.WriteLine("<BeginGridData2D>");
                for (int i = 0; i < grid.IUB; i++)
                {
                    for (int j = 0; j < grid.JUB; j++)
                    {
                        file.WriteLine(values[i, j].ToString());

                    }
                }
                file.WriteLine("<EndGridData2D>");

                file.Save();
            }

        }
        #endregion

        #region Save as

        /// <summary>
        /// Changes FileName permanently before saving.
        /// </summary>
        public void SaveAs(string fileName)
        {
            this.fileName = fileName;
            Save();
        }
        #endregion

        #region ISGRIDDATAFILE

        /// <summary>
        /// Decides by attempting a full parse; any exception, including a missing file, returns
        /// false.
        /// </summary>
        public static bool IsGridDataFile(string fileName)
        {
            try
            {
                GridData test = new GridData(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decompresses a whole gzip buffer into memory for the GridDataASCII setter.
        /// </summary>
        protected byte[] Decompress(byte[] gzip)
        {
            using (GZipStream stream = new GZipStream(new MemoryStream(gzip),
                                  CompressionMode.Decompress))
            {
                using (MemoryStream memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
               
                }
            }
        }
        #endregion
        #endregion
    }

}
