/*
 * Addresses one cell of a Grid by I, J and K indices and reaches the cell's polygon and centroid
 * through that grid. Equality and hashing use only the indices, and a hash code can be unpacked
 * back into indices.
 */
using System;
using GeoAPI.Geometries;

namespace CalviNor.Shared.Domain
{
	
	
	public class GridPoint
	{	
	    #region Private attributes
        private int i;
        private int j;
        private int k;
        private Grid grid;
	    #endregion
        
	    #region Constructors
		public GridPoint()
		{
            // Int32.MinValue marks unset indices. K keeps that value unless the grid constructor
            // sets it to 1.
            this.I = Int32.MinValue;
            this.J = Int32.MinValue;
            this.K = Int32.MinValue;
		}

        public GridPoint(Grid grid, Int32 i, Int32 j)
            : this()
        {
            this.Grid = grid;
            this.I = i;
            this.J = j;
            this.K = 1;
        }
	    #endregion
	
	    #region Properties
        public int I
		{
			get { return i; }
			set { i = value; }
		}
		
		public int J
		{
            get { return j; }
            set { j = value; }
		}

        public int K
		{
            get { return k; }
            set { k = value; }
		}

        public Grid Grid
		{
            get { return grid; }
            set { grid = value; }
		}

		public virtual IPoint CenterPoint
		{
            get { return (grid.Polygons[I, J]).Centroid; }
		}

        public IPolygon Polygon
        {
            get { return grid.Polygons[I, J]; }    
        }

	    #endregion

	    #region Overrides
        /// <summary>
        /// Compares I, J and K only, so points from different Grid instances with equal indices are
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else
                if (obj is GridPoint && ((GridPoint)obj).I == this.I && ((GridPoint)obj).J == this.J && ((GridPoint)obj).K == this.K)
                    return true;

            return false;
        }

        public override int GetHashCode()
        {
            return I * 1000000 + J;
        }

        public static GridPoint GetFromHashCode(int hashCode)
        {
            int remainder;
            int i = Math.DivRem(hashCode, 1000000, out remainder);
            int j = remainder;

            return new GridPoint(null, i, j);
        }
	    #endregion
	}
}
