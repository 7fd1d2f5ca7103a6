/*
 * Draws a title and a subtitle as a white bitmap for the presenter page. The bitmap takes its
 * chosen container's size when there is one, else its own Size, and the fonts scale with the
 * height.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace CalviNor.Utils.Presenter
{
    /// <summary>The page title: a title and a subtitle line, drawn to the size of its container.</summary>
    public class MainTitleContent : PresenterContent
    {
        public MainTitleContent() : this("Title") { }

        public MainTitleContent(string name) : base(name)
        {
            // The default matches the 1280×80 title band of PresenterLayoutWindow.
            Size = new Size(1280, 80);
        }

        public string Title { get; set; }
        public string SubTitle { get; set; }

        /// <summary>Size of the picture (the container's when one is chosen).</summary>
        public Size Size { get; set; }

        public override Image GetCurrentContent(DateTime? currentInstant = null)
        {
            var size = ContainerSelectedOnLoad != null ? ContainerSelectedOnLoad.Size : Size;
            // At least 1×1, because a Bitmap cannot be created with a zero width or height.
            var picture = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (var g = Graphics.FromImage(picture))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.Clear(Color.White);
                // A height of 80 gives a scale of 2, so a 16 pt title and a 12 pt subtitle;
                // heights under 40 px keep scale 1.
                float scale = Math.Max(1f, size.Height / 40f);
                using (var titleFont = new Font(GDIObjectFactory.Font8.FontFamily, 8 * scale, FontStyle.Bold))
                using (var subTitleFont = new Font(GDIObjectFactory.Font6.FontFamily, 6 * scale))
                {
                    g.DrawString(Title ?? string.Empty, titleFont, GDIObjectFactory.DefaultFontBrush, 8, 4);
                    // The subtitle starts 4 px below the title line's height, under the title's
                    // top offset of 4.
                    g.DrawString(SubTitle ?? string.Empty, subTitleFont, GDIObjectFactory.DefaultFontBrush, 8, 8 + titleFont.GetHeight(g));
                }
            }
            // The caller owns the bitmap; the layout window disposes it after drawing.
            return picture;
        }

        public override object Clone()
        {
            // The copy shares the same container reference, so it is placed in the same container.
            return new MainTitleContent(Name) { Title = Title, SubTitle = SubTitle, Size = Size, ContainerSelectedOnLoad = ContainerSelectedOnLoad };
        }
    }
}
