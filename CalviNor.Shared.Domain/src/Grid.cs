/*
 * Describes a structured quadrilateral grid by its (IUB + 1) x (JUB + 1) corner coordinates in
 * connectionX and connectionY. The grid is read from or written to a keyword file through
 * EnterData, or built from an origin with angle and spacings, from offset vectors, from cell
 * centres or from corners. The data-taking constructors and static builders fill the corner
 * arrays. Centres, cell polygons, the multipolygon and the envelope are derived lazily from those
 * corners and cached until ResetDerivatedMatrixes clears them. Coord_tip maps a coordinate-type
 * code to ProjProjectionString, which Reproject and ResetProjection use to transform every corner
 * in place. GetGridPoint finds the cell holding a point by walking from the cell it found last.
 */
using System;
using System.Linq;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using DotSpatial.Projections;
using CalviNor.Utils;
using HDF5DotNet;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Cells are indexed [i, j]: i counts rows along Y and j counts columns along X, as
    /// BuildConstantGrid lays them out. The corner arrays hold one more entry than there are cells
    /// in each direction.
    /// </summary>
    [DataContract]
    public class Grid : IGisDataItem, IReprojectable
    {
        #region Fields

        /// <summary>
        /// These bounds come from ILB_IUB and JLB_JUB or from the static builders. iub and jub are
        /// the highest corner indices, so the corner arrays are sized iub + 1 by jub + 1. On a grid
        /// given its arrays through ConnectionX they stay zero until Envelope fills them.
        /// </summary>
        private int ilb; 
        private int iub;
        private int jlb;
        private int jub;
        private double originX;
        private double originY;
        private double gridAngle;
        /// <summary>
        /// connectionX[i, j] and connectionY[i, j] together form corner (i, j). Cell (i, j) spans
        /// corners i..i+1 by j..j+1.
        /// </summary>
        private double[,] connectionX; 
        private double[,] connectionY;

        /// <summary>
        /// Cell centres, sized IUB x JUB, built on the first read of CenterX or CenterY.
        /// </summary>
        private double[,] centerX;
        private double[,] centerY;

        /// <summary>
        /// These caches are built from the corners on first use and dropped by
        /// ResetDerivatedMatrixes. If the corner arrays are edited in place without that call, the
        /// caches keep describing the old corners.
        /// </summary>
        IMultiPolygon geometry;
        private IPolygon[,] polygons;
        private Envelope envelope;

        /// <summary>
        /// Coordinate-type code. Write it through Coord_tip so that ProjProjectionString follows
        /// it.
        /// </summary>
        private int coord_tip;
        private int utmZone;
        private string comment1;
        private string comment2;
        private double latitude;
        private double longitude;
        private GridTypes gridType; 

        /// <summary>
        /// Offsets from the origin for FromVector grids: VectorX holds jub + 1 values along j and
        /// VectorY holds iub + 1 values along i. Save writes them back as the XX and YY blocks.
        /// </summary>
        double[] VectorX;
        double[] VectorY;

        GeometryFactory geoFactory = new GeometryFactory(new PrecisionModel(PrecisionModels.Floating));

        /// <summary>
        /// Cell sizes of a ConstantSpacing grid, set from DX and DY or by the static builder.
        /// </summary>
        double dx = 0.0;
        double dy = 0.0;

        /// <summary>
        /// Cell where the last GetGridPoint search ended. The next search starts there, so queries
        /// for nearby points take few steps.
        /// </summary>
        int auxI = 0;
        int auxJ = 0;

        /// <summary>
        /// Projection the corners are in after Reproject. Null means the corners are still in the
        /// system ProjProjectionString names.
        /// </summary>
        ProjectionInfo currentProjection;

        #endregion

        #region Properties

        /// <summary>
        /// Rotation in degrees, which the builders convert to radians. Setting it does not move
        /// corners that already exist.
        /// </summary>
        public double GridAngle
        {
            get
            {
                return gridAngle;
            }
            set
            {
                gridAngle = value;
            }
        }

        public Envelope Envelope
        {
            get
            {
                // Only the four outer edges of the corner arrays are scanned: the first and last
                // column, then the first and last row. The result is cached until
                // ResetDerivatedMatrixes.
                if (envelope == null)
                {
                    // iub is still zero on grids given their arrays through ConnectionX, so it is
                    // taken from the array here. This also sets the iub and jub fields that Save's
                    // corner loop and BoundaryPolygon read.
                    if (iub == 0)
                    {
                        iub = connectionX.GetUpperBound(0);
                        jub = connectionX.GetUpperBound(1); 
                    }

                    if (iub == 0)
                    {
                        iub = connectionX.GetUpperBound(0);
                        jub = connectionX.GetUpperBound(1);  
                    }

                    // Each bound starts at the opposite extreme, so the first corner scanned sets
                    // all four.
                    double minX = double.MaxValue;
                    double minY = double.MaxValue;
                    double maxX = double.MinValue;
                    double maxY = double.MinValue;

                    for (int i = 0; i <= iub; i++)
                    {
                        if (connectionX[i, 0] < minX)
                            minX = connectionX[i, 0];
                        if (connectionX[i, 0] > maxX)
                            maxX = connectionX[i, 0];
                        if (connectionY[i, 0] < minY)
                            minY = connectionY[i, 0];
                        if (connectionY[i, 0] > maxY)
                            maxY = connectionY[i, 0];
                    }
                    for (int i = 0; i <= iub; i++)
                    {
                        if (connectionX[i, jub] < minX)
                            minX = connectionX[i, jub];
                        if (connectionX[i, jub] > maxX)
                            maxX = connectionX[i, jub];

                        if (connectionY[i, jub] < minY)
                            minY = connectionY[i, jub];
                        if (connectionY[i, jub] > maxY)
                            maxY = connectionY[i, jub];
                    }
                    for (int i = 0; i <= jub; i++)
                    {
                        if (connectionX[0, i] < minX)
                            minX = connectionX[0, i];
                        if (connectionX[0, i] > maxX)
                            maxX = connectionX[0, i];
                        if (connectionY[0, i] < minY)
                            minY = connectionY[0, i];
                        if (connectionY[0, i] > maxY)
                            maxY = connectionY[0, i];
                    }
                    for (int i = 0; i <= jub; i++)
                    {
                        if (connectionX[iub, i] < minX)
                            minX = connectionX[iub, i];
                        if (connectionX[iub, i] > maxX)
                            maxX = connectionX[iub, i];
                        if (connectionY[iub, i] < minY)
                            minY = connectionY[iub, i];
                        if (connectionY[iub, i] > maxY)
                            maxY = connectionY[iub, i]; 
                    } 

                    // NetTopologySuite's Envelope takes x1, x2, y1, y2 in this order.
                    envelope = new Envelope(minX, maxX, minY, maxY);
                }
                return envelope;
            }
        }

        public IPolygon[,] Polygons
        {
            get
            {
                // The array is IUB x JUB, one polygon per cell. Corners run 0..IUB and 0..JUB, so
                // IUB and JUB count cells.
                if (polygons == null)
                {
                    this.polygons = new IPolygon[IUB, JUB];
                    for (int i = 0; i < IUB; i++)
                    {
                        for (int j = 0; j < JUB; j++)
                        {
                            this.polygons[i, j] = getPolygon(i, j);
                        }
                    }
                }
                return polygons;
            }
        }

        public int Coord_tip
        {
            get
            {
                return this.coord_tip;
            }
            set
            {
                this.coord_tip = value;
                // Code 2 builds the name of a northern WGS84 UTM zone from utmZone, so UtmZone
                // must be set before Coord_tip. If GetProjection yields null, ProjProjectionString
                // keeps its previous value. Codes 1 and 4 both give WGS84 geographic, and 5 or any
                // other code sets it to null.
                switch (coord_tip)
                {
                    case (1):
                        this.ProjProjectionString = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                        break;
                    case (2):
                        String projName = "WGS1984UTMZone"+this.utmZone.ToString()+"N";
                        ProjectionInfo projection = KnownCoordinateSystems.Projected.UtmWgs1984.GetProjection(projName);
                        if (projection != null)
                            ProjProjectionString = projection.ToProj4String();
                        break;
                    case (3):
                        ProjProjectionString = "+x_0=200180.598 +y_0=299913.01 +lat_0=39.6666666666667 +lon_0=-8.13190611111111 +proj=tmerc +a=6378388 +b=6356911.94612795 +no_defs";
                        break;
                    case (4):
                        ProjProjectionString = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                        break;
                    case (5):
                        this.ProjProjectionString = null;
                        break;
                    default:
                        ProjProjectionString = null;
                        break;
                }
            }
        }

        public int UtmZone
        {
            get
            {
                return this.utmZone;
            }
            set
            {
                this.utmZone = value;
            }
        }
        #endregion

        #region IGisDataItem

        public string FileName { get; set; } 

        public GisDataItemTypes GisDataItemType
        {
            get
            {
                return GisDataItemTypes.Grid;
            }
        }

        #endregion

        #region Public Properties

        public double OriginX
        {
            get
            {
                return this.originX;
            }
            set
            {
                this.originX = value;
            }
        }

        public double OriginY
        {
            get
            {
                return this.originY;
            }
            set
            {
                this.originY = value;
            }
        }

        public GridTypes GridType
        {
            get
            {
                return gridType;
            }
            set
            {
                gridType = value;
            }
        }

        /// <summary>
        /// These bounds are read from the corner array itself, not from the ilb or iub fields. They
        /// are -1 while no corners are set.
        /// </summary>
        public int ILB
        {
            get
            {
                if (this.connectionX != null)
                    return this.connectionX.GetLowerBound(0);
                else
                    return -1;
            }
        }

        /// <summary>
        /// The highest corner row index, which equals the number of cell rows. Loops over cells
        /// therefore run i &lt; IUB.
        /// </summary>
        public int IUB
        {
            get
            {
                if (this.connectionX != null)
                    return this.connectionX.GetUpperBound(0);

                return -1;
            }
        }

        public int JLB
        {
            get
            {
                if (this.connectionX != null)
                    return this.connectionX.GetLowerBound(1);
                else
                    return -1;
            }
        }

        public int JUB
        {
            get
            {
                if (this.connectionX != null)
                    return this.connectionX.GetUpperBound(1);
                return -1;
            }
        }

        /// <summary>
        /// connectionX converted to a jagged array on every read.
        /// </summary>
        public double[][] ConnectionXJSON
        {
            get
            {
                return connectionX.ConvertMultiDimensionalToJagged();
            }
        }

        [IgnoreDataMember]
        public double[,] ConnectionX
        {
            get
            {
                return this.connectionX;
            }
            set
            {
                this.connectionX = value;
            }
        }


        public double[][] ConnectionYJSON
        {
            get
            {
                return connectionY.ConvertMultiDimensionalToJagged();
            }
        }
        [IgnoreDataMember]
        public double[,] ConnectionY
        {
            get
            {
                return this.connectionY;
            }
            set
            {
                this.connectionY = value;
            }
        }
        /// <summary>
        /// GeoJSON text of Geometry. The first read builds every cell polygon.
        /// </summary>
        public String GeometryGeoJSON
        {
            get
            {
                return Geometry.ToGeoJSON();
            }
        }

        [IgnoreDataMember]
        public IMultiPolygon Geometry
        {
            get
            {
                // Cells go in row-major order, so cell (i, j) lands at index i * JUB + j. The
                // polygons are built anew here rather than taken from the Polygons cache.
                if (this.geometry == null)
                {
                    IPolygon[] pols = new IPolygon[(IUB) * (JUB)];
                    int index = 0;
                    for (int i = 0; i < IUB; i++)
                    {
                        for (int j = 0; j < JUB; j++)
                        {
                            pols[index] = getPolygon(i, j);  
                            index++;
                        }
                    }

                    this.geometry = new MultiPolygon(pols);
                }
                return this.geometry;
            }
        }

        [IgnoreDataMember]
        public double[,] CenterX
        {
            get
            {
                // One call fills both centre arrays, so CenterY is already set once CenterX has
                // been read.
                if (centerX == null)
                {
                    calculateCenterValues(); 
                }
                return centerX; 
            }
        }
            
        [IgnoreDataMember]
        public double[,] CenterY
        {
            get
            {
                if (centerY == null)
                {
                    calculateCenterValues();
                }
                return centerY; 
            }
        }

        private bool[,] fg;

        [IgnoreDataMember]
        public bool[,] DefinedCells
        {
            get => fg;
            set => fg = value;
        }


        /// <summary>
        /// Smallest step between neighbouring centres. It takes centre X along each row (j to j +
        /// 1) and centre Y along each column (i to i + 1). The differences are signed, so an axis
        /// whose coordinates decrease yields a negative value. For example, centre X values 5, 15,
        /// 30 give steps 10 and 15, so the result is 10.
        /// </summary>
        [IgnoreDataMember]
        public double MinGridSpacing
        {
            get
            {
                double MinValue = double.MaxValue;
                for (int i = 0; i < IUB; i++)
                {
                    for (int j = 0; j < JUB - 1; j++)
                    {
                        if (CenterX[i, j + 1] - CenterX[i, j] < MinValue)
                            MinValue = CenterX[i, j + 1] - CenterX[i, j]; 
                    } 
                } 
                for (int i = 0; i < IUB - 1; i++)
                {
                    for (int j = 0; j < JUB; j++)
                    {
                        if (CenterY[i + 1, j] - CenterY[i, j] < MinValue)
                            MinValue = CenterY[i + 1, j] - CenterY[i, j];
                    }
                }
                return MinValue; 
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Each centre is the mean of its cell's four corners. For example, corner X values 0, 10,
        /// 10, 0 give a centre X of 5.
        /// </summary>
        private void calculateCenterValues()
        {
            this.centerX = new double[IUB, JUB];
            this.centerY = new double[IUB, JUB];
            for (int i = 0; i < IUB; i++)
            {
                for (int j = 0; j < JUB; j++)
                {
                    this.centerX[i, j] = (connectionX[i, j] + connectionX[i + 1, j] + connectionX[i + 1, j + 1] + connectionX[i, j + 1])/4.0;
                    this.centerY[i, j] = (connectionY[i, j] + connectionY[i + 1, j] + connectionY[i + 1, j + 1] + connectionY[i, j + 1])/4.0;
                }
            }
        }


        /// <summary>
        /// True for codes 1 and 4, the two codes Coord_tip maps to WGS84 geographic.
        /// </summary>
        public Boolean GeographicCoordinates
        {
            get
            {
                if (coord_tip == 1 || coord_tip == 4)
                    return true;
                else
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Regular and VARI_GRID share the values of ConstantSpacing and Generic. Save's switch and
        /// any comparison therefore treat them as those members.
        /// </summary>
        [DataContract]
        public enum GridTypes
        {
            [DataMember]
            ConstantSpacing,
            [DataMember]
            FromVector,
            [DataMember]
            Generic,
            /// <summary>Evenly spaced cells, written as structured points like ConstantSpacing (040 VTKWriter).</summary>
            [DataMember]
            Fixed,
            /// <summary>Cells given line by line; no structured VTK form (040 VtkObjectConverter).</summary>
            [DataMember]
            Scanline,
            /// <summary>The constant-spacing grid under the name SWAN gives it (CGRID REG, 077 SWANUtils).</summary>
            Regular = ConstantSpacing,
            /// <summary>A grid given corner by corner (no constant spacing or vectors; 076 DlgConstructCurvilinearGrid).</summary>
            VARI_GRID = Generic
        }

        #region constructors

        /// <summary>
        /// Leaves the corners null. Callers set ConnectionX and ConnectionY or use a static builder
        /// before reading any derived property.
        /// </summary>
        public Grid()
        {
        }

        /// <summary>
        /// Any read or parse error propagates to the caller; IsGridFile relies on this.
        /// </summary>
        public Grid(string GridFile)
            :this()
        {
            this.FileName = GridFile; 
            try
            {
                using (EnterData GF = new EnterData(GridFile, FileAccess.Read, true))
                {
                    ReadGrid(GF);
                } 
            }
            catch (Exception)
            {
                throw;
            } 
        }

        public Grid(EnterData EnterData)
            : this()
        {
            try
            {
                this.ReadGrid(EnterData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The text is encoded with Encoding.Default and parsed as if it were a file. This is the
        /// counterpart of SerializeToString.
        /// </summary>
        public void ReadGridFromString(string GF)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(GF));
            ReadGrid(new EnterData(new StreamReader(ms)));
        }

        /// <summary>
        /// Keywords are read in a fixed sequence. The geometry kind is ConstantSpacing when both
        /// spacing flags are true, FromVector when both the XX and YY blocks exist, and corner by
        /// corner otherwise.
        /// </summary>
        private void ReadGrid(EnterData GF)
        {
            GF.GetData("COMENT1", ref this.comment1);
            GF.GetData("COMENT2", ref this.comment2);
            GF.GetData("LATITUDE", ref this.latitude);
            GF.GetData("LONGITUDE", ref this.longitude);

            // ZONE is read before Coord_tip is assigned, so the UTM branch of the setter already
            // sees the zone.
            int coord_tip_int = 0;
            GF.GetData("COORD_TIP", ref coord_tip_int);
            if (coord_tip_int == 2)
                GF.GetData("ZONE", ref utmZone);
            this.Coord_tip = coord_tip_int;


            IList<int> ilb_iub = new List<int>();
            IList<int> jlb_jub = new List<int>();

            GF.GetData("ILB_IUB", ref ilb_iub);
            GF.GetData("JLB_JUB", ref jlb_jub);

            // Only the second value of each pair sizes the arrays, and corner indices run from
            // zero up to it.
            this.ilb = ilb_iub[0];
            this.iub = ilb_iub[1];

            this.jlb = jlb_jub[0];
            this.jub = jlb_jub[1];

            IList<double> origin = new List<double>();
            GF.GetData("ORIGIN", ref origin);
            this.originX = origin[0];
            this.originY = origin[1];
             

            GF.GetData("GRID_ANGLE", ref gridAngle);

            // For example, ILB_IUB 1 10 gives 11 corner rows and 10 cell rows.
            this.connectionX = new double[iub + 1, jub + 1];
            this.connectionY = new double[iub + 1, jub + 1];

            bool constant_spacing_x = false;
            bool constant_spacing_y = false;

            GF.GetData("CONSTANT_SPACING_X", ref constant_spacing_x);
            GF.GetData("CONSTANT_SPACING_Y", ref constant_spacing_y);

            if (constant_spacing_x && constant_spacing_y)
            {
                GF.GetData("DX", ref dx);
                GF.GetData("DY", ref dy);

                BuildConstantGrid();

                this.gridType = GridTypes.ConstantSpacing;
            }
            else
            {
                bool xxExists = false;
                bool yyExists = false; 
                // ExtractBlock narrows the reading window, so the buffer is rewound before
                // searching for the second block.
                xxExists = GF.ExtractBlock("<BeginXX>", "<EndXX>");
                GF.RewindBuffer();
                yyExists = GF.ExtractBlock("<BeginYY>", "<EndYY>"); 
                if (xxExists && yyExists)
                {
                    BuildGridFromVectors(GF);
                    this.gridType = GridTypes.FromVector;
                }
                else
                {
                    BuildGridFromCorner(GF);
                    this.gridType = GridTypes.Generic;
                }
            }
        }

        /// <summary>
        /// Corner (i, j) is the origin plus j steps of dx along X and i steps of dy along Y. For
        /// example, origin (100, 200) with dx 10 and dy 5 puts corner (2, 3) at (130, 210). Rows
        /// are filled in parallel, and each row writes only its own entries.
        /// </summary>
        public void BuildConstantGrid()
        {
            if (gridAngle == 0)
            {

                Parallel.For(0, iub + 1, i =>
                {
                    for (int j = 0; j <= jub; j++)
                    {
                        this.connectionX[i, j] = this.originX + this.dx * j;
                        this.connectionY[i, j] = this.originY + this.dy * i;
                    }
                });
            }
            else
            {
                // A11..A22 form the counter-clockwise rotation matrix (cos, -sin; sin, cos). At 90
                // degrees the corner (2, 3) from the example above lands at (100 - 5*2, 200 +
                // 10*3) = (90, 230).
                double angle = this.gridAngle * Math.PI / 180;

                var A11 = Math.Cos(angle);
                var A12 = -Math.Cos(Math.PI / 2 - angle);
                var A21 = Math.Sin(angle);
                var A22 = Math.Sin(Math.PI / 2 - angle);

                Parallel.For(0, iub + 1, i =>
                 {
                     for (int j = 0; j <= jub; j++)
                     {
                         this.connectionX[i, j] = this.originX + A11 * this.dx * j + A12 * this.dy * i;
                         this.connectionY[i, j] = this.originY + A21 * this.dx * j + A22 * this.dy * i;
                     }
                 });
            }
        }

        /// <summary>
        /// Each block holds one number per line, and the k-th line gives entry k. More lines than
        /// jub + 1 (or iub + 1 for YY) run past the array, and fewer lines leave the trailing
        /// entries at zero.
        /// </summary>
        private void BuildGridFromVectors(EnterData GF)
        {
            GF.RewindBuffer();
            GF.ExtractBlock("<BeginXX>", "<EndXX>");
            EnterDataBlock ReadingLimits = GF.GetReadingLimits();

            System.Globalization.NumberFormatInfo provider = new
            System.Globalization.NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";
            this.VectorX = new double[jub + 1];

            int index = 0;
            for (int line = ReadingLimits.StartLine; line <= ReadingLimits.EndLine; line++)
            {
                this.VectorX[index] = EnterData.ConvertToDouble(GF.GetFullLine(line));
                index++;
            }

            GF.RewindBuffer();
            GF.ExtractBlock("<BeginYY>", "<EndYY>");
            ReadingLimits = GF.GetReadingLimits();
            this.VectorY = new double[iub + 1];

            index = 0;
            for (int line = ReadingLimits.StartLine; line <= ReadingLimits.EndLine; line++)
            {
                this.VectorY[index] = EnterData.ConvertToDouble(GF.GetFullLine(line));
                index++;
            }

            this.BuildVariableGrid();
        }

        /// <summary>
        /// Corner (i, j) is the origin plus (VectorX[j], VectorY[i]), rotated about the origin by
        /// gridAngle. For example, at 90 degrees the offsets (3, 2) become (-2, 3).
        /// </summary>
        private void BuildVariableGrid()
        {
            if (gridAngle == 0)
            {
                for (int ix = 0; ix <= iub; ix++)
                {
                    for (int jy = 0; jy <= jub; jy++)
                    {
                        this.connectionX[ix, jy] = this.originX + this.VectorX[jy];
                        this.connectionY[ix, jy] = this.originY + this.VectorY[ix];
                    }
                }
            }
            else
            {
                double angle = this.gridAngle * Math.PI / 180;
                for (int ix = 0; ix <= iub; ix++)
                {
                    for (int jy = 0; jy <= jub; jy++)
                    {
                        var x = this.VectorX[jy];
                        var y = this.VectorY[ix];

                        this.connectionX[ix, jy] = this.originX + (x * Math.Cos(angle) - y * Math.Sin(angle));
                        this.connectionY[ix, jy] = this.originY + (x * Math.Sin(angle) + y * Math.Cos(angle));
                    }
                }
            }
        }

        /// <summary>
        /// Expects one "x y" pair per line, separated by spaces, in row-major order with j varying
        /// fastest. This is the order Save writes for Generic grids, and the closing marker is the
        /// same literal Save writes.
        /// </summary>
        private void BuildGridFromCorner(EnterData GF)
        {
            GF.RewindBuffer();
            GF.ExtractBlock("<CornersXY>", @"<\CornersXY>");
            EnterDataBlock ReadingLimits = GF.GetReadingLimits();

            System.Globalization.NumberFormatInfo provider = new
            System.Globalization.NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";

            int index = ReadingLimits.StartLine; 
            char[] delim = { ' ' };
                for (int ix = 0; ix <= iub; ix++)
                {
                    for (int jy = 0; jy <= jub; jy++)
                    {
                        string Line = GF.GetFullLine(index);
                        string[] lineSplit = Line.Split(delim, StringSplitOptions.RemoveEmptyEntries); 
                        this.connectionX[ix, jy] = EnterData.ConvertToDouble(lineSplit[0]);
                        this.connectionY[ix, jy] = EnterData.ConvertToDouble(lineSplit[1]); 
                        index++;
                    }
                }
        }
        #endregion

        #region private methods
        /// <summary>
        /// The ring walks corners (i, j), (i + 1, j), (i + 1, j + 1), (i, j + 1) and repeats the
        /// first one, as a closed linear ring needs. Valid only for 0 &lt;= i &lt; IUB and 0 &lt;=
        /// j &lt; JUB.
        /// </summary>
        private IPolygon getPolygon(int i, int j)
        {
            var coordinates = new Coordinate[5];
            coordinates[0] = new Coordinate(connectionX[i, j], connectionY[i, j]);
            coordinates[1] = new Coordinate(connectionX[i + 1, j], connectionY[i + 1, j]);
            coordinates[2] = new Coordinate(connectionX[i + 1, j + 1], connectionY[i + 1, j + 1]);
            coordinates[3] = new Coordinate(connectionX[i, j + 1], connectionY[i, j + 1]);
            coordinates[4] = new Coordinate(connectionX[i, j], connectionY[i, j]);

            var lr = geoFactory.CreateLinearRing(coordinates);

            return geoFactory.CreatePolygon(lr, null);
        }

        /// <summary>The outline of the grid: its outer corners, along the first row, the last column, the last row and
        /// the first column, closed.</summary>
        public IPolygon BoundaryPolygon
        {
            // Uses the iub and jub fields, so these must hold the array bounds. The last loop ends
            // back at (0, 0), closing the ring with 2 * (iub + jub) + 1 points.
            get
            {
                var ring = new List<Coordinate>();
                for (int j = 0; j <= jub; j++) ring.Add(new Coordinate(connectionX[0, j], connectionY[0, j]));
                for (int i = 1; i <= iub; i++) ring.Add(new Coordinate(connectionX[i, jub], connectionY[i, jub]));
                for (int j = jub - 1; j >= 0; j--) ring.Add(new Coordinate(connectionX[iub, j], connectionY[iub, j]));
                for (int i = iub - 1; i >= 0; i--) ring.Add(new Coordinate(connectionX[i, 0], connectionY[i, 0]));
                return geoFactory.CreatePolygon(geoFactory.CreateLinearRing(ring.ToArray()), null);
            }
        }

        /// <summary>The cell (i, j) as a polygon through its four corners.</summary>
        public IPolygon GetPolygon(int i, int j)
        {
            return getPolygon(i, j);
        }

        /// <summary>The instant the grid stands for (a grid read from a time step of a result file); null for a plain grid.</summary>
        public DateTime? Instant { get; set; }

        public IPoint CenterPoint(int i, int j)
        {
            return new Point(CenterX[i, j],CenterY[i,j]);
        }

        /// <summary>Centre of cell (i, j) as a coordinate (as CenterPoint).</summary>
        public Coordinate GetCenter(int i, int j)
        {
            return new Coordinate(CenterX[i, j], CenterY[i, j]);
        }

        /// <summary>
        /// The grid of the cells iMin..iMax, jMin..jMax (zero-based, inclusive): the corners of that block, with this
        /// grid's coordinate system and angle. GridDataHandler.ClipGridData/ClipGridVector cut the values to it.
        /// </summary>
        public Grid ClipGrid(int iMin, int iMax, int jMin, int jMax)
        {
            // The window is clamped to cells 0..IUB-1 and 0..JUB-1 before the emptiness check. For
            // example, iMin -3 and iMax 2 become cells 0..2.
            iMin = Math.Max(iMin, 0); jMin = Math.Max(jMin, 0);
            iMax = Math.Min(iMax, IUB - 1); jMax = Math.Min(jMax, JUB - 1);
            if (iMax < iMin || jMax < jMin)
                throw new ArgumentException("The clip window holds no cell of the grid.");
            // n cells need n + 1 corners, so cells 2..4 copy corner rows 2..5.
            var cx = new double[iMax - iMin + 2, jMax - jMin + 2];
            var cy = new double[iMax - iMin + 2, jMax - jMin + 2];
            for (int i = 0; i <= iMax - iMin + 1; i++)
                for (int j = 0; j <= jMax - jMin + 1; j++)
                {
                    cx[i, j] = connectionX[iMin + i, jMin + j];
                    cy[i, j] = connectionY[iMin + i, jMin + j];
                }
            // Only the corners and reference data carry over; dx, dy and the vectors stay at their
            // defaults. The origin becomes the first copied corner.
            var grid = new Grid { ConnectionX = cx, ConnectionY = cy, GridAngle = GridAngle, GridType = GridType, UtmZone = UtmZone };
            grid.Coord_tip = Coord_tip;
            grid.ProjProjectionString = ProjProjectionString;
            grid.OriginX = cx[0, 0];
            grid.OriginY = cy[0, 0];
            grid.FileName = FileName;
            return grid;
        }

        public GridPoint GetGridPoint(Coordinate c)
        {
            return GetGridPoint(new Point(c)); 
        }

        public GridPoint GetGridPoint(IPoint p)
        {

            // For an unrotated grid the search first steps one cell at a time. It moves along j
            // while the point lies beyond the midpoint of the current cell's left or right edge,
            // otherwise along i. The walk stops at a containing cell or at a cell from which no
            // step is possible.
            if (GridAngle == 0)
            {
                //If grid is cartesian  (rectangles) iteration algorithm is smarter and faster
                int offsetIndex = 0;
                while (true)
                {
                    if (Polygons[auxI, auxJ].Intersects(p))
                        return new GridPoint(this, auxI, auxJ);

                    int previousI = auxI;
                    int previousJ = auxJ;

                    bool change = false;

                    if (previousJ > 0 && p.X <= (ConnectionX[previousI, previousJ] +
                                                 ConnectionX[previousI + 1, previousJ]) / 2)
                    {
                        auxJ = auxJ - 1;
                        change = true;
                    }
                    else if (previousJ < JUB - 1 && p.X > (ConnectionX[previousI, previousJ + 1] +
                                                           ConnectionX[previousI + 1, previousJ + 1]) / 2)
                    {
                        auxJ = auxJ + 1;
                        change = true;
                    }

                    if (!change)
                    {
                        if (previousI > 0 && p.Y <= (ConnectionY[previousI, previousJ] +
                                                     ConnectionY[previousI, previousJ + 1]) / 2)
                            auxI = auxI - 1;
                        else if (previousI < IUB - 1 && p.Y >
                                 (ConnectionY[previousI + 1, previousJ] + ConnectionY[previousI + 1, previousJ + 1]) / 2)
                            auxI = auxI + 1;

                    }

                    offsetIndex++;
                    // After IUB + JUB steps without a hit, the walk falls through to the neighbour
                    // search below.
                    if (offsetIndex > (IUB + JUB))
                        break;

                    // No step was possible and the current cell does not hold the point, so null
                    // is returned.
                    if (previousI == auxI && previousJ == auxJ)
                        return null;
                }
            }

            // General search: move to whichever of the current cell and its up to eight neighbours
            // has the nearest centre. Repeat until the current cell holds the point (a hit) or is
            // itself the nearest (null).
            while (true)
            {
                if (Polygons[auxI, auxJ].Intersects(p))
                    return new GridPoint(this, auxI, auxJ);

                double minDist = double.MaxValue;
                
                int newI = auxI;
                int newJ = auxJ;

                for (int i = -1; i <= 1; i++)
                {
                    for (int j = -1; j <= 1; j++)
                    {
                        if (auxI + i >= 0 && auxI + i < IUB && auxJ + j >= 0 && auxJ + j < JUB)
                        {
                            double dist = p.Distance(CenterPoint(auxI + i, auxJ + j));
                            if (dist < minDist)
                            {
                                minDist = dist;
                                newI = auxI + i;
                                newJ = auxJ + j; 
                            }
                        }
                    }
                }

                if (newI == auxI && newJ == auxJ)
                    return null;

                auxI = newI;
                auxJ = newJ; 
            } 
        }

        /// <summary>
        /// The results are corner indices, widened by one so that cells straddling the envelope's
        /// edges are included.
        /// </summary>
        public void GetSubGridIndex(IEnvelope env, out int minI, out int maxI, out int minJ, out int maxJ)
        {
            minJ = 0;
            // A column is skipped only when its corners in both the first and the last row lie
            // left of env.MinX. For example, corner X values 0, 10, 20, 30, 40 with MinX 15 and
            // MaxX 25 give minJ 1 and maxJ 3, spanning 10..30.
            while (minJ <= JUB && ConnectionX[0, minJ] < env.MinX && ConnectionX[IUB, minJ] < env.MinX)
                minJ++;
            minJ = Math.Max(0, minJ - 1);

            maxJ = JUB;
            while (maxJ >= 0 && ConnectionX[0, maxJ] > env.MaxX && ConnectionX[IUB, maxJ] > env.MaxX)
                maxJ--;
            maxJ = Math.Min(JUB, maxJ + 1);

            minI = 0;
            while (minI <= IUB && ConnectionY[minI, 0] < env.MinY && ConnectionY[minI, JUB] < env.MinY)
                minI++;
            minI = Math.Max(0, minI - 1);

            maxI = IUB;
            while (maxI >= 0 && ConnectionY[maxI, 0] > env.MaxY && ConnectionY[maxI, JUB] > env.MaxY)
                maxI--;
            maxI = Math.Min(IUB, maxI + 1); 
        }
        #endregion

        #region operations

        public void Save()
        {
            EnterData EDGrid = new EnterData(FileName, FileAccess.Write, true);
            Save(EDGrid);
            EDGrid.Save();
        }

        /// <summary>
        /// Writes through a temporary file, deletes it, and returns its text. ReadGridFromString
        /// parses that text back.
        /// </summary>
        public string SerializeToString()
        {
            string tmpFile = Path.GetTempFileName();
            EnterData EDGrid = new EnterData(tmpFile, FileAccess.Write, true);
            Save(EDGrid);
            EDGrid.Save();
            string Content = File.ReadAllText(tmpFile);
            File.Delete(tmpFile);
            return Content;
        }

        public void Save(EnterData NewFile)
        {
            // Reading Envelope builds and caches it. On a grid whose iub is still zero it also
            // fills iub and jub from connectionX, which the Generic corner loop below uses.
            var a = Envelope.GetHashCode();
            if (String.IsNullOrEmpty(comment1))
                comment1 = "Comment 1";
            if (String.IsNullOrEmpty(comment2))
                comment2 = "Comment 2";

            NewFile.WriteLine("COMENT1", comment1);
            NewFile.WriteLine("COMENT2", comment2);
            NewFile.WriteLine("LATITUDE", latitude);
            NewFile.WriteLine("LONGITUDE", longitude);
            NewFile.WriteLine("COORD_TIP", coord_tip);
            if (coord_tip == 2)
                NewFile.WriteLine("ZONE", utmZone);
            // Lower bounds are written as 1 and upper bounds as the highest corner index. ReadGrid
            // uses only the upper value, so the array size survives a round trip.
            NewFile.WriteLine("ILB_IUB", 1.ToString() + " " + connectionX.GetUpperBound(0).ToString());
            NewFile.WriteLine("JLB_JUB", 1.ToString() + " " + connectionX.GetUpperBound(1).ToString());
            NewFile.WriteLine("ORIGIN", this.originX.ToString() + " " + this.originY.ToString());
            NewFile.WriteLine("GRID_ANGLE", this.gridAngle);


            // Fixed and Scanline write no geometry block here.
            switch (gridType)
            {
                case GridTypes.ConstantSpacing:
                    NewFile.WriteLine("CONSTANT_SPACING_X", true);
                    NewFile.WriteLine("CONSTANT_SPACING_Y", true);
                    NewFile.WriteLine("DX", this.dx);
                    NewFile.WriteLine("DY", this.dy);
                    break;
                case GridTypes.FromVector:
                    NewFile.WriteLine("<BeginXX>");
                    for (int j = 0; j < this.JUB + 1; j++)
                        NewFile.WriteLine(VectorX[j].ToString());
                    NewFile.WriteLine("<EndXX>");

                    NewFile.WriteLine("<BeginYY>");
                    for (int i = 0; i < this.IUB + 1; i++)
                        NewFile.WriteLine(VectorY[i].ToString());

                    NewFile.WriteLine("<EndYY>");
                    break;
                case GridTypes.Generic:
                    NewFile.WriteLine("<CornersXY>");
                    for (int i = 0; i <= iub; i++)
                    {
                        for (int j = 0; j <= jub; j++)
                        {
                            NewFile.WriteLine(connectionX[i, j].ToString() + " " + connectionY[i, j].ToString());
                        }
                    }
                    NewFile.WriteLine(@"<\CornersXY>");
                    break;
            }
        }

        /// <summary>
        /// Takes jub before iub. utmZone is stored before Coord_tip so that code 2 can name its
        /// zone.
        /// </summary>
        public static Grid BuildConstantGrid(double originX, double originY, double angle, double dx, double dy,
                                              int jub, int iub, int coordTip, int utmZone = -999)
        {
            var grid = new Grid();
            grid.GridType = GridTypes.ConstantSpacing; 
            grid.iub = iub;
            grid.jub = jub;
            grid.dx = dx;
            grid.dy = dy;
            grid.originX = originX;
            grid.originY = originY;
            grid.gridAngle = angle;
            
            grid.comment1 = "Grid generated by MOHID Studio";
            grid.comment2 = "Generation Time: " + DateTime.Now.ToString();
            grid.utmZone = utmZone;
            grid.Coord_tip = coordTip; 

            grid.connectionX = new double[grid.iub + 1,grid.jub + 1];
            grid.connectionY = new double[grid.iub + 1,grid.jub + 1];

            // The corners must exist before the reference point is taken, because Envelope reads
            // them.
            grid.BuildConstantGrid();

            //geographic reference from the grid centre
            if (coordTip == 1 || coordTip == 4)
            {
                grid.longitude = grid.Envelope.Centre.X;
                grid.latitude = grid.Envelope.Centre.Y;
            }
            else if (coordTip == 2)
            {
                // For UTM grids the envelope is transformed to WGS84 geographic, and its centre
                // gives the longitude and latitude.
                var centralPoint = GeometryTransform.TransformBox(grid.Envelope,
                                                                  ProjectionInfo.FromProj4String(
                                                                      grid.ProjProjectionString),
                                                                  KnownCoordinateSystems.Geographic.World.WGS1984);
                grid.longitude = centralPoint.Centre.X;
                grid.latitude = centralPoint.Centre.Y;
            }
            return grid;
        }

        /// <summary>
        /// xx gives the jub + 1 X offsets and yy the iub + 1 Y offsets. Both are copied into
        /// VectorX and VectorY so that Save can write them back.
        /// </summary>
        public static Grid BuildVariableGrid(double originX, double originY, double angle, IList<double> xx,
                                              IList<double> yy, int coordTip, int utmZone = -999)
        {
            var grid = new Grid();
            grid.GridType = GridTypes.FromVector; 
            grid.iub = yy.Count - 1;
            grid.jub = xx.Count - 1;
            grid.originX = originX;
            grid.originY = originY;
            grid.gridAngle = angle;
            
            grid.comment1 = "Grid generated by MOHID Studio";
            grid.comment2 = "Generation Time: " + DateTime.Now.ToString();
            grid.utmZone = utmZone;
            grid.Coord_tip = coordTip;
             
            grid.connectionX = new double[grid.iub + 1,grid.jub + 1];
            grid.connectionY = new double[grid.iub + 1,grid.jub + 1];

            grid.VectorX = new double[grid.jub + 1];
            grid.VectorY = new double[grid.iub + 1];

            for (int i = 0; i <= grid.iub; i++)
                grid.VectorY[i] = yy[i];

            for (int i = 0; i <= grid.jub; i++)
                grid.VectorX[i] = xx[i];  

            grid.BuildVariableGrid();

            //geographic reference from the grid centre
            if (coordTip == 1 || coordTip == 4)
            {
                grid.longitude = grid.Envelope.Centre.X;
                grid.latitude = grid.Envelope.Centre.Y;
            }
            else if (coordTip == 2)
            {
                var centralPoint = GeometryTransform.TransformBox(grid.Envelope,
                                                                  ProjectionInfo.FromProj4String(
                                                                      grid.ProjProjectionString),
                                                                  KnownCoordinateSystems.Geographic.World.WGS1984);
                grid.longitude = centralPoint.Centre.X;
                grid.latitude = centralPoint.Centre.Y;
            }

            return grid;
        }

        /// <summary>As BuildVariableGrid(centerX, centerY), with the coordinate type coordTip (Coord_tip codes; 077 SWANUtils).</summary>
        public static Grid BuildVariableGrid(double[,] centerX, double[,] centerY, int coordTip)
        {
            var grid = BuildVariableGrid(centerX, centerY);
            grid.Coord_tip = coordTip;
            return grid;
        }

        /// <summary>
        /// Turns n x m cell centres into (n + 1) x (m + 1) corners, so at least two centres are
        /// needed in each direction. Each interior corner sits half a spacing before its centre.
        /// The last two corners use the backward spacing, and the extra last row and column reuse
        /// the last centre row and column.
        /// </summary>
        public static Grid BuildVariableGrid(double[,] centerX, double[,] centerY)
        {
            var grid = new Grid();
            grid.iub = centerX.GetUpperBound(0) + 1;
            grid.jub = centerX.GetUpperBound(1) + 1;
            grid.ConnectionX = new double[grid.iub + 1,grid.jub + 1];
            grid.ConnectionY = new double[grid.iub + 1,grid.jub + 1];


            for (int i = 0; i <= grid.iub; i++)
            {
                for (int j = 0; j <= grid.jub; j++)
                {
                    // For example, centre X values 10, 20, 30 (jub 3) give corners 10 - 5 = 5, 20
                    // - 5 = 15, 30 - 5 = 25 and 30 + 5 = 35.
                    if (j == grid.jub)
                        grid.connectionX[i, j] = centerX[Math.Min(i, grid.iub - 1), j - 1] +
                                                 (centerX[Math.Min(i, grid.iub - 1), j - 1] -
                                                  centerX[Math.Min(i, grid.iub - 1), j - 2])/2;
                    else if (j == grid.jub - 1)
                        grid.connectionX[i, j] = centerX[Math.Min(i, grid.iub - 1), j] -
                                                 (centerX[Math.Min(i, grid.iub - 1), j] -
                                                  centerX[Math.Min(i, grid.iub - 1), j - 1])/2;
                    else
                        grid.connectionX[i, j] = centerX[Math.Min(i, grid.iub - 1), j] -
                                                 (centerX[Math.Min(i, grid.iub - 1), j + 1] -
                                                  centerX[Math.Min(i, grid.iub - 1), j])/2;


                    if (i == grid.iub)
                        grid.connectionY[i, j] = centerY[i - 1, Math.Min(j, grid.jub - 1)] +
                                                 (centerY[i - 1, Math.Min(j, grid.jub - 1)] -
                                                  centerY[i - 2, Math.Min(j, grid.jub - 1)])/2;
                    else if (i == grid.iub - 1)
                        grid.connectionY[i, j] = centerY[i, Math.Min(j, grid.jub - 1)] -
                                                 (centerY[i, Math.Min(j, grid.jub - 1)] -
                                                  centerY[i - 1, Math.Min(j, grid.jub - 1)])/2;
                    else
                        grid.connectionY[i, j] = centerY[i, Math.Min(j, grid.jub - 1)] -
                                                 (centerY[i + 1, Math.Min(j, grid.jub - 1)] -
                                                  centerY[i, Math.Min(j, grid.jub - 1)])/2;
                }
            }

            grid.OriginX = grid.connectionX[0, 0];
            grid.OriginY = grid.ConnectionY[0, 0];

            grid.GridType = GridTypes.Generic;
            // Code 4 is set here, and the three-argument overload then overwrites it with its own
            // code.
            grid.Coord_tip = 4;

            return grid;
        }

        /// <summary>A grid given corner by corner: connectionX/Y hold the (IUB + 1) x (JUB + 1) corners.</summary>
        public static Grid BuildVariableGridFromConnections(double[,] connectionX, double[,] connectionY, int coordTip)
        {
            // The grid keeps the caller's arrays, so Reproject later writes into them.
            var grid = new Grid();
            grid.iub = connectionX.GetUpperBound(0);
            grid.jub = connectionX.GetUpperBound(1);
            grid.ConnectionX = connectionX;
            grid.ConnectionY = connectionY;
            grid.OriginX = connectionX[0, 0];
            grid.OriginY = connectionY[0, 0];
            grid.GridType = GridTypes.Generic;
            grid.Coord_tip = coordTip;
            return grid;
        }

        /// <summary>
        /// Needs at least two values per axis. For example, centres 10, 20, 30 give auxX 5 and
        /// offsets 0, 10, 20, 30, which places the corners at 5, 15, 25, 35 around the centres. The
        /// result is an unrotated FromVector grid.
        /// </summary>
        public static Grid BuildFromCenterCoordinates(IList<double> xx, IList<double> yy, int coordTip)
        {
            double auxX = xx[0] - (xx[1]-xx[0])/2;
            IList<double> vectorX = new List<double>();
            vectorX.Add(0);
            for (int i = 1; i < xx.Count; i++)
                vectorX.Add(Math.Abs((xx[i] + xx[i - 1])/2 - auxX));
            vectorX.Add(Math.Abs(xx[xx.Count - 1] + (xx[xx.Count - 1] - xx[xx.Count - 2])/2 - auxX));


            double auxY = yy[0] - (yy[1] - yy[0]) / 2;
            IList<double> vectorY = new List<double>();
            vectorY.Add(0);
            for (int i = 1; i < yy.Count; i++)
                vectorY.Add(Math.Abs((yy[i] + yy[i - 1]) / 2 - auxY));
            vectorY.Add(Math.Abs(yy[yy.Count - 1] + (yy[yy.Count - 1] - yy[yy.Count - 2]) / 2 - auxY));

            return BuildVariableGrid(auxX, auxY, 0, vectorX, vectorY, coordTip);
        }

        /// <summary>
        /// A file counts as a grid only if the full parse succeeds; any exception yields false.
        /// </summary>
        public static Boolean IsGridFile(string fileName)
        {
            try
            {
                Grid gr = new Grid(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Call this after changing corners in place. Each cache rebuilds on its next read.
        /// </summary>
        public void ResetDerivatedMatrixes()
        {
            centerX = null;
            centerY = null;
            geometry = null;
            polygons = null;
            envelope = null;
        }


        #endregion

        public string ProjProjectionString { get; set; }

        #region IReprojectable Members

        /// <summary>
        /// Applied only once: while currentProjection is set, further calls do nothing until
        /// ResetProjection transforms the corners back.
        /// </summary>
        public void Reproject(ICoordinateTransformation ct)
        {
            if (currentProjection == null)
            {
                doReprojection(ct);
                currentProjection = ct.Target;
            }
        }

        public void ResetProjection()
        {
            if (currentProjection != null)
            {
                var ct = new CoordinateTransformation();
                ct.Source = currentProjection;
                // The way back targets the projection ProjProjectionString names, not the source
                // of the earlier transformation.
                ct.Target = ProjectionInfo.FromProj4String(ProjProjectionString);
                doReprojection(ct);
                currentProjection = null;
            }
        }

        private void doReprojection(ICoordinateTransformation ct)
        {
            // Rows are transformed in parallel, each writing only its own corners. The caches are
            // cleared afterwards so that centres, polygons and envelope follow the new
            // coordinates.
            Parallel.For(0, IUB + 1, i=>
                                 {
                                     for (int j = 0; j < JUB + 1; j++)
                                     {
                                         IPoint orig = new Point(ConnectionX[i, j], ConnectionY[i, j]);
                                         IPoint reProj = GeometryTransform.TransformPoint(orig, ct.Source,
                                                                                          ct.Target,
                                                                                          GeometryFactory.Default);
                                         ConnectionX[i, j] = reProj.X;
                                         ConnectionY[i, j] = reProj.Y;
                                     }
                                 });
            ResetDerivatedMatrixes();
        }
        #endregion
    }
}
