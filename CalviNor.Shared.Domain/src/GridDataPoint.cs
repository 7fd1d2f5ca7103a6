namespace CalviNor.Shared.Domain
{
    using GeoAPI.Geometries;

    public class GridDataPoint : GridPoint
    {
        public GridDataPoint()
        {
        } 
 
        public GridDataPoint(GridData gridData, int i, int j, double value)
            : base(gridData.Grid, i, j)
        {
            this.GridData = gridData;
            this.Value = value;
            // Name is fixed here from ToString, so later changes to Value do not update it.
            this.Name = this.ToString();
        }

        #region Propriedades

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private double value;
        public double Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        private GridData gridData;
        public GridData GridData
        {
            get { return gridData; }
            set { gridData = value; }
        }

        public override IPoint CenterPoint
        {
            get
            {
                var point = this.Grid.Polygons[this.I, this.J].Centroid;
                point.Z = Value;
                return point;
            }
        }


        #endregion

        #region Public Methods

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Equal only to another GridDataPoint with the same I, J, K and an exactly equal
            // Value, so a NaN Value never compares equal.
            if (obj is GridDataPoint && ((GridDataPoint)obj).I == this.I && ((GridDataPoint)obj).J == this.J && ((GridDataPoint)obj).K == this.K && ((GridDataPoint)obj).Value == this.Value)
            {
                return true;
            }

            return false;
        }

        public override string ToString()
        {
            // For I=2, J=5, Value=1.5 this gives "{2/5 - 1.5}".
            return "{" + this.I + "/" + this.J + " - " + this.Value + "}";
        }

        #endregion
    }
}
