/*
 * Carries the geometry produced when a drawing operation on the map finishes, read-only for event
 * handlers.
 */
using System;
using GeoAPI.Geometries;

namespace CalviNor.GIS.UI
{
    public class DrawConcludedEventArgs : EventArgs
    {
        
        private IGeometry geometry = null;
        public IGeometry Geometry { get { return geometry; } }

        public DrawConcludedEventArgs(IGeometry geometry)
        {
            
            this.geometry = geometry;
        }
    }
}
