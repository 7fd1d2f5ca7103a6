/*
 * Grid-based terrain hydrology and raster utilities. A D8-style pass turns an elevation grid into
 * one drainage code per cell, and that grid feeds flow accumulation, depression detection and the
 * LowerDepression/RaiseDepression edits that rewrite elevations in place. Depression detection
 * seeds one DTMDepression per no-drainage cell, grows or labels its cells by following drainage
 * codes until endDrainagePoint stops the walk, and then merges neighbouring depressions through
 * analyseSingleDepression until none can be joined. Other helpers derive slope, soil-depth, bottom
 * and water-table grids, map land-cover features and blocking polygons onto cells through a quad
 * tree, combine lists of grids cell by cell in parallel, and burn river lines into a grid read
 * from and saved to files. Grids used together share the same (i, j) layout, Mapping marks the
 * cells that take part, and many builders write -99 into excluded cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logging;
using GeoAPI.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap.Utilities.SpatialIndexing;
using System.Threading.Tasks;
using CalviNor.Utils.NetCDF;
using System.Collections.Concurrent;
using CalviNor.Shared.Domain;
using NetTopologySuite.Densify;
using NetTopologySuite.Geometries;
using SharpMap.Data;
using SharpMap.Converters.NetTopologySuite;
using Polygon = NetTopologySuite.Geometries.Polygon;
using System.Diagnostics;
using NetTopologySuite.Operation.Union;
using CalviNor.Utils;

namespace CalviNor.Shared.Business
{
    public static partial class GridDataHandler
    {
        /// <summary>
        /// Holds a pair of depression IDs.
        /// </summary>
        private class DepressionLink
        {
            private int depID1;

            public int DepID1
            {
                get { return depID1; }
                set { depID1 = value; }
            }

            private int depID2;

            public int DepID2
            {
                get { return depID2; }
                set { depID2 = value; }
            }

            public DepressionLink(int d1, int d2)
            {
                DepID1 = d1;
                DepID2 = d2;
            }
        }


        /// <summary>
        /// Codes 1 to 8 name the eight neighbours, and 9 marks a cell with no lower neighbour. N_
        /// is the neighbour at i+1 and E_ the one at j+1, as ConvertDirection and TargetPoint
        /// define them. Drainage grids store these codes as doubles.
        /// </summary>
        public const int N_ = 1;
        public const int NE_ = 2;
        public const int E_ = 3;
        public const int SE_ = 4;
        public const int S_ = 5;
        public const int SW_ = 6;
        public const int W_ = 7;
        public const int NW_ = 8;
        public const int NODRAINAGE_ = 9;

        /// <summary>
        /// Gives every cell the code of its steepest strictly-downhill neighbour, where slope is
        /// the elevation drop divided by the distance between centre points. The distance is
        /// geodesic for geographic grids and planar otherwise. The centre cell's own Mapping flag
        /// is not checked, so unmapped cells also get a code computed from dtm values.
        /// </summary>
        public static GridData CalculateDrainageDirection(GridData dtm)
        {
            GridData drainageDirection = GridDataFactory.CreateBaseMatrix(dtm, -99, 0);
            for (int j = 0; j < drainageDirection.Grid.JUB; j++)
            {
                for (int i = 0; i < drainageDirection.Grid.IUB; i++)
                {
                    double slope = double.MinValue;
                    int dir = int.MinValue;
                    IPoint p = drainageDirection.Grid.CenterPoint(i, j);
                    // When a neighbour lies off the grid or is unmapped, that neighbour's
                    // direction is taken and all later neighbours in the scan are ignored. A cell
                    // at the edge or beside a gap therefore drains out through it, even if a
                    // steeper mapped neighbour was seen earlier in the scan.
                    bool breakThis = false;
                    for (int yy = -1; yy <= 1; yy++)
                    {
                        for (int xx = -1; xx <= 1; xx++)
                        {
                            // Skips the centre offset (0,0), which ConvertDirection would reject,
                            // and stops checking neighbours once breakThis is set.
                            if ((xx != 0 || yy != 0) && !breakThis)
                            {
                                int iX = i + xx;
                                int jY = j + yy;
                                if (GridPointInGrid(drainageDirection.Grid, new GridPoint(drainageDirection.Grid, iX, jY)))
                                {
                                    if (drainageDirection.Mapping[iX, jY])
                                    {
                                        IPoint pp = drainageDirection.Grid.CenterPoint(iX, jY);
                                        double dist;
                                        if (drainageDirection.Grid.GeographicCoordinates)
                                            dist = GPSUtility.CalculateDistanceBetweenGPSCoordinates(pp, p);
                                        else
                                            dist = pp.Distance(p);
                                        // Example: centre 10 with E neighbour 9 at distance 1
                                        // gives slope 1, and NE neighbour 8 at distance 1.414
                                        // gives about 1.414, so NE wins. A neighbour at equal or
                                        // greater height gives a slope of zero or less and is
                                        // never chosen.
                                        double slopeVal = (dtm.Values[i, j] - dtm.Values[iX, jY]) / dist;
                                        // The comparison is strict, so when two neighbours have
                                        // the same slope the one met first in the scan keeps the
                                        // direction.
                                        if (slopeVal > slope && slopeVal > 0)
                                        {
                                            slope = slopeVal;
                                            dir = ConvertDirection(xx, yy);
                                        }
                                    }
                                    else
                                    {
                                        dir = ConvertDirection(xx, yy);
                                        breakThis = true;
                                    }
                                }
                                else
                                {
                                    dir = ConvertDirection(xx, yy);
                                    breakThis = true;
                                }
                            }
                        }
                    }
                    // If no neighbour is strictly lower and none is off the grid or unmapped, dir
                    // is still int.MinValue and the cell becomes a sink (NODRAINAGE_).
                    if (dir != int.MinValue) drainageDirection.Values[i, j] = dir;
                    else drainageDirection.Values[i, j] = NODRAINAGE_;
                }
            }

            return drainageDirection;
        }

        /// <summary>
        /// The first argument is the offset along i and the second the offset along j. The offset
        /// (0,0) and any offset outside -1..1 throw NotSupportedException.
        /// </summary>
        public static int ConvertDirection(int i, int j)
        {
            if (i == 1 && j == 0) return N_;
            if (i == 1 && j == 1) return NE_;
            if (i == 0 && j == 1) return E_;
            if (i == -1 && j == 1) return SE_;
            if (i == -1 && j == 0) return S_;
            if (i == -1 && j == -1) return SW_;
            if (i == 0 && j == -1) return W_;
            if (i == 1 && j == -1) return NW_;

            throw new NotSupportedException("Invalid Direction");
        }



        /// <summary>
        /// The double code is rounded with Convert.ToInt32, so a value read from a drainage grid,
        /// such as 3.0, maps to the integer code 3.
        /// </summary>
        public static GridPoint TargetPoint(double direction, int iCen, int jCen)
        {
            return TargetPoint(Convert.ToInt32(direction), iCen, jCen);
        }

        /// <summary>
        /// Inverse of ConvertDirection: it adds the offset for the code to (iCen, jCen). For
        /// example, NE_ from (5,5) gives (6,6). A code outside 1 to 9 matches no case and returns
        /// the GridPoint as the parameterless constructor built it.
        /// </summary>
        public static GridPoint TargetPoint(int direction, int iCen, int jCen)
        {
            GridPoint target = new GridPoint();
            switch (direction)
            {
                case N_:
                    target.I = iCen + 1;
                    target.J = jCen;
                    break;
                case NE_:
                    target.I = iCen + 1;
                    target.J = jCen + 1;
                    break;
                case E_:
                    target.I = iCen;
                    target.J = jCen + 1;
                    break;
                case SE_:
                    target.I = iCen - 1;
                    target.J = jCen + 1;
                    break;
                case S_:
                    target.I = iCen - 1;
                    target.J = jCen;
                    break;
                case SW_:
                    target.I = iCen - 1;
                    target.J = jCen - 1;
                    break;
                case W_:
                    target.I = iCen;
                    target.J = jCen - 1;
                    break;
                case NW_:
                    target.I = iCen + 1;
                    target.J = jCen - 1;
                    break;
                // A sink points at itself. This is why the walks in CalculateFlowAccumulation and
                // FindDepressions2 must stop at NODRAINAGE_ cells instead of stepping again.
                case NODRAINAGE_:
                    target.I = iCen;
                    target.J = jCen;
                    break;
            }
            return target;
        }

        /// <summary>
        /// For each mapped cell that drains, follows the drainage codes downstream and adds one to
        /// every cell it passes, so a cell's count is the number of cells upstream of it, excluding
        /// itself. Example: with chain A→B→C where C is a sink, A adds 1 to B and C and B adds 1 to
        /// C, so A=0, B=1, C=2 on top of the base value.
        /// </summary>
        public static GridData CalculateFlowAccumulation(GridData drainageDirection)
        {
            GridData flowAccum = GridDataFactory.CreateBaseMatrix(drainageDirection, -99, 0);
            for (int i = 0; i < drainageDirection.Grid.IUB; i++)
            {
                for (int j = 0; j < drainageDirection.Grid.JUB; j++)
                {
                    // Sinks and unmapped cells start no walk of their own, although walks from
                    // other cells still count them.
                    if (drainageDirection.Mapping[i, j] && drainageDirection.Values[i, j] != NODRAINAGE_)
                    {
                        GridPoint gridTarget = TargetPoint(drainageDirection.Values[i, j], i, j);
                        // The walk also ends as soon as the next cell is off the grid or unmapped,
                        // so flow leaving the model area is not counted anywhere.
                        while (GridPointInGrid(drainageDirection.Grid, gridTarget) && drainageDirection.Mapping[gridTarget.I, gridTarget.J])
                        {
                            flowAccum.Values[gridTarget.I, gridTarget.J]++;
                            // TargetPoint returns the same cell for NODRAINAGE_, so the walk stops
                            // once a sink has been counted. Without this the while loop would keep
                            // incrementing the sink and never end.
                            if (drainageDirection.Values[gridTarget.I, gridTarget.J] == NODRAINAGE_)
                                break;
                            gridTarget = TargetPoint(drainageDirection.Values[gridTarget.I, gridTarget.J], gridTarget.I, gridTarget.J);
                        }

                    }
                }
            }

            return flowAccum;
        }


        /// <summary>
        /// Seeds one depression per mapped sink and grows each one, one lowest rim cell at a time,
        /// until water leaving its lowest rim cell drains off the model area or into a lower sink
        /// of another depression. It then merges touching depressions and resets each CenterPoint
        /// to its lowest cell. The returned list holds the surviving depressions with ExitPoint and
        /// ExitsToOutside set.
        /// </summary>
        public static IList<DTMDepression> FindDepressions(GridData dtm, GridData drainageDirection)
        {
            // Cell-to-depression lookup holding dep.ID for cells that belong to a depression and 0
            // for all other cells. The growth and merge steps both read it and rewrite it.
            int[,] depressionID = new int[dtm.Grid.IUB, dtm.Grid.JUB];
            IList<DTMDepression> depressions = new List<DTMDepression>();

            for (int j = 0; j < drainageDirection.Grid.JUB; j++)
            {
                for (int i = 0; i < drainageDirection.Grid.IUB; i++)
                {
                    if (drainageDirection.Mapping[i, j])
                    {
                        if (drainageDirection.Values[i, j] == NODRAINAGE_)
                        {
                            GridDataPoint gdp = dtm.GetGridDataPoint(i, j);
                            DTMDepression dep = new DTMDepression();
                            dep.AddDepressionPoint(gdp);
                            dep.CenterPoint = gdp;
                            depressions.Add(dep);
                            depressionID[i, j] = dep.ID;
                        }
                    }
                }
            }

            // Go over each depression and calculate its exit point
            try
            {
                foreach (DTMDepression dep in depressions)
                {
                    // Each pass finds the lowest cell next to the depression that is not yet in
                    // it. That cell is the candidate exit point.
                    while (true)
                    {
                        GridDataPoint exitPoint = null;
                        foreach (GridDataPoint gdp in dep.GetDepressionPoints())
                        {
                            for (int ii = -1; ii <= 1; ii++)
                            {
                                for (int jj = -1; jj <= 1; jj++)
                                {
                                    GridDataPoint neighbourGDP = dtm.GetGridDataPoint(gdp.I + ii, gdp.J + jj);
                                    // The test also excludes the offset (0,0), because the cell
                                    // itself already carries dep.ID. Cells of other depressions
                                    // can still become the exit candidate.
                                    if (depressionID[gdp.I + ii, gdp.J + jj] != dep.ID)
                                    {
                                        if (exitPoint == null || neighbourGDP.Value < exitPoint.Value)
                                            exitPoint = neighbourGDP;
                                    }
                                }
                            }
                        }

                        // Follows drainage codes from the exit candidate until endDrainagePoint
                        // reports the boundary, an unmapped cell or a sink.
                        GridPoint destinationPoint = new GridPoint(drainageDirection.Grid, exitPoint.I, exitPoint.J);
                        while (!endDrainagePoint(drainageDirection, destinationPoint))
                            destinationPoint = TargetPoint(drainageDirection.Values[destinationPoint.I, destinationPoint.J], destinationPoint.I, destinationPoint.J);

                        // Drainage ending on the boundary or in an unmapped cell means the
                        // depression spills out of the model. A candidate that lies on the
                        // boundary or is unmapped ends the search at once, so such cells are never
                        // added to a depression.
                        if (GridPointOnBoundary(drainageDirection.Grid, destinationPoint) || !drainageDirection.Mapping[destinationPoint.I, destinationPoint.J])
                        {
                            dep.ExitPoint = exitPoint;
                            dep.ExitsToOutside = true;
                            break;
                        }
                        // Drainage reaching a sink of another depression that is lower than this
                        // depression's centre means the depression spills into that one.
                        if (depressionID[destinationPoint.I, destinationPoint.J] != dep.ID && dtm.GetGridDataPoint(destinationPoint).Value < dep.CenterPoint.Value)
                        {
                            dep.ExitPoint = exitPoint;
                            dep.ExitsToOutside = false;
                            break;
                        }
                        // Otherwise the water comes back to this depression or to a higher sink,
                        // so the candidate becomes part of the depression and the search repeats
                        // with a wider rim.
                        dep.AddDepressionPoint(exitPoint);
                        depressionID[exitPoint.I, exitPoint.J] = dep.ID;
                    }
                }

                // Analyse Depression Outlets
                bool joined = true;
                // A merge removes an entry from depressions, so after each merge the scan restarts
                // from a fresh snapshot. The loop ends when a full pass over the non-isolated
                // depressions makes no merge.
                while (joined)
                {
                    joined = false;
                    // ToList takes a snapshot, so analyseSingleDepression may remove an item from
                    // the list without breaking this enumeration.
                    foreach (DTMDepression dep in depressions.Where(d => !d.Isolated).ToList())
                    {
                        joined = analyseSingleDepression(depressionID, depressions, dep);
                        if (joined)
                        {
                            break;
                        }
                    }
                }

                // At this point it is possible that some depression cells may have more than one center point.
                // Assign one of the points as the center point
                foreach (DTMDepression dep in depressions)
                {
                    // After merges a depression holds several former sinks, so the lowest cell
                    // becomes the centre. The strict comparison keeps the first of equal lowest
                    // cells.
                    GridDataPoint centerPoint = null;
                    foreach (GridDataPoint gdp in dep.GetDepressionPoints())
                    {
                        if (centerPoint == null || centerPoint.Value > gdp.Value)
                        {
                            centerPoint = gdp;
                        }
                    }
                    dep.CenterPoint = centerPoint;
                }

            }
            catch (Exception e)
            {
                // Prints the exception and rethrows it unchanged, so callers still see the
                // failure.
                Console.WriteLine(e.ToString());
                throw;
            }

            return depressions;
        }

        /// <summary>
        /// Looks for any cell next to dep that carries the positive ID of another depression. Of
        /// the two depressions, the one whose exit point is lower absorbs the other. It returns
        /// true after one merge, or marks dep Isolated and returns false if no such neighbour
        /// exists.
        /// </summary>
        private static bool analyseSingleDepression(int[,] depressionID, IList<DTMDepression> depressions, DTMDepression dep)
        {
            DTMDepression otherDep;
            try
            {
                foreach (GridDataPoint gdp in dep.GetDepressionPoints())
                {
                    for (int ii = -1; ii <= 1; ii++)
                    {
                        for (int jj = -1; jj <= 1; jj++)
                        {
                            if (depressionID[gdp.I + ii, gdp.J + jj] > 0 && (depressionID[gdp.I + ii, gdp.J + jj] != dep.ID))
                            {
                                otherDep = depressions.Single(d => d.ID == Convert.ToInt32(depressionID[gdp.I + ii, gdp.J + jj]));

                                DTMDepression dep1 = null;
                                DTMDepression dep2;

                                // Example: dep exit 12 and other exit 10. The other depression has
                                // the lower exit, so dep's cells move into it and dep is removed.
                                // With equal exit values, otherDep is absorbed into dep.
                                if (otherDep.ExitPoint.Value < dep.ExitPoint.Value)
                                {
                                    dep1 = dep;
                                    dep2 = otherDep;
                                }
                                else
                                {
                                    dep1 = otherDep;
                                    dep2 = dep;
                                }

                                foreach (GridDataPoint gdp2 in dep1.GetDepressionPoints())
                                {
                                    // Skips points already present, so the surviving depression
                                    // keeps no duplicates. Every moved cell is relabelled in
                                    // depressionID either way.
                                    if (!dep2.GetDepressionPoints().Contains(gdp2))
                                        dep2.AddDepressionPoint(gdp2);
                                    depressionID[gdp2.I, gdp2.J] = dep2.ID;
                                }

                                // The surviving depression keeps its own ExitPoint and
                                // ExitsToOutside values.
                                depressions.Remove(dep1);
                                return true;
                            }
                        }
                    }
                }

                // Isolated is set only when no cell of dep touches a cell labelled with another
                // positive ID. The caller then leaves dep out of later passes.
                dep.Isolated = true;
                return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Labels every mapped cell with the sink its drainage path ends in, or -1 when the path
        /// leaves through the boundary or an unmapped cell. Each label's cells form one depression.
        /// It then merges touching depressions and sets each depression's CenterPoint and ExitPoint
        /// from its lowest and highest cells.
        /// </summary>
        public static IList<DTMDepression> FindDepressions2(GridData dtm, GridData drainageDirection)
        {
            SortedDictionary<int, DTMDepression> depressions = new SortedDictionary<int, DTMDepression>();
            try
            {
                GridData depressionsID = GridDataFactory.CreateBaseMatrix(dtm, -99, 0);

                // Labels start at 1, so a value of 0 in depressionsID means the cell is not
                // labelled yet and -1 means it drains out.
                int numDepressions = 1;

                for (int j = 0; j < drainageDirection.Grid.JUB; j++)
                {
                    for (int i = 0; i < drainageDirection.Grid.IUB; i++)
                    {
                        if (drainageDirection.Mapping[i, j])
                        {
                            if (drainageDirection.Values[i, j] == NODRAINAGE_)
                            {
                                depressionsID.Values[i, j] = numDepressions;
                                GridDataPoint gdp = dtm.GetGridDataPoint(i, j);
                                DTMDepression dep = new DTMDepression();
                                dep.AddDepressionPoint(gdp);
                                dep.CenterPoint = gdp;
                                depressions.Add(numDepressions, dep);
                                numDepressions++;
                            }
                        }
                    }
                }


                // Calculate the Depression Areas
                for (int j = 0; j < drainageDirection.Grid.JUB; j++)
                {
                    for (int i = 0; i < drainageDirection.Grid.IUB; i++)
                    {
                        if (drainageDirection.Mapping[i, j] && drainageDirection.Values[i, j] != NODRAINAGE_)
                        {
                            GridPoint gridTarget = new GridPoint(drainageDirection.Grid, i, j);
                            // The walk stops early at any cell that already has a label, positive
                            // or -1, and copies that label instead of following the path to its
                            // end.
                            while (!endDrainagePoint(drainageDirection, gridTarget) && depressionsID.Values[gridTarget.I, gridTarget.J] == 0)
                            {
                                gridTarget = TargetPoint(drainageDirection.Values[gridTarget.I, gridTarget.J], gridTarget.I, gridTarget.J);
                            }

                            // A path ending on the boundary or in an unmapped cell gives -1, and
                            // the cell joins no depression.
                            if (GridPointOnBoundary(drainageDirection.Grid, gridTarget) || !drainageDirection.Mapping[gridTarget.I, gridTarget.J])
                            {
                                depressionsID.Values[i, j] = -1;
                            }
                            else
                            {
                                // The copied label can also be -1 when the walk stopped at a
                                // labelled interior cell. Only positive labels add the cell to a
                                // depression.
                                depressionsID.Values[i, j] = depressionsID.Values[gridTarget.I, gridTarget.J];
                                if (depressionsID.Values[i, j] > 0)
                                {
                                    GridDataPoint gdp = dtm.GetGridDataPoint(i, j);
                                    depressions[Convert.ToInt32(depressionsID.Values[i, j])].AddDepressionPoint(gdp);
                                }
                            }
                        }
                    }
                }
                // Writes the label grid to a file. A failure to save is printed and does not stop
                // the analysis.
                try
                {
                    depressionsID.SaveAs(@"d:\temp\depressionsID.dat");
                }
                catch (Exception saveException)
                {
                    Console.WriteLine(saveException.ToString());
                }

                // Analyse Depression Outlets
                bool joined = true;
                while (joined)
                {
                    joined = false;
                    // Removing an entry from the SortedDictionary while enumerating it would make
                    // the next step throw, so the loop breaks right after a merge and starts a new
                    // enumeration.
                    foreach (KeyValuePair<int, DTMDepression> dep in depressions)
                    {
                        joined = analyseSingleDepression(depressionsID, depressions, dep);
                        if (joined) {
                            break;
                        }
                    }
                }

                // Find Center Points of the depressions
                foreach (var item in depressions)
                {
                    // The local named exitPoint tracks the lowest value and is stored as
                    // CenterPoint. The local named centerPoint tracks the highest value and is
                    // stored as ExitPoint.
                    GridDataPoint centerPoint = item.Value.GetDepressionPoints()[0];
                    GridDataPoint exitPoint = item.Value.GetDepressionPoints()[0];
                    foreach (GridDataPoint gdp in item.Value.GetDepressionPoints())
                    {
                        if (gdp.Value < exitPoint.Value) exitPoint = gdp;
                        if (gdp.Value > centerPoint.Value) centerPoint = gdp;
                    }
                    item.Value.CenterPoint = exitPoint;
                    item.Value.ExitPoint = centerPoint;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }

            return depressions.Values.ToList();
        }

        /// <summary>
        /// Unlike the list version, the depression being scanned always absorbs the first
        /// neighbouring depression it touches, with no comparison of exit heights, and no Isolated
        /// flag is set. Repeating it until it returns false joins every group of touching
        /// depressions into one.
        /// </summary>
        private static bool analyseSingleDepression(GridData depressionID, SortedDictionary<int, DTMDepression> depressions, KeyValuePair<int, DTMDepression> dep)
        {
            foreach (GridDataPoint gdp in dep.Value.GetDepressionPoints())
            {
                for (int ii = -1; ii <= 1; ii++)
                {
                    for (int jj = -1; jj <= 1; jj++)
                    {
                        if (depressionID.Values[gdp.I + ii, gdp.J + jj] > 0 && (depressionID.Values[gdp.I + ii, gdp.J + jj] != dep.Key))
                        {
                            DTMDepression otherDep = depressions[Convert.ToInt32(depressionID.Values[gdp.I + ii, gdp.J + jj])];

                            foreach (GridDataPoint gdp2 in otherDep.GetDepressionPoints())
                            {
                                dep.Value.AddDepressionPoint(gdp2);
                                depressionID.Values[gdp2.I, gdp2.J] = dep.Key;
                            }

                            depressions.Remove(otherDep.ID);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A drainage walk ends at the grid boundary, at an unmapped cell or at a sink.
        /// </summary>
        private static bool endDrainagePoint(GridData drainageDirection, GridPoint destinationPoint)
        {
            // The boundary test comes first, so a walk stops before it follows an edge cell's
            // code, which may point off the grid.
            if (GridPointOnBoundary(drainageDirection.Grid, destinationPoint)) return true;
            if (!drainageDirection.Mapping[destinationPoint.I, destinationPoint.J]) return true;
            if (Convert.ToInt32(drainageDirection.Values[destinationPoint.I, destinationPoint.J]) == NODRAINAGE_) return true;

            return false;
        }

        /// <summary>
        /// Sets the exit cell to the mean of the centre elevation and the elevation of the cell the
        /// exit drains to. If that leaves the value unchanged, it lowers the exit by 0.05. When the
        /// exit drains off the grid, the exit is set 0.01 below the centre value instead.
        /// </summary>
        [Obsolete]
        public static void LowerDepression1(GridData gd, GridData drainageDir, DTMDepression dep)
        {
            GridPoint target = TargetPoint(drainageDir.Values[dep.ExitPoint.I, dep.ExitPoint.J], dep.ExitPoint.I, dep.ExitPoint.J);
            if (GridPointInGrid(gd.Grid, target))
            {
                double originalVal = gd.Values[dep.ExitPoint.I, dep.ExitPoint.J];
                gd.Values[dep.ExitPoint.I, dep.ExitPoint.J] =
                     (gd.Values[dep.CenterPoint.I, dep.CenterPoint.J] + gd.Values[target.I, target.J]) / 2;
                if (originalVal == gd.Values[dep.ExitPoint.I, dep.ExitPoint.J]) gd.Values[dep.ExitPoint.I, dep.ExitPoint.J] = originalVal - 0.05;
            }
            else
            {
                if (Debugger.IsAttached) Debugger.Break();
                gd.Values[dep.ExitPoint.I, dep.ExitPoint.J] = dep.CenterPoint.Value - 0.01;
            }

        }

        /// <summary>
        /// Cuts a channel through the depression: it finds a path from the centre to the exit
        /// through depression cells and sets those cells to fall linearly from the centre value to
        /// a target at the exit. That target is at least minSlope times the path length below the
        /// centre. It then raises every other depression cell to at least minSlope times its
        /// distance above the centre. dtm is changed in place.
        /// </summary>
        public static void LowerDepression(GridData dtm, GridData drainageDir, DTMDepression dep, double minSlope)
        {
            GridDataPoint originPoint = null;
            // The first step from the exit is its lowest in-grid neighbour that belongs to the
            // depression.
            for (int ii = -1; ii <= 1; ii++)
            {
                for (int jj = -1; jj <= 1; jj++)
                {
                    if ((ii != 0 || jj != 0) && GridPointInGrid(dtm.Grid, new GridPoint(dtm.Grid, dep.ExitPoint.I + ii, dep.ExitPoint.J + jj)))
                    {
                        GridDataPoint neighbourGDP = dtm.GetGridDataPoint(dep.ExitPoint.I + ii, dep.ExitPoint.J + jj);
                        if (dep.GetDepressionPoints().Contains(neighbourGDP))
                        {
                            if (originPoint == null || originPoint.Value > neighbourGDP.Value)
                                originPoint = neighbourGDP;
                        }
                    }
                }
            }

            IList<GridDataPoint> flowPath = new List<GridDataPoint>();
            flowPath.Add(dep.ExitPoint);
            // Greedy walk: each step moves to the lowest neighbour in the depression not yet on
            // the path. It ends on reaching the centre or when no unvisited neighbour is left.
            while (originPoint != null && !originPoint.Equals(dep.CenterPoint))
            {
                flowPath.Add(originPoint);
                GridDataPoint nextPoint = null;
                for (int ii = -1; ii <= 1; ii++)
                {
                    for (int jj = -1; jj <= 1; jj++)
                    {
                        if ((ii != 0 || jj != 0) && GridPointInGrid(dtm.Grid, new GridPoint(dtm.Grid, originPoint.I + ii, originPoint.J + jj)))
                        {
                            GridDataPoint neighbourGDP = dtm.GetGridDataPoint(originPoint.I + ii, originPoint.J + jj);
                            if (dep.GetDepressionPoints().Contains(neighbourGDP) && !flowPath.Contains(neighbourGDP))
                            {
                                if (nextPoint == null || nextPoint.Value > neighbourGDP.Value)
                                    nextPoint = neighbourGDP;
                            }
                        }
                    }
                }
                originPoint = nextPoint;
            }
            // The centre is appended whether or not the walk reached it.
            flowPath.Add(dep.CenterPoint);

            // Reversed, the path runs from the centre to the exit, so each length below is
            // measured from the centre.
            flowPath = flowPath.Reverse().ToList();

            // Total length of the path, summed over consecutive cell centroids with geodesic or
            // planar distance as the grid requires.
            double flowDistance = 0;

            for (int i = 1; i < flowPath.Count; i++)
            {
                if (dtm.Grid.GeographicCoordinates)
                    flowDistance +=
                        GPSUtility.CalculateDistanceBetweenGPSCoordinates(dtm.Grid.Polygons[flowPath[i].I, flowPath[i].J].Centroid, dtm.Grid.Polygons[flowPath[i - 1].I, flowPath[i - 1].J].Centroid);
                else
                    flowDistance +=
                        dtm.Grid.Polygons[flowPath[i].I, flowPath[i].J].Centroid.Distance(
                            dtm.Grid.Polygons[flowPath[i - 1].I, flowPath[i - 1].J].Centroid);
            }

            double flowDistance2 = 0;
            double flowDepth = dtm.Values[dep.CenterPoint.I, dep.CenterPoint.J];
            // Example: centre 10, minSlope 0.01, path length 200 and exit at 9.5 give min(9.5, 10
            // - 2) = 8, so the exit ends at least 2 below the centre.
            double newFlowDepth = Math.Min(dtm.Values[dep.ExitPoint.I, dep.ExitPoint.J], flowDepth - minSlope * flowDistance);
            // ir calculando ao longo do caminho do fluxo 
            for (int i = 1; i < flowPath.Count; i++)
            {
                if (dtm.Grid.GeographicCoordinates)
                    flowDistance2 +=
                        GPSUtility.CalculateDistanceBetweenGPSCoordinates(dtm.Grid.Polygons[flowPath[i].I, flowPath[i].J].Centroid, dtm.Grid.Polygons[flowPath[i - 1].I, flowPath[i - 1].J].Centroid);
                else
                    flowDistance2 +=
                        dtm.Grid.Polygons[flowPath[i].I, flowPath[i].J].Centroid.Distance(
                            dtm.Grid.Polygons[flowPath[i - 1].I, flowPath[i - 1].J].Centroid);
                var slopeAvailable = minSlope * flowDistance2 / flowDistance;
                var normalSlope = (flowDistance2 / flowDistance) * (flowDepth - newFlowDepth);
                var slopeRequired = (flowDistance2 / flowDistance) * (flowDepth - newFlowDepth);
                // Each path cell gets the value linearly interpolated by distance from the centre.
                // Example: centre 10, target 8, a cell 100 along a 200 path gets 10 - 0.5*2 = 9,
                // and the exit gets 8.
                dtm.Values[flowPath[i].I, flowPath[i].J] = flowDepth - slopeRequired; 
            }

            // The centre and the channel cells are left as they are. Every other depression cell
            // is raised if needed, so it lies above the centre by at least minSlope per unit of
            // straight-line distance to the centre.
            foreach (GridDataPoint gdp in dep.GetDepressionPoints())
            {
                if (!gdp.Equals(dep.CenterPoint) && !flowPath.Contains(gdp))
                {
                    double selfDistance;
                    if (dtm.Grid.GeographicCoordinates)
                        selfDistance =
                            GPSUtility.CalculateDistanceBetweenGPSCoordinates(
                                dtm.Grid.Polygons[gdp.I, gdp.J].Centroid,
                                dtm.Grid.Polygons[dep.CenterPoint.I, dep.CenterPoint.J].Centroid);
                    else
                        selfDistance =
                            dtm.Grid.Polygons[gdp.I, gdp.J].Centroid.Distance(
                                dtm.Grid.Polygons[dep.CenterPoint.I, dep.CenterPoint.J].Centroid);
                    // Example: a cell 300 away with minSlope 0.01 and centre 10 must be at least
                    // 13, so a value of 12 is raised to 13 and a value of 14 is kept.
                    double minSlopeValue = selfDistance * minSlope + dep.CenterPoint.Value;
                    if (gdp.Value < minSlopeValue)
                        dtm.Values[gdp.I, gdp.J] = minSlopeValue;
                }
            }
        }

        /// <summary>
        /// Fills a depression instead of draining it. Every depression cell is raised toward an
        /// inverse-distance blend of the exit height and the lowest outside neighbour, and by at
        /// least minSlope times its distance from the exit.
        /// </summary>
        public static void RaiseDepression(GridData dtm, DTMDepression dep, double minSlope)
        {
            GridDataPoint nextLowestPoint = null;
            foreach (GridDataPoint depPoint in dep.GetDepressionPoints())
            {
                GridDataPoint neighbourGDP;
                for (int ii = -1; ii <= 1; ii++)
                {
                    for (int jj = -1; jj <= 1; jj++)
                    {
                        if (GridPointInGrid(dtm.Grid, new GridPoint(dtm.Grid, depPoint.I + ii, depPoint.J + jj)))
                        {
                            neighbourGDP = dtm.GetGridDataPoint(depPoint.I + ii, depPoint.J + jj);
                            // Candidates are in-grid cells next to the depression, excluding the
                            // depression's own cells and its exit point.
                            if (!dep.GetDepressionPoints().Contains(neighbourGDP) && !dep.ExitPoint.Equals(neighbourGDP))
                            {
                                if (nextLowestPoint == null || neighbourGDP.Value < nextLowestPoint.Value)
                                    nextLowestPoint = neighbourGDP;
                            }
                        }
                    }
                }
            }

            if (nextLowestPoint != null)
            {
                // Both reference heights are read once before the loop, so raising cells inside
                // the loop does not move the targets.
                double exitPointVal = dep.ExitPoint.Value;
                double nextPointVal = nextLowestPoint.Value;

                foreach (GridDataPoint depPoint in dep.GetDepressionPoints())
                {
                    double distExit;
                    double distNext;

                    if (dtm.Grid.GeographicCoordinates)
                    {
                        distExit = GPSUtility.CalculateDistanceBetweenGPSCoordinates(dtm.Grid.Polygons[depPoint.I, depPoint.J].Centroid, dtm.Grid.Polygons[dep.ExitPoint.I, dep.ExitPoint.J].Centroid);
                        distNext = GPSUtility.CalculateDistanceBetweenGPSCoordinates(dtm.Grid.Polygons[depPoint.I, depPoint.J].Centroid, dtm.Grid.Polygons[nextLowestPoint.I, nextLowestPoint.J].Centroid);
                    }
                    else
                    {
                        distExit = dtm.Grid.Polygons[depPoint.I, depPoint.J].Centroid.Distance(dtm.Grid.Polygons[dep.ExitPoint.I, dep.ExitPoint.J].Centroid);
                        distNext = dtm.Grid.Polygons[depPoint.I, depPoint.J].Centroid.Distance(dtm.Grid.Polygons[nextLowestPoint.I, nextLowestPoint.J].Centroid);
                    }

                    double slopeVal = minSlope * distExit;
                    // Inverse-distance interpolation between the exit and the next lowest point,
                    // minus the current height, gives the rise needed to reach that blend. A cell
                    // nearer the exit gets a value closer to the exit height.
                    double weightedMeanVal = (distExit * nextPointVal + distNext * exitPointVal) / (distExit + distNext) - dtm.Values[depPoint.I, depPoint.J];

                    // Example: exit 10, next 12, cell 100 from each, current 9 and minSlope 0.01
                    // give a blend of 11. The needed rise is 2 against a slope rise of 1, so the
                    // cell becomes 11. With minSlope at or above zero, a cell never goes down.
                    dtm.Values[depPoint.I, depPoint.J] = dtm.Values[depPoint.I, depPoint.J] + Math.Max(slopeVal, weightedMeanVal);
                }
            }
            else
            {
                // With no outside neighbour found, each depression cell is set to the exit height
                // plus 0.01 per unit of planar centroid distance from the exit.
                if (Debugger.IsAttached) Debugger.Break();
                double exitPointVal = dep.ExitPoint.Value;
                foreach (GridDataPoint depPoint in dep.GetDepressionPoints())
                {
                    double distExit = dtm.Grid.Polygons[depPoint.I, depPoint.J].Centroid.Distance(dtm.Grid.Polygons[dep.ExitPoint.I, dep.ExitPoint.J].Centroid);
                    dtm.Values[depPoint.I, depPoint.J] = exitPointVal + 0.01 * distExit;
                }
            }
        }

        /// <summary>
        /// True for cells in the first or last row or column, with IUB and JUB taken as the cell
        /// counts along i and j.
        /// </summary>
        public static bool GridPointOnBoundary(Grid grid, GridPoint gp)
        {
            if (gp.I == 0 || gp.J == 0 || gp.I == grid.IUB - 1 || gp.J == grid.JUB - 1) return true;
            return false;
        }

        /// <summary>
        /// Valid indices are 0 to IUB-1 and 0 to JUB-1. Callers check this before indexing
        /// neighbour cells.
        /// </summary>
        public static bool GridPointInGrid(Grid grid, GridPoint gp)
        {
            if (gp.I >= 0 && gp.J >= 0 && gp.I < grid.IUB && gp.J < grid.JUB) return true;
            return false;
        }

        /// <summary>
        /// For each mapped cell, averages the absolute elevation difference per unit distance to
        /// its mapped diagonal neighbours. Unmapped cells get -99.
        /// </summary>
        public static GridData BuildCellSlopeFromDTM(GridData DTM)
        {
            GridData cellsSlope = GridDataFactory.CopyGridData(DTM);

            for (int i = 0; i < cellsSlope.Grid.IUB; i++)
            {
                for (int j = 0; j < cellsSlope.Grid.JUB; j++)
                {
                    if (DTM.Mapping[i, j])
                    {
                        double sum = 0;
                        double n = 0;

                        for (int ii = -1; ii <= 1; ii++)
                        {
                            for (int jj = -1; jj <= 1; jj++)
                            {
                                // Requiring both offsets to be non-zero keeps only the four
                                // diagonal neighbours. Orthogonal neighbours are not part of the
                                // average.
                                if (ii != 0 && jj != 0)
                                {
                                    if (GridPointInGrid(DTM.Grid, new GridPoint(DTM.Grid, i + ii, j + jj)) && DTM.Mapping[i + ii, j + jj])
                                    {
                                        double distance;

                                        // Coord_tip values 1 and 4 select geodesic distance. Any
                                        // other value uses planar distance.
                                        if (DTM.Grid.Coord_tip == 1 || DTM.Grid.Coord_tip == 4)
                                            distance = GPSUtility.CalculateDistanceBetweenGPSCoordinates(DTM.Grid.CenterPoint(i + ii, j + jj), DTM.Grid.CenterPoint(i, j));
                                        else
                                        {
                                            distance = DTM.Grid.CenterPoint(i + ii, j + jj).Distance(DTM.Grid.CenterPoint(i, j));
                                        }

                                        // Example: centre 100 with diagonals 101, 99, 100 and 102
                                        // at distance 14.14 sums 4/14.14, so the average over four
                                        // neighbours is about 0.0707.
                                        sum += Math.Abs(DTM.Values[i + ii, j + jj] - DTM.Values[i, j]) / distance;
                                        n++;
                                    }
                                }
                            }
                        }

                        cellsSlope.Values[i, j] = sum / n;

                    }
                    else
                        cellsSlope.Values[i, j] = -99;
                }
            }

            return cellsSlope;
        }

        /// <summary>
        /// Maps slope linearly to soil depth, from maxDepth at slope 0 down to minDepth at
        /// maxSlope, rounded to two decimals. Slopes at or above maxSlope give minDepth. Example:
        /// minDepth 0.5, maxDepth 2, maxSlope 0.5 and slope 0.25 give 2 - 0.5*1.5 = 1.25.
        /// </summary>
        public static GridData BuildSoilDepthFromSlope(GridData cellSlope, double minDepth, double maxDepth, double maxSlope)
        {
            GridData soilDepth = new GridData(cellSlope.Grid);

            for (int i = 0; i < cellSlope.Grid.IUB; i++)
            {
                for (int j = 0; j < cellSlope.Grid.JUB; j++)
                {
                    soilDepth.Mapping[i, j] = cellSlope.Mapping[i, j];
                    if (soilDepth.Mapping[i, j])
                    {
                        if (cellSlope.Values[i, j] < maxSlope)
                        {
                            soilDepth.Values[i, j] = Math.Round(maxDepth - cellSlope.Values[i, j] / maxSlope * (maxDepth - minDepth), 2);
                        }
                        else
                            soilDepth.Values[i, j] = minDepth;
                    }
                    else
                        soilDepth.Values[i, j] = -99;
                }
            }

            return soilDepth;
        }

        /// <summary>
        /// Subtracts soil depth from surface elevation on mapped cells. soilDepth must have at
        /// least the same dimensions as dtm.
        /// </summary>
        public static GridData BuildBottomFromTopAndDepth(GridData dtm, GridData soilDepth)
        {
            GridData bottom = new GridData(dtm.Grid);
            for (int i = 0; i < dtm.Grid.IUB; i++)
            {
                for (int j = 0; j < dtm.Grid.JUB; j++)
                {
                    bottom.Mapping[i, j] = dtm.Mapping[i, j];
                    if (bottom.Mapping[i, j])
                    {
                        bottom.Values[i, j] = dtm.Values[i, j] - soilDepth.Values[i, j];
                    }
                    else
                        bottom.Values[i, j] = -99;
                }
            }

            return bottom;
        }

        /// <summary>
        /// Copies the Mapping of gd and puts value on every mapped cell and -99 on the rest.
        /// </summary>
        public static GridData BuildConstantValue(GridData gd, double value)
        {
            GridData newGD = new GridData(gd.Grid);
            for (int i = 0; i < gd.Grid.IUB; i++)
            {
                for (int j = 0; j < gd.Grid.JUB; j++)
                {
                    newGD.Mapping[i, j] = gd.Mapping[i, j];
                    if (newGD.Mapping[i, j])
                    {
                        newGD.Values[i, j] = value;
                    }
                    else
                        newGD.Values[i, j] = -99;
                }
            }
            return newGD;
        }

        /// <summary>
        /// Copies Mapping and Values over the extent of origen. destination must be at least that
        /// large.
        /// </summary>
        public static void CopyGridDataValues(GridData origen, GridData destination)
        {
            for (int i = 0; i < origen.Grid.IUB; i++)
            {
                for (int j = 0; j < origen.Grid.JUB; j++)
                {
                    destination.Mapping[i, j] = origen.Mapping[i, j];
                    destination.Values[i, j] = origen.Values[i, j];
                }
            }
        }

        /// <summary>
        /// Places the water table at a fraction coef of the soil depth below the surface. For
        /// example, coef 0.5 puts it halfway between the surface and the bottom.
        /// </summary>
        public static GridData BuildInitialWaterTableFromTopAndDepth(GridData dtm, GridData soilDepth, double coef)
        {
            GridData wt = new GridData(dtm.Grid);
            for (int i = 0; i < dtm.Grid.IUB; i++)
            {
                for (int j = 0; j < dtm.Grid.JUB; j++)
                {
                    wt.Mapping[i, j] = dtm.Mapping[i, j];
                    if (wt.Mapping[i, j])
                    {
                        wt.Values[i, j] = dtm.Values[i, j] - soilDepth.Values[i, j] * coef;
                    }
                    else
                        wt.Values[i, j] = -99;
                }
            }

            return wt;
        }

        /// <summary>
        /// It returns a tuple of list of grid datas with the first element being the manning cover and 
        /// the second being the impermeable factor
        /// </summary>
        public static IList<GridData> BuildOverLandCoeficients(GridData dtm, VectorLayer shapeFileLayer, int columnIndex, 
                                                                IList<LandCoverClass> landClasses, double defaultManning, double defaultImpermeable)
        {
            // Loads only the features whose extent meets the grid envelope, and closes the data
            // source again before the cells are processed.
            FeatureDataSet ds = new FeatureDataSet();
            Envelope bBox = dtm.Grid.Envelope;
            shapeFileLayer.DataSource.Open();
            shapeFileLayer.DataSource.ExecuteIntersectionQuery(bBox, ds);
            shapeFileLayer.DataSource.Close();
            FeatureDataTable features = ds.Tables[0];
            IList<IGeometry> geometries = new List<IGeometry>();
            for (int i = 0; i < features.Count; i++) geometries.Add(features[i].Geometry);

            GridData manningCover = new GridData(dtm.Grid);
            GridData impermeableCover = new GridData(dtm.Grid);

            for (int i = 0; i < dtm.Grid.IUB; i++)
            {
                for (int j = 0; j < dtm.Grid.JUB; j++)
                {
                    manningCover.Mapping[i, j] = dtm.Mapping[i, j];
                    impermeableCover.Mapping[i, j] = dtm.Mapping[i, j];
                    // For each mapped cell, the first feature in table order whose geometry
                    // intersects the cell polygon decides both coefficients.
                    if (dtm.Mapping[i, j])
                    {
                        // Manning stays -99 for a mapped cell that no feature touches. The
                        // impermeable value is only written when a feature is found.
                        manningCover.Values[i, j] = -99;
                        IPolygon p = dtm.Grid.Polygons[i, j];

                        for (int iRow = 0; iRow < features.Count; iRow++)
                        {
                            IGeometry g = geometries[iRow];
                            if (g.Intersects(p))
                            {
                                // The feature's attribute in columnIndex is matched against
                                // CorineCode. SingleOrDefault throws if two classes share a code,
                                // and an unknown code falls back to the defaults.
                                LandCoverClass l = landClasses.Where(ll => ll.CorineCode == (string)features[iRow][columnIndex]).SingleOrDefault();
                                if (l != null)
                                {
                                    manningCover.Values[i, j] = l.Manning;
                                    impermeableCover.Values[i, j] = l.ImpermeableFraction;
                                }
                                else
                                {
                                    manningCover.Values[i, j] = defaultManning;
                                    impermeableCover.Values[i, j] = defaultImpermeable;
                                }
                                break;
                            }
                        }
                    }
                    else
                        manningCover.Values[i, j] = -99;
                }
            }

            IList<GridData> returnValues = new List<GridData>();
            returnValues.Add(manningCover);
            returnValues.Add(impermeableCover);

            return returnValues;
        }

        /// <summary>
        /// Removes cells covered by the polygons from the computation: a mapped cell fully inside a
        /// polygon, or overlapped by it for more than a quarter of its area, gets Mapping false and
        /// fillValue. A quad tree of cell envelopes limits the containment tests to nearby cells.
        /// Geometries other than Polygon or MultiPolygon throw InvalidOperationException.
        /// </summary>
        public static void SetNonComputePoints(GridData gd, IGeometryCollection nonComputePolygons, double fillValue)
        {
            QuadTree quadtree = BuildQuadTreeFromGrid(gd.Grid);
            for (int m = 0; m < nonComputePolygons.NumGeometries; m++)
            {
                var geo = nonComputePolygons.GetGeometryN(m);
                Console.WriteLine(m + "/" + nonComputePolygons.NumGeometries);
                IMultiPolygon splitPolygons = null;

                // Geometries with practically zero area are skipped.
                if (Math.Abs(geo.Area) < 0.0000000001) continue;

                // A polygon larger than 1/50 of the grid area is cut into strips first. Each
                // strip's envelope is smaller, so the quad tree returns fewer candidate cells.
                // Example: grid area 5000 gives a threshold of 100.
                if (geo.Area > gd.Grid.Geometry.Area / 50)
                {
                    if (geo is IPolygon)
                        splitPolygons = GetSplittedPolygons(geo as IPolygon);
                    else if (geo is IMultiPolygon)
                    {
                        GetMultiPolygon((geo as IMultiPolygon), ref splitPolygons);
                    }
                    else
                    {
                        throw new InvalidOperationException("Invalid Geometry Type");
                    }
                }
                else
                {
                    if (geo is IPolygon)
                    {
                        splitPolygons = new MultiPolygon(new[] { geo as IPolygon });
                    }
                    else if (geo is IMultiPolygon)
                    {
                        splitPolygons = geo as IMultiPolygon;
                    }
                    else
                    {
                        throw new InvalidOperationException("Invalid Geometry Type");
                    }
                }

                foreach (var spGeometry in splitPolygons.Geometries)
                {
                    IList<uint> indexes = quadtree.Search(spGeometry.EnvelopeInternal);
                    foreach (uint index in indexes)
                    {
                        int lin = (int)index;
                        // Cells were stored in the quad tree under GridPoint.GetHashCode, and
                        // GetFromHashCode turns the ID back into (i, j). The two methods must stay
                        // inverse to each other.
                        GridPoint gridPoint = GridPoint.GetFromHashCode(lin);

                        int i = gridPoint.I;
                        int j = gridPoint.J;
                        if (gd.Mapping[i, j])
                        {
                            IPolygon polyGrid = gd.Grid.Polygons[i, j];
                            if (spGeometry.Contains(polyGrid))
                            {
                                gd.Mapping[i, j] = false;
                                gd.Values[i, j] = fillValue;
                            }
                            else if (spGeometry.Intersects(polyGrid))
                            {
                                IGeometry intersection = spGeometry.Intersection(polyGrid);
                                // A partly overlapped cell is removed only when the overlap
                                // exceeds a quarter of its area. Example: a 100-unit cell
                                // overlapped by 30 is removed, one overlapped by 20 is kept.
                                if (intersection.Area > polyGrid.Area / 4)
                                {
                                    gd.Mapping[i, j] = false;
                                    gd.Values[i, j] = fillValue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks a multipolygon recursively, splits each member polygon with GetSplittedPolygons
        /// and unions the results into the multiPolygon passed by reference. Members that are
        /// neither polygons nor multipolygons are ignored.
        /// </summary>
        private static void GetMultiPolygon(IMultiPolygon geometry, ref IMultiPolygon multiPolygon)
        {
            foreach (IGeometry g in geometry.Geometries)
            {
                if (g is IPolygon)
                {
                    if (multiPolygon == null)
                        multiPolygon = GetSplittedPolygons(g as IPolygon);
                    else
                        multiPolygon =
                            multiPolygon.Union(GetSplittedPolygons(g as IPolygon)) as IMultiPolygon;
                }
                else if (g is IMultiPolygon)
                {
                    GetMultiPolygon((g as IMultiPolygon), ref multiPolygon);
                }
            }
        }

        /// <summary>
        /// Indexes every cell's envelope under the ID from GridPoint.GetHashCode, which
        /// SetNonComputePoints turns back into (i, j). Maximum depth is ceil(log2(cell count)): a
        /// 100×100 grid gives log2(10000) ≈ 13.3, so depth 14.
        /// </summary>
        public static QuadTree BuildQuadTreeFromGrid(Grid grid)
        {
            QuadTree quadtree = QuadTree.CreateRootNode(grid.Envelope);

            Heuristic heuristic = new Heuristic();
            heuristic.maxdepth = (int)Math.Ceiling(Math.Log(grid.IUB * grid.JUB, 2));
            heuristic.minerror = 10;
            heuristic.tartricnt = 5;
            heuristic.mintricnt = 2;

            uint n = 0;
            for (int i = 0; i < grid.IUB; i++)
            {
                for (int j = 0; j < grid.JUB; j++)
                {
                    QuadTree.BoxObjects b = new QuadTree.BoxObjects()
                    {
                        Box = grid.Polygons[i, j].EnvelopeInternal,
                        ID = (uint)new GridPoint(grid, i, j).GetHashCode()
                    };
                    quadtree.AddNode(b, heuristic);
                    n++;
                }
            }
            return quadtree;
        }

        /// <summary>
        /// Cuts a polygon into strips across its longer envelope side. Thin buffered lines spaced
        /// at 1/100 of that side are subtracted from it. Example: a width of 1000 gives a step of
        /// 10 and cuts at 10, 20, … up to about 990.
        /// </summary>
        public static IMultiPolygon GetSplittedPolygons(IPolygon polygon)
        {
            IList<IPolygon> polygons = new List<IPolygon>();
            if (polygon.EnvelopeInternal.MaxX - polygon.EnvelopeInternal.MinX > polygon.EnvelopeInternal.MaxY - polygon.EnvelopeInternal.MinY)
            {
                double lineX = (polygon.EnvelopeInternal.MaxX - polygon.EnvelopeInternal.MinX) / 100;
                for (double i = polygon.EnvelopeInternal.MinX + lineX; i <= polygon.EnvelopeInternal.MaxX - lineX; i = i + lineX)
                {
                    Coordinate[] coords = new Coordinate[2];
                    coords[0] = new Coordinate(i, polygon.EnvelopeInternal.MinY);
                    coords[1] = new Coordinate(i, polygon.EnvelopeInternal.MaxY);
                    ILineString l = new LineString(coords);
                    polygons.Add(l.Buffer(0.000000001) as IPolygon);
                }
            }
            else
            {
                double lineY = (polygon.EnvelopeInternal.MaxY - polygon.EnvelopeInternal.MinY) / 100;
                for (double j = polygon.EnvelopeInternal.MinY + lineY; j <= polygon.EnvelopeInternal.MaxY - lineY; j = j + lineY)
                {
                    Coordinate[] coords = new Coordinate[2];
                    coords[0] = new Coordinate(polygon.EnvelopeInternal.MinX, j);
                    coords[1] = new Coordinate(polygon.EnvelopeInternal.MaxX, j);
                    ILineString l = new LineString(coords);
                    polygons.Add(l.Buffer(0.000000001) as IPolygon);
                }
            }
            IMultiPolygon lines = new MultiPolygon(polygons.ToArray());
            // Subtracting the thin line buffers leaves the polygon in pieces separated by hairline
            // gaps.
            return polygon.Difference(lines) as IMultiPolygon;
        }

        /// <summary>
        /// Returns only the mapped, in-grid diagonal neighbours of (i, j), because both offsets
        /// must be non-zero.
        /// </summary>
        public static IList<GridDataPoint> GetSurroundingPoint(GridData dtm, int i, int j)
        {
            IList<GridDataPoint> surroundPoints = new List<GridDataPoint>();
            for (int x = -1; x <= 1; x++)
            {
                for (int y = -1; y <= 1; y++)
                {
                    if (x != 0 && y != 0)
                    {
                        if (GridPointInGrid(dtm.Grid, new GridPoint(dtm.Grid, i + x, j + y)) && dtm.Mapping[i + x, j + y])
                        {
                            surroundPoints.Add(dtm.GetGridDataPoint(i + x, j + y));
                        }
                    }
                }
            }

            return surroundPoints;
        }

        public static void ExportGridDataToXYZ(string gridDataFile, string xyzFile)
        {
            ExportGridDataToXYZ(new GridData(gridDataFile), xyzFile);
        }

        /// <summary>
        /// Writes the centre points of the defined cells, with the grid's projection string, to an
        /// XYZ file.
        /// </summary>
        public static void ExportGridDataToXYZ(GridData gridData, string xyzFile)
        {
            XYZPoints xyz = new XYZPoints(gridData.DefinedGridDataPoints.Select(gdp => gdp.CenterPoint).ToArray());
            xyz.ProjProjectionString = gridData.Grid.ProjProjectionString;
            xyz.SaveAs(xyzFile);
        }

        /// <summary>
        /// Gives each mapped cell the smallest value above 1e-10 found across all grids. Values at
        /// or below 1e-10 count as no value. Example: 5, 0 and 3 give 3. The list must hold at
        /// least one grid, and its first grid sets the layout and Mapping.
        /// </summary>
        public static GridData MinimumValuesFromList(IList<GridData> gridDatas)
        {
            GridData minMinmumValues = GridDataFactory.CreateBaseMatrix(gridDatas[0], -99, 0);
            foreach (GridData arrivialTime in gridDatas)
            {
                // Each parallel iteration handles one row ii, so iterations write to separate
                // cells. The grids are processed one after another.
                Action<int> action = delegate(int ii)
                    {
                        for (int j = 0; j < minMinmumValues.Grid.JUB; j++)
                        {
                            if (minMinmumValues.Mapping[ii, j])
                            {
                                if (arrivialTime.Values[ii, j] > 0.0000000001)
                                {
                                    if (minMinmumValues.Values[ii, j] > 0.0000000001)
                                        minMinmumValues.Values[ii, j] =
                                            Math.Min(minMinmumValues.Values[ii, j], arrivialTime.Values[ii, j]);
                                    else
                                        minMinmumValues.Values[ii, j] = arrivialTime.Values[ii, j];
                                }
                            }
                        }
                    };
                Parallel.For(0, minMinmumValues.Grid.IUB, action);
            }

            return minMinmumValues;
        }

        /// <summary>
        /// Gives each mapped cell the percentage of grids whose value there exceeds 1e-10. Example:
        /// 3 of 4 grids positive gives 75. Counting adds to the base value set by CreateBaseMatrix.
        /// </summary>
        public static GridData ProbabilityFromList(IList<GridData> gridDatas)
        {
            GridData countValues = GridDataFactory.CreateBaseMatrix(gridDatas[0], -99, 0);
            foreach (GridData arrivialTime in gridDatas)
            {
                Action<int> action = delegate(int ii)
                    {
                        for (int j = 0; j < countValues.Grid.JUB; j++)
                        {
                            if (countValues.Mapping[ii, j] && arrivialTime.Values[ii, j] > 0.0000000001)
                            {
                                countValues.Values[ii, j]++;
                            }
                        }
                    };
                Parallel.For(0, countValues.Grid.IUB, action);
            }

            Parallel.For(0, countValues.Grid.IUB,
                delegate(int ii)
                    {
                        for (int j = 0; j < countValues.Grid.JUB; j++)
                        {
                            if (countValues.Mapping[ii, j])
                            {
                                // The division is done in double, so 3 / 4 * 100 gives 75 and not
                                // 0.
                                countValues.Values[ii, j] = countValues.Values[ii, j] / gridDatas.Count * 100;
                            }
                        }
                    });

            return countValues;
        }

        /// <summary>
        /// Sets 1 on mapped cells with a strictly positive value. Zero and negative values keep the
        /// base value from CreateBaseMatrix.
        /// </summary>
        public static GridData FlagForValuesDifferentZero(GridData gridData)
        {
            GridData flagged = GridDataFactory.CreateBaseMatrix(gridData, -99, 0);
            Parallel.For(0, gridData.Grid.IUB, delegate(int i)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            if (gridData.Values[i, j] > 0) flagged.Values[i, j] = 1;
                        }
                    }
                }
                );
            return flagged;
        }

        /// <summary>
        /// Burns each named line into the grid, running from its higher end to its lower end. Every
        /// vertex gets a depth: the lowest defined cell within bufferDistance minus burnInDepth,
        /// capped by the previous depth minus sideSlope per distance. Undefined cells the line
        /// crosses are then filled by interpolation and mapped. Defined cells keep their values.
        /// </summary>
        public static void RiverBurnIn_v2(string xmlLinesFilePath, string originalGridDataPath, string finalGridDataPath, double bufferDistance, double burnInDepth, double sideSlope)
        {
            NamedGeometryCollection ngc = NamedGeometryCollection.Load(xmlLinesFilePath);
            GridData gridData = new GridData(originalGridDataPath);

            foreach (var g in ngc.NamedGeometries)
            {
                int i = 0;

                IList<IPoint> intersectionPoints = new List<IPoint>();
                IPoint start = new Point(g.Geometry.Coordinates[0].X, g.Geometry.Coordinates[0].Y);
                IPoint end = new Point(g.Geometry.Coordinates[g.Geometry.Coordinates.Count() - 1].X, g.Geometry.Coordinates[g.Geometry.Coordinates.Count() - 1].Y);

                // End heights are averages of defined cells within bufferDistance, measured
                // geodesically. Average throws InvalidOperationException when no cell is that
                // close.
                double startHeight =
                    gridData.DefinedGridDataPoints.Where(
                        gdp => GPSUtility.CalculateDistanceBetweenGPSCoordinates(start, gdp.CenterPoint) < bufferDistance)
                        .Select(gdp => gdp.Value)
                        .Average();
                double endHeight =
                    gridData.DefinedGridDataPoints.Where(
                        gdp => GPSUtility.CalculateDistanceBetweenGPSCoordinates(end, gdp.CenterPoint) < bufferDistance)
                        .Select(gdp => gdp.Value)
                        .Average();

                var coordinates = g.Geometry.Coordinates;

                // Reversing when the start is lower makes the walk run downhill from the higher
                // end.
                if (startHeight < endHeight) coordinates = Enumerable.Reverse(coordinates).ToArray();

                foreach (var c in coordinates)
                {
                    Console.WriteLine(g.Name + ": " + i + " of " + g.Geometry.Coordinates.Count());
                    IPoint coord = new Point(c.X, c.Y);
                    var values =
                        gridData.DefinedGridDataPoints.Where(
                            gdp => GPSUtility.CalculateDistanceBetweenGPSCoordinates(coord, gdp.CenterPoint) < bufferDistance)
                            .OrderBy(gdp => gdp.Value)
                            .ToList();

                    if (values.Count() > 0)
                    {
                        double val = values.First().Value - burnInDepth;
                        // Example: previous depth 50, distance 200 and sideSlope 0.001 cap the
                        // value at 49.8. A buffer minimum of 49.9 is therefore lowered to 49.8, so
                        // depth never rises along the line.
                        if (intersectionPoints.Count() > 0)
                            val = Math.Min(val, intersectionPoints.Last().Z - sideSlope * GPSUtility.CalculateDistanceBetweenGPSCoordinates(intersectionPoints.Last(), coord));

                        intersectionPoints.Add(new Point(coord.X, coord.Y, val));
                    }
                    i++;
                }

                // Only undefined cells whose polygon the line crosses are filled. At least two
                // burn points must exist for closestPoints[1].
                var notDone = gridData.UndefinedGridDataPoints.Where(gdp => g.Geometry.Intersects(gdp.Polygon)).ToList();
                foreach (var intersectionPoint in notDone)
                {
                    var closestPoints = intersectionPoints.OrderBy(p => p.Distance(intersectionPoint.CenterPoint)).ToList();
                    var distOne = intersectionPoint.CenterPoint.Distance(closestPoints[0]);
                    var distTwo = intersectionPoint.CenterPoint.Distance(closestPoints[1]);

                    // Inverse-distance blend of the two nearest burn points, using planar
                    // distance. Example: distances 10 and 30 with depths 5 and 7 give (5*30 +
                    // 7*10)/40 = 5.5.
                    gridData.Values[intersectionPoint.I, intersectionPoint.J] = (closestPoints[0].Z * distTwo + closestPoints[1].Z * distOne) / (distOne + distTwo);

                    gridData.Mapping[intersectionPoint.I, intersectionPoint.J] = true;
                }
            }


            gridData.SaveAs(finalGridDataPath);
        }

        /// <summary>
        /// Carves each line into the grid in its own coordinate order. Each cell the line enters is
        /// set to the lower of its own value and the previous value minus minSlope per geodesic
        /// distance between centroids. Crossed cells the walk did not set take the lowest value
        /// among their diagonal neighbours, and the grid is saved to finalGridDataPath.
        /// </summary>
        public static void RiverBurnIn_v3(string xmlLinesFilePath, string originalGridDataPath, string finalGridDataPath, double minSlope)
        {
            NamedGeometryCollection ngc = NamedGeometryCollection.Load(xmlLinesFilePath);
            GridData gridData = new GridData(originalGridDataPath);

            // Cell size is the spacing of cell centres along the second index of the first row.
            double cellSize = gridData.Grid.CenterX[0,1] - gridData.Grid.CenterX[0,0];

            foreach (var g in ngc.NamedGeometries)
            {
                IList<GridDataPoint> intersectionPoints = gridData.GridDataPoints.Where(point => g.Geometry.Intersects(point.Polygon)).ToList();

                // Densifying to a quarter of a cell puts several vertices in each cell, so the
                // walk below visits every cell the line passes through.
                var line = NetTopologySuite.Densify.Densifier.Densify(g.Geometry, cellSize / 4) as ILineString;

                // The walk starts at the first vertex that falls inside the grid. Lines that never
                // touch the grid are skipped.
                var startPoint = line.Coordinates.Select(c => gridData.Grid.GetGridPoint(c)).FirstOrDefault(p => p != null);
                if (startPoint == null) continue;
                GridDataPoint gdp = gridData.GetGridDataPoint(startPoint);
                double val = gdp.Value;
                IList<GridDataPoint> gridDataPointValuesCareful = new List<GridDataPoint>();

                gridDataPointValuesCareful.Add(gdp);
                foreach (var c in line.Coordinates)
                {
                    var currPoint = gridData.Grid.GetGridPoint(c);
                    if (currPoint != null && (currPoint.I != gdp.I || currPoint.J != gdp.J))
                    {
                        double dist = GPSUtility.CalculateDistanceBetweenGPSCoordinates(currPoint.Polygon.Centroid, gdp.Polygon.Centroid);

                        // Example: previous 100, centroid distance 50 and minSlope 0.002 give
                        // 99.9. A cell already at 99.5 keeps 99.5 and becomes the new reference.
                        val = Math.Min(gridData.Values[currPoint.I, currPoint.J], val - (dist * minSlope));
                        gridData.Values[currPoint.I, currPoint.J] = val;

                        // gdp moves to the new cell, so the next distance is measured from it, and
                        // a cell is only written when the walk moves into a different cell.
                        gdp = gridData.GetGridDataPoint(currPoint);
                        gridDataPointValuesCareful.Add(gdp);
                    }
                }

                // Crossed cells that the walk did not set are given the lowest value among their
                // mapped diagonal neighbours.
                foreach (var intersectionPoint in intersectionPoints)
                {
                    if (!gridDataPointValuesCareful.Any(x => x.I == intersectionPoint.I && x.J == intersectionPoint.J)) 
                        gridData.Values[intersectionPoint.I, intersectionPoint.J] = GetSurroundingPoint(gridData, intersectionPoint.I, intersectionPoint.J).OrderBy(x => x.Value).First().Value;
                }
            }
            gridData.SaveAs(finalGridDataPath);

        }
    }
}
