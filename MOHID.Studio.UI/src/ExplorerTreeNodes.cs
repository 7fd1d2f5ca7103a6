using System.IO;
using System.Windows.Forms;
using MOHID.Studio.Domain;

namespace MOHID.Studio.UI
{
    /// <summary>Image indexes of the explorer tree (imageList1).</summary>
    internal static class ExplorerImages
    {
        public const int Solution = 0;
        public const int Project = 1;
        public const int Simulation = 2;
        public const int Folder = 3;
    }

    /// <summary>A project in the explorer tree: its General Data folder first, then its simulations, then its nested projects.</summary>
    public class ProjectTreeNode : TreeNode
    {
        public Project Project { get; set; }

        public ProjectTreeNode(Project p)
            : base(p.Name, ExplorerImages.Project, ExplorerImages.Project)
        {
            Project = p;
            ToolTipText = p.RootDirectory;
        }

        public override string ToString()
        {
            return Project.RootDirectory;
        }
    }

    /// <summary>A simulation in the explorer tree (its modules below it).</summary>
    public class SimulationTreeNode : TreeNode
    {
        public Project Project { get; set; }

        public Simulation Simulation { get; set; }

        public SimulationTreeNode(Project p, Simulation s)
            : base(s.Name, ExplorerImages.Simulation, ExplorerImages.Simulation)
        {
            Project = p;
            Simulation = s;
            ToolTipText = s.Description;
        }

        public override string ToString()
        {
            return "Simulation " + Simulation.SimulationID + " - " + Simulation.Name;
        }
    }

    /// <summary>A folder of a project's "General Data" folder (the node of the folder itself, or of one below it).</summary>
    public class GeneralDataFolderTreeNode : TreeNode
    {
        public Project Project { get; set; }

        /// <summary>The full path of the folder.</summary>
        public string Directory { get; set; }

        public GeneralDataFolderTreeNode(Project p, string directory)
            : base(Path.GetFileName(directory.TrimEnd(Path.DirectorySeparatorChar)), ExplorerImages.Folder, ExplorerImages.Folder)
        {
            Project = p;
            Directory = directory;
            ToolTipText = directory;
        }

        public override string ToString()
        {
            return Directory;
        }
    }
}
