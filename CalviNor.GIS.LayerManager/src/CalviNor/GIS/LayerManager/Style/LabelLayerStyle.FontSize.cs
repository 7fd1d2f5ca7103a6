using System.Drawing;
using System.Xml.Serialization;

namespace CalviNor.GIS.LayerManager.Style
{
    public partial class LabelLayerStyle
    {
        /// <summary>The size in points of the label font (saved within FontString).</summary>
        [XmlIgnore]
        public float FontSize
        {
            get { return Font == null ? 12f : Font.Size; }
            set
            {
                if (value > 0)
                    Font = new Font(Font == null ? new FontFamily("Calibri") : Font.FontFamily, value, Font == null ? FontStyle.Regular : Font.Style);
            }
        }
    }
}
