// Stand-in for ComponentFactory.Krypton.Toolkit (not served): panels, groups, split container, separators and
// the form base. Each is its WinForms twin; contents go into a `Panel` (a KryptonPanel) as with Krypton. The
// panel of a group is placed whenever the group is resized, also while designer code has layout suspended.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A panel whose back colour is StateNormal.Color1 (StateDisabled.Color1 while disabled) when set.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        private bool _colorApplied;

        public KryptonPanel()
        {
            StateNormal = new PaletteBack();
            StateDisabled = new PaletteBack();
            StateNormal.Changed += (s, e) => ApplyBack();
            StateDisabled.Changed += (s, e) => ApplyBack();
        }

        public PaletteBack StateNormal { get; }

        public PaletteBack StateDisabled { get; }

        public PaletteBackStyle PanelBackStyle { get; set; } = PaletteBackStyle.PanelClient;

        public PaletteMode PaletteMode { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// A control whose data bindings (or a list control whose data source) were set before it was put in
        /// the panel gets the panel's binding context now: .NET attaches such bindings on parenting, Mono only
        /// when a binding context is created later, which does not happen once the form has one.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if ((e.Control.DataBindings.Count > 0 || (e.Control as ListControl)?.DataSource != null) && BindingContext != null)
                e.Control.BindingContext = BindingContext;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyBack();
        }

        /// <summary>Back colour from StateDisabled while disabled (if set), else from StateNormal.</summary>
        private void ApplyBack()
        {
            Color color = !Enabled && !StateDisabled.Color1.IsEmpty ? StateDisabled.Color1 : StateNormal.Color1;
            if (!color.IsEmpty)
            {
                BackColor = color;
                _colorApplied = true;
            }
            else if (_colorApplied)
            {
                ResetBackColor();
                _colorApplied = false;
            }
        }
    }

    /// <summary>A SplitContainer whose Panel1/Panel2 are KryptonPanels filling the WinForms splitter panels.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonPanel _panel1, _panel2;

        public KryptonSplitContainer()
        {
            _panel1 = new KryptonPanel { Dock = DockStyle.Fill };
            _panel2 = new KryptonPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(_panel1);
            base.Panel2.Controls.Add(_panel2);
        }

        public new KryptonPanel Panel1 { get { return _panel1; } }

        public new KryptonPanel Panel2 { get { return _panel2; } }

        public SeparatorStyle SeparatorStyle { get; set; } = SeparatorStyle.LowProfile;

        public PaletteBackStyle ContainerBackStyle { get; set; } = PaletteBackStyle.PanelClient;

        public PaletteMode PaletteMode { get; set; }
    }

    /// <summary>A container with a one-pixel border; contents go in Panel.</summary>
    public class KryptonGroup : Control, ISupportInitialize
    {
        private readonly KryptonPanel _panel;

        public KryptonGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            _panel = new KryptonPanel();
            Controls.Add(_panel);
            Padding = new Padding(1);
        }

        public KryptonPanel Panel { get { return _panel; } }

        public PaletteBorderStyle GroupBorderStyle { get; set; } = PaletteBorderStyle.ControlClient;

        public void BeginInit() { }

        public void EndInit() { }

        protected override Size DefaultSize { get { return new Size(150, 150); } }

        private void PlacePanel()
        {
            if (_panel != null)
                _panel.Bounds = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            PlacePanel();
            base.OnSizeChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            PlacePanel();
            base.OnPaddingChanged(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            PlacePanel();
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A group box whose caption is Values.Heading; contents go in Panel.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        private readonly KryptonPanel _panel;
        private readonly HeaderValues _values;

        public KryptonGroupBox()
        {
            _values = new HeaderValues(() => base.Text = _values.Shown, "Heading");
            base.Text = _values.Shown;
            _panel = new KryptonPanel();
            Controls.Add(_panel);
        }

        public KryptonPanel Panel { get { return _panel; } }

        public HeaderValues Values { get { return _values; } }

        public PaletteBackStyle GroupBackStyle { get; set; } = PaletteBackStyle.ControlGroupBox;

        public PaletteBorderStyle GroupBorderStyle { get; set; } = PaletteBorderStyle.ControlGroupBox;

        public override string Text
        {
            get { return _values == null ? base.Text : _values.Heading; }
            set
            {
                if (_values == null)
                    base.Text = value;
                else
                    _values.Heading = value;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        private void PlacePanel()
        {
            if (_panel != null)
                _panel.Bounds = DisplayRectangle;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            PlacePanel();
            base.OnSizeChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PlacePanel();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            PlacePanel();
            base.OnLayout(e);
        }
    }

    /// <summary>A separator bar: an etched line along its longer side.</summary>
    public class KryptonSeparator : Control, ISupportInitialize
    {
        public KryptonSeparator()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        protected override Size DefaultSize { get { return new Size(5, 100); } }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool vertical = Height >= Width;
            Rectangle r = vertical ? new Rectangle(Width / 2 - 1, 0, 2, Height) : new Rectangle(0, Height / 2 - 1, Width, 2);
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched, vertical ? Border3DSide.Left : Border3DSide.Top);
        }
    }

    /// <summary>A one-pixel border line along its longer side.</summary>
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        protected override Size DefaultSize { get { return new Size(50, 1); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                if (Width >= Height)
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                else
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    /// <summary>The form base: a WinForms form (the window chrome stays the system one).</summary>
    public class KryptonForm : Form
    {
    }
}
