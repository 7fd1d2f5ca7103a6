using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using CalviNor.Plugins.Modules.GoogleEarth;
using CalviNor.Plugins.Modules.GoogleEarth.Properties;
using FC.GEPluginCtrls.Geo;
using FC.GEPluginCtrls;
using System.Diagnostics;
using System.IO;
using System.Drawing.Drawing2D;
using System.Linq;


namespace CalviNor.GoogleEarth.UI
{
    /// <summary>
    /// Version 2 of the dockable Google Earth Control renderer
    /// </summary>
	public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
	{
        private void TestMaths()
        {
            // Create some points
            dynamic a = KmlHelpers.CreatePoint(ge, longitude: 50, latitude: 50, altitude: 0);
            dynamic b = KmlHelpers.CreatePlacemark(ge, a);
            Coordinate c = new Coordinate(a);
            Coordinate d = new Coordinate(b);
            Coordinate d2 = new Coordinate(50, 51, 0, AltitudeMode.ClampToGround);
            // Both coordinates are 50, so d3 sits at c's position and differs only in altitude and
            // altitude mode. It shows whether altitude affects distance.
            Coordinate d3 = new Coordinate(50, 50, 100, AltitudeMode.Absolute);

            // Each distance is computed with haversine and with the cosine formula, so the two
            // results can be compared.
            Debug.WriteLine("Distance (haversine) a-c " + c.Distance(d2, true, FC.GEPluginCtrls.UnitSystem.Kilometres) + " km", "Maths Test");
            Debug.WriteLine("Distance (cosine) a-c " + c.Distance(d2, false, FC.GEPluginCtrls.UnitSystem.Kilometres) + " km", "Maths Test");
            Debug.WriteLine("Distance (haversine) a-d " + c.Distance(d3, true, FC.GEPluginCtrls.UnitSystem.Kilometres) + " km", "Maths Test");
            Debug.WriteLine("Distance (cosine) a-d " + c.Distance(d3, false, FC.GEPluginCtrls.UnitSystem.Kilometres) + " km", "Maths Test");
            Debug.WriteLine("Initial Bearing a-c " + c.BearingInitial(d2), "Maths Test");
            Debug.WriteLine("Final Bearing a-c " + c.BearingFinal(d2), "Maths Test");
            // 100 km is about 62.14 miles.
            Debug.WriteLine("Conversion 100km = " + Maths.ConvertKilometresToMiles(100) + " Miles", "Maths Test");
            Debug.WriteLine("Conversion 100Miles = " + Maths.ConvertMilesToKilometres(100) + " km", "Maths Test");

        }

    #region "Screen Shot Stuff"

        /// <summary>
        /// Start Recording
        /// </summary>
        public void StartRecording()
		{
			DlgSaveScreenShot dlgSaveScreenShot = new DlgSaveScreenShot(true);
            
            // If started...
            if (dlgSaveScreenShot.ShowDialog() == DialogResult.Yes)
            {
                this.displayDateTimeOnScreenShot = dlgSaveScreenShot.DisplayDateTimeOnScreenShot;

                this.imageTitle = dlgSaveScreenShot.ImageTitle;
                this.imageSubTitle = dlgSaveScreenShot.ImageSubTitle;

                // Settings are stored before the worker starts, because the worker reads them.
                this.settingUpScreenShots(dlgSaveScreenShot.FileDirectory, 
                                          dlgSaveScreenShot.FileName, 
                                          dlgSaveScreenShot.FileIndex, 
                                          dlgSaveScreenShot.FileType, 
                                          dlgSaveScreenShot.SavePeriod);

                // Firstly, set up the background worker thread to save screen shots.
                if (screenShotSaver == null)
                {
                    // Create the thread that will save the screen shots.
                    screenShotSaver = new BackgroundWorker();

                    screenShotSaver.DoWork +=new DoWorkEventHandler(backgroundWorker_DoWork);
                    // Only one worker is ever created. Starting again while it exists reuses the
                    // running worker and does not start a second one.
                    screenShotSaver.WorkerSupportsCancellation = true;

                    screenShotSaver.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(screenShotSaver_RunWorkerCompleted);

                    // Start the screen shotting.
                    screenShotSaver.RunWorkerAsync();
                }

                // Tell the control that the view has been set.
                if (this.RecordingStarted != null)
                    this.RecordingStarted(this, new EventArgs());

                // Play the first tour.
                this.playTour();
            }
        }

        /// <summary>
        /// Save Screen Shot.
        /// </summary>
        /// <param name="path">Path to save the screen shot.</param>
        /// <param name="filename">Filename for the screen shot.</param>
        /// <param name="index">Index (if recording multiple screen shots).</param>
        /// <param name="fileType">File type.</param>
        public void SaveScreenShot(string path, string filename, string index, string fileType, string imageTitle, string imageSubTitle)
        {    
            // The date flag is not set here and keeps whatever value the last StartRecording left.
            this.imageTitle = imageTitle;
            this.imageSubTitle = imageSubTitle;
            
            this.settingUpScreenShots(path, filename, index, fileType, 0);
            
            this.saveScreenShot();
        }


        /// <summary>
        /// Save ScreenShot Image
        /// </summary>
        private void saveScreenShot()
        {
            Action action = () =>
            {
                // Get a full path x + nnn
                string imageFullPath;
                // Only a periodic series gets the numbered suffix. SaveScreenShot passes a period
                // of zero, so a single shot overwrites the same file name each time.
                if (screenShotPeriod != 0)
                {
                    string screenShotFilename = string.Format(this.imageIndexMask, this.imageIndex);

                    // The file type is appended as given, so any dot must be part of it: "shot" +
                    // "007" + ".png" gives "shot007.png".
                    imageFullPath = Path.Combine(imageDirectory, imageFilename + screenShotFilename + imageType);
                }
                else
                    imageFullPath = Path.Combine(imageDirectory, imageFilename + imageType);
                
                // Get a bitmap image from the image capture fire.
                using (Bitmap grab = this.geWebBrowser1.ScreenGrab())
                using (Bitmap bitmap = this.drawBorderAroundBitmap(grab))
                {
                    bitmap.Save(imageFullPath);
                }
                // The counter advances after every save, including unnumbered single shots.
                this.imageIndex++;
            };

            // Run within the UI context.
            if (this.geWebBrowser1.InvokeRequired)
                this.geWebBrowser1.BeginInvoke(action);
            else
                action();

        }

        /// <summary>
        /// Draw a border around the image to make space for text
        /// </summary>
        /// <param name="googleEarthImage"></param>
        /// <returns></returns>
        private Bitmap drawBorderAroundBitmap(Bitmap googleEarthImage)
        {
            Pen pen1 = new Pen(Color.Black, 4);
            Pen pen2 = new Pen(Color.Black, 2);
            Font fnt1 = new Font("Time New Roman", 3);
            Font fnt2 = new Font("Time New Roman", 8);
            Font fnt3 = new Font("Time New Roman", 6);

            // Matching the screen grab's resolution to the new bitmap keeps DrawImage at one image
            // pixel per bitmap pixel. At 300 DPI the point sizes become about 12, 33 and 25 pixels
            // for sizes 3, 8 and 6.
            googleEarthImage.SetResolution(300, 300);

            // The 75 pixel strip below the view holds the 150x75 logo, the title block and the
            // optional date column.
            Bitmap bmp = new Bitmap(googleEarthImage.Width, googleEarthImage.Height + 75);
            bmp.SetResolution(300, 300);

            // This is the top of the text strip, equal to the height of the screen grab.
            int textAreaTopLeft = (bmp.Height - 75);

            using (Graphics graphics = Graphics.FromImage(bmp))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                
                // Fills the bitmap with white.
                graphics.Clear(Color.White);

                int left = 0;
                int midLeft = 150;
                int right = googleEarthImage.Width;
                int top = 0;
                int imageBottomRight = googleEarthImage.Height;
                int textBottomRight = googleEarthImage.Height + 75;

                // Draw the MOHID logo.
                graphics.DrawImage(Resources.MOHIDStudioLogo150x75, new Rectangle(0, textAreaTopLeft, 150, 75));

                // Render the google earth image to the new bitmap
                graphics.DrawImage(googleEarthImage, new Point(0, 0));

                // Draw a border around the image.
                graphics.DrawRectangle(pen1, new Rectangle(left, top, right - 1, textBottomRight - 1));

                // Draw a line between the logo and the text.
                graphics.DrawLine(pen2, new Point(midLeft, imageBottomRight), new Point(midLeft, textBottomRight));

                // Horizontal line at the bottom of the image.
                graphics.DrawLine(pen2, new Point(left, imageBottomRight), new Point(right, imageBottomRight));

                if (this.displayDateTimeOnScreenShot)
                {
                    // Third vertical line at the right hand of the image.
                    graphics.DrawLine(pen2, new Point(right - 150, textAreaTopLeft), new Point(right - 150, bmp.Height));                    
                }
                
                // Images title and date.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // Centre of text block.
                float textCenterPoint;
                // With the date column, the text is centred on the full width. Otherwise it is
                // centred in the space right of the logo, e.g. width 800 gives 650 / 2 + 150 =
                // 475. The integer division drops half pixels.
                if (this.displayDateTimeOnScreenShot)
                    textCenterPoint = googleEarthImage.Width / 2;
                else
                    textCenterPoint = (googleEarthImage.Width - 150)  / 2 + 150;

                // Write the image title and subTitle.
                graphics.DrawString(this.imageTitle, fnt2, new SolidBrush(Color.Black), new PointF(textCenterPoint, textAreaTopLeft + 24), sf);
                graphics.DrawString(this.imageSubTitle, fnt3, new SolidBrush(Color.Black), new PointF(textCenterPoint, textAreaTopLeft + 56), sf);

                // Write the time and date.
                if (this.displayDateTimeOnScreenShot)
                {
                    DateTime time = GEHelpers.GetTimeFromGoogleEarthPlugin(ge);
                    // Centred in the 150 pixel date column, which starts at right - 150.
                    graphics.DrawString(time.ToString("HH:mm:ss"), fnt1, new SolidBrush(Color.Black), new PointF(bmp.Width - 75, textAreaTopLeft + 24), sf);
                    graphics.DrawString(time.ToString("dd-MM-yyyy"), fnt1, new SolidBrush(Color.Black), new PointF(bmp.Width - 75, textAreaTopLeft + 56), sf);
                }

                fnt1.Dispose();
                fnt2.Dispose();
                fnt3.Dispose();
            }

            return bmp;
        }


