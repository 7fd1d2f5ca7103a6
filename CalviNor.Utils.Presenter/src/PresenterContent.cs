using System;
using System.Drawing;

namespace CalviNor.Utils.Presenter
{
    /// <summary>
    /// A piece of a presentation page (a picture, an animation, a title...): it gives its picture
    /// for a display instant and goes into a container of the page layout.
    /// </summary>
    public abstract class PresenterContent : ICloneable
    {
        protected PresenterContent() { }

        protected PresenterContent(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>The container the content is put into when the layout window shows it.</summary>
        public ContentContainer ContainerSelectedOnLoad { get; set; }

        /// <summary>The content's picture at the instant (the current one when null).</summary>
        public abstract Image GetCurrentContent(DateTime? currentInstant = null);

        public abstract object Clone();

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A rectangle of the presentation page that shows one content.</summary>
    public class ContentContainer
    {
        public ContentContainer() { }

        public ContentContainer(string name, Point location, Size size)
        {
            Name = name;
            Location = location;
            Size = size;
        }

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }

        public Rectangle Bounds { get { return new Rectangle(Location, Size); } }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>One picture, taken at an instant.</summary>
    public class StaticImageContent : PresenterContent
    {
        public StaticImageContent(string name, Image image, DateTime instant) : base(name)
        {
            Image = image;
            Instant = instant;
        }

        public Image Image { get; set; }
        public DateTime Instant { get; set; }

        public override Image GetCurrentContent(DateTime? currentInstant = null)
        {
            return Image == null ? null : new Bitmap(Image);
        }

        public override object Clone()
        {
            return new StaticImageContent(Name, Image == null ? null : new Bitmap(Image), Instant) { ContainerSelectedOnLoad = ContainerSelectedOnLoad };
        }
    }
}
