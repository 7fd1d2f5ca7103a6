/*
 * Holds one layer and one drawable business object together as a single value; both properties can
 * be read and reassigned independently after construction.
 */
using CalviNor.Generic.Interfaces;

namespace CalviNor.GIS.LayerManager
{
    public class SelectedBusinessPair
    {
        private PresistableLayer _presistableLayer;
        private IDrawableBusinessObject _businessObject;
        public PresistableLayer PresistableLayer
        {
            get { return _presistableLayer; }
            set { _presistableLayer = value; }
        }

        public IDrawableBusinessObject BusinessObject
        {
            get { return _businessObject; }
            set { _businessObject = value; }
        }

        /// <summary>
        /// Stores both arguments unchecked, so either may be null; it assigns them through the
        /// property setters rather than the fields directly.
        /// </summary>
        public SelectedBusinessPair(PresistableLayer presistableLayer, IDrawableBusinessObject businessObject)
        {
            PresistableLayer = presistableLayer;
            BusinessObject = businessObject;
        }
    }
}
