using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// A GenericForm showing one object in a property grid (Object), edited in place; the title image is
    /// the one given. It opens no database session and has a close button only.
    /// </summary>
    public class GenericPropertyGrid : GenericForm
    {
        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Fill };

        public GenericPropertyGrid(Image image)
        {
            CreateScope = false;
            ShowBtnOkCancel = false;
            pictureBoxTitleLogo.Image = image;
            panel1.Controls.Add(propertyGrid);
        }

        /// <summary>The object the grid edits.</summary>
        public object Object
        {
            get { return propertyGrid.SelectedObject; }
            set { propertyGrid.SelectedObject = value; }
        }
    }
}
