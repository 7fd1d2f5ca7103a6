/*
 * Builds a list of default trapezoidal cross-sections keyed by Strahler order, and applies it to
 * the network of a chosen FastNetworkLayer. crossSectionList is the shared state. A binding source
 * shows it in a read-only grid, and that source's CurrentChanged event drives the cross-section
 * editor and the Remove button. Add and Remove change the list in place and refresh the binding,
 * while Load swaps in a deserialized list and rebinds it. Save and Load keep the list in an XML
 * file. The apply button passes the list to DrainageNetworkHandler.FillSectionsWithGivenValues and
 * saves the network only when that call returns no error text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using CalviNor.GIS.LayerManager;
using MOHID.Studio.UI.Properties;
using SharpMap.Layers;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Controls;

namespace MOHID.Studio.UI.Tools
{
    public partial class DlgDefaultCrossSections : GenericMapToolWindow
    {
        /// <summary>
        /// Load fills these from resources, and the help title is the window's TabText.
        /// </summary>
        private string helpText, helpTextTitle; private System.Drawing.Image helpImage; // help of the tool (older GenericMapToolWindow fields)
        /// <summary>
        /// Feeds the layer combo. Load replaces the designer's type-only DataSource with the
        /// FastNetworkLayer layers, and its Current is the layer the apply button works on.
        /// </summary>
        private BindingSource presistableLayerBindingSource;
        private CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private CollapsingHeaderGroup kryptonHeaderGroup2;
        /// <summary>
        /// Connects crossSectionList to the grid. Its Current decides which entry the editor shows
        /// and whether Remove is enabled.
        /// </summary>
        private BindingSource strahlerOrderCrossSectionBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView strahlerOrderCrossSectionKryptonDataGridView;
        private CalviNor.Shared.UI.UCCrossSection ucCrossSection1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonLoad;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSave;
        private CollapsingHeaderGroup kryptonHeaderGroup3;
        /// <summary>
        /// Gives the Strahler order for Add. The designer sets both its minimum and its starting
        /// value to 1.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        /// <summary>
        /// This box and the other two dimension boxes are parsed by NumberConverter.ConvertToDouble
        /// only when Add is clicked; their text is not checked before that.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox bottomWidthKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox heightKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox topWidthKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRemove;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private SaveFileDialog saveFileDialog2;
        private CollapsingHeaderGroup kryptonHeaderGroup4;
        /// <summary>
        /// Apply button. InitializeComponent wires its Click to kryptonButton2_Click.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;

        public override string ValidateWindow()
        {
            // The tool needs at least one FastNetworkLayer to work on. A non-empty return is the
            // message to show; an empty string means the window can open.
            if (base.LayerManager.GetLayerByType(typeof(FastNetworkLayer)).Count == 0)
                return Resources.DlgDefaultCrossSections_ValidateWindow_1;
            else
                return "";
        }

        /// <summary>
        /// Starts empty and keeps insertion order. Save writes it, Load replaces it, and apply
        /// passes it to FillSectionsWithGivenValues. Add keeps each Strahler order to at most one
        /// entry.
        /// </summary>
        private List<StrahlerOrderCrossSection> crossSectionList = new List<StrahlerOrderCrossSection>();
        PresistableLayer presistableLayer = null;
        /// <summary>
        /// Container the designer passes to both binding sources; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. InitializeComponent wires DlgDefaultCrossSections_Load, and
        /// all binding to layers and to the list waits for that event.
        /// </summary>
        public DlgDefaultCrossSections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the list is bound before the CurrentChanged handler is attached, and
        /// only then is the handler run once by hand.
        /// </summary>
        private void DlgDefaultCrossSections_Load(object sender, EventArgs e)
        {
            helpText = Resources.DlgDefaultCrossSections_DlgDefaultCrossSections_Load_1;
            helpImage = Resources.CreateCrossSections;
            helpTextTitle = TabText;

            // The combo lists only these layers. If there are none, Current stays null and the
            // apply button does nothing unless editMode is set.
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastNetworkLayer));

            // The designer sets AllowSectionTypeChange to true, and this line overrides it. Every
            // entry added here is trapezoidal, so the editor is kept from changing the section
            // type.
            ucCrossSection1.AllowSectionTypeChange = false;

            // The binding source holds this exact list instance, so Add and Remove change
            // crossSectionList in place and then call ResetBindings so the grid shows the new
            // contents. Load swaps in a new list, so it must set DataSource again.
            strahlerOrderCrossSectionBindingSource.DataSource = crossSectionList;
            strahlerOrderCrossSectionBindingSource.CurrentChanged += new EventHandler(strahlerOrderCrossSectionBindingSource_CurrentChanged);
            // Called once by hand because CurrentChanged does not fire for the list that is
            // already bound. This puts the editor and the Remove button in step with the starting
            // empty list: no cross-section shown, Remove disabled.
            strahlerOrderCrossSectionBindingSource_CurrentChanged(null, null);

        }

        /// <summary>
        /// Runs after every change of selection or binding, and keeps two rules: the editor shows
        /// the selected entry's cross-section, and Remove is enabled only while an entry is
        /// selected.
        /// </summary>
        private void strahlerOrderCrossSectionBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (strahlerOrderCrossSectionBindingSource.Current == null)
            {
                ucCrossSection1.CrossSection = null;
                kryptonButtonRemove.Enabled = false;
            }
            else
            {
                // The editor is given the entry's own CrossSection object, not a copy.
                ucCrossSection1.CrossSection = (strahlerOrderCrossSectionBindingSource.Current as StrahlerOrderCrossSection).CrossSection;
                kryptonButtonRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Builds one trapezoidal entry from the input boxes. For example, order 3 with top 10,
        /// bottom 4 and height 2 adds (3, trapezoid 10/4/2, terrain 0) at the end of the list. If
        /// order 3 is already listed, a warning is shown and the list stays unchanged.
        /// </summary>
        private void kryptonButtonAdd_Click(object sender, EventArgs e)
        {
            CrossSection crossSection;

            crossSection = new CrossSection();

            crossSection.TopWidth = NumberConverter.ConvertToDouble(topWidthKryptonTextBox.Text);
            crossSection.BottomWidth = NumberConverter.ConvertToDouble(bottomWidthKryptonTextBox.Text);
            crossSection.Height = NumberConverter.ConvertToDouble(heightKryptonTextBox.Text);
            crossSection.SectionType = CrossSection.CrossSectionTypes.Trapezoidal;
            // New defaults get a terrain level of zero.
            crossSection.TerrainLevel = 0;

            // The numeric box has a minimum of 1, so orders start at 1. Convert.ToInt32 rounds any
            // fractional value to the nearest integer.
            int newOrder = Convert.ToInt32(kryptonNumericUpDown1.Value);

            // A Strahler order may appear at most once in the list. The check uses Count() == 1
            // rather than Any(), so it relies on that rule already holding: a loaded file with two
            // entries of one order would not block a third.
            if (crossSectionList.Where(xs => xs.StrahlerOrder == newOrder).Count() == 1)
            {
                MessageBox.Show(string.Format(Resources.DlgDefaultCrossSections_kryptonButtonAdd_Click_A_Cross_Section_with_the_Strahler_Order__0__is_already_in_the_list, newOrder.ToString()), Resources.DlgDefaultCrossSections_kryptonButtonAdd_Click_Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Appended, so the grid shows entries in the order they were added, not sorted by
                // Strahler order.
                crossSectionList.Add(new StrahlerOrderCrossSection(newOrder, crossSection));
                // Passing false tells the grid that only the items changed, not the shape of the
                // entries, so the existing columns are kept.
                strahlerOrderCrossSectionBindingSource.ResetBindings(false);
            }                
        }

        /// <summary>
        /// Writes the whole list, including any empty list, to the chosen file as XML. Success and
        /// failure are each reported in a message box.
        /// </summary>
        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            // Save and Load both start in the templates folder, so a file saved here is where the
            // Load dialog opens.
            saveFileDialog1.InitialDirectory = ConfigurationBase.ApplicationTemplatesFolder;
            saveFileDialog1.FileName = "CrossSectionDefinitions.xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Uses the runtime type of the list, which is List<StrahlerOrderCrossSection>.
                    // That is the same type Load passes to XmlSerializer, so a saved file can be
                    // read back.
                    XmlSerializer x = new XmlSerializer(crossSectionList.GetType());
                    // File.CreateText overwrites an existing file. If Serialize throws, the writer
                    // is never closed, and the error box is the only sign of failure.
                    var t = File.CreateText(saveFileDialog1.FileName);
                    x.Serialize(t, crossSectionList);
                    t.Flush();
                    t.Close();
                    MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButtonSave_Click_File_saved_, Resources.DlgDefaultCrossSections_kryptonButtonSave_Click_Saving_Cross_Sections, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButtonSave_Click_Error_saving_file_, Resources.DlgDefaultCrossSections_kryptonButtonSave_Click_Saving_Cross_Sections, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads a list saved by Save and replaces crossSectionList with it. Entries from the file
        /// are not checked for repeated Strahler orders.
        /// </summary>
        private void kryptonButtonLoad_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = ConfigurationBase.ApplicationTemplatesFolder;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Matches the runtime type Save serializes, so a file Save writes can be read
                    // back here.
                    XmlSerializer x = new XmlSerializer(typeof(List<StrahlerOrderCrossSection>));
                    var t = File.OpenText(openFileDialog1.FileName);
                    // Replaces the list only if deserialization succeeds. Any exception leaves an
                    // empty list instead, so a failed load also drops whatever was in the grid
                    // before.
                    crossSectionList = (List<StrahlerOrderCrossSection>)x.Deserialize(t);
                    t.Close();
                    MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButtonLoad_Click_File_loaded_, Resources.DlgDefaultCrossSections_kryptonButtonLoad_Click_Loading_Cross_Sections, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButtonLoad_Click_Error_loading_file_, Resources.DlgDefaultCrossSections_kryptonButtonLoad_Click_Loading_Cross_Sections, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    crossSectionList = new List<StrahlerOrderCrossSection>();
                }

                // Rebinding is needed here because crossSectionList now points to a different
                // object than the one bound in Load.
                strahlerOrderCrossSectionBindingSource.DataSource = crossSectionList;
            }
        }

        /// <summary>
        /// The question uses Yes, No and Cancel, and only Yes removes anything. No and Cancel both
        /// leave the list as it is.
        /// </summary>
        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButtonRemove_Click_Remove_selected_cross_section, Resources.DlgDefaultCrossSections_kryptonButtonRemove_Click_Remove_cross_section, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Remove can only be enabled while Current is not null, because CurrentChanged
                // keeps the button in step with the selection.
                StrahlerOrderCrossSection current = strahlerOrderCrossSectionBindingSource.Current as StrahlerOrderCrossSection;
                crossSectionList.Remove(current);
                // Refreshes the grid from the changed list, just as Add does.
                strahlerOrderCrossSectionBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Wired to kryptonButton1 in InitializeComponent. It applies the per-order cross-sections
        /// to the network of the chosen layer. The network is saved only when
        /// FillSectionsWithGivenValues returns null or an empty string; otherwise nothing is saved
        /// and the returned text is shown.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // When editMode is set, AssignToPickedNodes runs instead, and the selected layer and
            // crossSectionList are not used here.
            if (editMode)
                AssignToPickedNodes();
            else if (presistableLayerBindingSource.Current != null)
            {
                PresistableLayer pl = presistableLayerBindingSource.Current as PresistableLayer;
                // The combo only lists layers of type FastNetworkLayer, because Load binds it to
                // exactly those. That is why this cast is expected to succeed.
                Network network = (pl.Layer as FastNetworkLayer).Network;
                // Fills the network's sections from the per-order list. The returned text is
                // treated as an error report, and null or empty means success.
                string errors = DrainageNetworkHandler.FillSectionsWithGivenValues(network, crossSectionList);
                if (string.IsNullOrEmpty(errors))
                {
                    // Reached only when no errors came back, so a partly failed fill is never
                    // saved.
                    network.Save();
                    MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButton2_Click_File_Saved_, Resources.DlgDefaultCrossSections_kryptonButton2_Click_Default_Cross_Sections, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The window closes only after a successful save, so after errors the user can
                    // edit the list and try again.
                    this.Close();
                }
                else
                {
                    // The returned errors are appended to a fixed resource prefix, and the window
                    // stays open.
                    MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButton2_Click_ + errors, Resources.DlgDefaultCrossSections_kryptonButton2_Click_Default_Cross_Sections, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components, including both binding sources. The base class
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires all Click handlers and the Load event. The grid is read-only
        /// and does not let users add or delete rows, so the list changes only through the Add,
        /// Remove and Load buttons. Its two columns bind to StrahlerOrder and CrossSection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDefaultCrossSections));
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButtonRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButtonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.bottomWidthKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.heightKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.topWidthKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButtonLoad = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.strahlerOrderCrossSectionKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewTextBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.strahlerOrderCrossSectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ucCrossSection1 = new CalviNor.Shared.UI.UCCrossSection();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.kryptonHeaderGroup4 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).BeginInit();
            this.kryptonPanelToolDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.strahlerOrderCrossSectionKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strahlerOrderCrossSectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
            // 
            // 
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.ucCrossSection1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            // 
            // kryptonPanelToolDescription
            // 
            resources.ApplyResources(this.kryptonPanelToolDescription, "kryptonPanelToolDescription");
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding5;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonRemove);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonLoad);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonSave);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.strahlerOrderCrossSectionKryptonDataGridView);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonButtonRemove
            // 
            resources.ApplyResources(this.kryptonButtonRemove, "kryptonButtonRemove");
            this.kryptonButtonRemove.Name = "kryptonButtonRemove";
            this.kryptonButtonRemove.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_remove;
            this.kryptonButtonRemove.Values.Text = resources.GetString("kryptonButtonRemove.Values.Text");
            this.kryptonButtonRemove.Click += new System.EventHandler(this.kryptonButtonRemove_Click);
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonAdd);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonNumericUpDown1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.bottomWidthKryptonTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.heightKryptonTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.topWidthKryptonTextBox);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonButtonAdd
            // 
            resources.ApplyResources(this.kryptonButtonAdd, "kryptonButtonAdd");
            this.kryptonButtonAdd.Name = "kryptonButtonAdd";
            this.kryptonButtonAdd.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_add;
            this.kryptonButtonAdd.Values.Text = resources.GetString("kryptonButtonAdd.Values.Text");
            this.kryptonButtonAdd.Click += new System.EventHandler(this.kryptonButtonAdd_Click);
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonNumericUpDown1
            // 
            resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
            this.kryptonNumericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
            this.kryptonNumericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bottomWidthKryptonTextBox
            // 
            resources.ApplyResources(this.bottomWidthKryptonTextBox, "bottomWidthKryptonTextBox");
            this.bottomWidthKryptonTextBox.Name = "bottomWidthKryptonTextBox";
            // 
            // heightKryptonTextBox
            // 
            resources.ApplyResources(this.heightKryptonTextBox, "heightKryptonTextBox");
            this.heightKryptonTextBox.Name = "heightKryptonTextBox";
            // 
            // topWidthKryptonTextBox
            // 
            resources.ApplyResources(this.topWidthKryptonTextBox, "topWidthKryptonTextBox");
            this.topWidthKryptonTextBox.Name = "topWidthKryptonTextBox";
            // 
            // kryptonButtonLoad
            // 
            resources.ApplyResources(this.kryptonButtonLoad, "kryptonButtonLoad");
            this.kryptonButtonLoad.Name = "kryptonButtonLoad";
            this.kryptonButtonLoad.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_browse;
            this.kryptonButtonLoad.Values.Text = resources.GetString("kryptonButtonLoad.Values.Text");
            this.kryptonButtonLoad.Click += new System.EventHandler(this.kryptonButtonLoad_Click);
            // 
            // kryptonButtonSave
            // 
            resources.ApplyResources(this.kryptonButtonSave, "kryptonButtonSave");
            this.kryptonButtonSave.Name = "kryptonButtonSave";
            this.kryptonButtonSave.Values.Image = global::MOHID.Studio.UI.Properties.Resources.btn_save;
            this.kryptonButtonSave.Values.Text = resources.GetString("kryptonButtonSave.Values.Text");
            this.kryptonButtonSave.Click += new System.EventHandler(this.kryptonButtonSave_Click);
            // 
            // strahlerOrderCrossSectionKryptonDataGridView
            // 
            this.strahlerOrderCrossSectionKryptonDataGridView.AllowUserToAddRows = false;
            this.strahlerOrderCrossSectionKryptonDataGridView.AllowUserToDeleteRows = false;
            this.strahlerOrderCrossSectionKryptonDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.strahlerOrderCrossSectionKryptonDataGridView, "strahlerOrderCrossSectionKryptonDataGridView");
            this.strahlerOrderCrossSectionKryptonDataGridView.AutoGenerateColumns = false;
            this.strahlerOrderCrossSectionKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.strahlerOrderCrossSectionKryptonDataGridView.DataSource = this.strahlerOrderCrossSectionBindingSource;
            this.strahlerOrderCrossSectionKryptonDataGridView.MultiSelect = false;
            this.strahlerOrderCrossSectionKryptonDataGridView.Name = "strahlerOrderCrossSectionKryptonDataGridView";
            this.strahlerOrderCrossSectionKryptonDataGridView.ReadOnly = true;
            this.strahlerOrderCrossSectionKryptonDataGridView.RowHeadersVisible = false;
            this.strahlerOrderCrossSectionKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.strahlerOrderCrossSectionKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "StrahlerOrder";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "CrossSection";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // strahlerOrderCrossSectionBindingSource
            // 
            this.strahlerOrderCrossSectionBindingSource.DataSource = typeof(CalviNor.Shared.Domain.StrahlerOrderCrossSection);
            // 
            // ucCrossSection1
            // 
            this.ucCrossSection1.AllowSectionTypeChange = true;
            resources.ApplyResources(this.ucCrossSection1, "ucCrossSection1");
            this.ucCrossSection1.CollapseDirection = CalviNor.Generic.UI.Controls.UCCollapsingPanel.CollapseDirections.Right;
            this.ucCrossSection1.CrossSection = null;
            this.ucCrossSection1.Name = "ucCrossSection1";
            this.ucCrossSection1.UncollapsedHeight = 303;
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog2
            // 
            resources.ApplyResources(this.saveFileDialog2, "saveFileDialog2");
            // 
            // kryptonHeaderGroup4
            // 
            resources.ApplyResources(this.kryptonHeaderGroup4, "kryptonHeaderGroup4");
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.InitialStateCollapsed = false;
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::MOHID.Studio.UI.Properties.Resources.disk_blue;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // DlgDefaultCrossSections
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgDefaultCrossSections";
            this.Load += new System.EventHandler(this.DlgDefaultCrossSections_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).EndInit();
            this.kryptonPanelToolDescription.ResumeLayout(false);
            this.kryptonPanelToolDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.strahlerOrderCrossSectionKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strahlerOrderCrossSectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
