using GeoAPI.Geometries;

namespace CalviNor.Generic.Interfaces
{
    /// <summary>
    /// A business object that a map layer draws: its geometry, the text of its label, and whether it
    /// is drawn as selected (not persisted).
    /// </summary>
    public interface IDrawableBusinessObject
    {
        IGeometry Geometry { get; }

        string LabelProperty { get; }

        bool IsSelected { get; set; }
    }
}
