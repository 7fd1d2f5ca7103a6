/*
 * Handles the explorer's events. A change of solution empties the tree, the file watchers and the
 * lists, then rebuilds the tree inside a session scope. Selecting a node moves the project file
 * watchers to its project and refills the three file lists (data, HDF, time series). Changes to
 * the database (new projects and simulations, renames, run preparation) each open their own
 * writable session scope, and the tree is rebuilt or extended after the scope closes. Data files
 * open through ModulePropertiesManager, whose active form decides which editor buttons are on. A
 * model run disables the watchers, runs the engine on backgroundWorker1 and, on completion,
 * enables them again, refreshes the lists once and raises SimulationFinished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Models.Base;
using ICSharpCode.TextEditor;
using MOHID.Studio.Business;
using MOHID.Studio.Business.Views;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.ModuleProperties;
using PT.FrameworkIntegration.DAL;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// The explorer's tree (solution, projects, their General Data folders, simulations and modules), the
    /// file lists of the selected node, the open data files and the model runs.
    /// </summary>
    public partial class ExplorerWindow
    {
        /// <summary>Extensions of the files listed as time series (MOHID time series and their results).</summary>
        private static readonly string[] TimeSeriesExtensions = { ".srh", ".srw", ".srm", ".srs", ".srd", ".srr", ".srg", ".sre", ".srb", ".srt", ".ts" };

        /// <summary>
        /// Lower-case extensions, compared with Path.GetExtension after ToLowerInvariant, so
        /// "A.HDF5" counts as HDF just as "a.hdf5" does.
        /// </summary>
        private static readonly string[] HdfExtensions = { ".hdf5", ".hdf", ".h5" };

        /// <summary>
        /// The simulation of the run in progress, set by ExecuteSimulation before the worker starts
        /// and read on completion for the log title. Only one run is held at a time because
        /// ExecuteSimulation refuses to start while backgroundWorker1 is busy.
        /// </summary>
        private Simulation runningSimulation;

        /// <summary>The map's layer manager, used by the tools the explorer starts (null without a map).</summary>
        public object LayerManagerObject { get; set; }

        #region tree

        /// <summary>
        /// Runs before the solution is replaced. Open editors are closed, the watchers are dropped
        /// and the tree and lists are emptied, so nothing still shows entities of the old solution.
        /// </summary>
        private void WorkSpace_SolutionChanging(object sender, EventArgs e)
        {
            ModulePropertiesManager.Instance.CloseAll();
            removeProjectFileWatchers(null);
            generalDataDirWatcher = dataDirWatcher = resDirWatcher = null;
            treeView1.Nodes.Clear();
            clearFileLists();
            // The menu stays off until fillSolutionTree has added a solution node.
            contextMenuStripTreeView.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the whole tree once the new solution is current; a null solution leaves the
        /// tree empty.
        /// </summary>
        private void WorkSpace_SolutionChanged(object sender, EventArgs e)
        {
            fillSolutionTree();
        }

        /// <summary>The solution node, its projects (root projects, with their nested ones below them).</summary>
        private void fillSolutionTree()
        {
            // BeginUpdate keeps the control from repainting as each node is added. The finally
            // block ends the update on the early return for a null solution and on exceptions too.
            treeView1.BeginUpdate();
            try
            {
                treeView1.Nodes.Clear();
                var solution = WorkSpaceManager.Instance.CurrentSolution;
                if (solution == null)
                    return;
                var solutionNode = new TreeNode(solution.SolutionName, ExplorerImages.Solution, ExplorerImages.Solution) { Tag = solution };
                // The false argument is used here, where the scope only reads; the scopes that
                // save or update pass true. The solution is loaded into the scope so that its
                // projects, simulations, modules and child projects can be read while the nodes
                // are built.
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    WorkSpaceManager.Instance.LoadSolutionIntoScope(scope);
                    // Only root projects are added here. Nested projects come in through
                    // createProjectNode's recursion over ChildProjects, so each project appears
                    // once.
                    foreach (var project in WorkSpaceManager.Instance.CurrentSolution.Projects.Where(p => p.IsRootProject).OrderBy(p => p.Name))
                        solutionNode.Nodes.Add(createProjectNode(project));
                }
                treeView1.Nodes.Add(solutionNode);
                solutionNode.Expand();
                // Selecting the solution node raises AfterSelect, which refills the file lists for
                // it.
                treeView1.SelectedNode = solutionNode;
                contextMenuStripTreeView.Enabled = true;
            }
            finally
            {
                treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Builds a project's subtree in a fixed order: the General Data folder node first, then
        /// the simulations by SimulationID, then the child projects by name, each built
        /// recursively. The model is looked up once by name and shared by all the simulation nodes
        /// of the project.
        /// </summary>
        private ProjectTreeNode createProjectNode(Project project)
        {
            var node = new ProjectTreeNode(project);
            node.Nodes.Add(fillGeneralFolders(node));
            var model = SolutionHandler.GetModelByName(project.NumericalModelName);
            foreach (var simulation in project.Simulations.OrderBy(s => s.SimulationID))
                node.Nodes.Add(createSimulationNode(project, simulation, model));
            foreach (var child in project.ChildProjects.OrderBy(p => p.Name))
                node.Nodes.Add(createProjectNode(child));
            return node;
        }

        private SimulationTreeNode createSimulationNode(Project project, Simulation simulation, INumericalModel model)
        {
            var node = new SimulationTreeNode(project, simulation);
            foreach (var module in simulation.Modules)
            {
                // A module whose name the model does not resolve (GetModuleByName returns null)
                // gets no node.
                var numericalModule = SolutionHandler.GetModuleByName(model, module.ModuleName);
                if (numericalModule != null)
                    node.Nodes.Add(new ModuleTreeNode(project, simulation, numericalModule));
            }
            return node;
        }

        /// <summary>The node of a project's General Data folder, with a node for each folder below it.</summary>
        private GeneralDataFolderTreeNode fillGeneralFolders(ProjectTreeNode projectNode)
        {
            var root = new GeneralDataFolderTreeNode(projectNode.Project, projectNode.Project.GeneralDataDirectory);
            addFolderNodes(root);
            return root;
        }

        /// <summary>
        /// Adds a node for each subfolder, recursively and sorted by path. Each child is filled
        /// before it is attached. A missing folder adds nothing, so a project without a General
        /// Data folder on disk shows only the root folder node.
        /// </summary>
        private static void addFolderNodes(GeneralDataFolderTreeNode node)
        {
            if (!Directory.Exists(node.Directory))
                return;
            foreach (var directory in Directory.GetDirectories(node.Directory).OrderBy(d => d))
            {
                var child = new GeneralDataFolderTreeNode(node.Project, directory);
                addFolderNodes(child);
                node.Nodes.Add(child);
            }
        }

        /// <summary>The node of a project at or below node (depth first), or null.</summary>
        private ProjectTreeNode findProjectTreeNodeByProject(Project project, TreeNode node)
        {
            // Projects are compared by ID, not by reference, so a Project loaded in another
            // session scope still finds its node.
            if (project == null || node == null)
                return null;
            var projectNode = node as ProjectTreeNode;
            if (projectNode != null && projectNode.Project.ID == project.ID)
                return projectNode;
            foreach (TreeNode child in node.Nodes)
            {
                var found = findProjectTreeNodeByProject(project, child);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void SelectNodeByProject(Project project)
        {
            // Does nothing on an empty tree or when the project has no node. The search starts at
            // the solution node, which is the tree's only root.
            if (treeView1.Nodes.Count == 0)
                return;
            var node = findProjectTreeNodeByProject(project, treeView1.Nodes[0]);
            if (node != null)
                treeView1.SelectedNode = node;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var projectNode = findOwningProjectNode(e.Node);
            // Every selection first drops the watchers of the previous project. New watchers are
            // made only when the owning project's root folder exists, and only after its Data and
            // General Data folders have been created. Selecting the solution node leaves no
            // watchers.
            removeProjectFileWatchers(null);
            if (projectNode != null && Directory.Exists(projectNode.Project.RootDirectory))
            {
                Directory.CreateDirectory(projectNode.Project.DataDirectory);
                Directory.CreateDirectory(projectNode.Project.GeneralDataDirectory);
                createProjectFileWatchers(projectNode.Project);
            }
            // The refresh is forced because this node is the one just selected.
            refreshListView(e.Node, true);

            // The handler is copied to a local so that a listener removed between the null test
            // and the call can't turn the call into a null call.
            var handler = CurrentNodeChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>A renamed project or simulation keeps its new name in the database; other nodes keep theirs.</summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A blank label is refused. Nodes other than projects and simulations (the solution,
            // folders, modules) have their edit cancelled, so their old label comes back.
            if (string.IsNullOrWhiteSpace(e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            object entity = e.Node is ProjectTreeNode ? (object)((ProjectTreeNode)e.Node).Project
                : e.Node is SimulationTreeNode ? ((SimulationTreeNode)e.Node).Simulation : null;
            if (entity == null)
            {
                e.CancelEdit = true;
                return;
            }
            // The row is read again in a writable scope and updated there. The entity held by the
            // node is renamed as well, so the tree's object matches the database without a reload.
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var dal = new StudioDAL(scope);
                if (entity is Project)
                {
                    var project = dal.Project.GetByID(((Project)entity).ID);
                    project.Name = e.Label;
                    ((Project)entity).Name = e.Label;
                    scope.Update(project);
                }
                else
                {
                    var simulation = dal.Simulation.GetByID(((Simulation)entity).ID);
                    simulation.Name = e.Label;
                    ((Simulation)entity).Name = e.Label;
                    scope.Update(simulation);
                }
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the node its menu is for.
            if (e.Button == MouseButtons.Right)
                treeView1.SelectedNode = e.Node;
        }

        /// <summary>
        /// A module node opens its data file, named Module_SimulationID.dat in the project's Data
        /// folder; for example, module Turbine of simulation 3 opens Data/Turbine_3.dat with that
        /// module. A simulation node is passed on to the SimulationDoubleClick listeners instead.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var moduleNode = e.Node as ModuleTreeNode;
            if (moduleNode != null)
            {
                openDataFile(Path.Combine(moduleNode.Project.DataDirectory, moduleNode.Module.Name + "_" + moduleNode.Simulation.SimulationID + ".dat"), moduleNode.Module);
                return;
            }
            if (e.Node is SimulationTreeNode && SimulationDoubleClick != null)
                SimulationDoubleClick(((SimulationTreeNode)e.Node).Simulation, EventArgs.Empty);
        }

        /// <summary>
        /// Walks up the parents until it reaches a project node. A folder, simulation or module
        /// node gets its project, a project node gets itself, and the solution node gets null.
        /// </summary>
        private static ProjectTreeNode findOwningProjectNode(TreeNode node)
        {
            while (node != null && !(node is ProjectTreeNode))
                node = node.Parent;
            return node as ProjectTreeNode;
        }

        private void contextMenuStripTreeView_Opening(object sender, CancelEventArgs e)
        {
            // The menu is for the node under the mouse (it may open before the click selects it).
            var hit = treeView1.GetNodeAt(treeView1.PointToClient(Control.MousePosition));
            if (hit != null)
                treeView1.SelectedNode = hit;
            var node = treeView1.SelectedNode;
            bool isProject = node is ProjectTreeNode;
            bool isFolder = node is GeneralDataFolderTreeNode;
            // Projects can be inserted at the root (the solution node, the only node without a
            // parent) or nested in the selected project.
            toolStripMenuItemInsertProject.Enabled = node != null && (node.Parent == null || isProject);
            toolStripMenuItemInsertSimulation.Enabled = isProject;
            toolStripMenuItemCreateDir.Enabled = isFolder;
            toolStripMenuItemRefreshDir.Enabled = isFolder;
            // The root General Data folder, the one directly under a project, can't be deleted;
            // its subfolders can.
            toolStripMenuItemDeleteDir.Enabled = isFolder && node.Parent is ProjectTreeNode == false;
            toolStripMenuItemCreateFile.Enabled = isFolder;
            toolStripMenuItemImportFile.Enabled = isFolder;
            viewLastLogToolStripMenuItem.Enabled = node is SimulationTreeNode;
            toolStripMenuItemOpenDir.Enabled = isFolder || isProject;
            // Delete and Properties apply only to the solution, projects and simulations. The
            // solution node is recognised by its Tag.
            deleteToolStripMenuItem.Enabled = toolStripMenuItemProperties.Enabled = node != null && (node.Tag is Solution || isProject || node is SimulationTreeNode);
        }

        /// <summary>
        /// Expands the selected node's subtree, or the whole tree from the solution node when
        /// nothing is selected. On an empty tree nothing happens.
        /// </summary>
        private void toolStripMenuItemExpandTree_Click(object sender, EventArgs e)
        {
            (treeView1.SelectedNode ?? (treeView1.Nodes.Count > 0 ? treeView1.Nodes[0] : null))?.ExpandAll();
        }

        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        /// <summary>
        /// A new project in the open solution (nested in the selected project when one is selected): its
        /// name, model and folder come from DlgProject. The licence limits the number of projects.
        /// </summary>
        private void toolStripMenuItemInsertProject_Click(object sender, EventArgs e)
        {
            var solution = WorkSpaceManager.Instance.CurrentSolution;
            if (solution == null)
                return;
            // When the selected node isn't a project (the solution, a folder, a simulation),
            // father is null and the new project is a root project.
            var father = treeView1.SelectedNode as ProjectTreeNode;
            using (var dialog = new DlgProject())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
                {
                    var dal = new StudioDAL(scope);
                    WorkSpaceManager.Instance.LoadSolutionIntoScope(scope);
                    var current = WorkSpaceManager.Instance.CurrentSolution;
                    // Root projects are limited by how many root projects the solution already
                    // has, and nested ones by their nesting level: a child of a level-1 project
                    // asks for level 2. A non-empty string is the refusal message, and the
                    // dialog's input is then dropped.
                    string limit = father == null
                        ? CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfProjects(current.Projects.Count(p => p.IsRootProject))
                        : CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfNestedProjects(father.Project.NestedLevel + 1);
                    if (!string.IsNullOrEmpty(limit))
                    {
                        MessageBox.Show(this, limit, "Insert Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The model's row is found by its name: SWAN and Near Shore share the type Other.
                    var model = dal.NumericalModel.GetAll().FirstOrDefault(m => string.Equals(m.ModelName, dialog.ModelName, StringComparison.OrdinalIgnoreCase));
                    // A model with no row yet is created and saved. Only an Other model takes its
                    // name from the dialog.
                    if (model == null)
                    {
                        model = new NumericalModel(dialog.ModelType);
                        if (dialog.ModelType == NumericalModel.ModelTypes.Other)
                            model.ModelName = dialog.ModelName;
                        scope.Save(model);
                    }
                    var project = new Project(model) { Name = dialog.ProjectName, RootDirectory = dialog.RootDirectory };
                    // Validation against the solution's projects comes before the father link and
                    // before any folder is made, so a refused project leaves no folders behind. A
                    // model saved just above stays saved in the scope.
                    string error = ObjectValidator.ValidateProject(project, current.Projects);
                    if (!string.IsNullOrEmpty(error))
                    {
                        MessageBox.Show(this, error, "Insert Project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Both sides of the link are set on the father as loaded in this scope, so the
                    // save below carries the nesting.
                    if (father != null)
                    {
                        var fatherProject = dal.Project.GetByID(father.Project.ID);
                        project.FatherProject = fatherProject;
                        fatherProject.ChildProjects.Add(project);
                    }
                    // The project's folders are created on disk before the project row is saved.
                    foreach (var directory in new[] { project.DataDirectory, project.ExeDirectory, project.GeneralDataDirectory, project.DigitalTerrainDirectory, project.InitialConditionsDirectory, project.BoundaryConditionsConditionsDirectory })
                        Directory.CreateDirectory(directory);
                    current.Projects.Add(project);
                    scope.Save(project);
                }
            }
            // The tree is rebuilt only after the scope has closed, and only when the dialog was
            // accepted and the project was saved.
            fillSolutionTree();
        }

        /// <summary>A new simulation of the selected project (licence limit on the number of simulations).</summary>
        private void toolStripMenuItemInsertSimulation_Click(object sender, EventArgs e)
        {
            var projectNode = treeView1.SelectedNode as ProjectTreeNode;
            if (projectNode == null)
                return;
            Simulation simulation;
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                var project = new StudioDAL(scope).Project.GetByID(projectNode.Project.ID);
                // The count comes from the project as read in this scope, not from the node's
                // copy.
                string limit = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfSimulations(project.Simulations.Count);
                if (!string.IsNullOrEmpty(limit))
                {
                    MessageBox.Show(this, limit, "Insert Simulation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The last simulation by SimulationID, if there is one, is passed as the template
                // to CreateSimulation_v2 and becomes the new simulation's PreviousSimulation. The
                // first simulation of a project has neither.
                var template = project.Simulations.OrderBy(s => s.SimulationID).LastOrDefault();
                simulation = SolutionHandler.CreateSimulation_v2(scope, project, template);
                if (template != null)
                    simulation.PreviousSimulation = template;
                // The node keeps this project after the scope closes: what is read of it then (its model for
                // the module files and the run, its father projects for the nesting level) is loaded now.
                NHibernate.NHibernateUtil.Initialize(project.Model);
                for (var father = project.FatherProject; father != null; father = father.FatherProject)
                    NHibernate.NHibernateUtil.Initialize(father);
                // The node takes the project from this scope, so the parts initialized above are
                // what it can read after the scope is closed.
                projectNode.Project = project;
            }
            AddSimulationToExplorer(simulation);
            // The new simulation's node is searched for from the solution node, and showModules
            // runs only when it is found.
            var simulationNode = findSimulationNode(simulation, treeView1.Nodes[0]);
            if (simulationNode != null)
                showModules(simulationNode);
        }

        private void viewLastLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = treeView1.SelectedNode as SimulationTreeNode;
            if (node == null)
                return;
            // The log file is "ModelLog_" followed by the SimulationID, with no extension, in the
            // project's exe folder. A missing log shows a notice instead of failing.
            string log = Path.Combine(node.Project.ExeDirectory, "ModelLog_" + node.Simulation.SimulationID);
            showText("Model log - " + node.Simulation.Name, File.Exists(log) ? File.ReadAllText(log) : "No log of this simulation.");
        }

        #endregion

        #region General Data folders

        /// <summary>
        /// Null when the selection isn't a folder, which makes every folder command return early.
        /// </summary>
        private GeneralDataFolderTreeNode SelectedFolderNode
        {
            get { return treeView1.SelectedNode as GeneralDataFolderTreeNode; }
        }

        private void toolStripMenuItemCreateDir_Click(object sender, EventArgs e)
        {
            var node = SelectedFolderNode;
            if (node == null)
                return;
            // askName returns null on cancel and on a name with characters that are invalid in
            // file names, so nothing is created in those cases.
            string name = askName("Create Folder", "New Folder");
            if (string.IsNullOrEmpty(name))
                return;
            var directory = Path.Combine(node.Directory, name);
            Directory.CreateDirectory(directory);
            var child = new GeneralDataFolderTreeNode(node.Project, directory);
            node.Nodes.Add(child);
            treeView1.SelectedNode = child;
        }

        private void toolStripMenuItemRefreshDir_Click(object sender, EventArgs e)
        {
            var node = SelectedFolderNode;
            if (node == null)
                return;
            // Subfolder nodes are rebuilt from disk, which picks up folders made or removed
            // outside the explorer; then the file list is refilled.
            node.Nodes.Clear();
            addFolderNodes(node);
            refreshListView(node, true);
        }

        private void toolStripMenuItemDeleteDir_Click(object sender, EventArgs e)
        {
            var node = SelectedFolderNode;
            // Repeats the menu's rule, so this handler never deletes the root General Data folder.
            if (node == null || node.Parent is ProjectTreeNode)
                return;
            if (MessageBox.Show(this, "Delete the folder " + node.Directory + " and all it holds?", "Delete Folder", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The recursive delete removes every file and subfolder. The node is removed only if
            // the delete returns; an exception stops before Remove.
            Directory.Delete(node.Directory, true);
            node.Remove();
        }

        private void toolStripMenuItemImportFile_Click(object sender, EventArgs e)
        {
            var node = SelectedFolderNode;
            if (node == null || openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            // A file with the same name already in the folder is overwritten without asking.
            File.Copy(openFileDialog1.FileName, Path.Combine(node.Directory, Path.GetFileName(openFileDialog1.FileName)), true);
            refreshListView(node, true);
        }

        private void emptyFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = SelectedFolderNode;
            if (node == null)
                return;
            string name = askName("Create File", "New File.dat");
            if (string.IsNullOrEmpty(name))
                return;
            string file = Path.Combine(node.Directory, name);
            // An existing file is kept as it is, not emptied. In either case the file is then
            // listed and opened without a module.
            if (!File.Exists(file))
                File.WriteAllText(file, string.Empty);
            refreshListView(node, true);
            openDataFile(file, null);
        }

        #endregion

        #region file lists

        /// <summary>
        /// Empties the three lists behind the grids when the solution changes.
        /// </summary>
        private void clearFileLists()
        {
            dataFiles.Clear();
            hdfFiles.Clear();
            timeSeriesFiles.Clear();
        }

        /// <summary>
        /// The files of a node: a simulation lists the data files of its modules and its own results; a
        /// project its data folder and all its results; a General Data folder the files in it.
        /// </summary>
        private void refreshListView(TreeNode node, bool force)
        {
            // Unless forced, a refresh for a node that is no longer selected is dropped, so a late
            // refresh can't fill the lists with another node's files.
            if (!force && node != treeView1.SelectedNode)
                return;
            var data = new List<string>();
            var results = new List<string>();
            var simulationNode = node as SimulationTreeNode;
            var folderNode = node as GeneralDataFolderTreeNode;
            var projectNode = findOwningProjectNode(node);
            if (simulationNode != null)
            {
                // A simulation's files are matched by the suffix "_SimulationID". A data file's
                // name (without extension) must end with it, while a result's name only needs to
                // contain it. For simulation 2, Turbine_2.dat is listed and Turbine_12.dat is not,
                // and a result named out_2_hydro.hdf5 matches.
                string suffix = "_" + simulationNode.Simulation.SimulationID;
                data.AddRange(filesIn(simulationNode.Project.DataDirectory).Where(f => Path.GetFileNameWithoutExtension(f).EndsWith(suffix, StringComparison.Ordinal)));
                results.AddRange(filesIn(resultsDirectory(simulationNode.Project)).Where(f => Path.GetFileNameWithoutExtension(f).Contains(suffix)));
            }
            else if (folderNode != null)
            {
                data.AddRange(filesIn(folderNode.Directory));
            }
            else if (projectNode != null)
            {
                data.AddRange(filesIn(projectNode.Project.DataDirectory));
                results.AddRange(filesIn(resultsDirectory(projectNode.Project)));
            }

            // The data files are split three ways: HDF files and time series go to their own lists
            // together with the results, and everything else is a data file. Results that are
            // neither HDF nor time series are not listed at all.
            fill(dataFiles, data.Where(f => !isHdf(f) && !isTimeSeries(f)));
            fill(hdfFiles, data.Concat(results).Where(isHdf));
            fill(timeSeriesFiles, data.Concat(results).Where(isTimeSeries));
        }

        /// <summary>
        /// For callers off the UI thread. The refresh is queued on the form's thread with
        /// BeginInvoke and skipped when the form is disposed or has no handle yet, since
        /// BeginInvoke needs one. The selected node is read when the queued call runs, not when it
        /// is queued.
        /// </summary>
        private void refreshListViewByInvoke(bool force)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            BeginInvoke(new MethodInvoker(() => refreshListView(treeView1.SelectedNode, force)));
        }

        private static string resultsDirectory(Project project)
        {
            // A project without a RootDirectory gives the relative path "res".
            return Path.Combine(project.RootDirectory ?? string.Empty, "res");
        }

        private static IEnumerable<string> filesIn(string directory)
        {
            // A missing folder gives no files instead of an exception. Files are sorted by full
            // path.
            return Directory.Exists(directory) ? Directory.GetFiles(directory).OrderBy(f => f) : Enumerable.Empty<string>();
        }

        private static bool isHdf(string file)
        {
            return HdfExtensions.Contains(Path.GetExtension(file).ToLowerInvariant());
        }

        private static bool isTimeSeries(string file)
        {
            return TimeSeriesExtensions.Contains(Path.GetExtension(file).ToLowerInvariant());
        }

        private static void fill(IList<FileView> list, IEnumerable<string> files)
        {
            list.Clear();
            foreach (var file in files)
                list.Add(new FileView(file));
        }

        private void fileViewBindingSourceData_CurrentChanged(object sender, EventArgs e)
        {
            // The Edit button follows the data grid's current row, so it is off when the list is
            // empty. The HDF and time-series delete buttons below follow their own lists the same
            // way.
            buttonSpecHeaderGroupEditFile.Enabled = fileViewBindingSourceData.Current != null ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
        }

        private void fileViewBindingSourceDataHDF_CurrentChanged(object sender, EventArgs e)
        {
            buttonSpecHeaderGroupHDFDelete.Enabled = fileViewBindingSourceDataHDF.Current != null ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
        }

        private void fileViewBindingSourceDataTS_CurrentChanged(object sender, EventArgs e)
        {
            buttonSpecHeaderGroupTSDelete.Enabled = fileViewBindingSourceDataTS.Current != null ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
        }

        private void fileViewKryptonDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            openSelectedDataFile();
        }

        private void buttonSpecHeaderGroupEditFile_Click(object sender, EventArgs e)
        {
            openSelectedDataFile();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSelectedDataFile();
        }

        private void hdfFileKryptonDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void timeSeriesFileKryptonDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Time-series files open in the same way as data files, without a module.
            var file = fileViewBindingSourceDataTS.Current as FileView;
            if (file != null)
                openDataFile(file.FullFileName, null);
        }

        private void buttonSpecHeaderGroupHDFDelete_Click(object sender, EventArgs e)
        {
            deleteFile(fileViewBindingSourceDataHDF.Current as FileView);
        }

        private void deleteToolStripMenuItemHdfFile_Click(object sender, EventArgs e)
        {
            deleteFile(fileViewBindingSourceDataHDF.Current as FileView);
        }

        private void buttonSpecHeaderGroupTSDelete_Click(object sender, EventArgs e)
        {
            deleteFile(fileViewBindingSourceDataTS.Current as FileView);
        }

        private void deleteToolStripMenuItemTimeSeriesFile_Click(object sender, EventArgs e)
        {
            deleteFile(fileViewBindingSourceDataTS.Current as FileView);
        }

        private void deleteFile(FileView file)
        {
            // A file that is already gone is ignored without a message. After a delete, all three
            // lists are refilled for the selected node.
            if (file == null || !File.Exists(file.FullFileName))
                return;
            if (MessageBox.Show(this, "Delete " + file.FullFileName + "?", "Delete File", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            File.Delete(file.FullFileName);
            refreshListView(treeView1.SelectedNode, true);
        }

        /// <summary>Opens the selected data file; a module's file ("Module_SimID.dat") opens with its module.</summary>
        private void openSelectedDataFile()
        {
            var file = fileViewBindingSourceData.Current as FileView;
            if (file == null)
                return;
            INumericalModule module = null;
            var projectNode = findOwningProjectNode(treeView1.SelectedNode);
            string name = Path.GetFileNameWithoutExtension(file.FullFileName);
            // The module name is the text before the last underscore, so Turbine_3.dat gives
            // Turbine. A name without an underscore, or one starting with it (index 0), opens
            // without a module, and so does any file when no project owns the selected node.
            int separator = name.LastIndexOf('_');
            if (projectNode != null && separator > 0)
                module = SolutionHandler.GetModuleByName(SolutionHandler.GetModelByName(projectNode.Project.NumericalModelName), name.Substring(0, separator));
            openDataFile(file.FullFileName, module);
        }

        private void openDataFile(string file, INumericalModule module)
        {
            // The file's existence is checked before it is handed to ModulePropertiesManager; a
            // missing file only shows a message.
            if (!File.Exists(file))
            {
                MessageBox.Show(this, "The file " + file + " does not exist.", "Open File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ModulePropertiesManager.Instance.OpenFile(file, module);
        }

        #endregion

        #region open data files

        private ModulePropertiesForm ActiveEditor
        {
            get { return ModulePropertiesManager.Instance.ActiveForm; }
        }

        private void dockPanel1_ActiveContentChanged(object sender, EventArgs e)
        {
            updateEditorButtons();
        }

        private void dockPanel1_ContentAdded(object sender, DockContentEventArgs e)
        {
            updateEditorButtons();
        }

        private void dockPanel1_ContentRemoved(object sender, DockContentEventArgs e)
        {
            updateEditorButtons();
        }

        private void Instance_SelectionChanged(object sender, EventArgs e)
        {
            updateEditorButtons();
        }

        /// <summary>
        /// Find, replace, comment, uncomment and paste need a text editor, so they are off for a
        /// property-grid editor. Copy also needs a selection. Save and Close need only an active
        /// editor, while Save All and Close All depend on there being any open form.
        /// </summary>
        private void updateEditorButtons()
        {
            var editor = ActiveEditor;
            var on = editor != null ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            var text = editor != null && !editor.IsPropertyGridEditor ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            buttonSpecHeaderGroupFind.Enabled = text;
            buttonSpecHeaderGroupReplace.Enabled = text;
            buttonSpecHeaderGroupComment.Enabled = text;
            buttonSpecHeaderGroupUnComment.Enabled = text;
            buttonSpecHeaderGroupCopy.Enabled = editor != null && !editor.IsPropertyGridEditor && editor.HasSomeSelection ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            buttonSpecHeaderGroupPaste.Enabled = text;
            buttonSpecHeaderGroupSave.Enabled = on;
            buttonSpecHeaderGroupClose.Enabled = on;
            buttonSpecHeaderGroupSaveAll.Enabled = ModulePropertiesManager.Instance.OpenForms.Count > 0 ? ComponentFactory.Krypton.Toolkit.ButtonEnabled.True : ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            buttonSpecHeaderGroupCloseAll.Enabled = buttonSpecHeaderGroupSaveAll.Enabled;
        }

        /// <summary>
        /// Runs the action on the active editor; with no active editor the click does nothing.
        /// </summary>
        private void onEditor(Action<ModulePropertiesForm> action)
        {
            var editor = ActiveEditor;
            if (editor != null)
                action(editor);
        }

        private void showFindAndReplace(bool replace)
        {
            onEditor(editor =>
            {
                // Only the form's direct child controls are searched; a form without a
                // TextEditorControl among them is ignored.
                var textEditor = editor.Controls.OfType<TextEditorControl>().FirstOrDefault();
                if (textEditor != null)
                    findAndReplaceForm.ShowFor(textEditor, replace);
            });
        }

        private void buttonSpecHeaderGroupFind_Click(object sender, EventArgs e) { showFindAndReplace(false); }
        private void buttonSpecHeaderGroupReplace_Click(object sender, EventArgs e) { showFindAndReplace(true); }
        private void buttonSpecHeaderGroupComment_Click(object sender, EventArgs e) { onEditor(f => f.CommentSelectedLines()); }
        private void buttonSpecHeaderGroupUnComment_Click(object sender, EventArgs e) { onEditor(f => f.UnCommentSelectedLines()); }
        private void buttonSpecHeaderGroupCopy_Click(object sender, EventArgs e) { onEditor(f => f.CopySelectedText()); }
        private void buttonSpecHeaderGroupPaste_Click(object sender, EventArgs e) { onEditor(f => f.PasteSelectedText()); }
        private void buttonSpecHeaderGroupSave_Click(object sender, EventArgs e) { onEditor(f => f.SaveFile()); }
        private void buttonSpecHeaderGroupSaveAll_Click(object sender, EventArgs e) { ModulePropertiesManager.Instance.SaveAll(); }
        private void buttonSpecHeaderGroupClose_Click(object sender, EventArgs e) { onEditor(f => f.Close()); }
        private void buttonSpecHeaderGroupCloseAll_Click(object sender, EventArgs e) { ModulePropertiesManager.Instance.CloseAll(); }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.SaveFile()); }
        private void cutToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.CutSelectedText()); }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.CopySelectedText()); }
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.PasteSelectedText()); }
        private void undoToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.Undo()); }
        private void commentLinesToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.CommentSelectedLines()); }
        private void uncommentToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.UnCommentSelectedLines()); }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e) { onEditor(f => f.Close()); }
        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e) { ModulePropertiesManager.Instance.CloseAll(); }

        private void closeAllButThisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes every open form except the active one. With no active editor, active is null
            // and every form closes.
            var active = ActiveEditor;
            foreach (var form in ModulePropertiesManager.Instance.OpenForms.Where(f => f != active))
                form.Close();
        }

        #endregion

        #region model runs

        /// <summary>
        /// Runs a simulation: its project folder is prepared (SolutionHandler.PrepareProjectExecution) and
        /// its model's engine (an outside program) runs in the project's exe folder on a worker, with its
        /// progress in the model controller under the tree. With showModelFeedBack the model's log is shown
        /// when it ends. SimulationFinished tells whether the run succeeded.
        /// </summary>
        public void ExecuteSimulation(Simulation simulation, bool showModelFeedBack)
        {
            // Only one run at a time, since the worker and the running-engine fields serve a
            // single run.
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show(this, "A simulation is running already.", "Run Simulation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var project = simulation.Project;
            var model = SolutionHandler.GetModelByName(project.NumericalModelName);
            // Without the model or its engine, the project is not prepared and the watchers are
            // left as they are.
            if (model == null || model.ModelEngine == null)
            {
                MessageBox.Show(this, "The numerical model " + project.NumericalModelName + " is not installed.", "Run Simulation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(true))
            {
                // The simulation is read again in a writable scope for the preparation, falling
                // back to the object passed in when no row has its ID. The third argument is true
                // only when the simulation has a PreviousSimulation.
                SolutionHandler.PrepareProjectExecution(scope, new StudioDAL(scope).Simulation.GetByID(simulation.ID) ?? simulation, simulation.PreviousSimulation != null, false);
            }
            currentRunningEngine = model.ModelEngine;
            // The project's own executable is used only when UseSpecificExecutable is set;
            // otherwise the model's default is used.
            currentRunningEngine.Executable = project.UseSpecificExecutable ? project.Executable : model.DefaultExecutable;
            runningSimulation = simulation;
            this.showModelFeedBack = showModelFeedBack;
            ucModelController1.ProgressStatus = currentRunningEngine.Status;
            ucModelController1.Visible = true;
            // A model writing its results raises a file event for each write: the lists are refreshed once, at the end.
            FileWatchersEnabled = false;
            // The exe folder and the SimulationID travel in the worker's argument array in this
            // order, and DoWork unpacks them by index.
            backgroundWorker1.RunWorkerAsync(new object[] { project.ExeDirectory, simulation.SimulationID });
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. An exception thrown here reaches RunWorkerCompleted as
            // e.Error, as BackgroundWorker does.
            var arguments = (object[])e.Argument;
            currentRunningEngine.ExecuteEngine((string)arguments[0], (int)arguments[1]);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread. The watchers are enabled again before the lists are
            // refreshed once for the selected node.
            ucModelController1.Visible = false;
            FileWatchersEnabled = true;
            // A run succeeds only with no exception and an exit status of NO_ERRORS. A failed run
            // always shows its log, or the exception text, even when showModelFeedBack is false.
            bool success = e.Error == null && currentRunningEngine.ExitStatus == ModelEngineExitStatus.NO_ERRORS;
            if (e.Error != null)
                logger.Error("Error running simulation " + runningSimulation, e.Error);
            if (showModelFeedBack || !success)
                showText("Model log - " + runningSimulation, e.Error != null ? e.Error.ToString() : currentRunningEngine.ModelLog);
            refreshListView(treeView1.SelectedNode, true);
            var handler = SimulationFinished;
            if (handler != null)
                handler(this, success);
        }

        private void ucModelController1_KillRequested(object sender, EventArgs e)
        {
            // Applies only while the worker is busy. The completion handler then runs as it does
            // for any other end, and the exit status decides success.
            if (currentRunningEngine != null && backgroundWorker1.IsBusy)
                currentRunningEngine.ShutDownEngine();
        }

        private void ucModelController1_OutputRequested(object sender, EventArgs e)
        {
            // Shows the engine's ModelLog as it stands at the moment of the request, also while
            // the run goes on.
            if (currentRunningEngine != null)
                showText("Model output", currentRunningEngine.ModelLog);
        }

        private void ucModelController1_CollapsingChanged(object sender, EventArgs e)
        {
            // Lays out the header group's panel again when the model controller collapses or
            // expands.
            kryptonHeaderGroup1.Panel.PerformLayout();
        }

        #endregion

        private void showText(string title, string text)
        {
            // A non-modal viewer owned by this window, with read-only, unwrapped monospace text;
            // null text shows as empty.
            var form = new Form { Text = title, Size = new Size(640, 480), StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = text ?? string.Empty, Font = new Font(FontFamily.GenericMonospace, 9F) });
            form.Show(this);
        }

        /// <summary>
        /// Returns the trimmed name, or null on cancel and when the name holds a character that is
        /// invalid in file names, such as a path separator. An empty name comes back as an empty
        /// string, which the callers treat like null.
        /// </summary>
        private string askName(string title, string name)
        {
            using (var form = new Form { Text = title, ClientSize = new Size(320, 80), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var textBox = new TextBox { Text = name, Bounds = new Rectangle(10, 12, 300, 22) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(154, 44, 75, 26) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(235, 44, 75, 26) };
                form.Controls.AddRange(new Control[] { textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) != DialogResult.OK)
                    return null;
                string value = textBox.Text.Trim();
                return value.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ? null : value;
            }
        }
    }
}
