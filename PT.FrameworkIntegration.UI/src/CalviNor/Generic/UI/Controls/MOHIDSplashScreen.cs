/*
 * Builds a fixed-layout, borderless splash window centred on screen and offers the few calls that
 * drive it. StartSplashScreen comes first: it fills the title and version texts and sets the
 * progress range that every later SetProgressStep counts against. SetNewStatusMessage replaces the
 * status line and repaints it at once, and StopSplashScreen fills the bar without closing the
 * form. The sixteen thumbnail boxes are created empty and are reached only through the PictureBox1
 * to PictureBox16 properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// The splash form SplashScreenHandler shows on its own thread while the main window loads: the
    /// background picture, a title, a version line, the current status message, a progress bar moved one
    /// step per message, and a row of sixteen thumbnails (the logos of the modules loaded so far).
    /// </summary>
    public class MOHIDSplashScreen : Form
    {
        private readonly Label labelTitle = new Label();
        private readonly Label labelVersion = new Label();
        private readonly Label labelStatus = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        /// <summary>
        /// The constructor fills every slot, so after construction no entry is null; index 0 is
        /// PictureBox1 and index 15 is PictureBox16.
        /// </summary>
        private readonly PictureBox[] pictureBoxes = new PictureBox[16];

        public MOHIDSplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            // All child controls are placed at absolute pixel positions inside this 520 by 300
            // client area; the progress bar, the lowest part, ends at y = 276.
            ClientSize = new Size(520, 300);
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            Text = "MOHID Studio";

            // At this point Font is still the form's default font, so the title keeps that family
            // and only changes size and weight.
            labelTitle.Font = new Font(Font.FontFamily, 18F, FontStyle.Bold);
            // Transparent labels and boxes let the background picture show through behind their
            // text and images.
            labelTitle.BackColor = Color.Transparent;
            labelTitle.SetBounds(20, 30, 480, 40);
            labelVersion.BackColor = Color.Transparent;
            labelVersion.SetBounds(20, 75, 480, 20);
            for (int i = 0; i < pictureBoxes.Length; i++)
            {
                // Box i sits at x = 20 + 30 * i and is 26 pixels wide, leaving 4-pixel gaps: box 0
                // covers 20 to 46 and box 15 covers 470 to 496, inside the 520-pixel width.
                pictureBoxes[i] = new PictureBox
                {
                    SizeMode = PictureBoxSizeMode.Zoom,
                    BackColor = Color.Transparent,
                    Bounds = new Rectangle(20 + i * 30, 190, 26, 26)
                };
                Controls.Add(pictureBoxes[i]);
            }
            labelStatus.BackColor = Color.Transparent;
            labelStatus.SetBounds(20, 230, 480, 20);
            progressBar.SetBounds(20, 260, 480, 16);
            // With a step of 1, each SetProgressStep call moves the bar by one unit of the Maximum
            // set in StartSplashScreen.
            progressBar.Step = 1;
            Controls.Add(labelTitle);
            Controls.Add(labelVersion);
            Controls.Add(labelStatus);
            Controls.Add(progressBar);
        }

        /// <summary>The background picture.</summary>
        public Image BackGround
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        /// <summary>Sets the texts and the progress range; with transparency the white background is see-through.</summary>
        public void StartSplashScreen(string message, string versionText, int progressBarMaxValue, bool useTransparency)
        {
            labelTitle.Text = message;
            labelVersion.Text = versionText;
            progressBar.Minimum = 0;
            // The floor of 1 keeps the range valid for a zero or negative count: with
            // progressBarMaxValue 0 the bar gets Maximum 1 and fills on the first step.
            progressBar.Maximum = Math.Max(1, progressBarMaxValue);
            // The value is reset after the range is set, so a second StartSplashScreen starts
            // again from an empty bar.
            progressBar.Value = 0;
            // The key is the white BackColor, so every white pixel, whether background or inside
            // the picture, becomes see-through; a later call with false leaves an earlier key in
            // place.
            if (useTransparency)
                TransparencyKey = BackColor;
        }

        public void StopSplashScreen()
        {
            // This jumps straight to full, however many steps were taken, and leaves the form
            // open.
            progressBar.Value = progressBar.Maximum;
        }

        public void SetNewStatusMessage(string message)
        {
            labelStatus.Text = message;
            // Refresh repaints the label immediately, so the new text shows even if the thread is
            // busy before it next handles paint messages.
            labelStatus.Refresh();
        }

        /// <summary>One step on (it stays at the end once there).</summary>
        public void SetProgressStep()
        {
            // The guard turns extra calls into no-ops: with Maximum 5, the sixth and later calls
            // leave the bar at 5.
            if (progressBar.Value < progressBar.Maximum)
                progressBar.PerformStep();
        }

        /// <summary>
        /// These return the same boxes the constructor placed, so an image set on PictureBox1
        /// appears at the far left and one set on PictureBox16 at the far right.
        /// </summary>
        public PictureBox PictureBox1 { get { return pictureBoxes[0]; } }
        public PictureBox PictureBox2 { get { return pictureBoxes[1]; } }
        public PictureBox PictureBox3 { get { return pictureBoxes[2]; } }
        public PictureBox PictureBox4 { get { return pictureBoxes[3]; } }
        public PictureBox PictureBox5 { get { return pictureBoxes[4]; } }
        public PictureBox PictureBox6 { get { return pictureBoxes[5]; } }
        public PictureBox PictureBox7 { get { return pictureBoxes[6]; } }
        public PictureBox PictureBox8 { get { return pictureBoxes[7]; } }
        public PictureBox PictureBox9 { get { return pictureBoxes[8]; } }
        public PictureBox PictureBox10 { get { return pictureBoxes[9]; } }
        public PictureBox PictureBox11 { get { return pictureBoxes[10]; } }
        public PictureBox PictureBox12 { get { return pictureBoxes[11]; } }
        public PictureBox PictureBox13 { get { return pictureBoxes[12]; } }
        public PictureBox PictureBox14 { get { return pictureBoxes[13]; } }
        public PictureBox PictureBox15 { get { return pictureBoxes[14]; } }
        public PictureBox PictureBox16 { get { return pictureBoxes[15]; } }
    }
}
