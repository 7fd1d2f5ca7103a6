/*
 * Pairs the selected business object whose geometry was edited with the resulting geometry, so
 * handlers of an edit-concluded event get both together; both are set once in the constructor and
 * exposed read-only.
 */
using System;
using CalviNor.GIS.LayerManager;
using GeoAPI.Geometries;

namespace CalviNor.GIS.UI
{
    public class GeometryEditionConcludedEventArgs : EventArgs
    {
        private SelectedBusinessPair businessObject = null;
        public SelectedBusinessPair BusinessObject { get { return businessObject; } }

        private IGeometry newGeometry = null;
        public IGeometry NewGeometry { get { return newGeometry; } }

        public GeometryEditionConcludedEventArgs(SelectedBusinessPair businessObject, IGeometry newGeometry)
        {
            this.businessObject = businessObject;
            this.newGeometry = newGeometry;
        }
    }
}
