/*
 * Shows a splash form on a separate background thread with its own message loop, so the starting
 * thread can keep working while it reports progress. LaunchSplashScreen starts that thread and
 * blocks on a ManualResetEvent until the form has been created and configured. SetNewMessage and
 * EndSplashScreen then pass status updates and the close onto the splash thread through Invoke.
 * Shutdown resets and waits on the same event, so the caller resumes only after the close has run.
 * Set the configuration properties before launching, because the thread reads them when it builds
 * the form.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace CalviNor.Generic.UI.Controls
{
    public class SplashScreenHandler
    {
        #region Variables
        private Thread StartupThread;
        /// <summary>
        /// Set by the splash thread once the form is ready or creation failed, and again once it is
        /// closed; the caller's thread waits on it in both load and unload.
        /// </summary>
        private ManualResetEvent splashLock = new ManualResetEvent(false); /// event for thread synchronization
        /// <summary>
        /// Created on the splash thread and set back to null after closing, which is how
        /// UnLoadSplashScreen tells that nothing is showing.
        /// </summary>
        private MOHIDSplashScreen SplashScreen = null;/// Splash screen instance
        private Bitmap _SplashImage;         /// Splash screen image
        private string _Message;             /// Message shown in the splash screen
        private string _VersionText;         /// Version Text
        private bool _UseTransparency = false;

        //Splash Screen configuration
        private bool _ShowInTaskBar = false;
        private bool _TopMost;
        /// <summary>
        /// SplashImage is assigned as the form's background only when this is true.
        /// </summary>
        private bool _ShowVersion = true;       //Use this var show controls text
        /// <summary>
        /// Passed to the form as the progress maximum; each SetNewMessage call also advances the
        /// form's progress by one call to its step method.
        /// </summary>
        private int _ProgressBarMaxValue = 100;
        #endregion

        #region Properties
        public Bitmap SplashImage { get => _SplashImage; set => _SplashImage = value; }
        public string Message { get => _Message; set => _Message = value; }
        public string VersionText { get => _VersionText; set => _VersionText = value; }
        public bool ShowInTaskBar { get => _ShowInTaskBar; set => _ShowInTaskBar = value; }
        public bool UseTransparency { get => _UseTransparency; set => _UseTransparency = value; }
        public int ProgressBarMaxValue { get => _ProgressBarMaxValue; set => _ProgressBarMaxValue = value; }
        public bool TopMost { get => _TopMost; set => _TopMost = value; }
        #endregion

        #region Contructor(s)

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

        public SplashScreenHandler(string pMessage, string pVersionText, Bitmap pSplashImage, int pProgressBarMaxValue, bool pShowInTaskBar)
            : this(pMessage, pVersionText, pSplashImage, pProgressBarMaxValue)
        {
            ShowInTaskBar = pShowInTaskBar;
        }

        public SplashScreenHandler(string pMessage, string pVersionText, Bitmap pSplashImage, int pProgressBarMaxValue, bool pShowInTaskBar, bool pUseTransparency)
            : this(pMessage, pVersionText, pSplashImage, pProgressBarMaxValue, pShowInTaskBar)
        {
            UseTransparency = pUseTransparency;
        }

        /// <summary>
        /// pSubTitleText is chained through to VersionText.
        /// </summary>
        public SplashScreenHandler(string pMessage, string pSubTitleText, Bitmap pSplashImage, int pProgressBarMaxValue, bool pShowInTaskBar, bool pUseTransparency, bool pShowVersion)
            : this(pMessage, pSubTitleText, pSplashImage, pProgressBarMaxValue, pShowInTaskBar,pUseTransparency)
        {
             _ShowVersion = pShowVersion;
        }

        #endregion

        #region DataHandling

        #region Splash Screen Methods
        /// <summary>
        /// Loads the splash screen
        /// </summary>
        public void LaunchSplashScreen()
        {
            this.LoadSplashScreen();
        }
        /// <summary>
        /// Ends the splash screen
        /// </summary>
        public void EndSplashScreen()
        {
            this.UnLoadSplashScreen();
        }
        #endregion

        #region SetNewText

        public void SetNewMessage(string pMessage)
        {
            this.SetMessage(pMessage);
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the splash screen
        /// </summary>
        private void LoadSplashScreen()
        {
            // Reset first so the WaitOne below cannot pass on a signal left over from an earlier
            // launch or close.
            splashLock.Reset();
            StartupThread = new Thread(new ThreadStart(this.ShowSplashScreen));
            // A background thread does not keep the process alive if the splash is never closed.
            StartupThread.IsBackground = true;
            StartupThread.Name = "ShowSplashThread";
            StartupThread.Start();
            // Blocks until ShowSplashScreen signals, so SplashScreen is assigned, unless creation
            // failed, before the caller can send messages or close it.
            splashLock.WaitOne();

        }

        /// <summary>
        /// Unloads the splash screen
        /// </summary>
        private void UnLoadSplashScreen()
        {
            // Nothing to close if it was never launched or was already closed.
            if (this.SplashScreen == null)
            {
                return;
            }

            splashLock.Reset();

            CloseSplashScreen();

            // Returns once CloseSplashScreen has set the event after closing, or after catching an
            // error.
            splashLock.WaitOne();

        }

        /// <summary>
        /// Shows the splash screen
        /// </summary>
        private void ShowSplashScreen()
        {
            try
            {
                SplashScreen = new MOHIDSplashScreen();

                SplashScreen.ShowInTaskbar = this._ShowInTaskBar;
                SplashScreen.TopMost = this.TopMost;

                if (_ShowVersion)
                {
                    SplashScreen.BackGround = this.SplashImage;
                    SplashScreen.StartSplashScreen(Message, VersionText, this._ProgressBarMaxValue, _UseTransparency);
                }
                else
                    SplashScreen.StartSplashScreen(Message, VersionText, this._ProgressBarMaxValue, _UseTransparency);

                // notify the lock that the splash has started
                splashLock.Set();
                // Runs the form's message loop on this thread until the form closes, after which
                // the thread ends.
                Application.Run(SplashScreen);
            }
            catch (Exception ex)
            {
                // Signals even on failure so the caller blocked in LoadSplashScreen is released.
                splashLock.Set();
            }
        }

        /// <summary>
        /// Closes the splash screen
        /// </summary>
        private void CloseSplashScreen()
        {
            try
            {
                /// Handle Cross Threading Exceptions
                ///
                if (SplashScreen.InvokeRequired)
                {
                    SplashScreen.Invoke(new MethodInvoker(this.CloseSplashScreen));
                    return;
                }
                /// Close the screen
                SplashScreen.StopSplashScreen();
                SplashScreen.Close();
                // Clearing the reference makes later EndSplashScreen calls return at once.
                SplashScreen = null;
                splashLock.Set();

            }
            catch (Exception ex)
            {
                // Releases the waiting caller on any failure before stopping the splash thread if
                // it is still running.
                splashLock.Set();
                if (StartupThread.IsAlive)
                {
                    StartupThread.Abort();
                }
            }
        }
        #endregion


        private delegate void delSetMessage(string message);
        private void SetMessage(string message)
        {
            // Any failure is caught and the message dropped, including a call before launch or
            // after close, when SplashScreen is null.
            try
            {
                // Same pattern as CloseSplashScreen: the delegate calls SetMessage again on the
                // splash thread, which then takes the else branch.
                if (SplashScreen.InvokeRequired)
                {
                    delSetMessage del = new delSetMessage(SetMessage);

                    SplashScreen.Invoke(del, new object[] { message });
                }
                else
                {
                    SplashScreen.SetNewStatusMessage(message);
                    SplashScreen.SetProgressStep();
                }
            }
            catch (Exception ex)
            {
            }
        }

    }
}
