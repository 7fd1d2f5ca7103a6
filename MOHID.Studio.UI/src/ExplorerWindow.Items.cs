using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Models.Base;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using MOHID.Studio.Business;
using MOHID.Studio.Business.Views;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// The explorer's items for what a node or a listed file is: open a folder or a file with the desktop's own
    /// program, open a time series file, make a new one, delete a solution, project or simulation, show and
    /// change its properties; and the modules of a simulation (the main window inserts them).
    /// </summary>
    public partial class ExplorerWindow
    {
        #region folders and files

        /// <summary>Open Folder: the selected General Data folder (or the selected project's folder) in the desktop's file browser.</summary>
        private void toolStripMenuItemOpenDir_Click(object sender, EventArgs e)
        {
            var folderNode = SelectedFolderNode;
            var projectNode = findOwningProjectNode(treeView1.SelectedNode);
            openWithDesktop(folderNode != null ? folderNode.Directory : projectNode != null ? projectNode.Project.RootDirectory : null);
        }

        /// <summary>Open With Default Program: the selected data file with the program the desktop opens it with.</summary>
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var file = fileViewBindingSourceData.Current as FileView;
            if (file != null)
                openWithDesktop(file.FullFileName);
        }

        /// <summary>Open Folder (HDF files): the folder that holds the selected HDF file.</summary>
        private void openToolStripMenuItemHdfFile_Click(object sender, EventArgs e)
        {
            var file = fileViewBindingSourceDataHDF.Current as FileView;
            if (file != null)
                openWithDesktop(Path.GetDirectoryName(file.FullFileName));
        }

        /// <summary>Open (time series files): the selected time series file in the editor.</summary>
        private void loadTimeSeriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timeSeriesFileKryptonDataGridView_CellDoubleClick(sender, null);
        }

        /// <summary>
        /// Create File ▸ Time Series File: a MOHID time series file in the selected folder (one value, 0, at the
        /// start of today, in seconds from then), opened in the editor to be filled in.
        /// </summary>
        private void timeSeriesFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = SelectedFolderNode;
            if (node == null)
                return;
            string name = askName("Create Time Series File", "New Time Series.srh");
            if (string.IsNullOrEmpty(name))
                return;
            string file = Path.Combine(node.Directory, name);
            if (!File.Exists(file))
                MOHIDTimeSeriesReader.WriteTimeSeries(Path.GetFileNameWithoutExtension(name), null, new Parameter("value"), null,
                    new List<TimeSeriesValue> { new TimeSeriesValue(DateTime.Today, 0) }, file);
            refreshListView(node, true);
            openDataFile(file, null);
        }

        private void openWithDesktop(string path)
        {
            if (string.IsNullOrEmpty(path) || (!File.Exists(path) && !Directory.Exists(path)))
                return;
            try
            {
                // The desktop opens it (on Linux its opener, xdg-open: Mono's shell execute starts no opener).
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
                else
                    Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                logger.Warn("No program opened " + path, ex);
                MessageBox.Show(this, "No program of the desktop opens " + path + ": " + ex.Message, "Open", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region delete

        /// <summary>
        /// Delete: the selected solution, project (with its simulations and nested projects) or simulation (with
        /// the simulations that continue it) leaves the database; the files stay on disk.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = treeView1.SelectedNode;
            var solution = node != null ? node.Tag as Solution : null;
            var projectNode = node as ProjectTreeNode;
            var simulationNode = node as SimulationTreeNode;
            string what = solution != null ? "the solution " + solution.SolutionName + " (its projects stay in the database)"
                : projectNode != null ? "the project " + projectNode.Project.Name + " with its simulations and nested projects"
                : simulationNode != null ? "the simulation " + simulationNode.Simulation.Name + " and the simulations that continue it" : null;
            if (what == null || MessageBox.Show(this, "Delete " + what + "? The files stay on disk.", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var dal = new StudioDAL(scope);
                if (solution != null)
                    scope.Delete(dal.Solution.GetByID(solution.ID));
                else if (projectNode != null)
                {
                    var project = dal.Project.GetByID(projectNode.Project.ID);
                    if (project.FatherProject != null)
                        project.FatherProject.ChildProjects.Remove(project);
                    leaveSolutions(project);
                    scope.Delete(project);
                }
                else
                {
                    var simulation = dal.Simulation.GetByID(simulationNode.Simulation.ID);
                    leaveProject(simulation);
                    scope.Delete(simulation);
                }
            }
            if (solution != null)
                WorkSpaceManager.Instance.CloseCurrentSolution();
            else
                fillSolutionTree();
        }

        /// <summary>The project and its nested projects leave the solutions that hold them.</summary>
        private static void leaveSolutions(Project project)
        {
            foreach (var solution in project.Solutions.ToList())
                solution.Projects.Remove(project);
            project.Solutions.Clear();
            foreach (var child in project.ChildProjects)
                leaveSolutions(child);
        }

        /// <summary>The simulation and those that continue it leave their project's list (the delete cascades to them).</summary>
        private static void leaveProject(Simulation simulation)
        {
            simulation.Project.Simulations.Remove(simulation);
            foreach (var child in simulation.ChildSimulations)
                leaveProject(child);
        }

        #endregion

        #region properties

        /// <summary>Properties: the selected solution, project or simulation in a property grid; OK keeps the changes.</summary>
        private void toolStripMenuItemProperties_Click(object sender, EventArgs e)
        {
            var node = treeView1.SelectedNode;
            if (node == null)
                return;
            string path = node.FullPath;
            string solutionName = null;
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var dal = new StudioDAL(scope);
                object properties;
                if (node.Tag is Solution)
                    properties = new SolutionProperties(dal.Solution.GetByID(((Solution)node.Tag).ID));
                else if (node is ProjectTreeNode)
                    properties = new ProjectProperties(dal.Project.GetByID(((ProjectTreeNode)node).Project.ID));
                else if (node is SimulationTreeNode)
                    properties = new SimulationProperties(dal.Simulation.GetByID(((SimulationTreeNode)node).Simulation.ID));
                else
                    return;
                var solutions = node.Tag is Solution ? dal.Solution.GetAll() : null;
                if (!showProperties(node.Text, properties))
                {
                    scope.AbortTransaction();
                    return;
                }
                if (solutions != null)
                {
                    var solution = ((SolutionProperties)properties).Solution;
                    string error = ObjectValidator.ValidateSolution(solution, solutions);
                    if (!string.IsNullOrEmpty(error))
                    {
                        scope.AbortTransaction();
                        MessageBox.Show(this, error, "Properties", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    solutionName = solution.SolutionName;
                }
            }
            if (solutionName != null)
            {
                WorkSpaceManager.Instance.SetActiveSolution(solutionName);
                return;
            }
            fillSolutionTree();
            var same = treeView1.Nodes.Count > 0 ? FindTreeNodeByPath(path, treeView1.Nodes[0]) : null;
            if (same != null)
                treeView1.SelectedNode = same;
        }

        private bool showProperties(string title, object properties)
        {
            using (var form = new Form { Text = "Properties - " + title, ClientSize = new Size(460, 360), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = properties, PropertySort = PropertySort.NoSort, ToolbarVisible = false };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(grid);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>What Properties shows of a solution: its name.</summary>
        private class SolutionProperties
        {
            public readonly Solution Solution;

            public SolutionProperties(Solution solution)
            {
                Solution = solution;
            }

            [Description("The name of the solution (unique).")]
            public string Name
            {
                get { return Solution.SolutionName; }
                set { Solution.SolutionName = value; }
            }

            [Description("The projects of the solution.")]
            public int Projects
            {
                get { return Solution.Projects.Count; }
            }
        }

        /// <summary>What Properties shows of a project: its model and folder, and the name, bathymetry and program it runs with.</summary>
        private class ProjectProperties
        {
            private readonly Project project;

            public ProjectProperties(Project project)
            {
                this.project = project;
            }

            [Description("The name of the project.")]
            public string Name
            {
                get { return project.Name; }
                set { project.Name = value; }
            }

            [Description("The numerical model of the project.")]
            public string Model
            {
                get { return project.NumericalModelName; }
            }

            [Description("The folder of the project.")]
            public string Folder
            {
                get { return project.RootDirectory; }
            }

            [Description("The bathymetry (grid data file) the simulations of the project run on, unless a simulation has its own.")]
            [Editor(typeof(PathEditor), typeof(UITypeEditor))]
            public string Bathymetry
            {
                get { return project.DTMFile; }
                set { project.DTMFile = value; }
            }

            [Description("Whether the simulations run the program below instead of the model's own.")]
            public bool UseSpecificExecutable
            {
                get { return project.UseSpecificExecutable; }
                set { project.UseSpecificExecutable = value; }
            }

            [Description("The program the simulations run with when Use Specific Executable is set.")]
            [Editor(typeof(PathEditor), typeof(UITypeEditor))]
            public string Executable
            {
                get { return project.Executable; }
                set { project.Executable = value; }
            }
        }

        /// <summary>What Properties shows of a simulation: its number, name, description and own bathymetry.</summary>
        private class SimulationProperties
        {
            private readonly Simulation simulation;

            public SimulationProperties(Simulation simulation)
            {
                this.simulation = simulation;
            }

            [Description("The number of the simulation in its project (its files end with it).")]
            public int Number
            {
                get { return simulation.SimulationID; }
            }

            [Description("The name of the simulation.")]
            public string Name
            {
                get { return simulation.Name; }
                set { simulation.Name = value; }
            }

            [Description("What the simulation is for.")]
            public string Description
            {
                get { return simulation.Description; }
                set { simulation.Description = value; }
            }

            [Description("The simulation this one continues from (its final files are the initial ones of this one).")]
            public string ContinuesFrom
            {
                get { return simulation.PreviousSimulation == null ? string.Empty : simulation.PreviousSimulation.Name; }
            }

            [Description("The bathymetry of this simulation (grid data file); empty for the project's.")]
            [Editor(typeof(PathEditor), typeof(UITypeEditor))]
            public string Bathymetry
            {
                get { return simulation.SpecificDtmFile; }
                set
                {
                    simulation.SpecificDtmFile = value;
                    simulation.UseSpecificDtm = !string.IsNullOrEmpty(value);
                }
            }
        }

        #endregion

        #region modules of a simulation

        /// <summary>
        /// Inserts the modules into the simulation (SolutionHandler.InsertModuleIntoSimulation: a module it has
        /// already is kept, a new one gets its default data file unless the simulation has one) and shows them
        /// under its node.
        /// </summary>
        public void InsertModulesIntoSimulation(Simulation simulation, IEnumerable<INumericalModule> modules)
        {
            var added = new List<string>();
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var stored = new StudioDAL(scope).Simulation.GetByID(simulation.ID);
                foreach (var module in modules)
                {
                    var moduleInSimulation = SolutionHandler.InsertModuleIntoSimulation(stored, module);
                    if (moduleInSimulation.ID == 0)
                    {
                        scope.Save(moduleInSimulation);
                        added.Add(module.Name);
                    }
                }
            }
            // The explorer's simulation (of the tree's session) gets the same modules.
            foreach (var name in added.Where(n => !simulation.Modules.Any(m => m.ModuleName == n)))
                simulation.Modules.Add(new ModuleInSimulation { ModuleName = name, Simulation = simulation });
            var node = findSimulationNode(simulation, treeView1.Nodes.Count > 0 ? treeView1.Nodes[0] : null);
            if (node != null)
            {
                showModules(node);
                node.Expand();
                refreshListView(node, false);
            }
        }

        /// <summary>The module nodes of a simulation node, one for each module of its simulation that its model has.</summary>
        private void showModules(SimulationTreeNode node)
        {
            var model = SolutionHandler.GetModelByName(node.Project.NumericalModelName);
            node.Nodes.Clear();
            foreach (var module in node.Simulation.Modules)
            {
                var numericalModule = SolutionHandler.GetModuleByName(model, module.ModuleName);
                if (numericalModule != null)
                    node.Nodes.Add(new ModuleTreeNode(node.Project, node.Simulation, numericalModule));
            }
        }

        private static SimulationTreeNode findSimulationNode(Simulation simulation, TreeNode node)
        {
            if (node == null)
                return null;
            var simulationNode = node as SimulationTreeNode;
            if (simulationNode != null && simulationNode.Simulation.ID == simulation.ID)
                return simulationNode;
            foreach (TreeNode child in node.Nodes)
            {
                var found = findSimulationNode(simulation, child);
                if (found != null)
                    return found;
            }
            return null;
        }

        #endregion
    }
}
