/*
 * Shows a splash form on its own background thread with its own message loop, and lets the calling
 * thread start it, post status messages and images to it, and close it. The shared
 * ManualResetEvent makes launching and ending block: launching waits until the splash thread has
 * started the form or failed, and ending waits until the form is closed on its own thread.
 * Messages and images are sent to the splash thread with Invoke, and any exception there is
 * swallowed. Images pile up in a queue of up to sixteen, with the newest in colour and older ones
 * in grayscale. The expected order is construct, LaunchSplashScreen, any number of SetNewMessage
 * calls, then EndSplashScreen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CalviNor.Generic.UI.Controls
{
    public class SplashScreenHandler
    {
        /// <summary>
        /// Thread that creates and owns the splash form; the close fallback checks it and aborts it
        /// if it is still running.
        /// </summary>
        private Thread StartupThread;

        public Bitmap SplashImage { get; set; }
        public string Message { get; set; }
        public string VersionText { get; set; }

        public bool ShowInTaskBar
        {
            get { return _ShowInTaskBar; }
            set
            {
                _ShowInTaskBar = value;
            }
        }


        public bool UseTransparency
        {
            get { return _UseTransparency; }
            set { _UseTransparency = value; }
        }

        public int ProgressBarMaxValue
        {
            get { return _ProgressBarMaxValue; }
            set { _ProgressBarMaxValue = value; }
        }

        public bool TopMost { get; set; }

        /// <summary>
        /// Signalled only by the splash thread; it is reset before each wait so that a signal left
        /// over from an earlier step cannot release the caller early.
        /// </summary>
        private readonly System.Threading.ManualResetEvent splashLock =
            new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Null before launch and after a close; the loop in ShowSplashScreen keeps restarting the
        /// message loop while this is not null.
        /// </summary>
        private MOHIDSplashScreen SplashScreen = null;

        private bool _UseTransparency = false;
        private bool _ShowInTaskBar = false;
        private bool _ShowVersion = true;
        /// <summary>
        /// Passed to the form as the progress maximum; each message posted afterwards calls
        /// SetProgressStep once.
        /// </summary>
        private int _ProgressBarMaxValue = 100;

        /// <summary>
        /// Images in arrival order, capped at the number of picture boxes in SetImage.
        /// </summary>
        private Queue<Image> images = new Queue<Image>();


        public SplashScreenHandler()
        {
        }

        public SplashScreenHandler(string pMessage)
        {
            Message = pMessage;
        }

        public SplashScreenHandler(string pMessage, string pVersionText)
            : this(pMessage)
        {
            VersionText = pVersionText;
        }

        public SplashScreenHandler(string pMessage, string pVersionText, Bitmap pSplashImage, int pProgressBarMaxValue)
            : this(pMessage, pVersionText)
        {
            SplashImage = pSplashImage;
            ProgressBarMaxValue = pProgressBarMaxValue;
        }

        public SplashScreenHandler(string pMessage, string pVersionText, Bitmap pSplashImage, int pProgressBarMaxValue,
                                   bool pShowInTaskBar)
            : this(pMessage, pVersionText, pSplashImage, pProgressBarMaxValue)
        {
            ShowInTaskBar = pShowInTaskBar;
        }

        public SplashScreenHandler(string pMessage, string pVersionText, Bitmap pSplashImage, int pProgressBarMaxValue,
                                   bool pShowInTaskBar, bool pUseTransparency)
            : this(pMessage, pVersionText, pSplashImage, pProgressBarMaxValue, pShowInTaskBar)
        {
            UseTransparency = pUseTransparency;
        }

        public SplashScreenHandler(string pMessage, string pSubTitleText, Bitmap pSplashImage, int pProgressBarMaxValue,
                                   bool pShowInTaskBar, bool pUseTransparency, bool pShowVersion)
            : this(pMessage, pSubTitleText, pSplashImage, pProgressBarMaxValue, pShowInTaskBar, pUseTransparency)
        {
            // Only when this is true is SplashImage assigned as the form background; VersionText
            // is passed to the form either way.
            _ShowVersion = pShowVersion;
        }

#region Public

        /// <summary>
        /// Blocks the caller until the splash thread has signalled, so messages sent right after
        /// this find the form created.
        /// </summary>
        public void LaunchSplashScreen()
        {
            LoadSplashScreen();
        }

        /// <summary>
        /// Returns at once if no form is showing; otherwise it blocks until the splash thread has
        /// closed it.
        /// </summary>
        public void EndSplashScreen()
        {
            UnLoadSplashScreen();
        }

        public void SetNewMessage(string pMessage)
        {
            SetMessage(pMessage);
        }

        /// <summary>
        /// With a null image only the message and progress are updated.
        /// </summary>
        public void SetNewMessage(string pMessage, Image pImage)
        {
            SetMessage(pMessage);
            if (pImage != null)
                SetImage(pImage);
        }

#endregion

#region Private

        private void LoadSplashScreen()
        {
            // Cleared first so the WaitOne below waits for this launch's signal.
            splashLock.Reset();
            StartupThread = new Thread(ShowSplashScreen);
            // A background thread does not keep the process alive if the splash is never ended.
            StartupThread.IsBackground = true;
            StartupThread.Name = "ShowSplashThread";
            StartupThread.Start();

            // Waits for splash screen to be displayed
            splashLock.WaitOne();
        }

        private void UnLoadSplashScreen()
        {
            // Covers ending before a launch or ending twice.
            if (SplashScreen == null)
                return;

            splashLock.Reset();
            CloseSplashScreen();

            splashLock.WaitOne();
        }

        /// <summary>
        /// Runs on the splash thread: it builds and starts the form, signals the waiting launcher,
        /// then keeps a message loop running until the close path sets SplashScreen to null.
        /// </summary>
        private void ShowSplashScreen()
        {
            try
            {
                SplashScreen =
                    new MOHIDSplashScreen();
                SplashScreen.ShowInTaskbar = _ShowInTaskBar;
                SplashScreen.TopMost = TopMost;

                if(_ShowVersion)
                {
                    SplashScreen.BackGround = SplashImage;
                    SplashScreen.StartSplashScreen(Message, VersionText, _ProgressBarMaxValue, _UseTransparency);
                }
                else
                    SplashScreen.StartSplashScreen(Message, VersionText, _ProgressBarMaxValue, _UseTransparency);

                // Signalled before Application.Run because Run blocks until the form closes;
                // signalling after it would leave LaunchSplashScreen waiting.
                splashLock.Set();
                // Runs a message loop on this thread for the splash form only, apart from the main
                // application's loop. Under Mono that loop also takes in the X events of the main
                // thread's windows and now and then throws while that thread changes them; it runs
                // again while the form is open, or the next Invoke would wait for ever.
                while (SplashScreen != null)
                    try
                    {
                        Application.Run(SplashScreen);
                    }
                    catch
                    {
                    }
            }
            catch
            {
                // If building or starting the form throws, the launcher is still released, and
                // SplashScreen may be left set.
                splashLock.Set();
            }
        }

        private void CloseSplashScreen()
        {
            try
            {
                //is the control on a different thread?
                if (SplashScreen.InvokeRequired)
                {
                    // Invoke runs this same method on the splash thread, where the else branch
                    // does the work, and blocks here until it finishes.
                    SplashScreen.Invoke(
                        new MethodInvoker(CloseSplashScreen));
                }
                else
                {
                    SplashScreen.StopSplashScreen();
                    SplashScreen.Close();

                    // Cleared on the splash thread before the loop check in ShowSplashScreen, so
                    // when Close makes Application.Run return, the while loop ends and the thread
                    // finishes.
                    SplashScreen = null;
                    splashLock.Set();
                }
            }
            catch
            {
                // If closing throws, the event is still set so End returns; aborting the thread is
                // the only fallback shown here.
                splashLock.Set();
                if (StartupThread.IsAlive)
                {
                    StartupThread.Abort();
                }
            }
        }

        delegate void delSetMessage(string message);
        /// <summary>
        /// Before launch or after close SplashScreen is null, the call throws, and the empty catch
        /// turns it into a no-op; the same holds for SetImage.
        /// </summary>
        private void SetMessage(string message)
        {
            try
            {
                if (SplashScreen.InvokeRequired)
                {
                    delSetMessage d = new delSetMessage(SetMessage);
                    
                    SplashScreen.Invoke(d, new object[] { message });
                }
                else
                {
                    //show the message and advance the status bar
                    SplashScreen.SetNewStatusMessage(message);
                    SplashScreen.SetProgressStep();
                }
            }
            catch
            {
            }
        }

        delegate void delSetImage(Image image);
        private void SetImage(Image image)
        {
            try
            {
                if (SplashScreen.InvokeRequired)
                {
                    delSetImage d = new delSetImage(SetImage);

                    SplashScreen.Invoke(d, new object[] { image });
                }
                else
                {
                    // Sixteen boxes in display order; box i shows the i-th oldest queued image.
                    PictureBox[] cumulatePictures =
                        new PictureBox[]{
                        SplashScreen.PictureBox1,
                        SplashScreen.PictureBox2
                        ,SplashScreen.PictureBox3,
                        SplashScreen.PictureBox4,
                        SplashScreen.PictureBox5,
                        SplashScreen.PictureBox6,
                        SplashScreen.PictureBox7,
                        SplashScreen.PictureBox8,
                        SplashScreen.PictureBox9,
                        SplashScreen.PictureBox10,
                        SplashScreen.PictureBox11,
                        SplashScreen.PictureBox12,
                        SplashScreen.PictureBox13,
                        SplashScreen.PictureBox14,
                        SplashScreen.PictureBox15,
                        SplashScreen.PictureBox16};

                    // When the queue is full the oldest image is dropped. For example, the 17th
                    // image removes the 1st, so boxes 1 to 15 show images 2 to 16 in gray and box
                    // 16 shows image 17 in colour.
                    if (images.Count == cumulatePictures.Count())
                    {
                        images.Dequeue();
                    }

                    images.Enqueue(image);

                    Image[] imagesArray = images.ToArray();

                    // Only the first images.Count boxes are written; with fewer images than boxes,
                    // the rest keep what they had.
                    for (int i = 0; i < images.Count; i++)
                    {
                        if (i == images.Count - 1)
                        {
                            cumulatePictures[i].Image = imagesArray[i];
                        }
                        else
                        {
                            // The gray copies are rebuilt from the stored originals on every call.
                            // An image that is not a Bitmap becomes null here, MakeGrayscale3
                            // throws, and the catch ends the update, leaving later boxes
                            // unchanged.
                            cumulatePictures[i].Image = MakeGrayscale3(imagesArray[i] as Bitmap);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each output channel gets 0.3 red plus 0.59 green plus 0.11 blue, and alpha is kept. For
        /// example, a pixel of 200, 100, 50 gives 60 + 59 + 5.5, about 124 in every channel.
        /// </summary>
        private Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][] 
                        {
                            new float[] {.3f, .3f, .3f, 0, 0},
                            new float[] {.59f, .59f, .59f, 0, 0},
                            new float[] {.11f, .11f, .11f, 0, 0},
                            new float[] {0, 0, 0, 1, 0},
                            new float[] {0, 0, 0, 0, 1}
                        });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            // A new bitmap is returned on each call, and the original is not disposed here.
            return newBitmap;
        }

#endregion

    }
}
