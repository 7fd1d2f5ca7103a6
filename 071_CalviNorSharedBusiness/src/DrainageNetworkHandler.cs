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
        /// Returns one line per node whose order has no section in the list; empty when every node got one.
        /// </summary>
        public static string FillSectionsWithGivenValues(Network network, IList<StrahlerOrderCrossSection> sections)
        {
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
                node.CrossSection = new CrossSection
                {
                    SectionType = given.CrossSection.SectionType,
                    SectionOrigin = CrossSection.CrossSectionOrigin.UserDefinedNormal,
                    TopWidth = given.CrossSection.TopWidth,
                    BottomWidth = given.CrossSection.BottomWidth,
                    Height = given.CrossSection.Height,
                    TerrainLevel = node.TerrainValue
                };
            }
            return errors.ToString();
        }
    }
}