        /// <summary>
        /// Set up screen shot variables
        /// </summary>
        /// <param name="path"></param>
        /// <param name="filename"></param>
        /// <param name="index"></param>
        /// <param name="fileType"></param>
        /// <param name="_screenShotPeriod"></param>
        private void settingUpScreenShots(string path, string filename, string index, string fileType, int _screenShotPeriod)
        {
            this.imageDirectory = path;
            this.imageFilename = filename;

            // If a starting number was given for the index...
            if (index.Length != 0)
            {
                this.imageIndex = Convert.ToInt32(index);
                // Builds a zero-padded format as wide as the typed index, e.g. "007" gives
                // "{0:000}", so image 7 is named "007" and image 12 "012". An empty index leaves
                // the previous mask and counter in place, and a non-numeric index makes
                // Convert.ToInt32 throw.
                this.imageIndexMask = "{0:0";

                // Create a formatting string with the basic image index - will be used to number screenshot images
                if (index.Length > 1)
                {
                    for (int i = 0; i < index.Length - 1; i++)
                        this.imageIndexMask += "0";
                }
                this.imageIndexMask += "}";
            }
            this.imageType = fileType;
            this.screenShotPeriod = _screenShotPeriod;
        }


        /// <summary>
        /// This function will be called when the worker thread for saving screen shots finishes.
        /// </summary>
        private void screenShotSaver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any completion, including cancellation, goes through the same stop path as
            // StopRecording.
            this.stopRecordingScreenShots();
        }

        /// <summary>
        /// Stop Recording
        /// </summary>
        public void StopRecording()
        {
            this.stopRecordingScreenShots();
        }

        #endregion
    }
}
