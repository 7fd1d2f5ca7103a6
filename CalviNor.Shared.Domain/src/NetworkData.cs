using System;
using System.Collections.Generic;
using System.Linq;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Contains a snapshot corresponding to some data in nodes and reaches for a given instant.
    /// </summary>
    public class NetworkData
    {
        #region Properties

        /// <summary>
        /// Values in the nodes
        /// </summary>
        public IList<Double> NodeValues { get; set; }

        /// <summary>
        /// Values in the reaches
        /// </summary>
        public IList<Double> ReachValues { get; set; }

        /// <summary>
        /// Maximum value in the reaches.
        /// </summary>
        public Double Maximum
        {
            // This throws when ReachValues is empty, because First has no element to return.
            get { return (from d in ReachValues orderby d descending select d).First(); }
        }

        /// <summary>
        /// Minimum value in the reaches.
        /// </summary>
        public Double Mininum
        {
            // This also throws on an empty ReachValues; node values are never included in the
            // minimum or the maximum.
            get { return (from d in ReachValues orderby d select d).First(); }
        }

        /// <summary>
        /// Instant in which the data is valid.
        /// </summary>
        public DateTime? Instant { get; set; }

        /// <summary>
        /// Network the data is related with.
        /// </summary>
        public Network Network { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a new NetworkData.
        /// </summary>
        public NetworkData()
        {
            NodeValues = new List<double>();
            ReachValues = new List<double>();
        }
        #endregion
    }
}
