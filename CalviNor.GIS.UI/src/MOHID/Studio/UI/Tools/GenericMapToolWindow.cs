/*
 * Base class for docked map tool windows, with at most one open at a time. ShowToolWindow gives a
 * new tool the layer manager, map control, dock panel, explorer window and a new style manager. It
 * then asks ValidateWindow whether the tool can run, and either docks it or disposes it and shows
 * the reason. On Load the window subscribes its virtual map-event handlers and creates a temporary
 * geometry layer. On closing it unsubscribes, switches any drawing tool back to Pan and removes
 * that layer. The progress helpers show and hide the progress bar and label, and StartProgress
 * creates a new cancellation source and progress reporter each time it runs.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Studio.API;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using Properties = CalviNor.GIS.UI.Properties;

namespace MOHID.Studio.UI.Tools
{
	public class GenericMapToolWindow : CollapsablePanelToolWindow
	{
		/// <summary>
		/// Holds the one open tool. ShowToolWindow sets it and FormClosed clears it; while it is
		/// non-null, ShowToolWindow refuses any other tool.
		/// </summary>
		public static GenericMapToolWindow CurrentToolWindow = null;
		/// <summary>
		/// Scratch layer created on Load unless a subclass has already set one. It is removed on
		/// closing only while TemporaryLayer is true.
		/// </summary>
		protected PresistableLayer geoTempLayer;
		protected SharpMap.Forms.MapBox.Tools previousTool;
		/// <summary>
		/// This field and progressIndicator are replaced on every StartProgress call; EndProgress
		/// clears only progressIndicator.
		/// </summary>
		protected System.Threading.CancellationTokenSource cts;
		protected System.Progress<System.Tuple<int, string>> progressIndicator;

		public LayerManager LayerManager { get; set; }

		public StyleManager StyleManager { get; set; }

		public WeifenLuo.WinFormsUI.Docking.DockPanel DockPanelMain { get; set; }

		public CalviNor.Studio.API.IExplorerWindowAPI ExplorerWindow { get; set; }

		/// <summary>
		/// Null until MapControl is set, so the Load and closing handlers need MapControl assigned
		/// before the form loads.
		/// </summary>
		public SharpMap.Forms.MapBox MapBox => MapControl != null ? MapControl.mapBox : null;

		public MapControl MapControl { get; set; }

		/// <summary>
		/// Fixed en-US culture, so number text formats the same whatever the user's locale is.
		/// </summary>
		protected System.Globalization.CultureInfo cultureInfoUS = new System.Globalization.CultureInfo("en-us");

		/// <summary>
		/// Set by StartProgress and cleared by EndProgress.
		/// </summary>
		protected bool runningBackgroundTask = false;

		private System.ComponentModel.IContainer components = null;

		protected ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainerBasePanel;

		protected ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelToolDescription;

		protected System.Windows.Forms.ProgressBar progressBarForTools;

		private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelShowHelp;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelProgress;

		public GenericMapToolWindow()
		{
			InitializeComponent();
			base.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
		}

		private void GenericMapToolWindow_Load(object sender, System.EventArgs e)
		{
			// In the designer no MapControl exists, so MapBox is null and nothing is wired.
			if (base.DesignMode == false)
			{
				// These handlers do nothing here; subclasses override them to react to drawn
				// geometries, query results and finished edits.
				MapBox.GeometryDefined += new SharpMap.Forms.MapBox.GeometryDefinedHandler(MapBox_GeometryDefined);
				MapBox.MapQueried += new SharpMap.Forms.MapBox.MapQueryHandler(MapBox_MapQueried);
				MapControl.GeometryEditionConcluded += new MapControl.GeometryEditionConcludedHandler(MapControl_GeometryEditionConcluded);
				// A layer a subclass created before Load is kept; only a missing one is built, in
				// the application temp folder.
				if (geoTempLayer == null)
				{
					geoTempLayer = LayerFactory.EmptyGeometryLayer(System.IO.Path.Combine(ConfigurationBase.ApplicationTempFolder, "TemporaryGeometryLayer.xml"), StyleManager);
					LayerManager.SetDefaultProjectionOnTemporaryLayer(geoTempLayer);
					geoTempLayer.TemporaryLayer = true;
				}
				if (LayerManager.MapInWebMercator)
					LayerManager.TransformMouseCoordinatesToWGS84 = true;
			}
		}

		protected virtual void MapControl_GeometryEditionConcluded(object o, GeometryEditionConcludedEventArgs eventArgs)
		{
		}

		/// <summary>
		/// Empty means the tool can run; any other text makes ShowToolWindow dispose the tool and
		/// show that text as a warning.
		/// </summary>
		public virtual string ValidateWindow() { return ""; }

		protected virtual void MapBox_MapQueried(SharpMap.Data.FeatureDataTable data)
		{
		}

		protected virtual void MapBox_GeometryDefined(GeoAPI.Geometries.IGeometry geometry)
		{
		}

		protected virtual void GenericMapToolWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Removing a new delegate works because delegates compare equal when their target and
			// method match.
			MapBox.GeometryDefined -= new SharpMap.Forms.MapBox.GeometryDefinedHandler(MapBox_GeometryDefined);
			MapBox.MapQueried -= new SharpMap.Forms.MapBox.MapQueryHandler(MapBox_MapQueried);
			MapControl.GeometryEditionConcluded -= new MapControl.GeometryEditionConcludedHandler(MapControl_GeometryEditionConcluded);
			// Only the three draw modes are reset, so the map is not left drawing once the tool
			// has gone; other active tools are kept.
			if ((MapBox.ActiveTool == SharpMap.Forms.MapBox.Tools.DrawLine)
				|| (MapBox.ActiveTool == SharpMap.Forms.MapBox.Tools.DrawPoint)
				|| (MapBox.ActiveTool == SharpMap.Forms.MapBox.Tools.DrawPolygon))
				MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
			if (geoTempLayer != null && geoTempLayer.TemporaryLayer)
				LayerManager.RemoveLayer(geoTempLayer, true, true);
		}

		/// <summary>
		/// Returns true only when the name is non-empty and its folder exists; the file itself may
		/// be absent. For "a.shp" the folder is "", Directory.Exists fails and the user is warned.
		/// A path that makes GetDirectoryName throw gives the same warning.
		/// </summary>
		protected bool checkIfOutputFileIsValid(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				System.Windows.Forms.MessageBox.Show(Properties.Resources.GenericMapToolWindow_checkIfOutputFileIsValid_1, Properties.Resources.GenericMapToolWindow_checkIfOutputFileIsValid_Missing_Filename, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return false;
			}
			else
			{
				try
				{
					string outputFolder = System.IO.Path.GetDirectoryName(fileName);
					if (!System.IO.Directory.Exists(outputFolder))
					{
						System.Windows.Forms.MessageBox.Show(Properties.Resources.GenericMapToolWindow_checkIfOutputFileIsValid_2, Properties.Resources.GenericMapToolWindow_checkIfOutputFileIsValid_Invalid_Filename, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						return false;
					}
					else
					{
						return true;
					}
				}
				catch (System.Exception)
				{
					System.Windows.Forms.MessageBox.Show(Properties.Resources.GenericMapToolWindow_checkIfOutputFileIsValid_2, Properties.Resources.GenericMapToolWindow_checkIfOutputFileIsValid_Invalid_Filename, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return false;
				}
			}
		}

		private void kryptonLinkLabelShowHelp_LinkClicked(object sender, System.EventArgs e)
		{
			// Help is looked up by the form's Name, which each subclass sets.
			WikiHelpRequestManager.Instance.RequestHelp(base.Name);
		}

		public static void ShowToolWindow(GenericMapToolWindow newTool, LayerManager layerManager, MapControl mapControl, WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelMain, IExplorerWindowAPI explorerWindow)
		{
			// Only one tool may be open, so a second request is refused and the user is told which
			// tool is open.
			if (CurrentToolWindow != null)
			{
				System.Windows.Forms.MessageBox.Show(Properties.Resources.GenericMapToolWindow_ShowToolWindow_1 + CurrentToolWindow.Text, Properties.Resources.GenericMapToolWindow_ShowToolWindow_Tool_Window_already_open, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			newTool.LayerManager = layerManager;
			newTool.MapControl = mapControl;
			newTool.DockPanelMain = dockPanelMain;
			newTool.ExplorerWindow = explorerWindow;
			// Each tool gets its own StyleManager holding four default styles; Load passes it to
			// the temporary layer.
			StyleManager sm = new StyleManager();
			sm.LayerStyles.Add(StyleFactory.GetDefaultGradientStyle());
			sm.LayerStyles.Add(StyleFactory.GetDefaultFecalColiformStyle());
			sm.LayerStyles.Add(StyleFactory.GetDefaultRainIntensityStyle());
			sm.LayerStyles.Add(StyleFactory.GetDefaultSoilMoistureStyle());
			newTool.StyleManager = sm;
			// Set before validation and Show, so a call made while this tool is loading is already
			// refused.
			CurrentToolWindow = newTool;
			// Clears CurrentToolWindow when the window is closed.
			newTool.FormClosed += newTool_FormClosed;
			string ret = newTool.ValidateWindow();
			if (string.IsNullOrEmpty(ret))
			{
				// A tool that closes itself while it loads (nothing to work on) is closed once it is docked:
				// DockPanelSuite fails on a content that goes away while it is being shown, and the docking area
				// then lays out no tool again.
				bool closeWhenShown = false;
				// Cancels any close attempted during Show and records it, so the close can be
				// repeated after docking.
				System.Windows.Forms.FormClosingEventHandler closeLater = (sender, e) => { e.Cancel = true; closeWhenShown = true; };
				newTool.FormClosing += closeLater;
				newTool.Show(dockPanelMain);
				// Detached right after Show, so closes made later by the user go through normally.
				newTool.FormClosing -= closeLater;
				if (closeWhenShown)
					newTool.Close();
			}
			else
			{
				// The tool was never shown, so FormClosed will not fire; the slot is cleared by
				// hand.
				newTool.Dispose();
				CurrentToolWindow = null;
				newTool_FormClosed(null, null);
				System.Windows.Forms.MessageBox.Show(ret, newTool.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

		private static void newTool_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			CurrentToolWindow = null;
		}

		/// <summary>
		/// Sets up a continuous bar from 0 to max, with the label at "0%". System.Progress captures
		/// the calling thread's synchronization context, so this should run on the UI thread.
		/// </summary>
		protected virtual void StartProgress(int max)
		{
			progressBarForTools.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			progressBarForTools.Maximum = max;
			progressBarForTools.Value = 0;
			kryptonLabelProgress.Text = "0%";
			progressBarForTools.Visible = true;
			kryptonLabelProgress.Visible = true;
			runningBackgroundTask = true;
			cts = new System.Threading.CancellationTokenSource();
			progressIndicator = new System.Progress<System.Tuple<int, string>>(ReportProgressUpdate);
		}

		protected virtual void ReportProgressUpdate(System.Tuple<int, string> update)
		{
			// Reports may come from worker threads; Invoke moves them to the UI thread before the
			// controls are touched.
			if (InvokeRequired)
			{
				Invoke((System.Windows.Forms.MethodInvoker) delegate() { ReportProgressUpdate(update); });
			}
			else
			{
				// Item1 sets both the bar value and the percent text; for example, (40, "…") shows
				// 40 and "40%". Item2 is not used here.
				SetProgessValue(update.Item1);
				kryptonLabelProgress.Text = update.Item1.ToString() + "%";
			}
		}

		protected virtual void SetProgessValue(int value)
		{
			// Values outside Minimum..Maximum are ignored; ProgressBar.Value would otherwise
			// throw. With a maximum of 50, a value of 60 is skipped.
			if (value >= progressBarForTools.Minimum && value <= progressBarForTools.Maximum)
			{
				progressBarForTools.Value = value;
				progressBarForTools.Invalidate();
			}
		}

		/// <summary>
		/// Steps by one without a range check, so callers must keep the count within the maximum
		/// given to StartProgress.
		/// </summary>
		protected virtual void PerformProgress()
		{
			progressBarForTools.Value += 1;
			progressBarForTools.Invalidate();
		}

		protected virtual void EndProgress()
		{
			progressBarForTools.Visible = false;
			kryptonLabelProgress.Visible = false;
			runningBackgroundTask = false;
			progressIndicator = null;
		}

		/// <summary>
		/// Marquee mode for work of unknown length. It leaves the label, runningBackgroundTask and
		/// the cancellation source unchanged, and EndProgress still hides the bar.
		/// </summary>
		protected virtual void StartProgressWithoutMax()
		{
			progressBarForTools.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			progressBarForTools.Visible = true;
		}

		private void GenericMapToolWindow_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 opens the same help as the help link.
			WikiHelpRequestManager.Instance.RequestHelp(base.Name);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Lays out the split container and the description panel holding the progress bar,
		/// progress label and help link, and wires Load, FormClosing and HelpRequested.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericMapToolWindow));
			this.kryptonSplitContainerBasePanel = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.kryptonPanelToolDescription = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonLabelProgress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.progressBarForTools = new System.Windows.Forms.ProgressBar();
			this.kryptonLinkLabelShowHelp = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
			this.kryptonPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(kryptonSplitContainerBasePanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(kryptonSplitContainerBasePanel.Panel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(kryptonSplitContainerBasePanel.Panel2)).BeginInit();
			kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
			kryptonSplitContainerBasePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(kryptonPanelToolDescription)).BeginInit();
			kryptonPanelToolDescription.SuspendLayout();
			this.SuspendLayout();
			kryptonPanelMain.Controls.Add(kryptonSplitContainerBasePanel);
			resources.ApplyResources(kryptonPanelMain, "kryptonPanelMain");
			kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
			kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
			kryptonPanelMain.StateNormal.ColorStyle = (ComponentFactory.Krypton.Toolkit.PaletteColorStyle)16;
			kryptonSplitContainerBasePanel.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
			kryptonSplitContainerBasePanel.Name = "kryptonSplitContainerBasePanel";
			resources.ApplyResources(kryptonSplitContainerBasePanel.Panel1, "kryptonSplitContainerBasePanel.Panel1");
			kryptonSplitContainerBasePanel.Panel2.Controls.Add(kryptonPanelToolDescription);
			kryptonPanelToolDescription.Controls.Add(kryptonLabelProgress);
			kryptonPanelToolDescription.Controls.Add(progressBarForTools);
			kryptonPanelToolDescription.Controls.Add(kryptonLinkLabelShowHelp);
			resources.ApplyResources(kryptonPanelToolDescription, "kryptonPanelToolDescription");
			kryptonPanelToolDescription.Name = "kryptonPanelToolDescription";
			kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
			resources.ApplyResources(kryptonLabelProgress, "kryptonLabelProgress");
			kryptonLabelProgress.Name = "kryptonLabelProgress";
			kryptonLabelProgress.Values.Text = resources.GetString("kryptonLabelProgress.Values.Text");
			resources.ApplyResources(progressBarForTools, "progressBarForTools");
			progressBarForTools.Name = "progressBarForTools";
			resources.ApplyResources(kryptonLinkLabelShowHelp, "kryptonLinkLabelShowHelp");
			kryptonLinkLabelShowHelp.Name = "kryptonLinkLabelShowHelp";
			kryptonLinkLabelShowHelp.Values.Text = resources.GetString("kryptonLinkLabelShowHelp.Values.Text");
			kryptonLinkLabelShowHelp.LinkClicked += new System.EventHandler(kryptonLinkLabelShowHelp_LinkClicked);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "GenericMapToolWindow";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenericMapToolWindow_FormClosing);
			this.Load += new System.EventHandler(this.GenericMapToolWindow_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(GenericMapToolWindow_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
			this.kryptonPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(kryptonSplitContainerBasePanel.Panel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(kryptonSplitContainerBasePanel.Panel2)).EndInit();
			kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(kryptonSplitContainerBasePanel)).EndInit();
			kryptonSplitContainerBasePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(kryptonPanelToolDescription)).EndInit();
			kryptonPanelToolDescription.ResumeLayout(false);
			kryptonPanelToolDescription.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
