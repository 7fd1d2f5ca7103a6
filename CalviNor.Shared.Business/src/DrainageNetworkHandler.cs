using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalviNor.Shared.Domain;

namespace CalviNor.Shared.Business
{
    /// <summary>Operations on a drainage network (076 DlgDefaultCrossSections).</summary>
    public static class DrainageNetworkHandler
    {
        /// <summary>
        /// Gives every node the cross-section of its Strahler order (the order of the reach leaving it, or for an
        /// outlet the highest order reaching it), as a copy whose terrain level is the node's terrain value.
        /// The reaches' orders are computed first (ComputeStrahlerOrders). Returns one line per node whose order
        /// has no section in the list; empty when every node got one.
        /// </summary>
        public static string FillSectionsWithGivenValues(Network network, IList<StrahlerOrderCrossSection> sections)
        {
            ComputeStrahlerOrders(network);
            var errors = new StringBuilder();
            foreach (var node in network.Nodes)
            {
                int order = node.DownStreamReach != null ? node.DownStreamReach.StrahlerOrder
                    : node.UpStreamReaches != null && node.UpStreamReaches.Count > 0 ? node.UpStreamReaches.Max(r => r.StrahlerOrder) : 1;
                var given = sections.FirstOrDefault(s => s.StrahlerOrder == order);
                if (given == null)
                {
                    errors.AppendLine("Node " + node.ID + ": no cross section for Strahler order " + order);
                    continue;
                }
                AssignSection(node, given.CrossSection);
            }
            return errors.ToString();
        }

        /// <summary>
        /// Gives the node a copy of the cross-section (user defined) whose terrain level is the node's terrain value
        /// (also the edit mode of 076 DlgDefaultCrossSections, for the nodes picked on the map).
        /// </summary>
        public static void AssignSection(NetworkNode node, CrossSection section)
        {
            node.CrossSection = new CrossSection
            {
                SectionType = section.SectionType,
                SectionOrigin = CrossSection.CrossSectionOrigin.UserDefinedNormal,
                TopWidth = section.TopWidth,
                BottomWidth = section.BottomWidth,
                Height = section.Height,
                TerrainLevel = node.TerrainValue
            };
        }
    
        /// <summary>
        /// Sets each reach's Strahler order: a reach with no reach above it has its base order; below a junction
        /// a reach takes the highest order of the reaches joining there, plus one when two or more share it.
        /// Also sets the network's MaxStrahlerOrder.
        /// </summary>
        public static void ComputeStrahlerOrders(Network network)
        {
            var orders = new Dictionary<NetworkReach, int>();
            foreach (var reach in network.Reaches)
                StrahlerOrder(reach, orders);
            network.MaxStrahlerOrder = orders.Count == 0 ? 0 : orders.Values.Max();
        }

        private static int StrahlerOrder(NetworkReach reach, Dictionary<NetworkReach, int> orders)
        {
            int order;
            if (orders.TryGetValue(reach, out order))
                return order;
            orders[reach] = reach.BaseStrahlerOrderOrder; // guards a loop in a bad network
            var above = reach.UpStreamNode == null ? new List<NetworkReach>() : reach.UpStreamNode.UpStreamReaches.ToList();
            if (above.Count == 0)
                order = reach.BaseStrahlerOrderOrder;
            else
            {
                var upOrders = above.Select(r => StrahlerOrder(r, orders)).ToList();
                int max = upOrders.Max();
                order = upOrders.Count(o => o == max) > 1 ? max + 1 : max;
            }
            reach.StrahlerOrder = order;
            orders[reach] = order;
            return order;
        }
    }
}
