/*
 * Tree node for a project, labelled with the project name, using image 6 whether or not it is
 * selected.
 */
using System.Windows.Forms;
using MOHID.Studio.Domain;

namespace MOHID.Studio.UI
{
    public class TimeSeriesLocationTreeNode : TreeNode
    {
        private Project m_Project;

        public Project Project
        {
            get { return m_Project; }
            set { m_Project = value; }
        }

        public TimeSeriesLocationTreeNode(Project p) :
            base(p.Name, 6, 6)
        {
            this.Project = p;
        }

        /// <summary>
        /// Returns the root directory, not the displayed name.
        /// </summary>
        public override string ToString()
        {
            return Project.RootDirectory;
        }
    }
}
