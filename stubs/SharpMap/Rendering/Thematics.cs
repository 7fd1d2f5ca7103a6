// Stand-in for SharpMap (SharpMap.Rendering.Thematics ITheme, CustomTheme): a theme gives the style
// of each feature from its row; CustomTheme asks a caller's method.
using SharpMap.Data;
using SharpMap.Styles;

namespace SharpMap.Rendering.Thematics
{
    public interface ITheme
    {
        IStyle GetStyle(FeatureDataRow attribute);
    }

    public class CustomTheme : ITheme
    {
        public delegate IStyle GetStyleMethod(FeatureDataRow dr);

        readonly GetStyleMethod getStyleMethod;

        public CustomTheme(GetStyleMethod getStyleMethod) { this.getStyleMethod = getStyleMethod; }

        public IStyle GetStyle(FeatureDataRow row) { return getStyleMethod(row); }
    }
}
