using System;
using System.ComponentModel;

namespace CalviNor.XYGraph.UI
{
    /// <summary>
    /// Holds the small real-time graphs (ucRealTimeGraphs) that the real-time graph window stacks and the
    /// map image dialog copies; SmallGraphListChanged is raised whenever the list changes.
    /// </summary>
    public class UCRealTimeGraphManager : Component
    {
        public readonly BindingList<CollapsableRealTimeGraph> ucRealTimeGraphs = new BindingList<CollapsableRealTimeGraph>();

        public event EventHandler<EventArgs> SmallGraphListChanged;

        public UCRealTimeGraphManager()
        {
            ucRealTimeGraphs.ListChanged += (sender, e) =>
            {
                var handler = SmallGraphListChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };
        }
    }
}
