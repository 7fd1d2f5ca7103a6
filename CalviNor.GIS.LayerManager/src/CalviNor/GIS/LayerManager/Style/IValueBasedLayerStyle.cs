using System.Drawing;

namespace CalviNor.GIS.LayerManager.Style
{
    /// <summary>A style that gives a colour for a value (gradients, transparency ramps, classes).</summary>
    public interface IValueBasedLayerStyle
    {
        Color GetColor(double value);
        RGBAHelper.RGBAStructure GetRGBA(double value);
    }
}
