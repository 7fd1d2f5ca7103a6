/*
 * Hands out shared GDI+ brushes and Calibri fonts. Each one is built on the first read of its
 * property and then kept in a static field, so every later read returns that same object instead
 * of a new one.
 */
using System.Drawing;

namespace CalviNor.Utils.Presenter
{
    public static class GDIObjectFactory
    {
        private static SolidBrush _defaultFontBrush;
        private static SolidBrush _yellowFontBrush;
        private static SolidBrush _semiTransparentBackgroundBrush;

        /// <summary>
        /// The brush copies DefaultColor when it is first built, so assigning DefaultColor
        /// afterwards leaves this cached brush on the old color.
        /// </summary>
        public static SolidBrush DefaultFontBrush
        {
            get
            {
                if (_defaultFontBrush == null)
                    _defaultFontBrush = new SolidBrush(DefaultColor);

                return _defaultFontBrush;
            }
        }

        /// <summary>
        /// Public, writable fields: a new value only reaches the matching brush if it is set before
        /// that brush's first read.
        /// </summary>
        public static Color DefaultColor = Color.FromArgb(16, 6, 67);
        public static Color YellowColor = Color.FromArgb(247, 193, 17);

        public static SolidBrush YellowFontBrush
        {
            get
            {
                if (_yellowFontBrush == null)
                    _yellowFontBrush = new SolidBrush(YellowColor);

                return _yellowFontBrush;
            }
        }

        public static SolidBrush SemiTransparentBackgroundBrush
        {
            get
            {
                if (_semiTransparentBackgroundBrush == null)
                    _semiTransparentBackgroundBrush = new SolidBrush(Color.FromArgb(125, Color.White));

                return _semiTransparentBackgroundBrush;
            }
        }

        private static Font _font2;
        private static Font _font4;
        private static Font _font6;
        private static Font _font8;

        /// <summary>
        /// Font(string, float) measures size in points, so these four properties give 2, 4, 6 and 8
        /// point Calibri, each cached on first read like the brushes.
        /// </summary>
        public static Font Font2
        {
            get
            {
                if (_font2 == null)
                {
                    _font2 = new Font("Calibri", 2f);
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
                    _font4 = new Font("Calibri", 4f);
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
                    _font6 = new Font("Calibri", 6f);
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
                    _font8 = new Font("Calibri", 8f);
                }
                return _font8;
            }
        }
    }
}
