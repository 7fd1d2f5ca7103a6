/*
 * Holds a two-component vector field on a grid: X and Y arrays indexed like the grid's cells, plus
 * a Mapping mask marking cells that carry a value. Modulus and rotation arrays are derived on
 * request, with rows processed in parallel, and the lowest and highest modulus over mapped cells
 * are found on first read and cached. Grid must be set before any derived value is read, since its
 * IUB and JUB bound every loop.
 */
using System;
using System.Threading.Tasks;

namespace CalviNor.Shared.Domain
{
    public class GridVectorField
    {
        #region Properties

        public Grid Grid { get; set; }

        public double[,] X { get; set; }

        public double[,] Y { get; set; }

        public bool[,] Mapping { get; set; }

        /// <summary>
        /// NaN marks the bounds as not yet computed; once computed they are kept, so later changes
        /// to X, Y or Mapping don't update them. With no mapped cell they stay at double.MaxValue
        /// and double.MinValue.
        /// </summary>
        double minValue = double.NaN;
        double maxValue = double.NaN;
        public DateTime? Instant { get; set; }
        public int SRID { get; set; }

        public double Mininum
        {
            get
            {
                if (double.IsNaN(minValue))
                    CalculateMinMax();
                return minValue;
            }
        }

        public double Maximum
        {
            get
            {
                if (double.IsNaN(maxValue))
                    CalculateMinMax();
                return maxValue;
            }
        }
        #endregion
        
        public GisDataItemTypes GisDataItemType
        {
            get
            {
                return Shared.Domain.GisDataItemTypes.GridData;
            }
        }

        /// <summary>
        /// Leaves Grid and the arrays null; they must be assigned before any derived value is read.
        /// </summary>
        public GridVectorField()
        { }

        public GridVectorField(Grid grid)
        {
            this.Grid = grid;
            // Arrays are sized IUB by JUB, so indices run from 0 to IUB-1 and from 0 to JUB-1, and
            // Mapping starts all false.
            X = new double[Grid.IUB, Grid.JUB];
            Y = new double[Grid.IUB, Grid.JUB];
            Mapping = new bool[Grid.IUB, Grid.JUB];
        }

        /// <summary>
        /// The field whose components are the values of two grid data on the grid (063 GfsDownloadHandler: wind U
        /// and V); a cell is mapped where both are.
        /// </summary>
        public GridVectorField(Grid grid, GridData x, GridData y) : this(grid)
        {
            // The value arrays of x and y replace the ones the chained constructor allocated,
            // while its Mapping array is kept and filled below.
            X = x.Values;
            Y = y.Values;
            for (int i = 0; i < Grid.IUB; i++)
                for (int j = 0; j < Grid.JUB; j++)
                    Mapping[i, j] = x.Mapping[i, j] && y.Mapping[i, j];
        }

        public double[,] GetModulusArray()
        {
            double[,] modulus = new double[this.Grid.IUB, this.Grid.JUB];
            // Each iteration handles one row i and writes only that row of modulus, so no locking
            // is needed.
            Parallel.For(0, this.Grid.IUB, (int i) => {
                for (int j = 0; j < this.Grid.JUB; j++)
                {
                    if (this.Mapping[i, j])
                    {
                        modulus[i, j] = Math.Sqrt(this.X[i, j] * this.X[i, j] + this.Y[i, j] * this.Y[i, j]);
                    }
                    else
                    {
                        modulus[i, j] = 0.0;
                    }
                }

            });

            return modulus;
        }

        public double[,] GetRotationArray()
        {
            double[,] rotation = new double[this.Grid.IUB, this.Grid.JUB];
            Parallel.For(0, this.Grid.IUB, (int i) =>
            {
                for (int j = 0; j < this.Grid.JUB; j++)
                {
                    // Unmapped cells are skipped and keep the new array's default 0.
                    if (this.Mapping[i, j])
                    {
                        double modulus = this.GetModulus(i, j);
                        if (modulus > 1e-15)
                        {
                            double rad = Math.Asin(this.Y[i, j] / modulus);
                            double value = rad * 180.0 / Math.PI; //grados
                            // Asin only yields -90 to 90, so for negative X the angle is mirrored
                            // into the left half: X = -1, Y = 0 gives 0, then 180.
                            if (this.X[i, j] < 0.0)
                                value = 180.0 - value;
                            // Wraps the lower-right quarter into 270..360: X = 0, Y = -1 gives
                            // -90, then 270.
                            if (value < 0)
                                value = value + 360.0;
                            // Negation puts every result in -360..0: X = 0, Y = 1 gives 90 and
                            // ends as -90.
                            value = value * -1.0;
                            rotation[i, j] = value;
                        }
                        else
                        {
                            rotation[i, j] = 0.0;
                        }
                    }
                }
            });

            return rotation;
        }

        /// <summary>The modulus of every cell (0 where unmapped), computed on each call.</summary>
        public double[,] Modulus
        {
            get { return GetModulusArray(); }
        }

        /// <summary>The rotation of every cell in degrees (as GetRotation), computed on each call.</summary>
        public double[,] Rotation
        {
            get { return GetRotationArray(); }
        }

        /// <summary>
        /// The rotation in degrees of the vector of cell (i, j), the same figure GetRotationArray
        /// gives: the direction counterclockwise from east in 0 to 360, negated; 0 for a (near) zero
        /// vector.
        /// </summary>
        public double GetRotation(int i, int j)
        {
            double modulus = this.GetModulus(i, j);
            if (modulus <= 1e-15)
                return 0.0;
            double value = Math.Asin(this.Y[i, j] / modulus) * 180.0 / Math.PI;
            if (this.X[i, j] < 0.0)
                value = 180.0 - value;
            if (value < 0)
                value = value + 360.0;
            return -value;
        }

        private double GetModulus(int i, int j)
        {
            return Math.Sqrt(this.X[i, j] * this.X[i, j] + this.Y[i, j] * this.Y[i, j]);
        }

        private void CalculateMinMax()
        {
            // Starting from the opposite extremes lets the first mapped cell set both bounds.
            minValue = double.MaxValue;
            maxValue = double.MinValue;
            object sync = new object();
            System.Threading.Tasks.Parallel.For(0, Grid.IUB,
                (int i) => {
                    for (int j = 0; j < Grid.JUB; j++)
                    {
                        if (Mapping[i, j])
                        {
                            double modulus = GetModulus(i, j);
                            // Rows run in parallel and all update the shared fields, so each
                            // update happens under one lock.
                            lock (sync)
                            {
                                minValue = Math.Min(minValue, modulus);
                                maxValue = Math.Max(maxValue, modulus);
                            }
                        }
                    }
                });
        }
    }
}
