// Stand-in for ComponentFactory.Krypton.Toolkit (not served): the Values / ValuesPrimary / ValuesSecondary
// objects. Every change calls back the owning control, which shows the new text or image at once.
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Text and image of a label, button, check box or radio button.</summary>
    public class ContentValues
    {
        private readonly Action _changed;
        private string _text = string.Empty;
        private Image _image;

        internal ContentValues(Action changed)
        {
            _changed = changed;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; _changed(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; _changed(); }
        }

        public override string ToString() { return _text; }
    }

    /// <summary>Heading, description and image of a header (or the caption of a group box).</summary>
    public class HeaderValues
    {
        private readonly Action _changed;
        private string _heading, _description = string.Empty;
        private Image _image;

        internal HeaderValues(Action changed, string heading)
        {
            _changed = changed;
            _heading = heading;
        }

        public string Heading
        {
            get { return _heading; }
            set { _heading = value ?? string.Empty; _changed(); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value ?? string.Empty; _changed(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; _changed(); }
        }

        /// <summary>What the header shows: the heading, then the description.</summary>
        internal string Shown
        {
            get { return _description.Length == 0 ? _heading : (_heading.Length == 0 ? _description : _heading + " - " + _description); }
        }

        public override string ToString() { return _heading; }
    }
}
