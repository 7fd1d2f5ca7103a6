/*
 * Holds a drainage network of nodes and reaches, reads and writes it as EnterData keyword and
 * block files, and derives line geometry and stream orders from it. The file constructor reads the
 * coordinate type, then every node block, rewinds, reads every reach block, and finally calls
 * ConnectNetwork. ConnectNetwork links each node to the reaches entering and leaving it and
 * assigns Strahler orders. Coord_tip maps a numeric coordinate type to the Proj4 string that
 * ResetProjection returns to. Geometry is built lazily from node coordinates and is cleared by
 * doReprojection, which moves every node between projections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalviNor.Utils;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using System.Threading.Tasks;
using DotSpatial.Projections;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Node IDs are expected to be 1-based list positions: ConnectNetwork and Geometry look nodes
    /// up by ID minus 1.
    /// </summary>
    public class Network : IGisDataItem, IReprojectable
    {
        #region Properties

        private bool dataChanged = true;

        /// <summary>
        /// List of nodes of the network
        /// </summary>
        private IList<NetworkNode> nodes = new List<NetworkNode>();

        /// <summary>
        /// List of reaches of the network
        /// </summary>
        private IList<NetworkReach> reaches = new List<NetworkReach>();

        /// <summary>
        /// Maximum value of the Horton/Strahler parameter
        /// </summary>
        private int maxStrahlerOrder = 0;

        #endregion

        #region Constructors

        public Network() { }

        /// <summary>
        /// Network that reads the nodes and reaches from a file
        /// </summary>
        /// <param name="DrainageNetworkFile">Drainage network file</param>
        public Network(string DrainageNetworkFile)
        {
            fileName = DrainageNetworkFile;
            using (EnterData ed = new EnterData(DrainageNetworkFile, FileAccess.Read, true))
            {
                // 1 is the value handed to GetData for COORDINATE_TYPE; the Coord_tip setter maps
                // code 1 to WGS84 geographic.
                int order = 1;
                ed.GetData("COORDINATE_TYPE", ref order);
                Coord_tip = order;
                // The zone is set to 29 and is read from the file only for UTM, code 2.
                utmZone = 29;
                if (coord_tip == 2)
                {
                    ed.GetData("ZONE", ref utmZone);
                    // Coord_tip is assigned again because its setter builds the UTM projection
                    // name from utmZone, which did not yet hold the file's zone at the first
                    // assignment; for example, zone 30 gives "WGS1984UTMZone30N".
                    Coord_tip = order;
                }
                while (ed.ExtractBlock("<BeginNode>", "<EndNode>"))
                {
                    // Nodes are appended in the order of their blocks, so a node's list position
                    // follows the file order.
                    nodes.Add(new NetworkNode(this, ed));
                }

                // Rewinding makes the reach search start over from the top of the file, not from
                // where node extraction stopped.
                ed.RewindBuffer();

                while (ed.ExtractBlock("<BeginReach>", "<EndReach>"))
                {
                    reaches.Add(new NetworkReach(this, ed));
                }

                // Links and orders are computed only once both lists are complete, since reaches
                // refer to nodes by ID.
                ConnectNetwork();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// True for codes 1 and 4, the two codes the Coord_tip setter maps to WGS84 geographic.
        /// </summary>
        public bool GeographicCoordinates
        {
            get
            {
                if (coord_tip == 1 || coord_tip == 4)
                {
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// Rebuilds node-to-reach links and Strahler orders from scratch. It indexes nodes by
        /// UpStreamNodeID minus 1, so node IDs must run 1..Count in list order; otherwise the wrong
        /// node is used or the index is out of range.
        /// </summary>
        public void ConnectNetwork()
        {
            NetworkNode node;
            NetworkReach reach;

            //Update the UpStreamReaches lists for the nodes
            foreach (NetworkNode n in nodes)
            {
                node = n;
                node.UpStreamReaches.Clear();
                foreach (NetworkReach r in reaches)
                {
                    reach = r;
                    // A reach whose downstream end is this node drains into it, so it counts as
                    // one of the node's upstream reaches; every node is checked against every
                    // reach.
                    if (node.ID == reach.DownStreamNodeID) node.UpStreamReaches.Add(reach);
                }
            }

            //Update the DownStreamReach properties for the nodes
            foreach (NetworkNode n in nodes)
            {
                node = n;
                node.DownStreamReach = null;
                foreach (NetworkReach r in reaches)
                {
                    reach = r;
                    // Only the first reach leaving the node is kept; break stops the search there.
                    if (node.ID == reach.UpStreamNodeID)
                    {
                        node.DownStreamReach = reach;
                        break;
                    }
                }
            }

            //Next let's compute Horton's order

            //Let's put all orders with 0
            foreach (NetworkReach r in reaches)
            {
                reach = r;
                reach.StrahlerOrder = 0;
            }

            //The terminal branches initiate with order 1
            foreach (NetworkReach r in reaches)
            {
                reach = r;
                // A reach whose upstream node has no inflowing reaches is a source, and it starts
                // at its base order.
                NetworkNode nd = nodes[reach.UpStreamNodeID - 1];
                if (nd.UpStreamReaches.Count == 0)
                    reach.StrahlerOrder = reach.BaseStrahlerOrderOrder;
            }

            //If the UpStream branch has an assigned Horton order then the one downstream 
            //will have an horton order one value more 
            //if there are two branches with the same order with less, and no one otherwise
            bool doWork = true;

            // Passes repeat until one assigns nothing. A reach is assigned only when every reach
            // flowing into its upstream node has a nonzero order; reaches that never get there
            // keep 0.
            while (doWork)
            {
                doWork = false;
                foreach (NetworkReach r in reaches)
                {
                    reach = r;
                    NetworkNode nd = nodes[reach.UpStreamNodeID - 1];
                    int min = int.MaxValue;
                    int max = int.MinValue;
                    //After the loop max has the maximum Horton_order of the branches that drain into the corresponding
                    //node and the min has the minimum 
                    foreach (NetworkReach r2 in nd.UpStreamReaches)
                    {
                        NetworkReach bi2 = r2;
                        min = Math.Min(bi2.StrahlerOrder, min);
                        max = Math.Max(bi2.StrahlerOrder, max);
                    }
                    // For a source reach, min stays int.MaxValue; if its base order was 0, it
                    // lands in the final branch with bcount 0 and throws.
                    if (reach.StrahlerOrder == 0 && min > 0)
                    {
                        doWork = true;
                        // With a single inflowing reach, the order carries through unchanged.
                        if (nd.UpStreamReaches.Count == 1)
                        {
                            reach.StrahlerOrder = max;
                        }
                        else if (nd.UpStreamReaches.Count == 2)
                        {
                            // Two inflows of equal order raise it by one (1 and 1 give 2), while
                            // unequal inflows keep the larger (2 and 1 give 2).
                            if (min == max)
                            {
                                reach.StrahlerOrder = max + 1;
                                // maxStrahlerOrder is raised only at these increments and is not
                                // reset at the start, so base orders and orders carried through do
                                // not count toward it.
                                maxStrahlerOrder = Math.Max(maxStrahlerOrder, reach.StrahlerOrder);
                            }
                            else
                                reach.StrahlerOrder = max;
                        }
                        else
                        {
                            //bcount has the number of branches with the maximum order
                            int bcount = 0;
                            // With three or more inflows, the order rises by one only when at
                            // least two of them share the maximum: 2, 2, 1 give 3, and 2, 1, 1
                            // give 2.
                            foreach (NetworkReach r3 in nd.UpStreamReaches)
                            {
                                NetworkReach bi3 = r3;
                                if (bi3.StrahlerOrder == max) bcount++;
                            }
                            if (bcount == 0) throw new InvalidOperationException("Internal error - ConnectNetwork");
                            if (bcount == 1)
                                reach.StrahlerOrder = max;
                            else
                            {
                                reach.StrahlerOrder = max + 1;
                                maxStrahlerOrder = Math.Max(maxStrahlerOrder, reach.StrahlerOrder);
                            }
                        }
                    }
                }
            }
            //All the branches are assigned with the correct value
        }

        /// <summary>
        /// Linear search by ID that returns the first match or null; unlike ConnectNetwork, it does
        /// not assume IDs match list positions.
        /// </summary>
        public NetworkNode GetNodeByID(int NodeID)
        {
            foreach (NetworkNode node in nodes)
            {
                if (node.ID.Equals(NodeID)) return node;
            }
            return null;
        }

        public NetworkReach GetReachByID(int ReachID)
        {
            foreach (NetworkReach reach in reaches)
            {
                if (reach.ID.Equals(ReachID)) return reach;
            }
            return null;
        }

        /// <summary>
        /// Writes the drainage network information in the given file
        /// </summary>
        public void Save()
        {
            using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
            {
                // The coordinate type is written as it is, so the loader restores the same
                // projection.
                ed.WriteLine("COORDINATE_TYPE", coord_tip);
                // ZONE is written only for UTM, matching the constructor, which reads it only for
                // code 2. Nodes are then written before reaches, the order in which the
                // constructor reads them back.
                if (coord_tip == 2) ed.WriteLine("ZONE", utmZone);
                foreach (NetworkNode node in Nodes)
                {
                    node.WriteNodeToFile(ed);
                }
                foreach (NetworkReach reach in Reaches)
                {
                    reach.WriteReachToFile(ed);
                }
                ed.Save();
            }
        }
        /// <summary>
        /// Gets the nearest node to the given point.
        /// </summary>
        /// <param name="Point2">A point.</param>
        /// <returns>The nearest node.</returns>
        public NetworkNode GetNearestNode(IPoint Point2)
        {
            // Linear scan over the nodes' current coordinates, so Point2 must be in the same
            // projection. The first of several equally near nodes wins, and an empty network gives
            // null.
            NetworkNode nearestNode = null;
            double minimumDistance = double.MaxValue;
            foreach (NetworkNode node in nodes)
            {
                double distance = node.CoordinateAsGeometry.Distance(Point2);
                if (distance < minimumDistance)
                {
                    minimumDistance = distance;
                    nearestNode = node;
                }
            }
            return nearestNode;
        }

        /// <summary>
        /// Saves the drainage network to the given file and sets the FileName
        /// property of the drainage network to the new file name.
        /// </summary>
        /// <param name="fileName">File Name.</param>
        public void SaveAs(string fileName)
        {
            // Only the file name changes; the coordinate type and zone written are the ones
            // already held.
            this.fileName = fileName;
            Save();
        }

        /// <summary>
        /// Any exception while reading gives false. A readable file with no node or reach blocks
        /// still gives true, as an empty network.
        /// </summary>
        public static bool IsNetworkFile(string fileName)
        {
            try
            {
                Network dn = new Network(fileName);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion

        #region IGisDataItem Members

        private string fileName;

        /// <summary>
        /// Setting the code also replaces ProjProjectionString: 1 and 4 give WGS84 geographic, 2 a
        /// UTM north zone built from utmZone, 3 a fixed Proj4 definition, and 5 or any other value
        /// null. Existing coordinates are not transformed.
        /// </summary>
        public int Coord_tip
        {
            get { return coord_tip; }
            set {
                coord_tip = value;
                switch (coord_tip)
                {
                    case 1:
                        ProjProjectionString = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                        break;
                    case 2:
                        string projName = "WGS1984UTMZone" + utmZone.ToString() + "N";
                        ProjectionInfo pInfo = KnownCoordinateSystems.Projected.UtmWgs1984.GetProjection(projName);
                        // When GetProjection returns null, ProjProjectionString keeps its previous
                        // value.
                        if (pInfo != null) ProjProjectionString = pInfo.ToProj4String();
                        break;
                    case 3:
                        ProjProjectionString = "+x_0=200180.598 +y_0=299913.01 +lat_0=39.6666666666667 +lon_0=-8.13190611111111 +proj=tmerc +a=6378388 +b=6356911.94612795 +no_defs";
                        break;
                    case 4:
                        ProjProjectionString = KnownCoordinateSystems.Geographic.World.WGS1984.ToProj4String();
                        break;
                    case 5:
                        ProjProjectionString = null;
                        break;
                    default:
                        ProjProjectionString = null;
                        break;
                }
            }
        }
        private int coord_tip;
        private int utmZone;

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public GisDataItemTypes GisDataItemType
        {
            get { return GisDataItemTypes.DrainageNetwork; }
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Replacing the list neither reruns ConnectNetwork nor clears the cached Geometry.
        /// </summary>
        public IList<NetworkNode> Nodes
        {
            get
            {
                return nodes;
            }
            set { nodes = value; }
        }

        public IList<NetworkReach> Reaches
        {
            get
            {
                return reaches;
            }
            set { reaches = value; }
        }

        /// <summary>
        /// Indicates whether the data has been changed.
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return dataChanged;
            }
            set
            {
                dataChanged = value;
            }
        }
        /// <summary>
        /// Cached result of Geometry; null means it is rebuilt on the next access.
        /// </summary>
        private IMultiLineString geometry;
        /// <summary>
        /// Geometry (lines) of the network. Computed on first use and reset after reprojection.
        /// </summary>
        public IMultiLineString Geometry
        {
            get
            {
                // Each reach becomes a two-point 2D line from its downstream node to its upstream
                // node, with the upstream node stored as UserData; nodes are found by ID minus 1,
                // as in ConnectNetwork.
                if (geometry == null)
                {
                    // The factory builds the lines with a single-precision floating model.
                    IPrecisionModel pm = new PrecisionModel(PrecisionModels.FloatingSingle);
                    GeometryFactory gf = new GeometryFactory(pm);
                    ILineString[] lines = new LineString[reaches.Count];
                    for (int i = 0; i < reaches.Count; i++)
                    {
                        Coordinate[] lcoord = new Coordinate[2];
                        lcoord[0] = new Coordinate(nodes[reaches[i].DownStreamNodeID - 1].Coordinate.X, nodes[reaches[i].DownStreamNodeID - 1].Coordinate.Y);
                        lcoord[1] = new Coordinate(nodes[reaches[i].UpStreamNodeID - 1].Coordinate.X, nodes[reaches[i].UpStreamNodeID - 1].Coordinate.Y);
                        lines[i] = gf.CreateLineString(lcoord);
                        lines[i].UserData = nodes[reaches[i].UpStreamNodeID - 1];
                    }
                    geometry = new MultiLineString(lines);
                }
                return geometry;
            }
        }

        /// <summary>
        /// Maximum value of Strahler order in the Network.
        /// This is computed while creating the Network.
        /// </summary>
        public int MaxStrahlerOrder
        {
            get { return maxStrahlerOrder; }
            set { maxStrahlerOrder = value; }
        }

        /// <summary>
        /// The Envelope of the geometry.
        /// </summary>
        public Envelope Envelope
        {
            get
            {
                // Reading the envelope builds and caches Geometry if it does not exist yet.
                return Geometry.EnvelopeInternal;
            }
        }

        #endregion

        #region IReprojectable Members

        private string proj4String;
        public string ProjProjectionString
        {
            get { return proj4String; }
            set { proj4String = value; }
        }

        private ProjectionInfo currentProjection;

        /// <summary>
        /// Applies only when no reprojection is active; a second call before ResetProjection is
        /// ignored, so Reproject to B followed by Reproject to C leaves the nodes in B.
        /// </summary>
        public void Reproject(ICoordinateTransformation ct)
        {
            if (currentProjection == null)
            {
                doReprojection(ct);
                // The stored target is the source that ResetProjection transforms back from.
                currentProjection = ct.Target;
            }
        }

        public void ResetProjection()
        {
            if (currentProjection != null)
            {
                CoordinateTransformation ct = new CoordinateTransformation();
                ct.Source = currentProjection;
                // The way back targets the projection given by ProjProjectionString, as set from
                // Coord_tip, which need not be the source of the earlier Reproject.
                ct.Target = ProjectionInfo.FromProj4String(ProjProjectionString);
                doReprojection(ct);
                currentProjection = null;
            }
        }

        private void doReprojection(ICoordinateTransformation ct)
        {
            // Each iteration writes only to its own node, so nodes are transformed in parallel;
            // afterwards the Geometry cache is cleared so the lines are rebuilt from the new
            // coordinates.
            Parallel.For(0, Nodes.Count, i =>
            {
                Nodes[i].Coordinate = DotSpatial.Projections.GeometryTransform.TransformCoordinate(Nodes[i].Coordinate, ct.Source, ct.Target);
            });
            this.ResetDerivatedMatrixes();
        }

        public void ResetDerivatedMatrixes()
        {
            // The line geometry is the only cached value, so clearing it is enough for Geometry
            // and Envelope to reflect changed coordinates.
            geometry = null;
        }

        #endregion
    }
}
