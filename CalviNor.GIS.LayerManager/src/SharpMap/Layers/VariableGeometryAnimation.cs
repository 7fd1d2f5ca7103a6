/*
 * Groups time-stamped vector layers into an animation whose time range and instant list are read
 * straight from the child layers in their current order. MinInstant and MaxInstant come from the
 * first and last child, and Instants is rebuilt on each read. Setting LayerStyle turns the style
 * into a SharpMap VectorStyle for every child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;


namespace SharpMap.Layers
{
    public class VariableGeometryAnimation : LayerGroup, ITimeBasedAnimation, IStyledLayer
    {
        private LayerStyle layerStyle;

        #region "Public Methods"

        public VariableGeometryAnimation(string layername)
            : base(layername)
        {
        }

        #endregion

        #region ITimeBasedLayer Members

        public DateTime? MinInstant
        {
            get
            {
                
                // The first child is taken as the earliest, so this is right only when children
                // were added in time order.
                if (Layers.Count > 0)
                    return ((ITimeBasedLayer)Layers[0]).Instant;
                else
                    return null;
            }
        }

        public DateTime? MaxInstant
        {
            
            get
            {
                if (Layers.Count > 0)
                    return ((ITimeBasedLayer)Layers[Layers.Count - 1]).Instant;
                else
                    return null;
            }
        }

        public IList<DateTime> Instants
        {
            get
            {
                // Built fresh on each read from the children's instants; a child that is not an
                // ITimeBasedLayer throws InvalidCastException, and one with no instant throws
                // InvalidOperationException at .Value.
                return (from dummy in Layers.Cast<ITimeBasedLayer>().Select(timeBasedLayer => timeBasedLayer.Instant) select dummy.Value).ToList();
            }
            // Assignments are dropped, because the list always comes from the children.
            set
            {
                //do nothing (read only)
            }
        }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }

        #endregion

        public LayerStyle LayerStyle
        {
            get { return layerStyle; }
            set
            {
                layerStyle = value;

                lock (Layers)
                {
                    foreach (TimeBasedVectorLayer layer in Layers)
                    {
                        layer.LayerStyle = value;
                        // The value must be a SimpleVectorLayerStyle or the cast throws
                        // InvalidCastException; each child gets the VectorStyle it produces, and
                        // any child theme is cleared.
                        layer.Style = ((SimpleVectorLayerStyle) value).GetStyle();
                        layer.Theme = null;
                    }
                }
            }
        }
    }
}
