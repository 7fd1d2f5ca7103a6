/*
 * Lazily creates and caches one shared GDI+ brush and four Calibri fonts, returning the same
 * instance on every later access so drawing code reuses them instead of allocating new objects.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using CalviNor.Bpp.Object;
namespace CalviNor.Utils.Presenter
{
    public static class GDIObjectFactory
    {
        public static SolidBrush DefaultFontBrush
        {
            get
            {
                // The brush reads DefaultColor only on first access, so changing DefaultColor
                // afterwards does not change the cached brush.
                if (_defaultFontBrush == null)
                    _defaultFontBrush = new SolidBrush(DefaultColor);

                // Callers share this instance, so disposing it would leave later callers with a
                // disposed brush.
                return _defaultFontBrush;
            }

        }

        public static Color DefaultColor = Color.FromArgb(16, 6, 67);

        private static SolidBrush _defaultFontBrush;

        /// <summary>
        /// Each font field stays null until its property is first read.
        /// </summary>
        private static Font _font2;
        private static Font _font4;
        private static Font _font6;
        private static Font _font8;
        public static Font Font2
        {
            get
            {
                if (_font2 == null)
                {
                    // The size is in points, the default unit of this constructor.
                    _font2 = new Font("Calibri", 2F);
                }
                return _font2;
            }
        }
        public static Font Font4
        {
            get
            {
                if (_font4 == null)
                {
                    _font4 = new Font("Calibri", 4F);
                }
                return _font4;
            }
        }
        public static Font Font6
        {
            get
            {
                if (_font6 == null)
                {
                    _font6 = new Font("Calibri", 6F);
                }
                return _font6;
            }
        }

        public static Font Font8
        {
            get
            {
                if (_font8 == null)
                {
                    _font8 = new Font("Calibri", 8F);
                }
                return _font8;
            }
        }
    }
}
