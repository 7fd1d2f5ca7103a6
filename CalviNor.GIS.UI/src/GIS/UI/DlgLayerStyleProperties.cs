/*
 * Edits the display style of one persistable layer. On load it adds a property control matched to
 * the layer's underlying map layer and, when the layer has a style, fills the style-type combo
 * from GetLayerStyles and builds the editor for the current style through
 * createLayerStyleUserControl. Picking another style type swaps in a factory default style while
 * keeping the shared rendering settings. The replace button copies a library style from the style
 * manager onto the layer, and the add button stores a clone of the layer's style in that library.
 * layerStyleBindingSource follows the layer's current style object, while
 * layerStyleBindingSourceAll lists the library styles of the same kind as that style.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.GIS.UI.LayerProperties;
using CalviNor.GIS.UI.Properties;
using CalviNor.Generic.UI.Controls;
using ComponentFactory.Krypton.Toolkit;
using SharpMap.Layers;
using LayerStyle = CalviNor.GIS.LayerManager.Style.LayerStyle;

namespace CalviNor.GIS.UI
{
    public partial class DlgLayerStyleProperties : GenericForm
    {
        /// <summary>
        /// The layer whose style is edited; several handlers assign a new object to its LayerStyle,
        /// so bindings must be pointed at the new object each time.
        /// </summary>
        private PresistableLayer layer;
        /// <summary>
        /// Shared style library; its LayerStyles list is both read (to filter library choices) and
        /// written (add and update).
        /// </summary>
        private readonly StyleManager styleManager;

        /// <summary>
        /// InitializeComponent sets the properties control's Layer to null, so the layer is given
        /// to it only after that call.
        /// </summary>
        public DlgLayerStyleProperties(StyleManager styleManager, PresistableLayer pl)
        {
            InitializeComponent();
            this.styleManager = styleManager;
            layer = pl;
            ucLayerProperties1.Layer = pl;
            CreateScope = false;
            ShowBtnOkCancel = false;
        }

        private void DlgFastGridDataProperties_Load(object sender, EventArgs e)
        {
            // In the designer no layer exists, so everything that reads it is skipped.
            if (!DesignMode)
            {
                layerStyleBindingSource.DataSource = layer.LayerStyle;
                kryptonLabel4.Visible = false;
                // The third test matches a layer class by its simple type name rather than by a
                // type reference.
                if (layer.Layer is FastGridDataLayer || layer.Layer is HDFGridDataAnimation||layer.Layer.GetType().Name== "HDFGridDataAnimationFromDataBase")
                {
                    UCGridDataProperties ucGridDataProperties = new UCGridDataProperties(layer.LayerStyle);
                    kryptonPanel4.Controls.Add(ucGridDataProperties);
                }
                else if (layer.Layer is FastPointLayer || layer.Layer is HDFParticleAnimation)
                {
                    UCPointProperties ucPointProperties = new UCPointProperties(layer.LayerStyle);
                    kryptonPanel4.Controls.Add(ucPointProperties);
                }
                else if (layer.Layer is FastNetworkLayer || layer.Layer is FastNetworkDataLayer || layer.Layer is HDFNetworkAnimation)
                {
                    var ucNetwork = new UCNetworkProperties(layer.LayerStyle);
                    // Only FastNetworkLayer turns off base width editing; the other network layers
                    // keep it.
                    if (layer.Layer is FastNetworkLayer) ucNetwork.DisableBaseWidth = true;
                    kryptonPanel4.Controls.Add(ucNetwork);
                }
                else
                {
                    // The label is shown only when none of the three property controls fits the
                    // layer.
                    kryptonLabel4.Visible = true;
                }
                if (layer.LayerStyle != null)
                {
                    kryptonComboBoxStyleTypes.Enabled = true;
                    kryptonComboBoxStyleTypes.DataSource = GetLayerStyles().Keys.ToList();
                    kryptonComboBoxStyleTypes.DisplayMember = "Value";
                    // Keys and Values of the same dictionary enumerate in matching order, so the
                    // position of the style's type in Values is the position of its name in the
                    // combo. If the type is missing, IndexOf gives -1 and nothing is selected; for
                    // a FastNetworkLayer the list holds only "Simple", so a ClassifiedLayerStyle
                    // there gives -1.
                    kryptonComboBoxStyleTypes.SelectedIndex = GetLayerStyles().Values.ToList().IndexOf(layer.LayerStyle.GetType());
                    createLayerStyleUserControl();
                    // The handler is attached after the initial selection so that setting
                    // SelectedIndex above does not replace the layer's existing style with a
                    // default one.
                    kryptonComboBoxStyleTypes.SelectedIndexChanged += kryptonComboBoxStyleTypes_SelectedIndexChanged;
                }
                else
                {
                    // Without a style there is nothing to edit, store or replace, so every style
                    // control is disabled.
                    kryptonComboBoxStyleTypes.Enabled = false;
                    kryptonLabel2.Enabled = false;
                    layerStyleKryptonComboBox.Enabled = false;
                    kryptonButton3.Enabled = false;
                    kryptonButtonAddStyleLib.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Chooses the editor by the runtime type of layer.LayerStyle and, in the same branch,
        /// narrows the library list to styles of that kind. Callers other than Load clear
        /// kryptonPanel2 first, because this method only adds to it.
        /// </summary>
        private void createLayerStyleUserControl()
        {
            UserControl userControl = null;
            // Hidden here and shown again only when no editor matches.
            kryptonLabel1.Visible = false;
            if (layer.LayerStyle is SimpleVectorLayerStyle)
            {
                userControl = new UCVectorLayerStyle();
                ((UCVectorLayerStyle)userControl).SimpleVectorStyle = layer.LayerStyle as SimpleVectorLayerStyle;
                layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is SimpleVectorLayerStyle).ToList();

            }
            else if (layer.LayerStyle is GradientLayerStyle)
            {
                userControl = new UCGradientLayerStyle();
                ((UCGradientLayerStyle)userControl).LayerStyle = layer.LayerStyle as GradientLayerStyle;
                layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is GradientLayerStyle).ToList();

            }
            else if (layer.LayerStyle is TransparencyLayerStyle)
            {
                userControl = new UCTransparencyLayerStyle();
                ((UCTransparencyLayerStyle)userControl).LayerStyle = layer.LayerStyle as TransparencyLayerStyle;
                layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is TransparencyLayerStyle).ToList();

            }
            else if (layer.LayerStyle is ClassifiedLayerStyle)
            {

                // Numeric features get the range editor and only numeric classified library
                // styles; text features get the text editor and only non-numeric ones.
                if (layer.Feature.IsNumeric)
                {
                    userControl = new UCClassifiedLayerStyle(layer.Feature);
                    ((UCClassifiedLayerStyle)userControl).LayerStyle = layer.LayerStyle as ClassifiedLayerStyle;
                    layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is ClassifiedLayerStyle && ((ClassifiedLayerStyle)x).IsNumeric).ToList();
                }
                else
                {
                    userControl = new UCClassifiedTextLayerStyle(layer.Feature);
                    ((UCClassifiedTextLayerStyle)userControl).LayerStyle = layer.LayerStyle as ClassifiedLayerStyle;
                    layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is ClassifiedLayerStyle && !((ClassifiedLayerStyle)x).IsNumeric).ToList();
                }
            }
            else if (layer.LayerStyle is ArrowLayerStyle)
            {
                userControl = new UCArrowLayerStyle();
                ((UCArrowLayerStyle)userControl).LayerStyle = layer.LayerStyle as ArrowLayerStyle;
                layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is ArrowLayerStyle).ToList();
            }
            else if (layer.LayerStyle is LabelLayerStyle)
            {
                userControl = new UCLabelLayerStyle();
                ((UCLabelLayerStyle)userControl).LayerStyle = layer.LayerStyle as LabelLayerStyle;
                layerStyleBindingSourceAll.DataSource = styleManager.LayerStyles.Where(x => x is LabelLayerStyle).ToList();
            }
            else
            {
                // In this branch layerStyleBindingSourceAll keeps whatever list it held before.
                kryptonLabel1.Visible = true;
            }
            if (userControl != null) kryptonPanel2.Controls.Add(userControl);
            // The library combo and the replace button are usable only when at least one library
            // style of the matching kind exists.
            layerStyleKryptonComboBox.Enabled = layerStyleBindingSourceAll.Count > 0;
            kryptonButton3.Enabled = layerStyleBindingSourceAll.Count > 0;
        }

        private void kryptonComboBoxStyleTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A clone of the outgoing style is kept so its shared rendering settings can be copied
            // onto the new style further down.
            var oldStyle = layer.LayerStyle.Clone();
            kryptonPanel2.Controls.Clear();
            // The selected display name is looked up again in a fresh GetLayerStyles result to
            // find its style type.
            var type = GetLayerStyles()[kryptonComboBoxStyleTypes.SelectedItem.ToString()];
            // Only four style types are handled; choosing "Arrow" matches none of them, so the
            // layer keeps its current style and only the editor is rebuilt.
            if (type == typeof(SimpleVectorLayerStyle))
            {
                layer.LayerStyle = StyleFactory.GetDefaultSymbolStyle();
            }
            else if (type == typeof(GradientLayerStyle))
            {
                if (layer.Feature != null)
                {
                    layer.LayerStyle = StyleFactory.GetDefaultGradientStyle(layer.Feature.Minimum, layer.Feature.Maximum);
                }
                else
                {
                    // With no feature, the default range is 0 to 1.
                    layer.LayerStyle = StyleFactory.GetDefaultGradientStyle(0, 1);
                }
            }
            else if (type == typeof(TransparencyLayerStyle))
            {
                if (layer.Feature != null)
                {
                    layer.LayerStyle = StyleFactory.GetDefaultTransparencyStyle(layer.Feature.Minimum, layer.Feature.Maximum);
                }
                else
                {
                    layer.LayerStyle = StyleFactory.GetDefaultGradientStyle(0, 1);
                }
            }
            else if (type == typeof(ClassifiedLayerStyle))
            {
                if (layer.Feature != null)
                {
                    // Numeric features are classified by their minimum and maximum; text features
                    // by their distinct string values.
                    if (layer.Feature.IsNumeric)
                        layer.LayerStyle = StyleFactory.GetDefaultClassifiedStyle(layer.Feature.Minimum, layer.Feature.Maximum);
                    else
                        layer.LayerStyle = StyleFactory.GetDefaultClassifiedStyle(layer.Feature.DistinctStringValues);
                }
                else
                {
                    layer.LayerStyle = StyleFactory.GetDefaultGradientStyle(0, 1);
                }
            }
            createLayerStyleUserControl();
            // These settings are copied from the old clone, so switching type keeps, for example,
            // point size, blending and the column index.
            layer.LayerStyle.PointSize = oldStyle.PointSize;
            layer.LayerStyle.UseBlending = oldStyle.UseBlending;
            layer.LayerStyle.UsePointSmooth = oldStyle.UsePointSmooth;
            layer.LayerStyle.DrawNonComputePoints = oldStyle.DrawNonComputePoints;
            layer.LayerStyle.NonComputePointsColor = oldStyle.NonComputePointsColor;
            layer.LayerStyle.InterpolateColor = oldStyle.InterpolateColor;
            layer.LayerStyle.ColumnIndex = oldStyle.ColumnIndex;
            layer.LayerStyle.BaseLineWidth = oldStyle.BaseLineWidth;
            layer.LayerStyle.WidthRenderOption = oldStyle.WidthRenderOption;
            layer.LayerStyle.RenderInactiveReaches = oldStyle.RenderInactiveReaches;
            // The binding source must be given the new object and reset, or bound controls would
            // keep showing the replaced style.
            layerStyleBindingSource.DataSource = layer.LayerStyle;
            layerStyleBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Maps display names to style types for the layer's LayerType. Some layer types return an
        /// empty map, and the combo in Load is filled from these keys.
        /// </summary>
        public Dictionary<string, Type> GetLayerStyles()
        {
            var result = new Dictionary<string, Type>();
            switch (layer.LayerType)
                {
                case PresistableLayer.LayerTypes.Layer:
                    result.Add("Simple", typeof(SimpleVectorLayerStyle));
                    break;
                case PresistableLayer.LayerTypes.FastPointLayer:
                case PresistableLayer.LayerTypes.FastGridDataLayer:
                case PresistableLayer.LayerTypes.NetworkDataLayer:
                case PresistableLayer.LayerTypes.AnimationLayer:
                    {
                        // A layer with a feature gets the value-based style types; without one
                        // only the simple style is offered.
                        if (layer.Feature != null)
                        {
                            result.Add("Transparency", typeof(TransparencyLayerStyle));
                            result.Add("Color Range", typeof(ClassifiedLayerStyle));
                            result.Add("Gradient", typeof(GradientLayerStyle));
                        }
                        else
                        {
                            result.Add("Simple", typeof(SimpleVectorLayerStyle));
                        }

                        break;
                    }
                case PresistableLayer.LayerTypes.WindLayer:
                    result.Add("Arrow", typeof(ArrowLayerStyle));
                    break;
                    case PresistableLayer.LayerTypes.FastNetworkLayer:
                    result.Add("Simple", typeof(SimpleVectorLayerStyle));
                    result.Add("Color Range", typeof(ClassifiedLayerStyle));
                    break;
                case PresistableLayer.LayerTypes.LabelLayer:
                    break;
                    case PresistableLayer.LayerTypes.PolygonLayer:
                    break;
                    case PresistableLayer.LayerTypes.NetworkDataLayerLegacy:
                    {
                        // Legacy network data layers are offered value-based types only when their
                        // current style already implements IValueBasedLayerStyle; otherwise the
                        // map stays empty.
                        if (layer.LayerStyle is IValueBasedLayerStyle)
                        {
                            result.Add("Transparency", typeof (TransparencyLayerStyle));
                            result.Add("Color Range", typeof (ClassifiedLayerStyle));
                            result.Add("Gradient", typeof (GradientLayerStyle));
                        }
                        break;
                    }
                case PresistableLayer.LayerTypes.VectorLayerLineStyle:
                    break;
                case PresistableLayer.LayerTypes.LegacyLayer:
                    break;
                case PresistableLayer.LayerTypes.LabelLayerLegacy:
                    break;
                case PresistableLayer.LayerTypes.VectorLayerSquareStyle:
                    break;
                default:
                    // A LayerType value not listed above throws instead of returning an empty map.
                    throw new ArgumentOutOfRangeException();
            }

            // This check is on the map layer, not on LayerType, and overrides whatever the switch
            // produced. A FastNetworkLayer whose LayerType is FastNetworkLayer first gets "Simple"
            // and "Color Range", then is cut back to "Simple" alone.
            if (layer.Layer is FastNetworkLayer)
            {
                result.Clear();
                result.Add("Simple", typeof(SimpleVectorLayerStyle));   
            }
            return result;
        }

        /// <summary>
        /// Applies the library style currently selected in layerStyleBindingSourceAll; only a Yes
        /// answer changes anything, while No and Cancel leave the layer as it is.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            var layerStyle = layerStyleBindingSourceAll.Current as LayerStyle;
            if (MessageBox.Show(String.Format(Resources.DlgFastGridDataProperties_kryptonButton3_Click_1, layerStyle.Name), Resources.DlgFastGridDataProperties_kryptonButton3_Click_Layer_Style, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A clone is assigned, so later edits to the layer's style do not change the
                // library entry.
                var layerStyle1 = layerStyle.Clone();
                // The layer's own base line width and column index are kept instead of the library
                // style's values.
                layerStyle1.BaseLineWidth = layer.LayerStyle.BaseLineWidth;
                layerStyle1.ColumnIndex = layer.LayerStyle.ColumnIndex;
                layer.LayerStyle = layerStyle1;
                layerStyleBindingSource.DataSource = layer.LayerStyle;
                // The editor is rebuilt from the new style, which also refilters the library list.
                kryptonPanel2.Controls.Clear();
                createLayerStyleUserControl();
            }
        }

        private void kryptonButtonAddStyleLib_Click(object sender, EventArgs e)
        {
            // Library entries are matched by style name, so a layer style with the same name as an
            // entry updates that entry instead of adding a new one.
            var styleWithName = styleManager.GetByName(layer.LayerStyle.Name);
            if (styleWithName != null) // Update existing style
            {
                if (MessageBox.Show(string.Format(Resources.DlgFastGridDataProperties_UpdateStyleLib_Click_1, layer.LayerStyle.Name), Resources.DlgFastGridDataProperties_kryptonButton3_Click_Layer_Style, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Replacing at the found index keeps the library's order.
                    var index = styleManager.LayerStyles.IndexOf(styleWithName);
                    // A clone of the layer's style is stored here, not the layer's own object.
                    styleManager.LayerStyles[index] = layer.LayerStyle.Clone();
                }
            }
            else // Add new Style
            {
                if (MessageBox.Show(string.Format(Resources.DlgFastGridDataProperties_AddStyleLib_Click_1, layer.LayerStyle.Name), Resources.DlgFastGridDataProperties_kryptonButton3_Click_Layer_Style, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var libraryStyle = layer.LayerStyle.Clone();
                    // layerStyleBindingSourceAll holds a filtered copy of the library list, so the
                    // new clone is added to both lists.
                    layerStyleBindingSourceAll.Add(libraryStyle);
                    styleManager.LayerStyles.Add(libraryStyle);
                    // Resetting the bindings refreshes the library combo so the new entry appears.
                    layerStyleBindingSourceAll.ResetBindings(false);
                }
            }
        }

        private void DlgLayerStyleProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Assigning the property to itself runs its setter once more with the current style
            // when the dialog closes.
            layer.LayerStyle = layer.LayerStyle;
        }
    }
}
