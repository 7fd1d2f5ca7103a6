/*
 * Builds a docked 3D VTK window from map layers the user picks in this tool panel. On load, three
 * binding sources are filled with layers: grid layers for the bottom, and animation layers for the
 * surface and volume. A shared configuration object is bound to the check boxes and the distortion
 * text box. The run button starts createWindowTask on a pool thread, which reads that object and
 * each source's Current item and adds up to three actors to a new Window3D's object manager. The
 * window is then shown, or disposed if the run was cancelled, and its closing handler frees the
 * VTK control.
 */
using System;
using System.Windows.Forms;
using SharpMap.Layers;

using CalviNor.GIS.LayerManager;

using PT.FrameworkIntegration.UI;

using CalviNor.VTK.Business;

using Kitware.VTK;
using System.Threading.Tasks;
using System.Threading;

using CalviNor.Utils;

namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// Holds both the hand-written handlers and the designer setup; all state shared between the UI
    /// thread and the build task sits in config and the binding sources.
    /// </summary>
    public class DlgVisualization3D : MOHID.Studio.UI.Tools.GenericMapToolWindow

    {

        /// <summary>
        /// The one configuration instance for this panel's lifetime: the designer bindings write
        /// UseColor, ShowBottom, ShowSurface, ShowVolume and Distortion into it, and
        /// createWindowTask reads them. Values carry over from one build to the next.
        /// </summary>
        Configuration3DView config = new Configuration3DView();

        #region Constructors

        /// <summary>
        /// Only builds the controls; the binding sources get their layer lists in the Load handler,
        /// not here.
        /// </summary>
        public DlgVisualization3D()
        {
            InitializeComponent();
        }

        #endregion

        #region Controls Events

        private void DlgVisualization3d_Load(object sender, EventArgs e)
        {
            this.presistableLayerBindingSourceColor.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            // Surface and volume get the same animation-layer query in two separate sources, so
            // both combo boxes list the same layers but keep their own Current position.
            this.presistableLayerBindingSourceHDF.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Animation);
            this.presistableLayerBindingSourceHDFVolume.DataSource = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Animation);

            // With no grid layers there is nothing to pick as bottom, so the bottom option is
            // forced off and its group and the build button are disabled.
            if (presistableLayerBindingSourceColor.Count == 0)
            {
                config.ShowBottom = false;
                kryptonHeaderGroup1.Enabled = false;
            }
            else
            {
                config.ShowBottom = true;
                this.kryptonCheckRenderBottom.Checked = true;
            }

            // Bound after ShowBottom is set so the check boxes show the config values from the
            // start.
            this.configuration3DViewBindingSource.DataSource = config;

            // The run button follows the bottom group's state, so with no grid layers no build can
            // be started even if animation layers exist.
            this.kryptonButtonDoCut.Enabled = kryptonHeaderGroup1.Enabled;

        }

        #region Background task
        /// <summary>
        /// One button both starts and cancels; the first press disables the option groups, runs the
        /// build in the background and awaits it, and a second press during the await takes the
        /// cancel branch.
        /// </summary>
        private async void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (runningBackgroundTask)
            {
                // While a build runs the same button acts as cancel; this branch only signals the
                // token and resets the label, and the awaiting call restores the rest when the
                // build returns.
                cts.Cancel();
                kryptonLabel5.Text = "Press to create 3D window ->";
                kryptonButtonDoCut.Values.Image = Properties.Resources.Execute;


            }
            else
            {
                kryptonHeaderGroup1.Enabled = false;
                kryptonHeaderGroup4.Enabled = false;
                this.kryptonLabel5.Text = "Press to cancel ->";
                this.kryptonButtonDoCut.Values.Image = Properties.Resources.Cancel3;

                StartProgress(100);
                // The handler is added on every build start and never removed, so repeated builds
                // add one more subscription each time.
                progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

                //create window3d to add actors
                Window3D window3D = new Window3D();

                //change properties to display window3D in DotNET
                window3D.CloseButton = true;
                window3D.CloseButtonVisible = true;
                window3D.HideOnClose = false;

                // The build runs on a pool thread, so createWindowTask must not touch controls; it
                // reads binding sources and config directly. Anything thrown there surfaces here
                // when awaited; the restore steps below still run.
                try
                {
                // Actors are added to the window's object manager off the UI thread, before the
                // window is docked or shown.
                await Task.Factory.StartNew(() => createWindowTask(window3D.VtkObjectManager, progressIndicator, cts.Token));

                // Cancellation is only checked after the whole build finishes; createWindowTask
                // never reads the token, so a cancelled build still runs to the end before its
                // window is discarded.
                if (!cts.IsCancellationRequested)
                {
                    // The window is docked into this tool's DockPanel only once its manager holds
                    // every actor the build added.
                    window3D.Show(this.DockPanel);
                    window3D.RefreshActores(true);

                    // Subscribed only after Show, so a window discarded on cancel never reaches
                    // window3d_Closing.
                    window3D.FormClosing += window3d_Closing;
                }
                else
                {
                    // The VTK control is disposed before the window so its native resources are
                    // released even though the window was never shown.
                    window3D.VtkControl.Dispose();
                    window3D.Dispose();
                }
                }
                finally
                {
                // These restore steps run on both paths so the button goes back to its start state
                // after success or cancel.
                kryptonLabel5.Text = "Press to create 3D window ->";
                kryptonButtonDoCut.Values.Image = Properties.Resources.Execute;
                kryptonHeaderGroup1.Enabled = true;
                kryptonHeaderGroup4.Enabled = true;
                EndProgress();
                }

            }

        }

        /// <summary>
        /// Adds up to three actors in a fixed order: bottom grid, surface animation, volume
        /// animation, each only if its option is set in config.
        /// </summary>
        private void createWindowTask(VtkObjectManager vtkObjectManager,IProgress<Tuple<int,string>> progress, CancellationToken cts)
        {
            #region Add Bottom
            // The direct casts assume the grid source holds a PresistableLayer wrapping a
            // FastGridDataLayer; Load leaves ShowBottom false when that source is empty.
            if (config.ShowBottom)
            {
                
                FastGridDataLayer bottom = (FastGridDataLayer)((PresistableLayer)presistableLayerBindingSourceColor.Current).Layer;

                // A local copy is scaled, so config.Distortion keeps the user's value for later
                // builds.
                double distortion = config.Distortion;

                if (bottom.GridData.Grid.GeographicCoordinates)
                {
                    // Geographic grids have degree coordinates while depth stays in metres, so the
                    // exaggeration is scaled down by 100,000; a distortion of 50 becomes 0.0005.
                    distortion = distortion / (100.0 * 1000);
                }

                
                // When UseColor is off the table stays null and is passed as null to the actor
                // factory.
                vtkLookupTable clt = null;

                if (config.UseColor)
                {
                    clt = VtkObjectFactory.CreateLookupTableFromStyle(bottom.LayerStyle);
                }


                VisibleActor visibleActor = new VisibleActor() { Name = bottom.LayerName, Enabled = true, TimeBasedActor = false };
                // Static actor: one grid built once with the bottom style's lookup table only when
                // colouring is on, otherwise with no table.
                visibleActor.SetSingleActor(VtkObjectFactory.CreateActorFromGridDataWithZ(bottom.GridData, clt, distortion, 5));
                vtkObjectManager.AddActor(visibleActor);


            }
            #endregion

            #region Add surface 
            // Both type tests must pass: an empty source gives a null Current and a non-animation
            // layer fails the second test, and either way the surface is skipped with no error.
            if (config.ShowSurface && presistableLayerBindingSourceHDF.Current is PresistableLayer
                && ((PresistableLayer)presistableLayerBindingSourceHDF.Current).Layer is HDFGridDataAnimation)
            {
                // Current is the item selected in the surface combo box; the cast yields null if
                // the layer is not an HDFGridDataAnimation.
                HDFGridDataAnimation surface = ((presistableLayerBindingSourceHDF.Current as PresistableLayer).Layer as HDFGridDataAnimation);

                VisibleActor visibleActor = new VisibleActor() { Name = surface.LayerName, Enabled = true, TimeBasedActor=true };

                // One VTK actor per time step, keyed by the layer's instant, so the 3D view can
                // switch actors as time changes. Every layer must have an Instant value or Value
                // throws.
                foreach (FastGridDataLayer layer in surface.Layers)
                {
                    // Each time step gets its own lookup table built from that step's layer style.
                    vtkLookupTable clt = VtkObjectFactory.CreateLookupTableFromStyle(layer.LayerStyle);

                    double distortion = config.Distortion;

                    if (layer.GridData.Grid.GeographicCoordinates)
                    {
                        distortion = distortion / (100.0 * 1000.0);
                    }

                    // Surface and volume use double.MinValue where the bottom uses 5, and they
                    // always use a lookup table regardless of UseColor.
                    vtkActor actor = VtkObjectFactory.CreateActorFromGridDataWithZ(layer.GridData, clt,distortion, double.MinValue);
                    visibleActor.AddTimeBasedActor(actor, layer.Instant.Value);   
                    
                }

                vtkObjectManager.AddActor(visibleActor);

            }
            #endregion

            #region Add volume
            // Same guard as the surface: a null Current or a non-animation layer skips the volume.
            if (config.ShowVolume && presistableLayerBindingSourceHDFVolume.Current is PresistableLayer
                && ((PresistableLayer)presistableLayerBindingSourceHDFVolume.Current).Layer is HDFGridDataAnimation)
            {
                HDFGridDataAnimation volume = ((presistableLayerBindingSourceHDFVolume.Current as PresistableLayer).Layer as HDFGridDataAnimation);

                VisibleActor visibleActor = new VisibleActor() { Name = volume.LayerName, Enabled = true, TimeBasedActor = true };

                // Same per-step loop as the surface: one table and one scaled distortion per
                // layer, each actor keyed by the layer's Instant.
                foreach (FastGridDataLayer layer in volume.Layers)
                {
                    vtkLookupTable clt = VtkObjectFactory.CreateLookupTableFromStyle(layer.LayerStyle);

                    double distortion = config.Distortion;

                    if (layer.GridData.Grid.GeographicCoordinates)
                    {
                        distortion = distortion / (100.0 * 1000.0);
                    }
      
                    // Volume actors are read from the animation's file by layer name rather than
                    // from the in-memory grid alone.
                    vtkActor actor = VtkObjectFactory.CreateVolumeActor(volume.FileName, layer.LayerName, volume.UseLatLon, layer.GridData, clt, distortion, double.MinValue);
                    visibleActor.AddTimeBasedActor(actor, layer.Instant.Value);

                }

                // The volume is added last, after the bottom and surface actors.
                vtkObjectManager.AddActor(visibleActor);

            }
            #endregion
        }


        #endregion

        /// <summary>
        /// Clears actors and frees the VTK control before the window closes, since the window is
        /// not kept for reuse.
        /// </summary>
        private void window3d_Closing(object sender, FormClosingEventArgs e)
        {
            // This handler is only attached to Window3D instances, so the cast yields a window
            // here.
            Window3D window = sender as Window3D;
            window.VtkControl.RemoveAllActor();
            window.VtkControl.Dispose();
        }

        /// <summary>
        /// Passes each progress report from the build on unchanged to ReportProgressUpdate.
        /// </summary>
        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            this.ReportProgressUpdate(value);
        }



        #region Window 3D visualization configurations

        /// <summary>
        /// Wired to the bottom check box but empty; the data binding alone carries the checked
        /// state into config.ShowBottom.
        /// </summary>
        private void kryptonCheckBoxColor_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        #endregion

        #endregion

        #region Plugin Methods (Is called on click on the menu)
        /// <summary>
        /// Returns an empty string on every call; nothing is checked.
        /// </summary>
        public override string ValidateWindow()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Wired to this form's FormClosing event but empty, so nothing extra happens when the
        /// panel closes.
        /// </summary>
        private void DlgVerticalCut_v2_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        #region Extra

        #region Designer

        /// <summary>
        /// Container that owns the binding sources created with it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the container also disposes the binding sources it owns, then the base class
        /// disposes its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgVisualization3D));
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonCheckBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.configuration3DViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckRenderBottom = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceColor = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceHDF = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonDoCut = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonComboBox2 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceHDFVolume = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckBox3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.configuration3DViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDFVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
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
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Linear;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckRenderBottom);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonCheckBox2
            // 
            this.kryptonCheckBox2.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.configuration3DViewBindingSource, "UseColor", true));
            this.kryptonCheckBox2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
            resources.ApplyResources(this.kryptonCheckBox2, "kryptonCheckBox2");
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Values.Text = resources.GetString("kryptonCheckBox2.Values.Text");
            // 
            // configuration3DViewBindingSource
            // 
            this.configuration3DViewBindingSource.DataSource = typeof(Configuration3DView);
            // 
            // kryptonCheckRenderBottom
            // 
            this.kryptonCheckRenderBottom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.configuration3DViewBindingSource, "ShowBottom", true));
            this.kryptonCheckRenderBottom.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
            resources.ApplyResources(this.kryptonCheckRenderBottom, "kryptonCheckRenderBottom");
            this.kryptonCheckRenderBottom.Name = "kryptonCheckRenderBottom";
            this.kryptonCheckRenderBottom.Values.Text = resources.GetString("kryptonCheckRenderBottom.Values.Text");
            this.kryptonCheckRenderBottom.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxColor_CheckedChanged);
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSourceColor;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceColor
            // 
            this.presistableLayerBindingSourceColor.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonTextBox3
            // 
            this.kryptonTextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configuration3DViewBindingSource, "Distortion", true));
            resources.ApplyResources(this.kryptonTextBox3, "kryptonTextBox3");
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonHeaderGroup4
            // 
            resources.ApplyResources(this.kryptonHeaderGroup4, "kryptonHeaderGroup4");
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonCheckBox1);
            resources.ApplyResources(this.kryptonHeaderGroup4.Panel, "kryptonHeaderGroup4.Panel");
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
            // 
            // kryptonComboBox1
            // 
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.DataSource = this.presistableLayerBindingSourceHDF;
            this.kryptonComboBox1.DisplayMember = "LayerName";
            this.kryptonComboBox1.DropDownWidth = 234;
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceHDF
            // 
            this.presistableLayerBindingSourceHDF.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.configuration3DViewBindingSource, "ShowSurface", true));
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonDoCut);
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonButtonDoCut
            // 
            resources.ApplyResources(this.kryptonButtonDoCut, "kryptonButtonDoCut");
            this.kryptonButtonDoCut.Name = "kryptonButtonDoCut";
            this.kryptonButtonDoCut.Values.Image = CalviNor.Plugins.Tools.Visualization.Properties.Resources.Execute;
            this.kryptonButtonDoCut.Values.Text = resources.GetString("kryptonButtonDoCut.Values.Text");
            this.kryptonButtonDoCut.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBox2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckBox3);
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonComboBox2
            // 
            resources.ApplyResources(this.kryptonComboBox2, "kryptonComboBox2");
            this.kryptonComboBox2.DataSource = this.presistableLayerBindingSourceHDFVolume;
            this.kryptonComboBox2.DisplayMember = "LayerName";
            this.kryptonComboBox2.DropDownWidth = 234;
            this.kryptonComboBox2.Name = "kryptonComboBox2";
            this.kryptonComboBox2.ValueMember = "LayerName";
            // 
            // presistableLayerBindingSourceHDFVolume
            // 
            this.presistableLayerBindingSourceHDFVolume.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonCheckBox3
            // 
            this.kryptonCheckBox3.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.configuration3DViewBindingSource, "ShowVolume", true));
            this.kryptonCheckBox3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.Normal;
            resources.ApplyResources(this.kryptonCheckBox3, "kryptonCheckBox3");
            this.kryptonCheckBox3.Name = "kryptonCheckBox3";
            this.kryptonCheckBox3.Values.Text = resources.GetString("kryptonCheckBox3.Values.Text");
            // 
            // DlgVisualization3D
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "DlgVisualization3D";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgVerticalCut_v2_FormClosing);
            this.Load += new System.EventHandler(this.DlgVisualization3d_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.configuration3DViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceHDFVolume)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion



        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        /// <summary>
        /// Grid layers for the bottom; its Current item, chosen in the combo box, is the layer
        /// createWindowTask renders.
        /// </summary>
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceColor;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        /// <summary>
        /// Shows the Execute image when idle and the Cancel3 image while a build runs.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonDoCut;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckRenderBottom;

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        /// <summary>
        /// Bound to config.Distortion, the vertical exaggeration the build scales down for
        /// geographic grids.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox2;
        /// <summary>
        /// Holds only the Configuration3DView type until Load sets config as its data source.
        /// </summary>
        private System.Windows.Forms.BindingSource configuration3DViewBindingSource;
        /// <summary>
        /// Animation layers for the surface; its Current item is the one createWindowTask renders.
        /// </summary>
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceHDF;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox3;

        /// <summary>
        /// Animation layers for the volume, filled by the same query as the surface source but with
        /// its own Current item.
        /// </summary>
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceHDFVolume;
    }
}
