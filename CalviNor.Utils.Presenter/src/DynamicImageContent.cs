using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace CalviNor.Utils.Presenter
{
    /// <summary>
    /// An animation: one picture file per instant; shows the picture of the latest instant not
    /// after the display time (the first one before the animation starts), with an optional
    /// legend line.
    /// </summary>
    public class DynamicImageContent : PresenterContent
    {
        private readonly SortedList<DateTime, string> images = new SortedList<DateTime, string>();

        public DynamicImageContent(string name) : base(name)
        {
            ShowLegend = true;
        }

        /// <summary>Text written under the picture when ShowLegend is set.</summary>
        public string ContainerLegend { get; set; }
        public bool ShowLegend { get; set; }

        public IList<DateTime> Instants { get { return images.Keys; } }

        /// <summary>Adds the picture file of an instant (replacing one at the same instant).</summary>
        public void AddImageInstant(DateTime instant, string imageFile)
        {
            images[instant] = imageFile;
        }

        public override Image GetCurrentContent(DateTime? currentInstant = null)
        {
            if (images.Count == 0) return null;
            var instant = currentInstant ?? DateTimeManager.Instance.DisplayTime;
            var key = images.Keys.LastOrDefault(t => t <= instant);
            if (key == default(DateTime)) key = images.Keys[0];
            var file = images[key];
            if (!File.Exists(file)) return null;
            Bitmap picture;
            using (var stream = new MemoryStream(File.ReadAllBytes(file)))
            using (var loaded = Image.FromStream(stream))
                picture = new Bitmap(loaded);
            if (ShowLegend && !string.IsNullOrEmpty(ContainerLegend))
                using (var g = Graphics.FromImage(picture))
                {
                    var size = g.MeasureString(ContainerLegend, GDIObjectFactory.Font8);
                    var box = new RectangleF(4, picture.Height - size.Height - 8, size.Width + 8, size.Height + 4);
                    g.FillRectangle(GDIObjectFactory.SemiTransparentBackgroundBrush, box);
                    g.DrawString(ContainerLegend, GDIObjectFactory.Font8, GDIObjectFactory.DefaultFontBrush, box.X + 4, box.Y + 2);
                }
            return picture;
        }

        public override object Clone()
        {
            var copy = new DynamicImageContent(Name) { ContainerLegend = ContainerLegend, ShowLegend = ShowLegend, ContainerSelectedOnLoad = ContainerSelectedOnLoad };
            foreach (var pair in images) copy.images.Add(pair.Key, pair.Value);
            return copy;
        }
    }
}
