/*
 * Holds a route through a Network as a list of reaches and a cost, identified by an integer ID.
 */
using System.Collections.Generic;

namespace CalviNor.Shared.Domain
{
	public class NetworkPath
	{
		int id;
		Network network;		
		IList<NetworkReach> reaches;
		double cost;
	
		public int ID 
		{
			get { return id; }
			set { id = value; }
		}
		
		public Network Network
        {
			get { return network; }
			set { network = value; }
		}

        public IList<NetworkReach> Reaches
        {
			get { return reaches; }
			set { reaches = value; }
		}

		public double Cost    
        {
			get { return cost; }
			set { cost = value; }
		}

        public NetworkPath(Network network, int id)
        {
            this.ID = id;
            this.Network = network;
            this.Reaches = new List<NetworkReach>();
            // Cost starts at double.MaxValue, so any computed cost compares lower.
            Cost = double.MaxValue;
        }

        public override bool Equals(object obj)
        {
            // Equality looks only at ID. Two paths with the same ID are equal even if they belong
            // to different networks or hold different reaches.
            if (obj == null)
                return false;
            else if (obj is NetworkPath && ((NetworkPath)obj).ID == ID)
                return true;
            else
                return false;
        }

        public override string ToString()
        {
            return ID.ToString();
        }
	}
}
