// Stand-in code shared by the stand-in MOHID programs: the grid of a MOHID grid data file (ILB_IUB,
// JLB_JUB, ORIGIN, DX/DY or <BeginXX>/<BeginYY> spacings, COORD_TIP and the <BeginGridData2D> values).
using System.Linq;

namespace MohidExe.Common
{
    public class MohidGrid
    {
        /// <summary>Cells: I rows by J columns.</summary>
        public int I { get; private set; }
        public int J { get; private set; }
        public int CoordTip { get; private set; }
        /// <summary>Corners, (I + 1) x (J + 1).</summary>
        public double[,] CornersX { get; private set; }
        public double[,] CornersY { get; private set; }
        /// <summary>The grid data values (bathymetry), I x J; zeros when the file holds none.</summary>
        public double[,] Values { get; private set; }

        public static MohidGrid Load(string path)
        {
            var file = KeywordFile.Load(path);
            var ib = file.GetNumbers("ILB_IUB");
            var jb = file.GetNumbers("JLB_JUB");
            var grid = new MohidGrid { I = (int)(ib[1] - ib[0] + 1), J = (int)(jb[1] - jb[0] + 1) };
            var coordTip = file.GetNumbers("COORD_TIP");
            grid.CoordTip = coordTip == null ? 5 : (int)coordTip[0];
            var origin = file.GetNumbers("ORIGIN") ?? new double[] { 0, 0 };
            double[] xx = Offsets(file, "<BeginXX>", "<EndXX>", file.GetNumbers("DX"), grid.J);
            double[] yy = Offsets(file, "<BeginYY>", "<EndYY>", file.GetNumbers("DY"), grid.I);
            grid.CornersX = new double[grid.I + 1, grid.J + 1];
            grid.CornersY = new double[grid.I + 1, grid.J + 1];
            for (int i = 0; i <= grid.I; i++)
                for (int j = 0; j <= grid.J; j++)
                {
                    grid.CornersX[i, j] = origin[0] + xx[j];
                    grid.CornersY[i, j] = origin[1] + yy[i];
                }
            grid.Values = new double[grid.I, grid.J];
            var data = file.Blocks("<BeginGridData2D>", "<EndGridData2D>").FirstOrDefault();
            if (data != null)
            {
                var values = data.Lines.SelectMany(l => l.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries)).Select(KeywordFile.ToDouble).ToList();
                for (int n = 0; n < values.Count && n < grid.I * grid.J; n++)
                    grid.Values[n / grid.J, n % grid.J] = values[n];
            }
            return grid;
        }

        private static double[] Offsets(KeywordFile file, string begin, string end, double[] step, int cells)
        {
            var block = file.Blocks(begin, end).FirstOrDefault();
            if (block != null && block.Lines.Count >= cells + 1)
                return block.Lines.Take(cells + 1).Select(KeywordFile.ToDouble).ToArray();
            double d = step == null ? 1 : step[0];
            return Enumerable.Range(0, cells + 1).Select(n => n * d).ToArray();
        }
    }
}
