/*
 * A dialog for laying out a map image with legends, title, north arrow, horizontal scale, marker
 * lines and mini graphs, previewing it, and saving it either as one PNG or as one PNG per display
 * time step, optionally combined into an animated GIF. The settings live in one static
 * MapImageView shared by every instance of the dialog and bound to the controls through
 * mapImageViewBindingSource. Any item change or reset of that binding rebuilds the preview through
 * mapControl.GenerateImageWithLegends. Single-image mode saves synchronously on the UI thread.
 * Directory mode runs a BackgroundWorker that steps DateTimeManager through its display range and
 * waits for the map's MapRefreshed event before it captures each frame. While the progress window
 * is visible, browsing, saving and closing are all ignored.
 */
namespace CalviNor.GIS.UI
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using CalviNor.Utils;
    using CalviNor.Generic.UI.Controls;
    using CalviNor.GIS.LayerManager;
    using CalviNor.XYGraph.UI;
    using CalviNor.GIS.UI.Properties;

    #endregion

    public partial class DlgMapImageView : GenericForm
    {
        #region ENUMs

        public enum ImageTypes
        {
            ImageWithLegend,

            GroundOverlay,

            GeoreferencedImage
        } ;

        #endregion

        #region private fields

        /// <summary>
        /// True selects single-file mode: the path box holds a .png file name and saving runs
        /// synchronously. False treats the path box as a directory and exports one image per time
        /// step.
        /// </summary>
        private bool singleImage;

        /// <summary>
        /// Static, so the layout settings persist across dialog instances. It is created only when
        /// null and then reused.
        /// </summary>
        private static MapImageView mapImageView;

        private MapControl mapControl;

        private UCRealTimeGraphManager realTimeManager;

        /// <summary>
        /// Created on the first multi-image save and reused afterwards, so its handlers are
        /// attached exactly once.
        /// </summary>
        private BackgroundWorker bw;

        /// <summary>
        /// Set by mapBox_MapRefreshed and polled by bw_DoWork. It is cleared before each time step,
        /// so every frame waits for a fresh refresh.
        /// </summary>
        private bool mapRefreshed;

        /// <summary>
        /// Frees the GDI bitmap handle returned by Bitmap.GetHbitmap in the GIF step. Without this
        /// call, each GIF frame would leave a GDI object allocated.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion

        /// <summary>
        /// Set to true in Load after the first preview, and cleared only after a successful save.
        /// While it is true, btnCancel_Click asks before closing. No other code sets it back to
        /// true.
        /// </summary>
        private bool imageToSave = false;

        public DlgMapImageView(MapControl mapControl, UCRealTimeGraphManager realTimeManager, bool singleImage)
        {
            InitializeComponent();
            CreateScope = false;
            ShowBtnOkCancel = false;
            // Only the first dialog creates the settings object. Later dialogs keep the previous
            // title, sizes, positions and mini graphs.
            if (mapImageView == null) mapImageView = new MapImageView();
            this.mapControl = mapControl;
            this.realTimeManager = realTimeManager;

            kryptonTextBoxDestinationPath.Text = ConfigurationBase.MyDocumentsFolder;

            // Prefers a Figures subfolder of the documents folder when it exists; otherwise the
            // documents folder itself is the default.
            if (Directory.Exists(Path.Combine(kryptonTextBoxDestinationPath.Text, "Figures")))
                kryptonTextBoxDestinationPath.Text = Path.Combine(kryptonTextBoxDestinationPath.Text, "Figures");

            this.singleImage = singleImage;
            if (this.singleImage)
            {
                kryptonCheckBoxAnimatedGIF.Enabled = false;
                kryptonLabelDirectoryOrFileName.Text = "Filename:";
                // The single-image default is a timestamped Image_*.png inside the default folder.
                // The GIF option is disabled because animated output is only built in the
                // directory export path.
                kryptonTextBoxDestinationPath.Text = Path.Combine(kryptonTextBoxDestinationPath.Text, "Image_" + DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".png");
            }
            else
            {
                kryptonLabelDirectoryOrFileName.Text = "Directory:";
            }


            kryptonDomainUpDown1.SelectedIndex = 1;
        }

        private void DlgMapImageView_Load(object sender, EventArgs e)
        {
            //we have no real-time data
            if (realTimeManager == null)
                kryptonHeaderGroup6.Enabled = false;
            else
                collapsableRealTimeGraphBindingSource.DataSource = realTimeManager.ucRealTimeGraphs;
            progressWindow = new ProgressWindow();
            // The data source is attached before ListChanged is subscribed further down, so
            // binding the settings does not trigger a preview rebuild. The preview is generated
            // explicitly on the next line instead.
            mapImageViewBindingSource.DataSource = mapImageView;
            pictureBox2.Image = mapControl.GenerateImageWithLegends(mapImageView, realTimeManager);
            // Subscribed before the mini-graph list is attached, so the Remove button state
            // follows the current row from the start.
            miniGraphBindingSource.CurrentChanged += new EventHandler(miniGraphBindingSource_CurrentChanged);
            // The mini-graph group stays usable only when a real-time manager exists and has at
            // least one graph; otherwise it is disabled.
            if (realTimeManager != null && realTimeManager.ucRealTimeGraphs.Count > 0)
                miniGraphBindingSource.DataSource = mapImageView.MiniGraphs;
            else //we have no data in real-time graph
                kryptonHeaderGroup6.Enabled = false;

            mapImageViewBindingSource.ListChanged += new ListChangedEventHandler(mapImageViewBindingSource_ListChanged);
            // Sets the combo from the stored unit. This fires
            // kryptonComboBox1_SelectedIndexChanged, which writes the same unit back.
            if (mapImageView.HorizontalScaleUnit == MapImageView.HorizontalScaleUnits.CARTESIAN_COORDINATES)
                kryptonComboBox1.SelectedIndex = 0;
            else
                kryptonComboBox1.SelectedIndex = 1;
            imageToSave = true;
        }

        void mapImageViewBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only item edits and full resets rebuild the preview. The ResetBindings(false) calls
            // elsewhere in this dialog produce the Reset case.
            if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.Reset)
                pictureBox2.Image = mapControl.GenerateImageWithLegends(mapImageView, realTimeManager);
        }

        void miniGraphBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Remove is disabled whenever the grid has no current row, for example after the last
            // mini graph has been removed.
            kryptonButtonRemoveMiniGraph.Enabled = (miniGraphBindingSource.Current != null);
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            pictureBox2.Image = mapControl.GenerateImageWithLegends(mapImageView, realTimeManager);
        }

        /// <summary>
        /// Wraps the real-time graph selected in the combo in a new MiniGraph and adds it to the
        /// shared settings. ResetBindings makes the grid reread the list.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            if (collapsableRealTimeGraphBindingSource.Current != null)
            {
                CollapsableRealTimeGraph crtg = collapsableRealTimeGraphBindingSource.Current as CollapsableRealTimeGraph;
                MiniGraph mg = new MiniGraph();
                mg.SmallGraph = crtg.RealTimeGraph;
                mapImageView.MiniGraphs.Add(mg);
                miniGraphBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Removes the mini graph of the grid's current row from the shared settings and rebinds
        /// the grid.
        /// </summary>
        private void kryptonButton2_Click_1(object sender, EventArgs e)
        {
            if (miniGraphBindingSource.Current != null)
            {
                MiniGraph mg = miniGraphBindingSource.Current as MiniGraph;
                mapImageView.MiniGraphs.Remove(mg);
                miniGraphBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Ignored while an export runs. In single-image mode, the save dialog starts in the
        /// current file's folder when that folder exists. In directory mode, the folder browser
        /// starts at the typed path when that path's parent folder exists.
        /// </summary>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (progressWindow.Visible) return;

            if (singleImage)
            {
                if (Directory.Exists(Path.GetDirectoryName(kryptonTextBoxDestinationPath.Text)))
                    saveFileDialog1.InitialDirectory = Path.GetDirectoryName(kryptonTextBoxDestinationPath.Text);


                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    kryptonTextBoxDestinationPath.Text = saveFileDialog1.FileName;
                }
            }
            else
            {
                if (Directory.Exists(Path.GetDirectoryName(kryptonTextBoxDestinationPath.Text)))
                    folderBrowserDialog1.SelectedPath = kryptonTextBoxDestinationPath.Text;


                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    kryptonTextBoxDestinationPath.Text = folderBrowserDialog1.SelectedPath;
                }
            }
        }

        private ProgressWindow progressWindow = new ProgressWindow();

        /// <summary>
        /// Validates the destination, then either saves one PNG here on the UI thread or starts the
        /// background export of one PNG per time step.
        /// </summary>
        private void kryptonButtonSaveImage_Click(object sender, EventArgs e)
        {
            if (progressWindow.Visible) return;

            if (singleImage)
            {
                if (string.IsNullOrEmpty(kryptonTextBoxDestinationPath.Text))
                {
                    MessageBox.Show(Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_valid_file_name, Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Wrong_file_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    kryptonTextBoxDestinationPath.Focus();
                    return;
                }

                if (!Directory.Exists(Path.GetDirectoryName(kryptonTextBoxDestinationPath.Text)))
                {
                    MessageBox.Show(Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_existent_directory, Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Directory_not_found, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    kryptonTextBoxDestinationPath.Focus();
                    return;
                }

                // Only the exact spellings .png and .PNG pass. A path with no extension gets .png
                // appended, so "map" becomes "map.png", while "map.jpg" is rejected with a
                // warning.
                if (Path.GetExtension(kryptonTextBoxDestinationPath.Text) != ".png" &&
                    Path.GetExtension(kryptonTextBoxDestinationPath.Text) != ".PNG")
                {
                    if (Path.GetExtension(kryptonTextBoxDestinationPath.Text) == "")
                        kryptonTextBoxDestinationPath.Text = kryptonTextBoxDestinationPath.Text + ".png";
                    else
                    {
                        MessageBox.Show(CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_1, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_File_format, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        kryptonTextBoxDestinationPath.Focus();
                        return;
                    }
                }
            }
            else
            {
                // Directory mode needs a non-empty path to a folder that already exists.
                if (string.IsNullOrEmpty(kryptonTextBoxDestinationPath.Text) || !Directory.Exists(kryptonTextBoxDestinationPath.Text))
                {
                    MessageBox.Show(CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_existent_directory, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Directory_not_found, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    kryptonTextBoxDestinationPath.Focus();
                    return;
                }
            }

            if (singleImage)
            {
                progressWindow.ReportProgress(0, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Saving_images);
                progressWindow.progressBar1.Style = ProgressBarStyle.Marquee;
                progressWindow.PercentageLabelVisible = false;
                progressWindow.Show();
                try
                {
                    Image image = mapControl.GenerateImageWithLegends(mapImageView, realTimeManager);
                    // The scale factor comes from the scale box, which kryptonTextBox3_Validated
                    // keeps positive. For example, 0.5 on a 1280x720 image gives a 640x360 bitmap,
                    // with sizes truncated to whole pixels. Non-numeric text makes
                    // Convert.ToSingle throw, and the catch below reports it.
                    float scalef = Convert.ToSingle(kryptonTextBox3.Text);
                    if (scalef != 1)
                    {
                        Image image2 = new Bitmap((int)(image.Width * scalef), (int)(image.Height * scalef));
                        Graphics g2 = Graphics.FromImage(image2);
                        // The white fill means transparent parts of the source image come out
                        // white in the scaled PNG.
                        g2.Clear(Color.White);
                        g2.DrawImage(image, new Rectangle(0, 0, (int)(image.Width * scalef), (int)(image.Height * scalef)));
                        image2.Save(kryptonTextBoxDestinationPath.Text, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else
                    {
                        image.Save(kryptonTextBoxDestinationPath.Text, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    MessageBox.Show(CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Image_saved_with_success, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Saved_Image, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    imageToSave = false;
                }
                catch (Exception ex)
                {
                    progressWindow.Hide();
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    progressWindow.Hide();
                }
            }
            else
            {
                progressWindow.ReportProgress(0, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_kryptonButtonSaveImage_Click_Saving_images);
                progressWindow.progressBar1.Style = ProgressBarStyle.Marquee;
                progressWindow.PercentageLabelVisible = false;
                progressWindow.Show();
                // The worker and its three handlers are set up on first use only.
                if (bw == null)
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                }

                // Subscribed for each export and removed in bw_RunWorkerCompleted, so each run has
                // a single handler setting mapRefreshed.
                mapControl.mapBox.MapRefreshed += new EventHandler(mapBox_MapRefreshed);
                bw.RunWorkerAsync();
            }
        }

        #region

        /// <summary>
        /// Runs on a worker thread. All control values are read through Invoke first, because
        /// WinForms controls may only be touched on the UI thread.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            IList<string> filenamelist = new List<string>();
            string destinationPath = null, scaleText = null, gifName = null;
            bool animatedGif = false;
            decimal frameTime = 0;
            Invoke((MethodInvoker)delegate
            {
                destinationPath = kryptonTextBoxDestinationPath.Text;
                scaleText = kryptonTextBox3.Text;
                animatedGif = kryptonCheckBoxAnimatedGIF.Checked;
                frameTime = kryptonNumericUpDown9.Value;
                gifName = kryptonTextBox2.Text;
            });
            try
            {
                mapRefreshed = false;
                // Each pass of the loop below captures one frame at DisplayTime, then calls
                // StepForward, until DisplayTime passes MaxDisplayTime.
                DateTimeManager.Instance.ResetOffSet();
                bw.ReportProgress(0);
                while (DateTimeManager.Instance.DisplayTime <= DateTimeManager.Instance.MaxDisplayTime)
                {
                    string dateTime = DateTimeManager.Instance.DisplayTime.ToString("yyyyMMdd_HHmmss");
                    // Polls every 250 ms until MapRefreshed has been raised, so a frame is
                    // captured only after the map has redrawn. If no refresh event arrives, the
                    // loop keeps waiting.
                    while (!mapRefreshed)
                    {
                        Console.WriteLine("Waiting for MapRefresh");
                        System.Threading.Thread.Sleep(250);
                    }
                    // Frame names come from the display time to the second, in the form
                    // Image_yyyyMMdd_HHmmss.png inside the destination folder.
                    string filename = Path.Combine(destinationPath, "Image_" + dateTime + ".png");
                    Image img = mapControl.GenerateImageWithLegends(mapImageView, realTimeManager);
                    // The preview gets its own clone because img is disposed after saving. Handing
                    // img itself to the PictureBox would leave it painting a disposed image.
                    Image preview = (Image)img.Clone();
                    Invoke((MethodInvoker)delegate { pictureBox2.Image = preview; });
                    float scalef = Convert.ToSingle(scaleText);
                    if (scalef != 1)
                    {
                        Image img2 = new Bitmap((int)(img.Width * scalef), (int)(img.Height * scalef));
                        Graphics g2 = Graphics.FromImage(img2);
                        g2.Clear(Color.White);
                        g2.DrawImage(img, new Rectangle(0, 0, (int)(img.Width * scalef), (int)(img.Height * scalef)));
                        img2.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                        img2.Dispose();
                    }
                    else
                    {
                        img.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    filenamelist.Add(filename);
                    img.Dispose();
                    // Cleared before StepForward, so the next pass waits for the refresh that
                    // follows the time change.
                    mapRefreshed = false;
                    DateTimeManager.Instance.StepForward();
                    Application.DoEvents();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Rethrown so the BackgroundWorker passes it to bw_RunWorkerCompleted as e.Error,
                // which shows the message to the user.
                throw;
            }

            mapControl.ResumeLayout();

            // The GIF is built from the PNG files just written, in capture order, after the frame
            // loop has finished.
            if (animatedGif)
            {
                // Create the encoder.
                System.Windows.Media.Imaging.GifBitmapEncoder gEncoder =
                    new System.Windows.Media.Imaging.GifBitmapEncoder();


                foreach (string file in filenamelist)
                {
                    // The repeat count for each frame is frameTime truncated to int, divided by
                    // 500 with integer division, plus one. For example, 100 gives 1 copy, 500
                    // gives 2, and the up-down maximum of 1000 gives 3.
                    int frametics = (int)frameTime / 500 + 1;
                    for (int i = 0; i < frametics; i++)
                    {
                        // Initialize the image with the file path.
                        System.Drawing.Image imagesrc0 = System.Drawing.Image.FromFile(file);
                        // The conversion to a WPF BitmapSource goes through a GDI HBITMAP. The
                        // handle is deleted and the loaded image disposed straight after, so the
                        // PNG file is not left open.
                        IntPtr hBitmap = ((System.Drawing.Bitmap)imagesrc0).GetHbitmap();
                        System.Windows.Media.Imaging.BitmapSource bitmapsrc =
                            System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                                hBitmap,
                                IntPtr.Zero,
                                System.Windows.Int32Rect.Empty,
                                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                        DeleteObject(hBitmap);
                        imagesrc0.Dispose();

                        // Create a new frame from the image 
                        // and add to the encoder.
                        gEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapsrc));
                    }
                }

                // Save the new image to the file system.
                string path = Path.Combine(destinationPath, gifName);
                // FileMode.Create overwrites an existing file with the same GIF name in the
                // destination folder.
                using (FileStream stream = new FileStream(path, FileMode.Create))
                    gEncoder.Save(stream);

            }

        }

        /// <summary>
        /// Only sets the flag that bw_DoWork polls, and logs the event to the console.
        /// </summary>
        private void mapBox_MapRefreshed(object sender, EventArgs e)
        {
            mapRefreshed = true;
            Console.WriteLine("MapRefresh received");
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs after the worker finishes or fails. It unsubscribes the refresh handler (a new
        /// delegate for the same method and instance removes the earlier one), hides the progress
        /// window, and reports the error or the success. imageToSave is cleared only on success.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            mapControl.mapBox.MapRefreshed -= new EventHandler(mapBox_MapRefreshed);
            progressWindow.Hide();
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_bw_RunWorkerCompleted_Images_saved_with_success, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_bw_RunWorkerCompleted_Saved_Images, MessageBoxButtons.OK, MessageBoxIcon.Information);
            imageToSave = false;
        }

        #endregion

        /// <summary>
        /// The animated GIF options are editable only while the checkbox is ticked.
        /// </summary>
        private void kryptonCheckBoxAnimatedGIF_CheckedChanged(object sender, EventArgs e)
        {
            kryptonHeaderGroupAnimatedGIF.Enabled = kryptonCheckBoxAnimatedGIF.Checked;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When a pick button is checked, a click on the preview moves the horizontal scale or the
        /// north arrow to that point in image pixels. ResetBindings updates the bound up-downs and,
        /// through the Reset notification, rebuilds the preview.
        /// </summary>
        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {
            Point newPoint;
            if (kryptonCheckButtonHorizontalScale.Checked)
            {
                newPoint = TranslateZoomMousePosition(e.Location);
                mapImageView.HorizontalScaleLocationX = newPoint.X;
                mapImageView.HorizontalScaleLocationY = newPoint.Y;
                mapImageViewBindingSource.ResetBindings(false);
            }

            // The two pick buttons uncheck each other on click, so normally at most one of these
            // branches runs.
            if (kryptonCheckButtonNorthPick.Checked)
            {
                newPoint = TranslateZoomMousePosition(e.Location);
                mapImageView.NorthArrowX = newPoint.X;
                mapImageView.NorthArrowY = newPoint.Y;
                mapImageViewBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Maps a click in the PictureBox to image pixels, assuming the image is drawn scaled to
        /// fit and centred with empty bands. It returns the input unchanged when there is no image
        /// or a size is zero. Example: a 1280x720 image in a 640x480 box is width-limited, with
        /// scale 0.5 and 60-pixel bands top and bottom, so a click at (100,100) maps to (200,80).
        /// </summary>
        protected Point TranslateZoomMousePosition(Point coordinates)
        {
            // test to make sure our image is not null
            if (pictureBox2.Image == null) return coordinates;

            // Make sure our control width and height are not 0 and our 
            // image width and height are not 0
            if (pictureBox2.Width == 0 || pictureBox2.Height == 0 ||
                pictureBox2.Image.Width == 0 || pictureBox2.Image.Height == 0) return coordinates;

            // This is the one that gets a little tricky. Essentially, need to check 
            // the aspect ratio of the image to the aspect ratio of the control
            // to determine how it is being rendered
            float imageAspect = (float)pictureBox2.Image.Width / pictureBox2.Image.Height;
            float controlAspect = (float)pictureBox2.Width / pictureBox2.Height;
            float newX = coordinates.X;
            float newY = coordinates.Y;
            // An image relatively wider than the box fills its width and gets bands at the top and
            // bottom. Otherwise it fills the height and gets bands at the sides.
            if (imageAspect > controlAspect)
            {
                // This means that we are limited by width, 
                // meaning the image fills up the entire control from left to right
                float ratioWidth = (float)pictureBox2.Image.Width / pictureBox2.Width;
                newX *= ratioWidth;
                float scale = (float)pictureBox2.Width / pictureBox2.Image.Width;
                float displayHeight = scale * pictureBox2.Image.Height;
                float diffHeight = pictureBox2.Height - displayHeight;
                diffHeight /= 2;
                newY -= diffHeight;
                newY /= scale;
            }
            else
            {
                // This means that we are limited by height, 
                // meaning the image fills up the entire control from top to bottom
                float ratioHeight = (float)pictureBox2.Image.Height / pictureBox2.Height;
                newY *= ratioHeight;
                float scale = (float)pictureBox2.Height / pictureBox2.Image.Height;
                float displayWidth = scale * pictureBox2.Image.Width;
                float diffWidth = pictureBox2.Width - displayWidth;
                diffWidth /= 2;
                newX -= diffWidth;
                newX /= scale;
            }

            // The cast truncates toward zero. A click inside a band can give a negative coordinate
            // or one beyond the image.
            return new Point((int)newX, (int)newY);
        }

        /// <summary>
        /// Keeps the two pick buttons mutually exclusive.
        /// </summary>
        private void kryptonCheckButtonHorizontalScale_Click(object sender, EventArgs e)
        {
            kryptonCheckButtonNorthPick.Checked = false;
        }

        private void kryptonCheckButtonNorthPick_Click(object sender, EventArgs e)
        {
            kryptonCheckButtonHorizontalScale.Checked = false;
        }

        private void kryptonLabel13_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Stores the combo's choice in the shared settings on close: index 0 is Cartesian, and any
        /// other index is HCS.
        /// </summary>
        private void DlgMapImageView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (kryptonComboBox1.SelectedIndex == 0)
                mapImageView.HorizontalScaleUnit = MapImageView.HorizontalScaleUnits.CARTESIAN_COORDINATES;
            else
                mapImageView.HorizontalScaleUnit = MapImageView.HorizontalScaleUnits.HCS_COORDINATES;

        }

        /// <summary>
        /// Applies the unit at once, with the same mapping as on closing, so the settings track the
        /// combo while the dialog is open.
        /// </summary>
        private void kryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kryptonComboBox1.SelectedIndex == 0)
                mapImageView.HorizontalScaleUnit = MapImageView.HorizontalScaleUnits.CARTESIAN_COORDINATES;
            else
                mapImageView.HorizontalScaleUnit = MapImageView.HorizontalScaleUnits.HCS_COORDINATES;
        }

        /// <summary>
        /// Non-numeric or non-positive scale text is reset to 1. TryParse leaves tempd at 0 on
        /// failure, so "abc" becomes 1, while "0.5" stays.
        /// </summary>
        private void kryptonTextBox3_Validated(object sender, EventArgs e)
        {
            double tempd;
            double.TryParse(kryptonTextBox3.Text, out tempd);
            if (tempd <= 0)
                kryptonTextBox3.Text = "1";
        }

        /// <summary>
        /// Same rule for the marker step. Focus returns to the box so the corrected value is
        /// visible.
        /// </summary>
        private void markerStepKryptonTextBox_Validated(object sender, EventArgs e)
        {
            double tempd;
            double.TryParse(markerStepKryptonTextBox.Text, out tempd);
            if (tempd <= 0)
            {
                markerStepKryptonTextBox.Text = "1";
                markerStepKryptonTextBox.Focus();
            }
        }

        /// <summary>
        /// The horizontal scale size must be a positive integer. Anything else becomes 1000,
        /// including decimals such as "1.5", which int.TryParse rejects.
        /// </summary>
        private void horizontalScaleSizeKryptonTextBox_Validated(object sender, EventArgs e)
        {
            int tempi;
            int.TryParse(horizontalScaleSizeKryptonTextBox.Text, out tempi);
            if (tempi <= 0)
            {
                horizontalScaleSizeKryptonTextBox.Text = "1000";
                horizontalScaleSizeKryptonTextBox.Focus();
            }
        }

        /// <summary>
        /// Keeps the dialog open while an export runs. Otherwise, when the image has not been
        /// saved, a Yes/No/Cancel warning appears, and only Yes lets the base handler close the
        /// dialog.
        /// </summary>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            if (progressWindow.Visible)
            {
                DialogResult = DialogResult.None;
            }
            else
            {
                if (imageToSave)
                {
                    DialogResult res = MessageBox.Show(CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_btnCancel_Click_1, CalviNor.GIS.UI.Properties.Resources.DlgMapImageView_btnCancel_Click_Image_not_saved, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (res != DialogResult.Yes)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                base.btnCancel_Click(sender, e);
            }
        }
          
        /// <summary>
        /// Preset that sets the output size to 1280x720, inside the 300 to 2000 range of the size
        /// up-downs. The binding reset then rebuilds the preview.
        /// </summary>
        private void kryptonButton1_Click_1(object sender, EventArgs e)
        {
            mapImageView.Height = 720;
            mapImageView.Width = 1280;
            mapImageViewBindingSource.ResetBindings(false);
        }
    }
}
