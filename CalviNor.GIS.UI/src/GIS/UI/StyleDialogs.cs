/*
 * Dialogs that edit layer styles through a PropertyGrid, always on a clone, so Cancel leaves the
 * original untouched. DlgStyleEditor copies the clone's public properties back into the same style
 * object on OK, and its three subclasses only accept a typed style in their constructor.
 * DlgLayerStyleBase edits a layer's feature column and a clone of its style, can replace that
 * clone with a copy of a library style or add a copy to the StyleManager's library, and on OK
 * assigns the clone to the layer and updates the legend entries. Subclasses choose which library
 * styles are offered by overriding LibraryStyles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// Edits a layer style in place: the property grid works on a copy, and OK writes the copy's
    /// values back into the style (Cancel leaves it as it was).
    /// </summary>
    public class DlgStyleEditor : Form
    {
        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Fill, PropertySort = PropertySort.Alphabetical, ToolbarVisible = false };
        /// <summary>
        /// The caller's style object, changed only by ApplyCopy when OK is clicked.
        /// </summary>
        private LayerStyle layerStyle;
        /// <summary>
        /// The clone the grid edits; null when no style is set.
        /// </summary>
        private LayerStyle copy;

        public DlgStyleEditor()
        {
            Text = "Layer Style";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 480);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            // The OK button has no DialogResult of its own, so the copy is written back before
            // setting the form's DialogResult closes it; Cancel closes without writing.
            ok.Click += (s, e) => { ApplyCopy(); DialogResult = DialogResult.OK; };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(propertyGrid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The style edited.</summary>
        public LayerStyle LayerStyle
        {
            get { return layerStyle; }
            set
            {
                layerStyle = value;
                // A fresh clone each time the style is set, so edits from an earlier cancelled
                // session are dropped.
                copy = value == null ? null : value.Clone();
                propertyGrid.SelectedObject = copy;
                Text = value == null ? "Layer Style" : "Layer Style - " + value.Name;
            }
        }

        void ApplyCopy()
        {
            if (layerStyle == null || copy == null) return;
            CopyProperties(copy, layerStyle);
            var gradient = layerStyle as GradientLayerStyle;
            // Called after all properties are copied, so the gradient style's dictionary is reset
            // with the new values in place.
            if (gradient != null) gradient.ResetStyleDictionary();
        }

        /// <summary>Writes every public settable property of one style into another of the same class.</summary>
        internal static void CopyProperties(LayerStyle from, LayerStyle to)
        {
            // Styles of different classes are silently left unchanged. Properties are listed from
            // the target's own class, so properties of derived classes are copied too; indexers
            // and read-only or write-only properties are skipped, and each value is assigned as
            // the getter returns it, without cloning here.
            if (from.GetType() != to.GetType()) return;
            foreach (var property in to.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(to, property.GetValue(from, null), null);
        }
    }

    /// <summary>Edits a gradient style (range, colour blend, scale, colours outside the range).</summary>
    public class DlgGradientLayerStyle : DlgStyleEditor
    {
        /// <summary>
        /// Leaves LayerStyle null, so the grid stays empty until LayerStyle is set.
        /// </summary>
        public DlgGradientLayerStyle() { }

        public DlgGradientLayerStyle(GradientLayerStyle layerStyle)
        {
            LayerStyle = layerStyle;
        }
    }

    /// <summary>Edits a transparency style (range and colour).</summary>
    public class DlgTransparencyLayerStyle : DlgStyleEditor
    {
        public DlgTransparencyLayerStyle() { }

        public DlgTransparencyLayerStyle(TransparencyLayerStyle layerStyle)
        {
            LayerStyle = layerStyle;
        }
    }

    /// <summary>Edits a classified style (its classes and their colours).</summary>
    public class DlgClassifiedLayerStyle : DlgStyleEditor
    {
        public DlgClassifiedLayerStyle() { }

        public DlgClassifiedLayerStyle(ClassifiedLayerStyle layerStyle)
        {
            LayerStyle = layerStyle;
        }
    }

    /// <summary>
    /// The properties of a map layer: its general settings, the feature column it shows, and its
    /// style (edited on a copy, or taken from the style library; the edited style can be added to
    /// the library). OK gives the layer the style.
    /// </summary>
    public class DlgLayerStyleBase : Form
    {
        /// <summary>
        /// These three fields are null when the protected parameterless constructor is used.
        /// </summary>
        protected readonly StyleManager styleManager;
        protected readonly LayerManager.LayerManager layerManager;
        protected readonly PresistableLayer layer;
        private readonly PropertyGrid propertyGrid = new PropertyGrid { PropertySort = PropertySort.Alphabetical, ToolbarVisible = false };
        private readonly ComboBox libraryComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox featureComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// The clone of the layer's style shown in the grid; it becomes the layer's style only in
        /// ApplyToLayer.
        /// </summary>
        private LayerStyle edited;

        /// <summary>
        /// With no layer, the main constructor builds the controls and returns before filling any
        /// of them.
        /// </summary>
        protected DlgLayerStyleBase() : this(null, null, null) { }

        public DlgLayerStyleBase(StyleManager styleManager, LayerManager.LayerManager layerManager, PresistableLayer layer)
        {
            this.styleManager = styleManager;
            this.layerManager = layerManager;
            this.layer = layer;
            Text = "Layer Properties" + (layer == null ? string.Empty : " - " + layer.LayerName);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 640);
            ShowInTaskbar = false;

            var general = new UCPresistableLayer { Dock = DockStyle.Top };
            var styleBox = new Panel { Dock = DockStyle.Top, Height = 92 };
            styleBox.Controls.Add(new Label { Text = "Feature column", Left = 6, Top = 9, Width = 120 });
            featureComboBox.SetBounds(130, 6, 240, 22);
            styleBox.Controls.Add(featureComboBox);
            styleBox.Controls.Add(new Label { Text = "Style library", Left = 6, Top = 37, Width = 120 });
            libraryComboBox.SetBounds(130, 34, 240, 22);
            styleBox.Controls.Add(libraryComboBox);
            var apply = new Button { Text = "Use this style", Left = 130, Top = 62, Width = 115 };
            var addToLibrary = new Button { Text = "Add to library", Left = 255, Top = 62, Width = 115 };
            apply.Click += (s, e) => UseLibraryStyle();
            addToLibrary.Click += (s, e) => AddToLibrary();
            styleBox.Controls.Add(apply);
            styleBox.Controls.Add(addToLibrary);
            propertyGrid.Dock = DockStyle.Fill;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += (s, e) => { ApplyToLayer(); DialogResult = DialogResult.OK; };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // Added in this order because WinForms docks the last added control first: buttons
            // take the bottom, the general settings the top, the style box sits below them, and
            // the grid fills the rest.
            Controls.Add(propertyGrid);
            Controls.Add(styleBox);
            Controls.Add(general);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            if (layer == null) return;
            general.Layer = layer;
            // A null feature list counts as empty, and an empty combo box is disabled.
            foreach (var feature in layer.Features ?? new List<FeatureColumn>()) featureComboBox.Items.Add(feature);
            featureComboBox.Enabled = featureComboBox.Items.Count > 0;
            if (layer.Feature != null)
                featureComboBox.SelectedItem = featureComboBox.Items.Cast<FeatureColumn>().FirstOrDefault(f => f.Name == layer.Feature.Name);
            // Null when the layer has no style; the grid is then empty and OK leaves the layer's
            // style as it is.
            Edited = layer.LayerStyle == null ? null : layer.LayerStyle.Clone();
            // The library is filled at Load, after every constructor has run, so a subclass
            // override of LibraryStyles is used; a null list counts as empty, and the first style
            // is preselected.
            Load += (s, e) =>
            {
                if (styleManager != null)
                    foreach (var style in LibraryStyles() ?? new List<LayerStyle>()) libraryComboBox.Items.Add(style);
                if (libraryComboBox.Items.Count > 0) libraryComboBox.SelectedIndex = 0;
            };
        }

        /// <summary>The library styles offered for the layer.</summary>
        protected virtual IList<LayerStyle> LibraryStyles()
        {
            // The whole library; subclasses narrow it to styles that suit their layer kind.
            return styleManager.LayerStyles;
        }

        LayerStyle Edited
        {
            get { return edited; }
            set
            {
                edited = value;
                propertyGrid.SelectedObject = value;
            }
        }

        void UseLibraryStyle()
        {
            var style = libraryComboBox.SelectedItem as LayerStyle;
            if (style == null) return;
            var copy = style.Clone();
            // Keeps the column the current style reads, so taking a library style does not change
            // which data column is shown.
            if (edited != null) copy.ColumnIndex = edited.ColumnIndex;
            Edited = copy;
        }

        void AddToLibrary()
        {
            // A clone is added, so further edits in the grid do not change the library entry; the
            // copy is also selected in the combo box.
            if (edited == null || styleManager == null) return;
            var copy = edited.Clone();
            styleManager.LayerStyles.Add(copy);
            libraryComboBox.Items.Add(copy);
            libraryComboBox.SelectedItem = copy;
        }

        void ApplyToLayer()
        {
            // With no feature selected the layer keeps its current feature.
            var feature = featureComboBox.SelectedItem as FeatureColumn;
            if (feature != null) layer.Feature = feature;
            if (edited != null)
            {
                var gradient = edited as GradientLayerStyle;
                // The dictionary is reset before the style is handed to the layer.
                if (gradient != null) gradient.ResetStyleDictionary();
                layer.LayerStyle = edited;
            }
            // Legend entries are updated on every OK, even when nothing was changed.
            if (layerManager != null) layerManager.UpdateLegendEntries();
        }
    }

    /// <summary>Properties of vector layers (shapefiles, geometries, cross sections) and grid meshes.</summary>
    public class DlgGridDataStyle : DlgLayerStyleBase
    {
        public DlgGridDataStyle(StyleManager styleManager, LayerManager.LayerManager layerManager, PresistableLayer layer)
            : base(styleManager, layerManager, layer) { }

        protected override IList<LayerStyle> LibraryStyles()
        {
            // Grid layers of FastGridLayer type are offered the simple vector styles; all other
            // layers get the styles for shapes.
            if (layer.Layer is SharpMap.Layers.FastGridLayer) return styleManager.SimpleVectorLayerStyles;
            return styleManager.GetByStyleType(StyleManager.LayerStyleTypes.StylesForShapes);
        }
    }

    /// <summary>Properties of point layers (XYZ points, particles).</summary>
    public class DlgFastPointProperties : DlgLayerStyleBase
    {
        public DlgFastPointProperties(StyleManager styleManager, LayerManager.LayerManager layerManager, PresistableLayer layer)
            : base(styleManager, layerManager, layer) { }

        protected override IList<LayerStyle> LibraryStyles()
        {
            // Mesh styles come first, so one of them is preselected when there are any.
            return styleManager.GetByStyleType(StyleManager.LayerStyleTypes.Mesh).Concat(styleManager.SimpleVectorLayerStyles).ToList();
        }
    }

    /// <summary>Properties of drainage network layers.</summary>
    public class DlgDrainageNetwork : DlgLayerStyleBase
    {
        public DlgDrainageNetwork(StyleManager styleManager, LayerManager.LayerManager layerManager, PresistableLayer layer)
            : base(styleManager, layerManager, layer) { }

        protected override IList<LayerStyle> LibraryStyles()
        {
            // Drainage network styles come first, so one of them is preselected when there are
            // any.
            return styleManager.SimpleDrainageNetworkStyles.Concat(styleManager.GetByStyleType(StyleManager.LayerStyleTypes.Mesh)).ToList();
        }
    }

    /// <summary>Properties of vector field (arrow) layers.</summary>
    public class DlgArrowField : DlgLayerStyleBase
    {
        public DlgArrowField(StyleManager styleManager, LayerManager.LayerManager layerManager, PresistableLayer layer)
            : base(styleManager, layerManager, layer) { }

        protected override IList<LayerStyle> LibraryStyles()
        {
            // Only line styles are offered for arrow layers.
            return styleManager.GetByStyleType(StyleManager.LayerStyleTypes.Lines);
        }
    }
}
