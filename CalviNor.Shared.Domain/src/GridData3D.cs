using System;
using System.Linq;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents a 3d data structure
    /// </summary>
    public class GridData3D
    {
        private Grid grid;
        private double[, ,] values;
        private bool[, ,] mapping;
        private DateTime? instant;

        private int kub;
        private double fillValue;
        /// <summary>
        /// NaN means "not computed yet". The first read of Mininum or Maximum scans the grid once
        /// and caches both values.
        /// </summary>
        private double minValue = double.NaN;
        private double maxValue = double.NaN;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GridData3D() { }

        /// <summary>
        /// Used to initialize the internal values for the 3D data structure
        /// </summary>
        /// <param name="grid">The grid that all layers (X,Y) will share</param>
        /// <param name="numberOfLayers">The number different layers in the Z direction</param>
        public GridData3D(Grid grid, int numberOfLayers)
        {
            this.Grid = grid;

            this.kub = numberOfLayers;

            // The arrays are sized from the grid and layer count here. Assigning Grid or KUB later
            // does not resize them, but the min/max scans still loop to Grid.IUB, Grid.JUB and
            // KUB.
            this.values = new double[this.Grid.IUB, this.Grid.JUB, this.KUB];

            this.mapping = new bool[this.Grid.IUB, this.Grid.JUB, this.KUB];
        }

        /// <summary>
        /// Gets and sets the Gridded shared structure.
        /// </summary>
        public Grid Grid
        {
            get
            {
                return this.grid;
            }
            set
            {
                this.grid = value;
            }
        }

        /// <summary>
        /// Gets or sets the double values on the i,j,k structure.
        /// </summary>
        public double[, ,] Values
        {
            get
            {
                return values;
            }
            set
            {
                this.values = value;
            }
        }

        /// <summary>
        /// Gets and sets the mapping structure.
        /// </summary>
        public bool[, ,] Mapping
        {
            get
            {
                return this.mapping;
            }
            set
            {
                this.mapping = value;
            }
        }

        /// <summary>
        /// Gets or sets the the Instant that determines the moment in time of the 3D grid
        /// </summary>
        public DateTime? Instant
        {
            get
            {
                return instant;
            }
            set
            {
                instant = value;
            }
        }
        
        /// <summary>
        /// Gets and sets the kub size.
        /// </summary>
        public int KUB
        {
            get
            {
                return kub;
            }
            set
            {
                this.kub = value;
            }
        }

        /// <summary>
        /// Gets and sets the Filler value for NULL Values.
        /// </summary>
        public double FillValue
        {
            get
            {
                return this.fillValue;
            }
            set
            {
                this.fillValue = value;
            }
        }

        /// <summary>
        /// Gets the Lowest value of Values.
        /// </summary>
        public double Mininum
        {
            get
            {
                // Grid, Values and Mapping must all be set before this runs. The cache is not
                // cleared when Values or Mapping change, so later edits do not show up here.
                if (double.IsNaN(this.minValue))
                {
                    this.minValue = double.MaxValue;
                    this.maxValue = double.MinValue;

                    for (int i = 0; i < this.Grid.IUB; i++)
                    {
                        for (int j = 0; j < this.Grid.JUB; j++)
                        {
                            for (int k = 0; k < this.KUB; k++)
                            {
                                // Only cells flagged true in Mapping are counted. If no cell is
                                // mapped, the minimum stays double.MaxValue and the maximum stays
                                // double.MinValue.
                                if (this.Mapping[i, j, k])
                                {
                                    this.minValue = Math.Min(this.minValue, this.Values[i, j, k]);
                                    this.maxValue = Math.Max(this.maxValue, this.Values[i, j, k]);
                                }
                            }
                        }
                    }
                }
                return minValue;
            }
        }

        /// <summary>
        /// Gets the Highest value of Values.
        /// </summary>
        public double Maximum
        {
            get
            {
                // This is the same scan as in Mininum, so whichever getter runs first fills both
                // cached values.
                if (double.IsNaN(this.maxValue))
                {
                    this.minValue = double.MaxValue;
                    this.maxValue = double.MinValue;

                    for (int i = 0; i < this.Grid.IUB; i++)
                    {
                        for (int j = 0; j < this.Grid.JUB; j++)
                        {
                            for (int k = 0; k < this.KUB; k++)
                            {
                                if (this.Mapping[i, j, k])
                                {
                                    minValue = Math.Min(minValue, this.Values[i, j, k]);
                                    maxValue = Math.Max(maxValue, this.Values[i, j, k]);
                                }
                            }
                        }
                    }
                }
                return maxValue;
            }
        }
    }
}
