/*
 * A map-properties dialog that reads the current settings from a LayerManager and its MapBox when
 * it loads, and writes the edited values back when OK is pressed. The load handler fills the
 * controls for projection, back colour, north arrow, scale bar and decimal-degree display. The two
 * checkbox handlers add or remove the north-arrow and scale-bar decorations on the map right away
 * and enable the matching controls. The OK handler applies the projection, colours, decoration
 * settings and rotation, then refreshes the map. Both MapBox and LayerManager must be set before
 * the dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SharpMap.Layers;
using CalviNor.GIS.LayerManager;
using CalviNor.Generic.UI.Controls;
using SharpMap;
using SharpMap.Rendering.Decoration;
using SharpMap.Rendering.Decoration.ScaleBar;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using CalviNor.Utils;

namespace CalviNor.GIS.UI
{
    public partial class DlgMapProperties : GenericForm
    {
        /// <summary>
        /// Static, so it is shared by every instance of the dialog. A new dialog therefore opens
        /// with the last angle applied by OK, and it starts at 0 in each process.
        /// </summary>
        static float oldRotation = 0f;

        private SharpMap.Forms.MapBox _MapBox;

        public SharpMap.Forms.MapBox MapBox
        {
            get { return _MapBox; }
            set { _MapBox = value; }
        }

        private CalviNor.GIS.LayerManager.LayerManager _LayerManager;

        public CalviNor.GIS.LayerManager.LayerManager LayerManager
        {
            get { return _LayerManager; }
            set { _LayerManager = value; }
        }


        public DlgMapProperties()
        {
            InitializeComponent();
            CreateScope = false;


            // The anchor choices are the same for the north arrow and the scale bar. Each combo
            // gets its own list, so selecting in one does not move the other.
            IList<MapDecorationAnchor> items = new List<MapDecorationAnchor>();
            items.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.RightBottom);
            items.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.LeftBottom);
            items.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.RightBottom);
            items.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.LeftTop);
            items.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.RightTop);
            this.kryptonComboBoxNorthArrowAnchor.DataSource = items;

            IList<MapDecorationAnchor> items2 = new List<MapDecorationAnchor>();
            items2.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.RightBottom);
            items2.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.LeftBottom);
            items2.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.RightBottom);
            items2.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.LeftTop);
            items2.Add(SharpMap.Rendering.Decoration.MapDecorationAnchor.RightTop);
            this.kryptonComboBoxScaleLegend.DataSource = items2;

            // These combos hold boxed enum values, so SelectedItem can be set and cast straight to
            // the enum types in the handlers and in btnOK_Click.
            this.kryptonComboBoxScaleBarUnits.DataSource = Enum.GetValues(typeof(SharpMap.Rendering.Decoration.ScaleBar.Unit));
            this.kryptonComboBoxScaleBarLabelText.DataSource = Enum.GetValues(typeof(ScaleBarLabelText));
            this.kryptonComboBoxScaleBarStyle.DataSource = Enum.GetValues(typeof(ScaleBarStyle));

            // Runs in the constructor, so the text is the stored rotation, not a value read from
            // the map.
            kryptonTextBoxMapRotation.Text = DlgMapProperties.oldRotation.ToString();
        }

        private void DlgMapProperties_Load(object sender, EventArgs e)
        {
            // Skips the setup in the designer, where no LayerManager or MapBox exists.
            if (!DesignMode)
            {
                if (LayerManager != null)
                {
                    // MapBox is dereferenced here without a check, so it must be set whenever
                    // LayerManager is.
                    this.ucProjection1.SelectedCoordinateSystem = LayerManager.ProjectionInfo;
                    this.kryptonColorButton1.SelectedColor = this.MapBox.Map.BackColor;

                    //North Arrow
                    this.kryptonCheckBoxNorthArrow.Checked = (LayerManager.NorthArrow != null) ? true : false;
                    // The handler is attached only after Checked has been set, so that assignment
                    // raises no event. The explicit call below then syncs the dependent controls
                    // once with the current state. The scale-bar block follows the same pattern.
                    this.kryptonCheckBoxNorthArrow.CheckedChanged += new EventHandler(kryptonCheckBoxNorthArrow_CheckedChanged);
                    kryptonCheckBoxNorthArrow_CheckedChanged(this, null);
                    //Scale Legend
                    this.kryptonCheckBoxScaleLegend.Checked = (LayerManager.ScaleBar != null) ? true : false;
                    this.kryptonCheckBoxScaleLegend.CheckedChanged += new EventHandler(kryptonCheckBoxScaleLegend_CheckedChanged);
                    kryptonCheckBoxScaleLegend_CheckedChanged(this, null);

                    kryptonCheckBoxDecimalDegree.Checked = LayerManager.ShowInDecimalDegrees;
                }
            }
        }

        /// <summary>
        /// When checked, ensures a north arrow exists on the map and loads its anchor, image and
        /// size choice into the controls. When unchecked, removes it from the map and disables and
        /// clears those controls.
        /// </summary>
        private void kryptonCheckBoxNorthArrow_CheckedChanged(object sender, EventArgs e)
        {
            if (kryptonCheckBoxNorthArrow.Checked)
            {
                // A new arrow is added to the map's decorations, and the lines below read
                // LayerManager.NorthArrow right away, so that property must return the arrow after
                // the add.
                if (LayerManager.NorthArrow == null)
                {
                    SharpMap.Rendering.Decoration.NorthArrow northArrow = new NorthArrow();
                    northArrow.NorthArrowImage = Properties.Resources.NorthArrow_1;
                    northArrow.Anchor = MapDecorationAnchor.LeftTop;
                    northArrow.RoundedEdges = false;
                    northArrow.Opacity = 1f;

                    this.MapBox.Map.Decorations.Add(northArrow);
                }

                this.kryptonComboBoxNorthArrowAnchor.Enabled = true;
                this.kryptonComboBoxNorthArrowAnchor.SelectedItem = this.LayerManager.NorthArrow.Anchor;

                this.pictureBox1.Enabled = true;
                this.pictureBox1.Image = LayerManager.NorthArrow.NorthArrowImage;
                this.kryptonRadioButton1.Enabled = true;
                this.kryptonRadioButton2.Enabled = true;
                // The size choice is inferred from the stored arrow size. A size equal to the
                // NorthArrow_1 image selects the first radio button, and any other size selects
                // the second. The first radio button's handler then swaps the preview image.
                if (LayerManager.NorthArrow.Size == Properties.Resources.NorthArrow_1.Size)
                    kryptonRadioButton1.Checked = true;
                else
                    kryptonRadioButton2.Checked = true;
            }
            else
            {
                // The arrow is only removed from the map's decorations. The OK handler later reads
                // LayerManager.NorthArrow to decide whether to apply the anchor and size.
                if (LayerManager.NorthArrow != null)
                {
                    this.MapBox.Map.Decorations.Remove(LayerManager.NorthArrow);
                }

                this.kryptonComboBoxNorthArrowAnchor.Enabled = false;
                this.kryptonComboBoxNorthArrowAnchor.SelectedItem = null;
                this.pictureBox1.Enabled = false;
                this.pictureBox1.Image = null;
                this.kryptonRadioButton1.Enabled = false;
                this.kryptonRadioButton2.Enabled = false;

            }
        }

        /// <summary>
        /// Mirrors the north-arrow handler for the scale bar. A new bar starts with kilometre bar
        /// units, representative-fraction text, a light grey background and a 2-pixel black border,
        /// and its current values are then loaded into the combos and colour buttons.
        /// </summary>
        private void kryptonCheckBoxScaleLegend_CheckedChanged(object sender, EventArgs e)
        {
            if (kryptonCheckBoxScaleLegend.Checked)
            {
                if (LayerManager.ScaleBar == null)
                {
                    SharpMap.Rendering.Decoration.ScaleBar.ScaleBar scalebar = new SharpMap.Rendering.Decoration.ScaleBar.ScaleBar();
                    scalebar.BarUnit = (int)SharpMap.Rendering.Decoration.ScaleBar.Unit.Kilometer;
                    scalebar.ScaleText = ScaleBarLabelText.RepresentativeFractionValue;
                    scalebar.RoundedEdges = false;
                    scalebar.BackgroundColor = Color.LightGray;
                    scalebar.BorderColor = Color.Black;
                    scalebar.BorderWidth = 2;
                    scalebar.Opacity = 1f;

                    this.MapBox.Map.Decorations.Add(scalebar);
                }

                this.kryptonComboBoxScaleLegend.Enabled = true;
                this.kryptonComboBoxScaleLegend.SelectedItem = this.LayerManager.ScaleBar.Anchor;
                this.kryptonComboBoxScaleBarUnits.Enabled = true;
                this.kryptonComboBoxScaleBarLabelText.Enabled = true;
                this.kryptonComboBoxScaleBarStyle.Enabled = true;
                // BarUnit is stored as an int, so it is cast back to Unit to match the enum items
                // in the combo. Without the cast, no item would be selected.
                this.kryptonComboBoxScaleBarUnits.SelectedItem = (Unit)LayerManager.ScaleBar.BarUnit;
                this.kryptonComboBoxScaleBarLabelText.SelectedItem = LayerManager.ScaleBar.ScaleText;
                this.kryptonComboBoxScaleBarStyle.SelectedItem = LayerManager.ScaleBar.BarStyle;
                this.kryptonLabelScaleColor1.Enabled = true;
                this.kryptonLabelScaleColor2.Enabled = true;
                this.kryptonColorButtonScale1.Enabled = true;
                this.kryptonColorButtonScale2.Enabled = true;
                this.kryptonColorButtonScale1.SelectedColor = LayerManager.ScaleBar.BarColor1;
                this.kryptonColorButtonScale2.SelectedColor = LayerManager.ScaleBar.BarColor2;
            }
            else
            {
                if (LayerManager.ScaleBar != null)
                {
                    this.MapBox.Map.Decorations.Remove(this.LayerManager.ScaleBar);
                }

                this.kryptonComboBoxScaleLegend.Enabled = false;
                this.kryptonComboBoxScaleBarUnits.Enabled = false;
                this.kryptonComboBoxScaleBarLabelText.Enabled = false;
                this.kryptonComboBoxScaleBarStyle.Enabled = false;
                this.kryptonLabelScaleColor1.Enabled = false;
                this.kryptonLabelScaleColor2.Enabled = false;
                this.kryptonColorButtonScale1.Enabled = false;
                this.kryptonColorButtonScale2.Enabled = false;
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // The extent is captured before the projection changes, so it can be reprojected from
            // the old system to the new one below.
            Envelope wgsBox = LayerManager.Map.Envelope;
            DotSpatial.Projections.ProjectionInfo oldProjection = LayerManager.ProjectionInfo;

            this.LayerManager.ProjectionInfo = ucProjection1.SelectedCoordinateSystem;

            // Only a projection equal to Web Mercator sets this SRID and turns on the WGS84
            // transform of mouse coordinates. Any other projection, including null, resets the
            // SRID to -1.
            if (LayerManager.ProjectionInfo != null && CalviNor.GIS.LayerManager.LayerManager.CoordinateSystemsAreEqual(LayerManager.ProjectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator))
            {
                this.MapBox.Map.SRID = 900913;
                this.LayerManager.TransformMouseCoordinatesToWGS84 = true;
            }
            else
            {
                this.MapBox.Map.SRID = -1;
                this.LayerManager.TransformMouseCoordinatesToWGS84 = false;
            }

            // Reprojects and zooms only when both projections are known and differ. If the
            // transform or zoom throws, the exception is caught and the remaining settings are
            // still applied.
            if (LayerManager.ProjectionInfo != null && oldProjection != null)
            {
                try
                {
                    if (!CalviNor.GIS.LayerManager.LayerManager.CoordinateSystemsAreEqual(this.LayerManager.ProjectionInfo, oldProjection))
                    {
                        wgsBox = DotSpatial.Projections.GeometryTransform.TransformBox(wgsBox, oldProjection, this.LayerManager.ProjectionInfo);
                        this.LayerManager.Map.ZoomToBox(wgsBox);
                        this.LayerManager.ForceRefresh(false, false);
                    }
                }
                catch(Exception)
                {

                }
            }
            
            this.MapBox.Map.BackColor = this.kryptonColorButton1.SelectedColor;

            //North Arrow
            if (this.LayerManager.NorthArrow != null)
            {
                // Assumes the anchor combo holds a selection. While the arrow exists, the checkbox
                // handler has enabled the combo and selected the arrow's anchor.
                this.LayerManager.NorthArrow.Anchor = (SharpMap.Rendering.Decoration.MapDecorationAnchor)this.kryptonComboBoxNorthArrowAnchor.SelectedItem;
                // The arrow's size follows the image picked with the radio buttons, which the
                // north-arrow handler later reads to restore that choice.
                this.LayerManager.NorthArrow.Size = this.LayerManager.NorthArrow.NorthArrowImage.Size;
            }

            //Scale Legend
            if (this.LayerManager.ScaleBar != null)
            {
                this.LayerManager.ScaleBar.Anchor = (SharpMap.Rendering.Decoration.MapDecorationAnchor)this.kryptonComboBoxScaleLegend.SelectedItem;
                // The map unit follows the layer manager's geographic flag, degrees for geographic
                // data and metres otherwise, and BarUnit is the unit shown on the bar.
                if (this.LayerManager.IsGeographic)
                    this.LayerManager.ScaleBar.MapUnit = (int)SharpMap.Rendering.Decoration.ScaleBar.Unit.Degree;//ölçekleme için
                else
                    this.LayerManager.ScaleBar.MapUnit = (int)SharpMap.Rendering.Decoration.ScaleBar.Unit.Meter;
                this.LayerManager.ScaleBar.BarUnit = (int)(SharpMap.Rendering.Decoration.ScaleBar.Unit)this.kryptonComboBoxScaleBarUnits.SelectedItem;
                this.LayerManager.ScaleBar.ScaleText = (ScaleBarLabelText)this.kryptonComboBoxScaleBarLabelText.SelectedItem;
                this.LayerManager.ScaleBar.BarStyle = (ScaleBarStyle)this.kryptonComboBoxScaleBarStyle.SelectedItem;
                this.LayerManager.ScaleBar.BarColor1 = this.kryptonColorButtonScale1.SelectedColor;
                this.LayerManager.ScaleBar.BarColor2 = this.kryptonColorButtonScale2.SelectedColor;
            }

            Matrix rot = new Matrix();
            // The rotation is parsed from the text box in degrees. For example, 30 on an 800 by
            // 600 MapBox rotates the map 30 degrees around the point (400, 300).
            float angle = Convert.ToSingle(EnterData.ConvertToDouble(kryptonTextBoxMapRotation.Text));

            // An angle of 0 leaves the matrix as identity, which clears any earlier rotation.
            if (angle != 0)
                rot.RotateAt(angle, new PointF(this.MapBox.Width * 0.5f, this.MapBox.Height * 0.5f));

            this.MapBox.Map.MapTransform = rot;

            // Symbols and labels get the negated angle. In the example above, vector symbols and
            // label text get -30 to offset the 30-degree map rotation.
            AdjustRotation(MapBox.Map.Layers, angle);
            AdjustRotation(MapBox.Map.VariableLayers, angle);

            // Stored so that the next dialog instance shows this angle.
            DlgMapProperties.oldRotation = angle;

            this.LayerManager.ShowInDecimalDegrees = this.kryptonCheckBoxDecimalDegree.Checked;

            MapBox.Refresh();

            base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// Only vector and label layers are changed. Layers of any other type keep their style.
        /// </summary>
        private void AdjustRotation(LayerCollection lc, float angle)
        {
            foreach (ILayer l in lc)
            {
                if (l is VectorLayer)
                    ((VectorLayer)l).Style.SymbolRotation = -angle ;
                else if (l is LabelLayer)
                    ((LabelLayer)l).Style.Rotation = -angle;
            }
        }

        /// <summary>
        /// Raised when the first radio button is checked or unchecked, so selecting either button
        /// of the pair runs this handler. The preview image and the arrow's image are updated
        /// together.
        /// </summary>
        private void kryptonRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (kryptonRadioButton1.Checked)
                pictureBox1.Image = Properties.Resources.NorthArrow_1;
            else
                pictureBox1.Image = Properties.Resources.NorthArrow_2;

            // Writes straight to the arrow, so the image changes even if the dialog is later
            // closed without OK. This assumes an arrow exists, which holds while these radio
            // buttons are enabled.
            this.LayerManager.NorthArrow.NorthArrowImage = pictureBox1.Image;
        }
    }
}
