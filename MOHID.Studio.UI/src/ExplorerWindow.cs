/*
 * Runs the explorer pane of the studio: a tree of projects and simulations, three grids bound to
 * lists of data, HDF and time-series files, a docking panel for open documents and a model-run
 * controller. The constructor registers the window as the solution handler's explorer API, and the
 * Load handler then wires the tree, dock panel, binding sources, background worker and workspace
 * events and adds the installed models' icons to the tree's image list. For each project, three
 * file system watchers on its general data, data and results directories send create, change,
 * rename and delete notifications to handlers. While FileWatchersEnabled is true, those handlers
 * either rebuild the project's general data folder node on the UI thread or refresh the file
 * lists. The selected tree node decides what CurrentSimulation and CurrentProject return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using MOHID.Studio.Domain;
using MOHID.Studio.Business;
using MOHID.Studio.Business.Views;
using Common.Logging;
using ComponentFactory.Krypton.Toolkit;
using WeifenLuo.WinFormsUI.Docking;
using CalviNor.Studio.API;
using CalviNor.XYGraph.UI;
using CalviNor.GIS.LayerManager;
using CalviNor.Models.Base;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;
using MOHID.Studio.UI.ModuleProperties;


namespace MOHID.Studio.UI
{
    public partial class ExplorerWindow : DockContent, IExplorerWindowAPI
    {
        #region fields and constructor
        /// <summary>
        /// Raised when the current node changes
        /// </summary>
        public event EventHandler<EventArgs> CurrentNodeChanged;
        /// <summary>
        /// Redirects the simulation double click so it can be handled by the main window
        /// </summary>
        public event EventHandler SimulationDoubleClick;
        /// <summary>
        /// Event to report the finish
        /// </summary>
        public event EventHandler<bool> SimulationFinished;

        private bool showModelFeedBack;

        /// <summary>
        /// Backing list for the data-file grid; Load sets it as the DataSource of
        /// fileViewBindingSourceData, so adding or removing items here updates that grid.
        /// </summary>
        private readonly SortableBindingList<FileView> dataFiles = new SortableBindingList<FileView>();
        private readonly FindAndReplaceForm findAndReplaceForm = new FindAndReplaceForm();
        /// <summary>
        /// Backing list for the HDF grid, bound in Load through fileViewBindingSourceDataHDF.
        /// </summary>
        private readonly SortableBindingList<FileView> hdfFiles = new SortableBindingList<FileView>();
        private readonly ILog logger = LogManager.GetLogger(typeof(ExplorerWindow));

        /// <summary>
        /// Backing list for the time-series grid, bound in Load through
        /// fileViewBindingSourceDataTS.
        /// </summary>
        private readonly SortableBindingList<FileView> timeSeriesFiles = new SortableBindingList<FileView>();
        private IModelEngine currentRunningEngine;

        /// <summary>
        /// The data directory watcher only sees the top level of its folder, while the general data
        /// and results watchers also include subdirectories; createProjectFileWatchers assigns all
        /// three together.
        /// </summary>
        private FileSystemWatcher dataDirWatcher;
        private FileSystemWatcher generalDataDirWatcher;
        private FileSystemWatcher resDirWatcher;

        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonTreeView treeView1;
        private KryptonSplitContainer kryptonSplitContainer2;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonHeaderGroup kryptonHeaderGroup3;
        private ImageList imageList1;
        private DockPanel dockPanel1;
        private ImageList imageList2;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private UCModelController ucModelController1;
        private ContextMenuStrip contextMenuStripTreeView;
        private ToolStripMenuItem toolStripMenuItemInsertProject;
        private ToolStripMenuItem toolStripMenuItemInsertSimulation;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemExpandTree;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemProperties;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupFind;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupReplace;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupComment;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupUnComment;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupSave;
        private KryptonHeaderGroup kryptonHeaderGroupTSFiles;
        private KryptonHeaderGroup kryptonHeaderGroupHDFFiles;
        private KryptonHeaderGroup kryptonHeaderGroupFiles;
        private KryptonDataGridView fileViewKryptonDataGridView;
        private BindingSource fileViewBindingSourceData;
        private BindingSource fileViewBindingSourceDataHDF;
        private KryptonDataGridView timeSeriesFileKryptonDataGridView;
        private BindingSource fileViewBindingSourceDataTS;
        private KryptonDataGridView hdfFileKryptonDataGridView;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupAddHDFPoly;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupAddHDFVector;
        private ToolStripMenuItem toolStripMenuItemCreateDir;
        private ToolStripMenuItem toolStripMenuItemOpenDir;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupLoadTSToGraph;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupLoadTSToSmallGraph;
        private ToolStripMenuItem viewLastLogToolStripMenuItem;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupSaveAll;
        private ContextMenuStrip contextMenuStripDocuments;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem closeAllButThisToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupLoadTSToDataFile;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemCreateFile;
        private ToolStripMenuItem emptyFileToolStripMenuItem;
        private ToolStripMenuItem timeSeriesFileToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupAddLagrangian;
        private ContextMenuStrip contextMenuStripDataFiles;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemRefreshDir;
        private ContextMenuStrip contextMenuStripHdfFiles;
        private ToolStripMenuItem openToolStripMenuItemHdfFile;
        private ToolStripMenuItem deleteToolStripMenuItemHdfFile;
        private ContextMenuStrip contextMenuStripTimeSeriesFiles;
        private ToolStripMenuItem deleteToolStripMenuItemTimeSeriesFile;
        private ToolStripMenuItem loadTimeSeriesToolStripMenuItem;
        private ToolStripMenuItem addTimeSeriesToGraphToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem openFileToolStripMenuItem;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupTSDelete;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupHDFDelete;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem addPolyToolStripMenuItem;
        private ToolStripMenuItem addVectorToolStripMenuItem;
        private ToolStripMenuItem addLagrangianToolStripMenuItem;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupEditFile;
        private ToolStripMenuItem toolStripMenuItemDeleteDir;
        private ToolStripMenuItem toolStripMenuItemImportFile;
        private OpenFileDialog openFileDialog1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupClose;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupCloseAll;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem commentLinesToolStripMenuItem;
        private ToolStripMenuItem uncommentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private KryptonSplitContainer kryptonSplitContainer3;
        private KryptonSplitContainer kryptonSplitContainer4;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItemAddToMap;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupCopy;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupPaste;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemShowTopology;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroupExportExcel;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private KryptonDataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerWindow" /> class.
        /// </summary>
        public ExplorerWindow()
        {
            // Must run first, because the lines below and the Load handler use controls that it
            // creates.
            InitializeComponent();
            // Watchers start out enabled; while this flag is false the watcher handlers still
            // receive events but return without doing anything.
            FileWatchersEnabled = true;
            this.Shown += ExplorerWindow_Shown;
            // Registers this instance in a static property, so the last ExplorerWindow constructed
            // replaces any earlier one as the explorer the solution handler talks to.
            MOHID.Studio.Business.SolutionHandler.ExplorerAPI = this;
        }

        private bool fileWatchersEnabled;
        private LayerManager layerManager;
        private StyleManager styleManager;
        private XYGraphModuleStudio xyGraphModule;

        /// <summary>
        /// Gets the current simulation.
        /// </summary>
        /// <value>
        /// The current simulation.
        /// </value>
        public Simulation CurrentSimulation
        {
            // Only a selected simulation node yields a value; a project node, a folder node or no
            // selection at all gives null, because the type test is false for null.
            get
            {
                if (treeView1.SelectedNode is SimulationTreeNode)
                {
                    return ((SimulationTreeNode)treeView1.SelectedNode).Simulation;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the current project.
        /// </summary>
        /// <value>
        /// The current project.
        /// </value>
        public Project CurrentProject
        {
            // A selected simulation gives its owning project through Simulation.Project rather
            // than through its parent in the tree; a project node gives its own project; any other
            // node, or no selection, gives null.
            get
            {
                if (treeView1.SelectedNode is SimulationTreeNode)
                {
                    return ((SimulationTreeNode)treeView1.SelectedNode).Simulation.Project;
                }
                if (treeView1.SelectedNode is ProjectTreeNode)
                {
                    return ((ProjectTreeNode)treeView1.SelectedNode).Project;
                }
                return null;
            }
        }

        /// <summary>
        /// Read by the three watcher handlers on every event, so turning it off pauses tree and
        /// list refreshes without disposing the watchers.
        /// </summary>
        public bool FileWatchersEnabled { get => fileWatchersEnabled; set => fileWatchersEnabled = value; }
        #endregion
        #region own events

        void ExplorerWindow_Load(object sender, EventArgs e)
        {
            // The tree's context menu starts disabled when the window loads.
            contextMenuStripTreeView.Enabled = false;
            // Clears the tree so it starts empty when the window loads.
            treeView1.Nodes.Clear();

            treeView1.AfterSelect += treeView1_AfterSelect;     // function defined in this class
            treeView1.AfterLabelEdit += treeView1_AfterLabelEdit;

            // The properties manager is given the dock panel before the active-document handler is
            // hooked, so the handler can work with it.
            ModulePropertiesManager.Instance.DockPanel = dockPanel1;
            dockPanel1.ActiveDocumentChanged += dockPanel1_ActiveContentChanged;
            // Called once by hand because changing the active document raises no event for the
            // document that is already there; this brings the window in line with the panel's
            // current state.
            dockPanel1_ActiveContentChanged(sender, e);

            ModulePropertiesManager.Instance.SelectionChanged += Instance_SelectionChanged;

            dockPanel1.Enabled = true;

            dockPanel1.ContentRemoved += dockPanel1_ContentRemoved;
            dockPanel1.ContentAdded += dockPanel1_ContentAdded;

            // Completion of the background worker is handled by this window, alongside the
            // controller's kill, output and collapse requests wired below.
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            ucModelController1.KillRequested += ucModelController1_KillRequested;
            ucModelController1.OutputRequested += ucModelController1_OutputRequested;
            ucModelController1.CollapsingChanged += ucModelController1_CollapsingChanged;


            // File selector binding 
            fileViewBindingSourceData.DataSource = dataFiles;
            // Each binding source gets its list before its CurrentChanged handler is hooked and
            // run, so the first manual call sees the bound list.
            fileViewBindingSourceDataHDF.DataSource = hdfFiles;
            fileViewBindingSourceDataTS.DataSource = timeSeriesFiles;

            fileViewBindingSourceData.CurrentChanged += fileViewBindingSourceData_CurrentChanged;
            // Run once by hand, as at the dock panel, so the initial current item is handled
            // without waiting for a change.
            fileViewBindingSourceData_CurrentChanged(sender, e);

            fileViewBindingSourceDataHDF.CurrentChanged += fileViewBindingSourceDataHDF_CurrentChanged;
            // Same subscribe-then-call pattern for the HDF grid's current item.
            fileViewBindingSourceDataHDF_CurrentChanged(sender, e);

            fileViewBindingSourceDataTS.CurrentChanged += fileViewBindingSourceDataTS_CurrentChanged;
            // Same subscribe-then-call pattern for the time-series grid's current item.
            fileViewBindingSourceDataTS_CurrentChanged(sender, e);

            // The workspace singleton tells the window before and after the solution changes.
            WorkSpaceManager.Instance.SolutionChanging += WorkSpace_SolutionChanging;
            WorkSpaceManager.Instance.SolutionChanged  += WorkSpace_SolutionChanged;

            // Add installed models to tree images list to be displayed in Tree
            foreach (INumericalModel model in SolutionHandler.InstalledModels)
            {
                // Models without an icon are skipped; each icon is stored under the model's name,
                // so tree nodes can refer to it by that key.
                if (model.Icon != null)
                    treeView1.ImageList.Images.Add(model.Name, model.Icon);
            }
            
            // Runs the size-change handler once at load with null arguments, which that handler
            // does not read.
            ExplorerWindow_SizeChanged(null, null);

        }

        #region handlers

        /// <summary>
        /// Shown is raised once, after the window is first displayed.
        /// </summary>
        void ExplorerWindow_Shown(object sender, EventArgs e)
        {
            resizeChildWindows();
        }

        void resizeChildWindows()
        {
        }

        /// <summary>
        /// BeginInvoke queues the resize so it runs after the current size-change message is done;
        /// it needs a window handle, and a child's handle existing means this form's handle exists
        /// too.
        /// </summary>
        private void kryptonHeaderGroup2_SizeChanged(object sender, System.EventArgs e)
        {
            if (kryptonSplitContainer2.IsHandleCreated)
            {
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.kryptonHeaderGroup2_ChangeSize));
            }
        }

        private void kryptonHeaderGroup2_ChangeSize()
        {
            if (kryptonSplitContainer3 != null)
            {
            }
        }

        private void kryptonSplitContainer1_Panel1_SizeChanged(object sender, System.EventArgs e)
        {
                if (kryptonSplitContainer1.Panel1.IsHandleCreated)
                {
                }
        }

        /// <summary>
        /// Keeps the header group 3 pixels inside the panel on each side; for example a 300x200
        /// panel gives a 294x194 group.
        /// </summary>
        private void kryptonSplitContainer1_Panel1_ChangeSize()
        {
            if (kryptonHeaderGroup1 != null)
                kryptonHeaderGroup1.Size = new Size(kryptonSplitContainer1.Panel1.Width - 6, kryptonSplitContainer1.Panel1.Height - 6);
        }

        private void kryptonSplitContainer2_Panel1_SizeChanged(object sender, System.EventArgs e)
        {
            if (kryptonSplitContainer2.Panel1.IsHandleCreated)
            {
            }
        }

        /// <summary>
        /// Same 3-pixel inset as the first panel: a 250x400 panel gives a 244x394 header group.
        /// </summary>
        private void kryptonSplitContainer2_Panel1_Change_Size()
        {
            if (kryptonHeaderGroup2 != null)
                kryptonHeaderGroup2.Size = new Size(kryptonSplitContainer2.Panel1.Width - 6, kryptonSplitContainer2.Panel1.Height - 6);

        }

        private void kryptonSplitContainer3_Panel2_SizeChanged(object sender, System.EventArgs e)
        {
            if (kryptonSplitContainer3.Panel2.IsHandleCreated)
            {
            }
        }

        /// <summary>
        /// Places the inner split container at (2,2) and makes it 4 pixels smaller in each
        /// direction, which leaves a 2-pixel margin all round; a 400x300 panel gives 396x296.
        /// </summary>
        private void kryptonSplitContainer3_Panel2_ChangeSize()
        {
            if (kryptonSplitContainer4 != null)
            {
                kryptonSplitContainer4.Location = new Point(2, 2);
                kryptonSplitContainer4.Size = new Size(kryptonSplitContainer3.Panel2.Width - 4, kryptonSplitContainer3.Panel2.Height - 4);
            }
        }

        private void kryptonSplitContainer1_Panel2_SizeChanged(object sender, System.EventArgs e)
        {
            if (kryptonSplitContainer1.Panel2.IsHandleCreated)
            {
            }
        }

        /// <summary>
        /// Same 2-pixel margin for the second split container, applied only once its handle exists.
        /// </summary>
        private void kryptonSplitContainer1_Panel2_ChangeSize()
        {
            if (kryptonSplitContainer2.IsHandleCreated)
            {
                kryptonSplitContainer2.Location = new Point(2, 2);
                kryptonSplitContainer2.Size = new Size(kryptonSplitContainer1.Panel2.Width - 4, kryptonSplitContainer1.Panel2.Height - 4);
            }
        }

        private void ExplorerWindow_SizeChanged(object sender, System.EventArgs e)
        {
            if (kryptonSplitContainer1.IsHandleCreated)
            {
            }
        }

        /// <summary>
        /// Same 2-pixel margin for the outer split container, measured against the whole window's
        /// Width and Height.
        /// </summary>
        void ExplorerWindow_ChangeSize()
        {
            kryptonSplitContainer1.Location = new Point(2, 2);
            kryptonSplitContainer1.Size = new Size(Width - 4, Height - 4);
        }
        #endregion

        /// <summary>
        /// Needs a selected node, normally the project that receives the simulation; with nothing
        /// selected, SelectedNode is null and the call throws.
        /// </summary>
        public void AddSimulationToExplorer(Simulation sim)
        {
            // Allows user to add more simulations after creating the project
            if (treeView1.SelectedNode.Nodes.Count > 0)
            {
                // Walks back from the last child past any trailing project nodes. For example,
                // with children [Folder, Sim A, Proj X, Proj Y], the index starts at 3, skips 3
                // and 2 and stops at 1, so the new simulation is inserted at 2, after Sim A and
                // before the sub-projects.
                int index = treeView1.SelectedNode.Nodes.Count - 1;
                // Skip project nodes
                while (index >= 0 && treeView1.SelectedNode.Nodes[index] is ProjectTreeNode)
                    index--;

                // If every child is a project node the index ends at -1, so the simulation goes in
                // at position 0.
                treeView1.SelectedNode.Nodes.Insert(index + 1, new SimulationTreeNode(sim.Project, sim));
            }
            else
            {
                // With no children yet there is nothing to skip, so the node is simply appended.
                treeView1.SelectedNode.Nodes.Add(new SimulationTreeNode(sim.Project, sim));
            }

            //refresh "Generic Data" folder (information from scratch file)
            if (treeView1.Nodes.Count > 0)
            {
                // Only the direct children of the first root node are searched, matching on
                // ProjectID; break stops at the first match, and projects nested deeper are not
                // reached.
                foreach (TreeNode node in treeView1.Nodes[0].Nodes.Cast<TreeNode>())
                {
                    if (node is ProjectTreeNode && ((ProjectTreeNode)node).Project.ProjectID == sim.Project.ProjectID)
                    {
                        // Refreshes the file listing for the matched project node so it picks up
                        // what the new simulation added.
                        refreshListView(node, true);
                        break;
                    }
                }
            }


        }
        #region file watchers
        /// <summary>
        /// Overwrites the three watcher fields; removeProjectFileWatchers disposes whatever
        /// watchers these fields currently hold.
        /// </summary>
        private void createProjectFileWatchers(Project project)
        {
            generalDataDirWatcher = createSingleFileWatcher(project.GeneralDataDirectory, true);
            dataDirWatcher = createSingleFileWatcher(project.DataDirectory, false);
            resDirWatcher = createSingleFileWatcher(project.ResDirectory, true);
        }

        /// <summary>
        /// Setting Path throws ArgumentException if the directory does not exist. The notify filter
        /// reports name changes of files and directories and size changes, so attribute-only or
        /// timestamp-only edits raise nothing. Events arrive on thread-pool threads, which is why
        /// the handlers marshal UI work to the UI thread.
        /// </summary>
        private FileSystemWatcher createSingleFileWatcher(string directory, bool includeSubDirs)
        {
            var fileWatcher = new FileSystemWatcher();
            fileWatcher.Path = directory;
            fileWatcher.Filter = "*.*";
            fileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size;
            fileWatcher.EnableRaisingEvents = true;
            fileWatcher.IncludeSubdirectories = includeSubDirs;
            fileWatcher.Created += fileWatcher_Created;
            fileWatcher.Changed += folderWatcher_Changed;
            fileWatcher.Deleted += fileWatcher_Deleted;
            // Renamed shares the Changed handler, which uses e.ChangeType to tell the two apart.
            fileWatcher.Renamed += folderWatcher_Changed;
            return fileWatcher;
        }

        /// <summary>
        /// Disposes all three watchers held in the fields, whatever project is passed.
        /// </summary>
        private void removeProjectFileWatchers(Project project)
        {
            removeSingleFileWatcher(generalDataDirWatcher);
            removeSingleFileWatcher(dataDirWatcher);
            removeSingleFileWatcher(resDirWatcher);
        }

        /// <summary>
        /// Handlers are detached before Dispose, so any queued notification no longer reaches this
        /// window's handlers.
        /// </summary>
        private void removeSingleFileWatcher(FileSystemWatcher fileWatcher)
        {
            if (fileWatcher != null)
            {
                fileWatcher.Created -= fileWatcher_Created;
                fileWatcher.Changed -= folderWatcher_Changed;
                fileWatcher.Deleted -= fileWatcher_Deleted;
                fileWatcher.Renamed -= folderWatcher_Changed;
                fileWatcher.Dispose();
                fileWatcher = null;
            }
        }

        private void fileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (FileWatchersEnabled)
            {
                FileSystemWatcher folderWatcher = (FileSystemWatcher)sender;

                // Only the general data watcher can trigger a rebuild of the tree's folder node;
                // the other two watchers only refresh the lists.
                if (folderWatcher.Equals(generalDataDirWatcher))
                {
                    // A new directory under a watched path that contains "General Data" rebuilds
                    // that project's folder subtree.
                    if (Directory.Exists(e.FullPath) && folderWatcher.Path.Contains("General Data"))
                    {
                        // update directories view
                        updateTreeNodeFolder(folderWatcher.Path);
                    }
                    else if (e.ChangeType == WatcherChangeTypes.Deleted && folderWatcher.Path.Contains("General Data"))
                    {
                        updateTreeNodeFolder(folderWatcher.Path);
                    }
                }

                // A new file in any watched directory refreshes the lists; a new directory does
                // not.
                if (File.Exists(e.FullPath))
                {
                    // refresh listviews
                    refreshListViewByInvoke(true);
                }
            }
        }

        /// <summary>
        /// The lists are refreshed whether a file or a folder was removed, because the path no
        /// longer exists and cannot be checked; this handler never rebuilds the folder tree.
        /// </summary>
        private void fileWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (FileWatchersEnabled)
            {
                FileSystemWatcher folderWatcher = (FileSystemWatcher)sender;


                refreshListViewByInvoke(true);
            }
        }

        private void folderWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (FileWatchersEnabled)
            {
                FileSystemWatcher folderWatcher = (FileSystemWatcher)sender;

                if (Directory.Exists(e.FullPath))
                {
                    // For "Changed" notifications on a directory, a size change of its
                    // contents is assumed. For renames, the folder tree is rebuilt. The same
                    // handler serves Changed and Renamed, so e.ChangeType tells them apart.
                    if (e.ChangeType != WatcherChangeTypes.Changed && folderWatcher.Path.Contains("General Data"))
                        // method encapsulating changes
                        updateTreeNodeFolder(folderWatcher.Path);
                    else
                        refreshListViewByInvoke(false);
                }
                else if (File.Exists(e.FullPath))
                {
                    // A changed or renamed file only refreshes the lists, with false rather than
                    // the true used after creates and deletes.
                    refreshListViewByInvoke(false);
                }
            }
        }

        /// <summary>
        /// Watcher events arrive off the UI thread, so the call re-posts itself with BeginInvoke
        /// and returns; when it runs again on the UI thread InvokeRequired is false and the rebuild
        /// goes ahead. The lock keeps two rebuilds from running at the same time.
        /// </summary>
        private void updateTreeNodeFolder(string directory)
        {
            if (InvokeRequired)
               { this.BeginInvoke(new MethodInvoker(() => updateTreeNodeFolder(directory))); return; }
           
                lock (this)
                {
                    treeView1.SuspendLayout();   // suspend updating the TreeView

                    String selectedNodeFullTreePath = String.Empty;

                    // so we can select the folder later
                    if (treeView1.SelectedNode != null)
                    {                                            
                        // The selected node object may be one of those about to be replaced, so
                        // its text path is saved and looked up again after the rebuild.
                        selectedNodeFullTreePath = treeView1.SelectedNode.FullPath;
                    }

                    Project project;
                    using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                    {
                        // The solution is loaded into a fresh session scope so the project and
                        // directory data read below come from that session.
                        WorkSpaceManager.Instance.LoadSolutionIntoScope(session);
                        // The watcher path must match a project's GeneralDataDirectory string
                        // exactly; SingleOrDefault gives null when no project matches and throws
                        // InvalidOperationException when two projects share the directory.
                        project = WorkSpaceManager.Instance.CurrentSolution.Projects.Where(x => x.GeneralDataDirectory == directory).SingleOrDefault();
                        ProjectTreeNode currentProjectNode = findProjectTreeNodeByProject(project, treeView1.Nodes[0]);

                        // The general data folder node is taken to be the project node's first
                        // child; it is removed and its rebuilt replacement goes back in at index
                        // 0, keeping the same position.
                        bool itsExpanded = currentProjectNode.Nodes[0].IsExpanded;
                        currentProjectNode.Nodes.Remove(currentProjectNode.Nodes[0]);

                        GeneralDataFolderTreeNode generalDataFolder = fillGeneralFolders(currentProjectNode);

                        currentProjectNode.Nodes.Insert(0, generalDataFolder);

                        // ExpandAll opens the whole project subtree, simulations included, not
                        // just the rebuilt folder.
                        if (itsExpanded)
                            currentProjectNode.ExpandAll();
                    }


                    // so we can select the folder later
                    if (selectedNodeFullTreePath != String.Empty)
                    {
                        // If the previously selected folder was deleted, no node has its path any
                        // more, so the lookup gives null and the selection is left as the tree has
                        // it.
                        TreeNode node = FindTreeNodeByPath(selectedNodeFullTreePath, treeView1.Nodes[0]);
                        if (node != null)
                            treeView1.SelectedNode = node;
                    }

                    // Paired with the SuspendLayout above, so the tree is drawn once after all the
                    // node changes.
                    treeView1.ResumeLayout();  // resume updating the TreeView
                }
        }

        /// <summary>
        /// Recursively goes through the root nodes and
        /// returns any node that matches the full path requested
        ///
        /// Uses depth-first search (DFS)
        /// </summary>
        /// <param name="PathToNode"></param>
        /// <param name="RootNode"></param>
        /// <returns></returns>
        private TreeNode FindTreeNodeByPath(string PathToNode, TreeNode RootNode)
        {
            // Children are searched before the node itself, so the first match in child order,
            // deepest first, is returned. FullPath joins node texts with the tree's PathSeparator,
            // so two nodes with the same labels along the same path cannot be told apart. The
            // result is null when nothing matches.
            foreach(TreeNode node in RootNode.Nodes)
            {
                TreeNode ret = FindTreeNodeByPath(PathToNode, node);
                if (ret != null) return ret;
            }

            if (RootNode.FullPath == PathToNode)
                return RootNode;
            else
                return null;

        }
        #endregion
        #endregion

    }
}
