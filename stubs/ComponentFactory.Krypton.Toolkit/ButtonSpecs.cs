// Stand-in for ComponentFactory.Krypton.Toolkit (not served): button specifications, the small buttons of a
// header. KryptonHeaderGroup shows each spec as a real button whose press raises the spec's Click.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public abstract class ButtonSpec : Component
    {
        private Image _image;
        private string _toolTipTitle = string.Empty, _toolTipBody = string.Empty;
        private PaletteButtonSpecStyle _type = PaletteButtonSpecStyle.Generic;
        private PaletteRelativeEdgeAlign _edge = PaletteRelativeEdgeAlign.Far;
        private ButtonEnabled _enabled = ButtonEnabled.Container;

        /// <summary>Raised when anything that shows changes (Enabled set to what it is is no change), so the header redraws the button.</summary>
        internal event EventHandler Changed;

        public event EventHandler Click;

        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }
        public string ToolTipTitle { get { return _toolTipTitle; } set { _toolTipTitle = value ?? string.Empty; OnChanged(); } }
        public string ToolTipBody { get { return _toolTipBody; } set { _toolTipBody = value ?? string.Empty; OnChanged(); } }
        public PaletteButtonSpecStyle Type { get { return _type; } set { _type = value; OnChanged(); } }
        public PaletteRelativeEdgeAlign Edge { get { return _edge; } set { _edge = value; OnChanged(); } }
        public ButtonEnabled Enabled { get { return _enabled; } set { if (_enabled != value) { _enabled = value; OnChanged(); } } }
        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N").ToUpperInvariant();

        internal void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Text on a button without an image: a glyph for the arrow types.</summary>
        internal string Glyph
        {
            get
            {
                if (_image != null)
                    return string.Empty;
                switch (_type)
                {
                    case PaletteButtonSpecStyle.ArrowUp: return "\u25B2";
                    case PaletteButtonSpecStyle.ArrowDown: return "\u25BC";
                    case PaletteButtonSpecStyle.ArrowLeft: return "\u25C0";
                    default: return string.Empty;
                }
            }
        }

        internal bool IsArrow
        {
            get { return _type == PaletteButtonSpecStyle.ArrowUp || _type == PaletteButtonSpecStyle.ArrowDown || _type == PaletteButtonSpecStyle.ArrowLeft; }
        }
    }

    public class ButtonSpecHeaderGroup : ButtonSpec
    {
        internal KryptonHeaderGroup Owner { get; set; }

        /// <summary>An arrow spec toggles the group's Collapsed before Click is raised.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (Owner != null && IsArrow)
                Owner.Collapsed = !Owner.Collapsed;
            base.OnClick(e);
        }
    }

    /// <summary>The ButtonSpecs list of a control; tells the owner when specs come or go.</summary>
    public class ButtonSpecCollection<T> : Collection<T> where T : ButtonSpec
    {
        private readonly Action<T, bool> _owned;

        internal ButtonSpecCollection(Action<T, bool> owned)
        {
            _owned = owned;
        }

        public void AddRange(T[] specs)
        {
            foreach (T spec in specs)
                Add(spec);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _owned(item, true);
        }

        protected override void SetItem(int index, T item)
        {
            _owned(this[index], false);
            base.SetItem(index, item);
            _owned(item, true);
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            _owned(old, false);
        }

        protected override void ClearItems()
        {
            List<T> old = new List<T>(this);
            base.ClearItems();
            foreach (T spec in old)
                _owned(spec, false);
        }
    }
}
