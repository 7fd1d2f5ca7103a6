/*
 * Windows Forms dialog that previews a clone of the layer manager's map, sized to a chosen
 * presenter container, and turns it into presenter content when OK is pressed. Load builds the map
 * control and applies the first container, which resizes the window and computes scaleFactor when
 * the container will not fit on screen. OK can first store the current view as a named zoom. It
 * then resizes the map box by scaleFactor and either captures one static image or steps the shared
 * DateTimeManager through its display range, saving one temp-file image per instant and waiting
 * for MapRefreshed each time. A legend image is added in both cases, and named zooms live in a
 * static dictionary shared by every dialog in the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CalviNor.Utils.Presenter;
using System.IO;
using GeoAPI.Geometries;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.Utils;


namespace CalviNor.GIS.UI
{
	//Note: Since the generation is done dynamically, areas not visible on the screen (e.g : because of the docking layout)
	//might not be exported if the size of the export is bigger than the size on screen. Recommendation : Use a maximized window
	//before using this option.

	public class DlgCheckMapContentForPresenter : GenericForm
	{
		/// <summary>
		/// Source of the map that is cloned in Load, also handed to the map control.
		/// </summary>
		private LayerManager.LayerManager _layerManager;
		/// <summary>
		/// Named zoom windows keyed by ZoomName; static, so zooms saved in one dialog are offered
		/// in later ones, filtered by matching ContainerSize.
		/// </summary>
		private static Dictionary<string, ZoomWindow> zoomWindowDictionary = new Dictionary<string, ZoomWindow>();

        /// <summary>
        /// The containers passed in, also used as the container combo's data source.
        /// </summary>
        public IList<ContentContainer> ContentContainers { get; private set; }

		/// <summary>
		/// Created in Load, not in the constructor, so container selection ignores it until Load
		/// has run.
		/// </summary>
		MapControl mapControl;
		/// <summary>
		/// Ratio of container size to displayed map size; stays 1 when the container fits on
		/// screen, and OK multiplies the map box size by it before rendering.
		/// </summary>
		double scaleFactor = 1;

        ProgressWindow progressWindow = new ProgressWindow();

        /// <summary>
        /// Data source of the zoom combo; index 0 always holds the "Select Zoom" placeholder.
        /// </summary>
        IList<string> zoomList = new List<string>();

		/// <summary>
		/// True selects time-stepped dynamic content, false a single static image.
		/// </summary>
		bool dynamicImage;

		/// <summary>
		/// Group name under which all generated content is added to PresenterContentManager.
		/// </summary>
		private string _mapName;

		/// <summary>
		/// Created fresh before each wait and signalled by MapBox_MapRefreshed, so a rendering step
		/// can block until the map has redrawn.
		/// </summary>
		private System.Threading.EventWaitHandle _refreshWaiter;

        #region Construction
		/// <summary>
		/// Binds the containers to the combo by their Name property; the map control itself is
		/// built later in Load.
		/// </summary>
		public DlgCheckMapContentForPresenter(string mapName, LayerManager.LayerManager layerManager, IList<ContentContainer> containers
			,  double imageScaleFactor, bool dynamicImage)
		{
			InitializeComponent();

			// Stop ticking
			DateTimeManager.Instance.Stop();

			_layerManager = layerManager;
			ContentContainers = containers;

            kryptonComboBoxContainers.DataSource = containers;
            kryptonComboBoxContainers.DisplayMember = "Name";

			this.dynamicImage = dynamicImage;
			this._mapName = mapName;
		}
        #endregion

        /// <summary>
        /// Works on a clone of the map so that panning and zooming in this preview leave the layer
        /// manager's map untouched.
        /// </summary>
        private void DlgCheckContentPosition_Load(object sender, EventArgs e)
        {
            this.mapControl = new MapControl();
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.mapControl);

            this.mapControl.mapBox.Map = _layerManager.Map.Clone();
            this.mapControl.LayerManager = _layerManager;

            // Disabled until container selection has sized the window, which then enables it and
            // refreshes.
            this.mapControl.Enabled = false;
            this.mapControl.Dock = System.Windows.Forms.DockStyle.Fill;

            this.kryptonTextBoxZoomName.Text = "Zoom " + DateTime.Now.ToShortTimeString();
            this.kryptonComboBoxZoom.DisplayMember = "ZoomName";

            this.kryptonCheckBoxSaveZoom.Checked = false;
            this.kryptonTextBoxZoomName.Enabled = false;
            this.kryptonComboBoxZoom.Enabled = true;

            // Starts with only the placeholder; real zoom names are filled in by updateDictionary
            // after a container is applied.
            this.zoomList.Clear();
            this.zoomList.Insert(0, "Select Zoom");
            this.kryptonComboBoxZoom.DataSource = zoomList;

            kryptonComboBoxZoom.SelectionChangeCommitted += kryptonComboBoxZoom_SelectionChangeCommitted;
            kryptonCheckBoxSaveZoom.CheckedChanged += kryptonCheckBoxSaveZoom_CheckedChanged;

            // Called with null arguments to apply the initial container; if the combo has no
            // selection yet, the handler falls back to the first container.
            kryptonComboBoxContainers_SelectionChangeCommitted(null, null);
        }


        #region zooms

        /// <summary>
        /// Typing a new zoom name and picking an existing zoom are mutually exclusive, so each
        /// control is enabled only when the other is not.
        /// </summary>
        private void kryptonCheckBoxSaveZoom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBoxSaveZoom.Checked)
            {
                this.kryptonTextBoxZoomName.Enabled = true;
                this.kryptonComboBoxZoom.Enabled = false;
            }
            else
            {
                this.kryptonTextBoxZoomName.Enabled = false;
                this.kryptonComboBoxZoom.Enabled = true;
            }
        }

        private void kryptonComboBoxZoom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The placeholder entry at index 0 is ignored, so only real zoom names trigger
            // LoadZoom.
            if (Convert.ToString(this.kryptonComboBoxZoom.SelectedValue) != "Select Zoom")
            {
                LoadZoom();
            }
        }

        private void updateDictionary()
        {
            // Only zooms saved at the same map box size are listed, because a center and zoom
            // level only reproduce the same view at the same pixel size.
            this.zoomList = zoomWindowDictionary.Where(y => y.Value.ContainerSize == mapControl.mapBox.Size).Select(x => x.Value.ZoomName).ToList();
            this.zoomList.Insert(0, "Select Zoom");
            this.kryptonComboBoxZoom.Select(0, 0); 
            // A new list is assigned as DataSource, which rebinds the combo to the rebuilt names.
            this.kryptonComboBoxZoom.DataSource = zoomList;
        }

        #endregion zooms

        private void kryptonComboBoxContainers_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same fallback as in content generation: with no selected item, the first container
            // in the data source is used.
            var selectedContainer = kryptonComboBoxContainers.SelectedItem as ContentContainer;

            if (selectedContainer == null && kryptonComboBoxContainers.DataSource != null)
            {
                selectedContainer = (kryptonComboBoxContainers.DataSource as IList<ContentContainer>).FirstOrDefault();
            }

            if (selectedContainer != null && mapControl != null)
            {
                mapControl.Enabled = false;

                // Resize window according to container size
                int newWidth = this.Size.Width - mapControl.Size.Width + 1 + selectedContainer.Size.Width + 20;
                // Window size = current chrome (window size minus map control size, plus 1) +
                // container size + a margin of 20 horizontally or 16 vertically.
                int newHeight = this.Size.Height - mapControl.Size.Height + 1 + selectedContainer.Size.Height + 16;

                this.scaleFactor = 1.0;

                // Example: on a 1920x1080 screen with 201 px of chrome each way, a 2000x1000
                // container gives 2221x1217, above 90%, so the window is capped at 1536x864. That
                // leaves 1315x647 for the map, scaleFactor = max(2000/1315, 1000/647) ≈ 1.546, and
                // the final size is 201+1294+20 = 1515 by 201+647+16 = 864.
                if (newWidth > 0.9 * Screen.PrimaryScreen.Bounds.Width || newHeight > 0.9 * Screen.PrimaryScreen.Bounds.Height)
                {
                    newWidth = Convert.ToInt32(Math.Min(newWidth, 0.8 * Screen.PrimaryScreen.Bounds.Width));
                    newHeight = Convert.ToInt32(Math.Min(newHeight, 0.8 * Screen.PrimaryScreen.Bounds.Height));
                    int displayableMapControlWidth = newWidth - (this.Size.Width - mapControl.Size.Width + 1) - 20;
                    int displayableMapControlHeight = newHeight - (this.Size.Height - mapControl.Size.Height + 1) - 16;
                    // The larger of the two ratios is used so that both dimensions fit while the
                    // aspect ratio is kept.
                    this.scaleFactor = Math.Max(Convert.ToDouble(selectedContainer.Size.Width) / Convert.ToDouble(displayableMapControlWidth),
                        Convert.ToDouble(selectedContainer.Size.Height) / Convert.ToDouble(displayableMapControlHeight));
                    newWidth = this.Size.Width - mapControl.Size.Width + 1 + Convert.ToInt32(selectedContainer.Size.Width / this.scaleFactor) + 20;
                    newHeight = this.Size.Height - mapControl.Size.Height + 1 + Convert.ToInt32(selectedContainer.Size.Height / this.scaleFactor) + 16;
                }

                // Only the width has a floor of 300; the height is not clamped.
                if (newWidth < 300)
                {
                    newWidth = 300;
                }

                this.Size = new System.Drawing.Size(newWidth, newHeight);
                this.CenterToScreen();

                mapControl.mapBox.Size = selectedContainer.Size;
                // The zoom list depends on the map box size, so it must be rebuilt after every
                // resize.
                updateDictionary();

                mapControl.Enabled = true;
                mapControl.RefreshMap();
            }
        }

		protected override void btnOK_Click(object sender, EventArgs e)
		{
            // Record the current zoom
			bool dicOK;
			// A duplicate zoom name aborts OK with an error and leaves the dialog open, so no
			// content is generated.
			if (this.kryptonCheckBoxSaveZoom.Checked)
			{
				dicOK = true;
				SaveZoom(ref dicOK);
				if (!dicOK)
				{
					MessageBox.Show("Already exists one zoom saved with that name. Please choose a unique name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

            // The preview is hidden and the label shown while generation resizes and redraws the
            // map off screen.
            mapControl.Hide();
            this.kryptonLabel2.Visible = true;

            this.progressWindow.Show();
            progressWindow.ReportProgress(0, "Starting...");

            // Redraw the map control with the right size
            Size size = new Size(Convert.ToInt32(mapControl.mapBox.Size.Width * this.scaleFactor), Convert.ToInt32(mapControl.mapBox.Size.Height * this.scaleFactor));

            // Undocking is needed so that layout does not override the explicit size; DoEvents
            // lets the resize be processed before the refresh.
            mapControl.mapBox.Dock = DockStyle.None;
            mapControl.mapBox.Size = size;
            Application.DoEvents();

            mapControl.RefreshMap(false);
            
            // Needs the resized map; it reports progress in the progress window that is shown
            // above.
            createPresenterContent();

            this.progressWindow.Hide();
            this.progressWindow.Dispose();
            // Safe at this point only because the captured images were cloned or written to temp
            // files before disposal.
            mapControl.Dispose();
            
            // We have to unhook events from the outside, because it would crash if the event come on form disposing
            kryptonComboBoxZoom.SelectionChangeCommitted -= kryptonComboBoxZoom_SelectionChangeCommitted;
            kryptonCheckBoxSaveZoom.CheckedChanged -= kryptonCheckBoxSaveZoom_CheckedChanged;

            base.btnOK_Click(sender, e);
		}

		#region zooms
		/// <summary>
		/// Stores the current zoom, center and map box size under the typed name; if that name
		/// already exists, dicOK becomes false and nothing is added, which avoids the exception
		/// Dictionary.Add would throw.
		/// </summary>
		private void SaveZoom(ref bool dicOK)
		{
			dicOK = true;
            ZoomWindow zoomWindow = new ZoomWindow();
            zoomWindow.ZoomName = this.kryptonTextBoxZoomName.Text;
            zoomWindow.ZoomLevel = this.mapControl.mapBox.Map.Zoom;
            zoomWindow.ZoomCenter = this.mapControl.mapBox.Map.Center;
            zoomWindow.ContainerSize = this.mapControl.mapBox.Size;
			
			foreach(KeyValuePair<string, ZoomWindow> z in zoomWindowDictionary)
			{
				if(z.Key == zoomWindow.ZoomName)
				{
					dicOK = false;
					return;
				}
			}
			zoomWindowDictionary.Add(zoomWindow.ZoomName, zoomWindow);
		}

		private void LoadZoom()
		{
			//First : center the map on the corresponding center : since this cause the map to refresh, we then message the zoom afterwards as well
			var selectedName = this.kryptonComboBoxZoom.SelectedValue as string;
			
			// If ComboBox.SelectedValue is null
			if (!string.IsNullOrEmpty(selectedName))
			{
				// FirstOrDefault gives null when no entry has this name, and the center is then
				// left as it is.
				Coordinate center = zoomWindowDictionary.Where(x => x.Value.ZoomName == selectedName).Select(x => x.Value.ZoomCenter).FirstOrDefault();
				if (center != null)
				{
					this.mapControl.mapBox.Map.Center = center;
					this.mapControl.RefreshMap();
				}

				// A missing name gives 0, which is treated as "no zoom" and skipped.
				double zoom = zoomWindowDictionary.Where(x => x.Value.ZoomName == selectedName).Select(x => x.Value.ZoomLevel).FirstOrDefault();
				if (zoom != 0)
				{
					this.mapControl.mapBox.Map.Zoom = zoom;
					this.mapControl.RefreshMap();
				}
			}
		}
		#endregion

		private void createPresenterContent()
		{
			// Both branches add a legend after the main content; progress goes to 75 before the
			// legend and to 100 at the end.
			if (dynamicImage)
			{
				progressWindow.ReportProgress(0, "Generating Dynamic Content");
				this.CreateDynamicPresenterContent();
				progressWindow.ReportProgress(75, "Generating Legend Content");
				this.CreateMapLegendContent();
			}
			else
			{
				progressWindow.ReportProgress(25, "Generating Image Content");
				// The static image is stamped with the current DisplayTime; its name is a prefix
				// plus the short clock time.
				StaticImageContent content = new StaticImageContent("Static_" + DateTime.Now.ToShortTimeString(), this.GetCurrentMapImage(), DateTimeManager.Instance.DisplayTime);

                var selectedContainer = kryptonComboBoxContainers.SelectedItem as ContentContainer;
                if (selectedContainer == null && kryptonComboBoxContainers.DataSource != null)
                {
                    selectedContainer = (kryptonComboBoxContainers.DataSource as IList<ContentContainer>).FirstOrDefault();
                }
                content.ContainerSelectedOnLoad = selectedContainer;
								
				PresenterContentManager.Instance.AddContentToGroup(_mapName, content);

				progressWindow.ReportProgress(75, "Generating Legend Content");
				this.CreateMapLegendContent();
			}
            progressWindow.ReportProgress(100, "Finished!");
        }

		/// <summary>
		/// Create the map legend content for the mapControl
		/// </summary>
		private void CreateMapLegendContent()
		{
            // No legend content is added when the map control reports no legend.
            if (mapControl.HasLegend)
			{
				PresenterContentManager.Instance.AddContentToGroup(this._mapName, new CalviNor.Utils.Presenter.StaticImageContent("Legend_" + DateTime.Now.ToShortTimeString(), GetImageForLegendContent(), DateTimeManager.Instance.DisplayTime));
			}
		}

        private Image GetCurrentMapImage()
        {
			// Cloned so the content keeps its image after the map control is disposed at the end
			// of OK.
			return this.mapControl.mapBox.Image.Clone() as Image;
        }

        /// <summary>
        /// Any failure while cloning the legend yields a 1x1 bitmap instead of an exception.
        /// </summary>
        private Image GetImageForLegendContent()
        {
            try
            {
                return this.mapControl.Legend.Clone() as Image;
            }
            catch (Exception)
            {
                return new Bitmap(1, 1);
            }
        }

        private void CreateDynamicPresenterContent()
        {
            string filePrefix = "Dynamic_";
            DynamicImageContent dynContent = new DynamicImageContent(filePrefix + DateTime.Now.ToShortTimeString());

            // Select container, if it's not selected, select the first one
            var selectedContainer = kryptonComboBoxContainers.SelectedItem as ContentContainer;
            if (selectedContainer == null && kryptonComboBoxContainers.DataSource != null)
            {
                selectedContainer = (kryptonComboBoxContainers.DataSource as IList<ContentContainer>).FirstOrDefault();
            }
			dynContent.ContainerSelectedOnLoad = selectedContainer;

            // Number of frames, used only for progress: for example a 6 h range with a 1 h step
            // gives 6 + 1 = 7 instants. The range is read through .Value, so both bounds must be
            // set.
            int n = Convert.ToInt32((DateTimeManager.Instance.MaxDisplayTime - DateTimeManager.Instance.MinDisplayTime).Value.TotalMilliseconds / DateTimeManager.Instance.DisplayStep.TotalMilliseconds) + 1;
            DateTimeManager.Instance.ResetOffSet();
            int index = 0;

            // An initial refresh is awaited so that the first saved frame shows the fully drawn
            // map at the starting time.
            mapControl.mapBox.MapRefreshed += new EventHandler(MapBox_MapRefreshed);

                // AutoReset, so one Set releases exactly one WaitOne.
                _refreshWaiter = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
                mapControl.RefreshMap(true);
                _refreshWaiter.WaitOne();

                mapControl.mapBox.MapRefreshed -= new EventHandler(MapBox_MapRefreshed);
                _refreshWaiter.Dispose();

            // Each pass saves the current frame to a temp file under its display time, then steps
            // time forward and waits for the redraw; the loop ends once DisplayTime passes
            // MaxDisplayTime.
            while (DateTimeManager.Instance.DisplayTime <= DateTimeManager.Instance.MaxDisplayTime)
            {
                string filePath = Path.GetTempFileName();

                Image image = GetCurrentMapImage();

                image.Save(filePath);
                image.Dispose();

                dynContent.AddImageInstant(DateTimeManager.Instance.DisplayTime, filePath);


                // The handler and the waiter are set up before StepForward so that the refresh it
                // triggers cannot be missed.
                mapControl.mapBox.MapRefreshed += new EventHandler(MapBox_MapRefreshed);
                _refreshWaiter = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);

                DateTimeManager.Instance.StepForward();

                _refreshWaiter.WaitOne();

                mapControl.mapBox.MapRefreshed -= new EventHandler(MapBox_MapRefreshed);
                _refreshWaiter.Dispose();

                // Uses index before it is incremented; for example with n = 7 the first report
                // after a step is 0%.
                this.progressWindow.ReportProgress(index * 100 / n, "Saving content for instant " + DateTimeManager.Instance.DisplayTime.ToString("yyyy/MM/dd HH:mm"));
                index++;
            }

            // The content, with all its frame paths, is added to the group only after the loop.
            PresenterContentManager.Instance.AddContentToGroup(this._mapName, dynContent);
        }

        /// <summary>
        /// Releases the WaitOne in CreateDynamicPresenterContent once the map has finished
        /// redrawing.
        /// </summary>
        private void MapBox_MapRefreshed(object sender, EventArgs e)
        {
            _refreshWaiter.Set();
        }

        #region IDisposable
        /// <summary>
        /// Disposes the designer components, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCheckMapContentForPresenter));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxZoom = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonCheckBoxSaveZoom = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonTextBoxZoomName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxContainers = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxContainers)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.kryptonHeaderGroup1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonHeaderGroup2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxZoom);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckBoxSaveZoom);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxZoomName);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxContainers);
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonComboBoxZoom
            // 
            this.kryptonComboBoxZoom.DropDownWidth = 179;
            resources.ApplyResources(this.kryptonComboBoxZoom, "kryptonComboBoxZoom");
            this.kryptonComboBoxZoom.Name = "kryptonComboBoxZoom";
            this.kryptonComboBoxZoom.SelectionChangeCommitted += new System.EventHandler(this.kryptonComboBoxZoom_SelectionChangeCommitted);
            // 
            // kryptonCheckBoxSaveZoom
            // 
            this.kryptonCheckBoxSaveZoom.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxSaveZoom, "kryptonCheckBoxSaveZoom");
            this.kryptonCheckBoxSaveZoom.Name = "kryptonCheckBoxSaveZoom";
            this.kryptonCheckBoxSaveZoom.Values.Text = resources.GetString("kryptonCheckBoxSaveZoom.Values.Text");
            // 
            // kryptonTextBoxZoomName
            // 
            resources.ApplyResources(this.kryptonTextBoxZoomName, "kryptonTextBoxZoomName");
            this.kryptonTextBoxZoomName.Name = "kryptonTextBoxZoomName";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonComboBoxContainers
            // 
            this.kryptonComboBoxContainers.DropDownWidth = 179;
            resources.ApplyResources(this.kryptonComboBoxContainers, "kryptonComboBoxContainers");
            this.kryptonComboBoxContainers.Name = "kryptonComboBoxContainers";
            this.kryptonComboBoxContainers.SelectionChangeCommitted += new System.EventHandler(this.kryptonComboBoxContainers_SelectionChangeCommitted);
            // 
            // DlgCheckMapContentForPresenter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.Name = "DlgCheckMapContentForPresenter";
            this.ShowBtnCloseAsOkBtn = true;
            this.Load += new System.EventHandler(this.DlgCheckContentPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxContainers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxContainers;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSaveZoom;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxZoomName;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxZoom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
    }
}
