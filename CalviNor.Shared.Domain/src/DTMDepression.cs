/*
 * Groups grid cells into one terrain depression with its exit and centre cells. Each instance
 * takes a sequential ID from a static counter. The combined area is built lazily from the cell
 * polygons and cached until another cell is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using NetTopologySuite.Operation.Union;

namespace CalviNor.Shared.Domain
{
    public class DTMDepression
    {
        /// <summary>
        /// Each constructor reads the current value and then increments it. Because the field is
        /// public and static, writing to it changes the IDs of every later instance.
        /// </summary>
        public static int nextID = 1;

        private int id;
        public int ID 
        {
            get { return id; }
            set { id = value; }
        }
        
        private GridDataPoint exitPoint;
        public GridDataPoint ExitPoint    
        {
            get { return exitPoint; }
            set { exitPoint = value; }
        }
       
        private bool exitsToOutside;
        public bool ExitsToOutside    
        {
           get { return exitsToOutside; }
            set { exitsToOutside = value; }
        }
       
        private GridDataPoint centerPoint;
        public GridDataPoint CenterPoint    
        {
            get { return centerPoint; }
            set { centerPoint = value; }
        }
        
        private bool isolated;
        public bool Isolated    
        {
            get { return isolated; }
            set { isolated = value; }
        }

        private IGeometry depressionArea = null;
        public IGeometry DepressionArea 
       {
            get 
            { 
                // Collects the polygon of each cell from its grid, and Buffer(0) on the
                // multipolygon dissolves adjacent cells into one geometry. The result stays cached
                // until AddDepressionPoint clears it.
                if (depressionArea == null)
                {
                    var polygonList = new List<IPolygon>();
                    foreach (var point in depressionPoints)
                        polygonList.Add(point.Grid.Polygons[point.I, point.J]);

                    if (depressionPoints.Count > 1)
                        Console.WriteLine();
                    var areaMultiPolygon = new NetTopologySuite.Geometries.MultiPolygon(polygonList.ToArray());
                    depressionArea = areaMultiPolygon.Buffer(0);
                }

                return depressionArea; 
            }
        }
       
        private IList<GridDataPoint> depressionPoints = new List<GridDataPoint>();

        public DTMDepression()
        {
            this.ID = DTMDepression.nextID;
            this.Isolated = false;
            DTMDepression.nextID++;
        }

        public void AddDepressionPoint(GridDataPoint depPoint)
        {
            depressionPoints.Add(depPoint);
            depressionArea = null;
        }

        /// <summary>
        /// Returns the live list, so points added through it directly do not clear the cached
        /// DepressionArea.
        /// </summary>
        public IList<GridDataPoint> GetDepressionPoints()
        {
            return depressionPoints;
        }

        public int NumberPoints 
        {
            get 
            { 
                return depressionPoints.Count; 
            }
        }
    }
}
