using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalviNor.Generic.UI.Controls
{
    public partial class DashBoard : UserControl
    {

        private Color currentColor;
        private float angle;
        private double value;
        Collection<Color> dashBoardColors = new Collection<Color>();
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Colors of the Dash Board")]
        public Collection<Color> DashBoardColors
        {
            get { return dashBoardColors; }
            set { dashBoardColors = value; panel1.Invalidate(); }
        }

        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Current Color of the Dash Board")]
        public Color CurrentColor
        {
            get { return currentColor; }
            set { currentColor = value;panel1.Invalidate(); }
        }
        bool showLegend = true;

        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Show Legend in the Dash Board")]
        public bool ShowLegend
        {
            get { return showLegend; }
            set { showLegend = value; panel1.Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the minimum legend text.
        /// </summary>
        /// <value>The minimum text.</value>
        string minText = "";
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Minimum Legend Text")]
        public string MinimumText
        {
            get { return minText; }
            set { minText = value; panel1.Invalidate(); }
        }
        /// <summary>
        /// Gets or sets the maximum legend text.
        /// </summary>
        /// <value>The maximum text.</value>
        string maxText = "";
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Maximum Legend Text")]
        public string MaximumText
        {
            get { return maxText; }
            set { maxText = value; panel1.Invalidate(); }
        }
        /// <summary>
        /// Gets or sets the legend font.
        /// </summary>
        /// <value>The legend font.</value>
        Font legendFont = new Font("Times New Roman", 12);
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Legend Font")]
        public Font LegendFont
        {
            get { return legendFont; }
            set { legendFont = value; panel1.Invalidate(); }
        }
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Current Value of the DashBoard [0-100%]")]
        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // Zero or negative pins the angle at 0. Values above 100 are not capped, so 50
                // gives 90 and 150 gives 270.
                if (this.value > 0)
                    angle = (float)(180 * this.value / 100);
                else
                    angle = 0;
                // Fires on every set, even when the value is unchanged.
                if (ValueChanged != null)
                    ValueChanged(this, new DashBoardEventArgs(this.value));
                panel1.Invalidate();
            }
        }

        bool enableClick = false;
        /// <summary>
        /// Gets or sets a value indicating whether [enable click].
        /// </summary>
        /// <value><c>true</c> if [enable click]; otherwise, <c>false</c>.</value>
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("If the user can change position of the pointer with the mouse")]
        public bool EnableClick
        {
            get { return enableClick; }
            set
            {
                enableClick = value;
                // Each assignment of true adds one more subscription, and each false removes one.
                if (enableClick)
                    panel1.MouseClick += new MouseEventHandler(panel1_MouseClick);
                else
                    panel1.MouseClick -= panel1_MouseClick;
                // The "Click to change" tooltip shows only while clicking is enabled.
                toolTip1.Active = enableClick;
            }
        }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Caption of the DashBoard")]
        public string Caption
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show caption].
        /// </summary>
        /// <value><c>true</c> if [show caption]; otherwise, <c>false</c>.</value>
        bool showCaption = true;
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Shows or hides the Caption of the DashBoard")]
        public bool ShowCaption
        {
            get { return showCaption; }
            // Hiding panel2 lets the fill-docked panel1 take its room.
            set { showCaption = value; panel2.Visible = showCaption; }
        }

        bool orderInverted;
        /// <summary>
        /// Gets or sets a value indicating whether [order inverted].
        /// </summary>
        /// <value><c>true</c> if [order inverted]; otherwise, <c>false</c>.</value>
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Select the order of the colors (True if the Order is Inverted)")]
        public bool OrderInverted
        {
            get { return orderInverted; }
            // Takes effect on the next paint, because nothing is invalidated here.
            set { orderInverted = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [poiter direction is clockwise].
        /// </summary>
        /// <value><c>true</c> if [poiter direction is clockwise]; otherwise, <c>false</c>.</value>
        bool poiterDirectionClockWise;
        [System.ComponentModel.Category("DashBoard")]
        [System.ComponentModel.Description("Select the direction of the pointer (True - goes Clockwise ; false - goes anti-clockwise)")]
        public bool PoiterDirectionClockWise
        {
            get { return poiterDirectionClockWise; }
            set { poiterDirectionClockWise = value; }
        }


        /// <summary>
        /// Starts with five default bands drawn inverted, with the pointer clockwise.
        /// </summary>
        public DashBoard()
        {
            InitializeComponent();

            dashBoardColors.Clear();
            dashBoardColors.Add(Color.DarkRed);
            dashBoardColors.Add(Color.Red);
            dashBoardColors.Add(Color.DarkOrange);
            dashBoardColors.Add(Color.FromArgb(240, 240, 0));
            dashBoardColors.Add(Color.Lime);
            OrderInverted = true;
            PoiterDirectionClockWise = true;
        }

        #region Functions
        /// <summary>
        /// Handles the Load event of the DashBoard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DashBoard_Load(object sender, EventArgs e)
        {
            // Sets the field directly, so angle stays 0 and no event is raised.
            value = 75;
        }

        /// <summary>
        /// Rotates the direction.
        /// </summary>
        /// <returns></returns>
        private float rotateDirection()
        {
            // The pointer polygon points along +x. Clockwise mode adds 180, so angle 0 points
            // left, 90 points up and 180 points right. Anti-clockwise mode negates it, so 0 points
            // right.
            if(PoiterDirectionClockWise)
            return angle + 180;
            else
                return  -angle;
        }

        /// <summary>
        /// Orders the dash board colors.
        /// </summary>
        /// <returns></returns>
        private IList<Color> OrderDashBoardColors()
        {
            if (OrderInverted)
            {
                IList<Color> colors = new List<Color>();

                // Builds a reversed copy. The uninverted path hands back the live collection
                // itself.
                for (int i = dashBoardColors.Count - 1; i >= 0; i--)
                {
                    colors.Add(dashBoardColors[i]);
                }
                return colors;
            }
            else
                return dashBoardColors;
        }

        /// <summary>
        /// Handles the Paint event of the panel1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            float width = panel1.Width;
            // The pie's bounding box is twice the panel height, so its upper half fills the panel
            // and its centre lands on the bottom edge.
            float height = panel1.Height * 2;
            if (dashBoardColors.Count == 0)
                return;
            // Every band gets an equal slice. The default five colors get 36 degrees each. The
            // early return above avoids dividing by zero.
            float sweepAngle = (float)(180.0 / dashBoardColors.Count);
            float runningAngle = 0;
            SolidBrush brush = new SolidBrush(Color.Green);
            foreach (Color item in OrderDashBoardColors())
            {
                brush.Color = item;
                if (!this.Enabled)
                {
                    // Weighted luminance turns each band gray while the control is disabled.
                    int gray = (int)(item.R * 0.3 + item.G * 0.59 + item.B * 0.11);
                    brush.Color = Color.FromArgb(gray, gray, gray);
                }
                // GDI+ angles run clockwise from the +x axis. Starting at 180 lays the bands left
                // to right across the top.
                e.Graphics.FillPie(brush, 0, 0, width, height, 180 + runningAngle, sweepAngle);
                runningAngle += sweepAngle;
            }
            brush.Color = Color.Black;
            if (showLegend)
            {
                // Both labels sit on the pie's flat edge and use the maximum text's size for
                // placement.
                SizeF sizeMax = e.Graphics.MeasureString(maxText, legendFont);

                e.Graphics.DrawString(minText, legendFont, brush, 0, height / 2 - sizeMax.Height);
                e.Graphics.DrawString(maxText, legendFont, brush, width - sizeMax.Width, height / 2 - sizeMax.Height);
            }
            // Moves the origin to the pie centre so the pointer rotates about it.
            e.Graphics.TranslateTransform(width / 2, height / 2);

            e.Graphics.FillRectangle(brush, new Rectangle(new Point(0, 0), new Size(2, 2)));
            PointF[] ponteiro = new PointF[7];
            // At 288 by 111 the shaft is about 2.2 thick each side of centre. The head widens to
            // 7.4 at 96 and ends in a tip at about 131, inside the 144 radius.
            ponteiro[0] = new PointF(0, height / 100);
            ponteiro[1] = new PointF(width / 3, height / 100);
            ponteiro[2] = new PointF(width / 3, height / 30);
            ponteiro[3] = new PointF(width / 2.2f, 0);
            ponteiro[4] = new PointF(width / 3, -height / 30);
            ponteiro[5] = new PointF(width / 3, -height / 100);
            ponteiro[6] = new PointF(0, -height / 100);

            e.Graphics.RotateTransform(rotateDirection());
            e.Graphics.FillPolygon(brush, ponteiro);

            brush.Dispose();
        }

        /// <summary>
        /// Handles the SizeChanged event of the panel1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            panel1.Invalidate();
        }

        /// <summary>
        /// Refreshes the dash board.
        /// </summary>
        public void RefreshDashBoard()
        {
            panel1.Invalidate();
        }

        /// <summary>
        /// Refreshes the dash board.
        /// </summary>
        /// <param name="newCurrentColor">The new current color.</param>
        public void RefreshDashBoard(Color newCurrentColor)
        {
            // Moves only the pointer. Value keeps its old number and ValueChanged is not raised.
            currentColor = newCurrentColor;
            CalulateAngleFromColor();
            panel1.Invalidate();
        }

        /// <summary>
        /// Refreshes the dash board.
        /// </summary>
        /// <param name="NewColorIndex">New index of the color.</param>
        public void RefreshDashBoard(int NewColorIndex)
        {
            // NewColorIndex is 1-based. Anything outside 1 to Count sends the pointer to angle 0.
            if (NewColorIndex > 0 && NewColorIndex <= dashBoardColors.Count && dashBoardColors.Count > 0)
            {
                currentColor = dashBoardColors[NewColorIndex - 1];
                CalulateAngleFromColor();
            }
            else
            {
                angle = 0;
            }
            panel1.Invalidate();
        }

        /// <summary>
        /// Refreshes the dash board.
        /// </summary>
        /// <param name="Percentage">The percentage.</param>
        public void RefreshDashBoard(double Percentage)
        {
            // Through Value, so the pointer's angle follows and ValueChanged is raised.
            Value = Percentage;
            panel1.Invalidate();
        }

        /// <summary>
        /// Calulates the angle from color.
        /// </summary>
        private void CalulateAngleFromColor()
        {
            float sweepAngle = (float)(180.0 / dashBoardColors.Count);
            // Aims at the middle of the first band equal to currentColor, counted in the order the
            // bands are drawn (OrderInverted), from the left for a clockwise pointer and from the
            // right otherwise. With five colors the third one gives 18 + 72 = 90. An unmatched color
            // gives 18 + 180 = 198.
            angle = sweepAngle / 2;
            foreach (Color item in PoiterDirectionClockWise ? OrderDashBoardColors() : OrderDashBoardColors().Reverse())
            {
                if (item == currentColor)
                {
                    break;
                }
                angle += sweepAngle;
            }
        }
        /// <summary>
        /// Handles the MouseClick event of the panel1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click straight above the centre would divide by zero, so it is taken as 90
            // degrees, which is Value 50.
            if (panel1.Width / 2d - e.X != 0)
            {
                // Gives the click's angle from the pie centre, which sits at the bottom middle of
                // panel1. Left of centre gives 0 to 90 degrees. Right of centre gives a negative
                // arctangent, and adding 180 lifts it to 90 to 180. For example, a click at (0,
                // Height) gives 0, so Value is 0.
                double angulo = Math.Atan((panel1.Height - e.Y) / (panel1.Width / 2d - e.X));
                angle = (float)((angulo * 180) / Math.PI);
                if (e.X > panel1.Width / 2d)
                    angle += 180;
            }
            else
                angle = 90;
            // Goes through the property so the angle is recomputed from the value and ValueChanged
            // is raised.
            Value = angle / 180 * 100;
        }

        /// <summary>
        /// Raises the Click event of the control when a child component is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void component_Click(object sender, EventArgs e)
        {
            // Raises this control's Click for clicks on panel1 or label1.
            this.InvokeOnClick(this, new EventArgs());
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when [value changed].
        /// </summary>
        internal event EventHandler<DashBoardEventArgs> ValueChanged;

        #endregion
    }

    public class DashBoardEventArgs : EventArgs
    {
        double newValue;

        /// <summary>
        /// Gets or sets the new value.
        /// </summary>
        /// <value>The new value.</value>
        public double NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DashBoardEventArgs"/> class.
        /// </summary>
        /// <param name="NewValue">The new value.</param>
        public DashBoardEventArgs(double NewValue)
        {
            newValue = NewValue;
        }
    }

}
