/*
 * Declares point-layer settings for size, drawing mode, smoothing and blending, on top of the
 * style contract from IStyledLayer.
 */
using CalviNor.GIS.LayerManager;

namespace SharpMap.Layers
{
    public interface IPointLayer : IStyledLayer
    {
        float PointSize { get; set; }

        bool RenderAsPixel { get; set; }
        bool RenderAsCircle { get; set; }

        bool UsePointSmooth { get; set; }
        bool UseBlending { get; set; }
    }
}
