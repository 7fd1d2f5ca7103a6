// Stand-in for DotSpatial.Projections.Forms (ProjectionSelectDialog): a small dialog where a
// coordinate system is given as a proj4 string.
using System;
using System.Windows.Forms;

namespace DotSpatial.Projections.Forms
{
    public class ProjectionSelectDialog : Form
    {
        readonly TextBox text = new TextBox { Dock = DockStyle.Top };

        /// <summary>
        /// DotSpatial's dialog picks from lists of predefined coordinate systems; this one only
        /// takes typed proj4 text.
        /// </summary>
        public ProjectionSelectDialog()
        {
            Text = "Coordinate system (proj4)";
            Width = 500;
            Height = 110;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(ok);
            Controls.Add(text);
            AcceptButton = ok;
        }

        public ProjectionInfo SelectedCoordinateSystem
        {
            get { return string.IsNullOrWhiteSpace(text.Text) ? null : ProjectionInfo.FromProj4String(text.Text); }
            set { text.Text = value == null ? "" : value.ToProj4String(); }
        }
    }
}
