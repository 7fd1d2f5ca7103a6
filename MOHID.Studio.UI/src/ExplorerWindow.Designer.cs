namespace MOHID.Studio.UI
{
    partial class ExplorerWindow
    {
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                removeProjectFileWatchers(null);
                WorkSpaceManager.Instance.SolutionChanging -= WorkSpace_SolutionChanging;
                WorkSpaceManager.Instance.SolutionChanged -= WorkSpace_SolutionChanged;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The explorer: the solution tree (left), the open data files (right, above) and the data, HDF and
        /// time series files of the selected node (right, below); the model run controller under the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer3 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer4 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroupFiles = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroupHDFFiles = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroupTSFiles = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.treeView1 = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ucModelController1 = new MOHID.Studio.UI.UCModelController();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDocuments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDataFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripHdfFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTimeSeriesFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemInsertProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInsertSimulation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCreateDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRefreshDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCreateFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImportFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExpandTree = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLastLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowTopology = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddToMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.commentLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllButThisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItemHdfFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.addPolyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addVectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLagrangianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItemHdfFile = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTimeSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTimeSeriesToGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItemTimeSeriesFile = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeSeriesFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSpecHeaderGroupFind = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupReplace = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupComment = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupUnComment = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupCopy = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupPaste = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupSave = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupSaveAll = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupClose = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupCloseAll = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupEditFile = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupAddHDFPoly = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupAddHDFVector = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupAddLagrangian = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupHDFDelete = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupLoadTSToGraph = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupLoadTSToSmallGraph = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupLoadTSToDataFile = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupExportExcel = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupTSDelete = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.fileViewKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.fileViewBindingSourceData = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.hdfFileKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.fileViewBindingSourceDataHDF = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn5 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.timeSeriesFileKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.fileViewBindingSourceDataTS = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn9 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItemInsertProject, this.toolStripMenuItemInsertSimulation, this.toolStripSeparator1, this.toolStripMenuItemCreateDir, this.toolStripMenuItemOpenDir, this.toolStripMenuItemRefreshDir, this.toolStripMenuItemDeleteDir, this.toolStripMenuItemCreateFile, this.toolStripMenuItemImportFile, this.toolStripSeparator2, this.toolStripMenuItemExpandTree, this.viewLastLogToolStripMenuItem, this.toolStripMenuItemShowTopology, this.toolStripMenuItemAddToMap, this.toolStripSeparator8, this.deleteToolStripMenuItem, this.toolStripMenuItemProperties });
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            this.toolStripMenuItemInsertProject.Name = "toolStripMenuItemInsertProject";
            this.toolStripMenuItemInsertProject.Click += new System.EventHandler(this.toolStripMenuItemInsertProject_Click);
            this.toolStripMenuItemInsertProject.Text = "Insert Project";
            this.toolStripMenuItemInsertSimulation.Name = "toolStripMenuItemInsertSimulation";
            this.toolStripMenuItemInsertSimulation.Click += new System.EventHandler(this.toolStripMenuItemInsertSimulation_Click);
            this.toolStripMenuItemInsertSimulation.Text = "Insert Simulation";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripMenuItemCreateDir.Name = "toolStripMenuItemCreateDir";
            this.toolStripMenuItemCreateDir.Click += new System.EventHandler(this.toolStripMenuItemCreateDir_Click);
            this.toolStripMenuItemCreateDir.Text = "Create Folder";
            this.toolStripMenuItemOpenDir.Name = "toolStripMenuItemOpenDir";
            this.toolStripMenuItemOpenDir.Click += new System.EventHandler(this.toolStripMenuItemOpenDir_Click);
            this.toolStripMenuItemOpenDir.Text = "Open Folder";
            this.toolStripMenuItemRefreshDir.Name = "toolStripMenuItemRefreshDir";
            this.toolStripMenuItemRefreshDir.Click += new System.EventHandler(this.toolStripMenuItemRefreshDir_Click);
            this.toolStripMenuItemRefreshDir.Text = "Refresh Folder";
            this.toolStripMenuItemDeleteDir.Name = "toolStripMenuItemDeleteDir";
            this.toolStripMenuItemDeleteDir.Click += new System.EventHandler(this.toolStripMenuItemDeleteDir_Click);
            this.toolStripMenuItemDeleteDir.Text = "Delete Folder";
            this.toolStripMenuItemCreateFile.Name = "toolStripMenuItemCreateFile";
            this.toolStripMenuItemCreateFile.Text = "Create File";
            this.toolStripMenuItemImportFile.Name = "toolStripMenuItemImportFile";
            this.toolStripMenuItemImportFile.Click += new System.EventHandler(this.toolStripMenuItemImportFile_Click);
            this.toolStripMenuItemImportFile.Text = "Import File...";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripMenuItemExpandTree.Name = "toolStripMenuItemExpandTree";
            this.toolStripMenuItemExpandTree.Click += new System.EventHandler(this.toolStripMenuItemExpandTree_Click);
            this.toolStripMenuItemExpandTree.Text = "Expand All";
            this.viewLastLogToolStripMenuItem.Name = "viewLastLogToolStripMenuItem";
            this.viewLastLogToolStripMenuItem.Click += new System.EventHandler(this.viewLastLogToolStripMenuItem_Click);
            this.viewLastLogToolStripMenuItem.Text = "View Last Log";
            this.toolStripMenuItemShowTopology.Name = "toolStripMenuItemShowTopology";
            this.toolStripMenuItemShowTopology.Click += new System.EventHandler(this.toolStripMenuItemShowTopology_Click);
            this.toolStripMenuItemShowTopology.Text = "Show Topology";
            this.toolStripMenuItemAddToMap.Name = "toolStripMenuItemAddToMap";
            this.toolStripMenuItemAddToMap.Click += new System.EventHandler(this.toolStripMenuItemAddToMap_Click);
            this.toolStripMenuItemAddToMap.Text = "Add to Map";
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
            this.toolStripMenuItemProperties.Click += new System.EventHandler(this.toolStripMenuItemProperties_Click);
            this.toolStripMenuItemProperties.Text = "Properties";
            this.toolStripMenuItemCreateFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.emptyFileToolStripMenuItem, this.timeSeriesFileToolStripMenuItem });
            this.emptyFileToolStripMenuItem.Name = "emptyFileToolStripMenuItem";
            this.emptyFileToolStripMenuItem.Click += new System.EventHandler(this.emptyFileToolStripMenuItem_Click);
            this.emptyFileToolStripMenuItem.Text = "Empty File";
            this.timeSeriesFileToolStripMenuItem.Name = "timeSeriesFileToolStripMenuItem";
            this.timeSeriesFileToolStripMenuItem.Click += new System.EventHandler(this.timeSeriesFileToolStripMenuItem_Click);
            this.timeSeriesFileToolStripMenuItem.Text = "Time Series File";
            // 
            // contextMenuStripDocuments
            // 
            this.contextMenuStripDocuments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.saveToolStripMenuItem, this.toolStripSeparator3, this.cutToolStripMenuItem, this.copyToolStripMenuItem, this.pasteToolStripMenuItem, this.undoToolStripMenuItem, this.toolStripSeparator7, this.commentLinesToolStripMenuItem, this.uncommentToolStripMenuItem, this.toolStripSeparator9, this.closeToolStripMenuItem, this.closeAllButThisToolStripMenuItem, this.closeAllToolStripMenuItem });
            this.contextMenuStripDocuments.Name = "contextMenuStripDocuments";
            this.contextMenuStripTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeView_Opening);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.saveToolStripMenuItem.Text = "Save";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            this.cutToolStripMenuItem.Text = "Cut";
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Text = "Copy";
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            this.undoToolStripMenuItem.Text = "Undo";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.commentLinesToolStripMenuItem.Name = "commentLinesToolStripMenuItem";
            this.commentLinesToolStripMenuItem.Click += new System.EventHandler(this.commentLinesToolStripMenuItem_Click);
            this.commentLinesToolStripMenuItem.Text = "Comment Lines";
            this.uncommentToolStripMenuItem.Name = "uncommentToolStripMenuItem";
            this.uncommentToolStripMenuItem.Click += new System.EventHandler(this.uncommentToolStripMenuItem_Click);
            this.uncommentToolStripMenuItem.Text = "Uncomment Lines";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeAllButThisToolStripMenuItem.Name = "closeAllButThisToolStripMenuItem";
            this.closeAllButThisToolStripMenuItem.Click += new System.EventHandler(this.closeAllButThisToolStripMenuItem_Click);
            this.closeAllButThisToolStripMenuItem.Text = "Close All But This";
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            this.closeAllToolStripMenuItem.Text = "Close All";
            // 
            // contextMenuStripDataFiles
            // 
            this.contextMenuStripDataFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openToolStripMenuItem, this.toolStripSeparator4, this.openFileToolStripMenuItem });
            this.contextMenuStripDataFiles.Name = "contextMenuStripDataFiles";
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.openToolStripMenuItem.Text = "Open";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            this.openFileToolStripMenuItem.Text = "Open With Default Program";
            // 
            // contextMenuStripHdfFiles
            // 
            this.contextMenuStripHdfFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openToolStripMenuItemHdfFile, this.toolStripSeparator6, this.addPolyToolStripMenuItem, this.addVectorToolStripMenuItem, this.addLagrangianToolStripMenuItem, this.toolStripSeparator5, this.deleteToolStripMenuItemHdfFile });
            this.contextMenuStripHdfFiles.Name = "contextMenuStripHdfFiles";
            this.openToolStripMenuItemHdfFile.Name = "openToolStripMenuItemHdfFile";
            this.openToolStripMenuItemHdfFile.Click += new System.EventHandler(this.openToolStripMenuItemHdfFile_Click);
            this.openToolStripMenuItemHdfFile.Text = "Open Folder";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.addPolyToolStripMenuItem.Name = "addPolyToolStripMenuItem";
            this.addPolyToolStripMenuItem.Click += new System.EventHandler(this.addPolyToolStripMenuItem_Click);
            this.addPolyToolStripMenuItem.Text = "Add Grid Layer to Map";
            this.addVectorToolStripMenuItem.Name = "addVectorToolStripMenuItem";
            this.addVectorToolStripMenuItem.Click += new System.EventHandler(this.addVectorToolStripMenuItem_Click);
            this.addVectorToolStripMenuItem.Text = "Add Vector Layer to Map";
            this.addLagrangianToolStripMenuItem.Name = "addLagrangianToolStripMenuItem";
            this.addLagrangianToolStripMenuItem.Click += new System.EventHandler(this.addLagrangianToolStripMenuItem_Click);
            this.addLagrangianToolStripMenuItem.Text = "Add Lagrangian Layer to Map";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.deleteToolStripMenuItemHdfFile.Name = "deleteToolStripMenuItemHdfFile";
            this.deleteToolStripMenuItemHdfFile.Click += new System.EventHandler(this.deleteToolStripMenuItemHdfFile_Click);
            this.deleteToolStripMenuItemHdfFile.Text = "Delete";
            // 
            // contextMenuStripTimeSeriesFiles
            // 
            this.contextMenuStripTimeSeriesFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.loadTimeSeriesToolStripMenuItem, this.addTimeSeriesToGraphToolStripMenuItem, this.deleteToolStripMenuItemTimeSeriesFile });
            this.contextMenuStripTimeSeriesFiles.Name = "contextMenuStripTimeSeriesFiles";
            this.loadTimeSeriesToolStripMenuItem.Name = "loadTimeSeriesToolStripMenuItem";
            this.loadTimeSeriesToolStripMenuItem.Click += new System.EventHandler(this.loadTimeSeriesToolStripMenuItem_Click);
            this.loadTimeSeriesToolStripMenuItem.Text = "Open";
            this.addTimeSeriesToGraphToolStripMenuItem.Name = "addTimeSeriesToGraphToolStripMenuItem";
            this.addTimeSeriesToGraphToolStripMenuItem.Click += new System.EventHandler(this.addTimeSeriesToGraphToolStripMenuItem_Click);
            this.addTimeSeriesToGraphToolStripMenuItem.Text = "Add to Graph";
            this.deleteToolStripMenuItemTimeSeriesFile.Name = "deleteToolStripMenuItemTimeSeriesFile";
            this.deleteToolStripMenuItemTimeSeriesFile.Click += new System.EventHandler(this.deleteToolStripMenuItemTimeSeriesFile_Click);
            this.deleteToolStripMenuItemTimeSeriesFile.Text = "Delete";
            // 
            // imageList1 / imageList2: blank placeholders (solution, project, simulation, folder ... module)
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 16; i++)
                this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStripTreeView;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.LabelEdit = true;
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // ucModelController1
            // 
            this.ucModelController1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucModelController1.Name = "ucModelController1";
            this.ucModelController1.Visible = false;
            // 
            // kryptonHeaderGroup1 (solution tree)
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Solution";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::MOHID.Studio.UI.Properties.Resources.Toolbox16;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] { this.buttonSpecHeaderGroup1 });
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.treeView1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.ucModelController1);
            this.buttonSpecHeaderGroup1.ToolTipTitle = "Expand all";
            this.buttonSpecHeaderGroup1.Image = global::MOHID.Studio.UI.Properties.Resources.Down;
            this.buttonSpecHeaderGroup1.UniqueName = "buttonSpecHeaderGroup1";
            this.buttonSpecHeaderGroup1.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // dockPanel1 (the open data files)
            // 
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.ContextMenuStrip = this.contextMenuStripDocuments;
            this.dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
            // 
            // kryptonHeaderGroup2 (open files)
            // 
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Files";
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.dockPanel1);
            this.kryptonHeaderGroup2.SizeChanged += new System.EventHandler(this.kryptonHeaderGroup2_SizeChanged);
            this.kryptonHeaderGroup2.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroup2.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] { this.buttonSpecHeaderGroupFind, this.buttonSpecHeaderGroupReplace, this.buttonSpecHeaderGroupComment, this.buttonSpecHeaderGroupUnComment, this.buttonSpecHeaderGroupCopy, this.buttonSpecHeaderGroupPaste, this.buttonSpecHeaderGroupSave, this.buttonSpecHeaderGroupSaveAll, this.buttonSpecHeaderGroupClose, this.buttonSpecHeaderGroupCloseAll });
            this.buttonSpecHeaderGroupFind.ToolTipTitle = "Find";
            this.buttonSpecHeaderGroupFind.Image = global::MOHID.Studio.UI.Properties.Resources.Search_Find_161;
            this.buttonSpecHeaderGroupFind.UniqueName = "buttonSpecHeaderGroupFind";
            this.buttonSpecHeaderGroupFind.Click += new System.EventHandler(this.buttonSpecHeaderGroupFind_Click);
            this.buttonSpecHeaderGroupReplace.ToolTipTitle = "Replace";
            this.buttonSpecHeaderGroupReplace.Image = global::MOHID.Studio.UI.Properties.Resources.Search_Find_162;
            this.buttonSpecHeaderGroupReplace.UniqueName = "buttonSpecHeaderGroupReplace";
            this.buttonSpecHeaderGroupReplace.Click += new System.EventHandler(this.buttonSpecHeaderGroupReplace_Click);
            this.buttonSpecHeaderGroupComment.ToolTipTitle = "Comment lines";
            this.buttonSpecHeaderGroupComment.Image = global::MOHID.Studio.UI.Properties.Resources.List;
            this.buttonSpecHeaderGroupComment.UniqueName = "buttonSpecHeaderGroupComment";
            this.buttonSpecHeaderGroupComment.Click += new System.EventHandler(this.buttonSpecHeaderGroupComment_Click);
            this.buttonSpecHeaderGroupUnComment.ToolTipTitle = "Uncomment lines";
            this.buttonSpecHeaderGroupUnComment.Image = global::MOHID.Studio.UI.Properties.Resources.List2;
            this.buttonSpecHeaderGroupUnComment.UniqueName = "buttonSpecHeaderGroupUnComment";
            this.buttonSpecHeaderGroupUnComment.Click += new System.EventHandler(this.buttonSpecHeaderGroupUnComment_Click);
            this.buttonSpecHeaderGroupCopy.ToolTipTitle = "Copy";
            this.buttonSpecHeaderGroupCopy.Image = global::MOHID.Studio.UI.Properties.Resources.table_new;
            this.buttonSpecHeaderGroupCopy.UniqueName = "buttonSpecHeaderGroupCopy";
            this.buttonSpecHeaderGroupCopy.Click += new System.EventHandler(this.buttonSpecHeaderGroupCopy_Click);
            this.buttonSpecHeaderGroupPaste.ToolTipTitle = "Paste";
            this.buttonSpecHeaderGroupPaste.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.buttonSpecHeaderGroupPaste.UniqueName = "buttonSpecHeaderGroupPaste";
            this.buttonSpecHeaderGroupPaste.Click += new System.EventHandler(this.buttonSpecHeaderGroupPaste_Click);
            this.buttonSpecHeaderGroupSave.ToolTipTitle = "Save";
            this.buttonSpecHeaderGroupSave.Image = global::MOHID.Studio.UI.Properties.Resources.Save;
            this.buttonSpecHeaderGroupSave.UniqueName = "buttonSpecHeaderGroupSave";
            this.buttonSpecHeaderGroupSave.Click += new System.EventHandler(this.buttonSpecHeaderGroupSave_Click);
            this.buttonSpecHeaderGroupSaveAll.ToolTipTitle = "Save all";
            this.buttonSpecHeaderGroupSaveAll.Image = global::MOHID.Studio.UI.Properties.Resources.disk_blue;
            this.buttonSpecHeaderGroupSaveAll.UniqueName = "buttonSpecHeaderGroupSaveAll";
            this.buttonSpecHeaderGroupSaveAll.Click += new System.EventHandler(this.buttonSpecHeaderGroupSaveAll_Click);
            this.buttonSpecHeaderGroupClose.ToolTipTitle = "Close";
            this.buttonSpecHeaderGroupClose.Image = global::MOHID.Studio.UI.Properties.Resources.Cancel;
            this.buttonSpecHeaderGroupClose.UniqueName = "buttonSpecHeaderGroupClose";
            this.buttonSpecHeaderGroupClose.Click += new System.EventHandler(this.buttonSpecHeaderGroupClose_Click);
            this.buttonSpecHeaderGroupCloseAll.ToolTipTitle = "Close all";
            this.buttonSpecHeaderGroupCloseAll.Image = global::MOHID.Studio.UI.Properties.Resources.Delete;
            this.buttonSpecHeaderGroupCloseAll.UniqueName = "buttonSpecHeaderGroupCloseAll";
            this.buttonSpecHeaderGroupCloseAll.Click += new System.EventHandler(this.buttonSpecHeaderGroupCloseAll_Click);
            // 
            // fileViewKryptonDataGridView
            // 
            this.fileViewKryptonDataGridView.AllowUserToAddRows = false;
            this.fileViewKryptonDataGridView.AllowUserToDeleteRows = false;
            this.fileViewKryptonDataGridView.AutoGenerateColumns = false;
            this.fileViewKryptonDataGridView.ReadOnly = true;
            this.fileViewKryptonDataGridView.RowHeadersVisible = false;
            this.fileViewKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.fileViewKryptonDataGridView.ContextMenuStrip = this.contextMenuStripDataFiles;
            this.fileViewKryptonDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileViewKryptonDataGridView.Name = "fileViewKryptonDataGridView";
            this.fileViewKryptonDataGridView.DataSource = this.fileViewBindingSourceData;
            this.fileViewKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4 });
            this.fileViewKryptonDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fileViewKryptonDataGridView_CellDoubleClick);
            this.fileViewBindingSourceData.DataSource = typeof(MOHID.Studio.Business.Views.FileView);
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FileName";
            this.dataGridViewTextBoxColumn1.HeaderText = "File";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 160;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "LastAcessTimeFormatted";
            this.dataGridViewTextBoxColumn3.HeaderText = "Last Access";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 120;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FileSize";
            this.dataGridViewTextBoxColumn4.HeaderText = "Size";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 70;
            this.kryptonHeaderGroupFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupFiles.Name = "kryptonHeaderGroupFiles";
            this.kryptonHeaderGroupFiles.ValuesPrimary.Heading = "Data Files";
            this.kryptonHeaderGroupFiles.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupFiles.Panel.Controls.Add(this.fileViewKryptonDataGridView);
            this.kryptonHeaderGroupFiles.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroupFiles.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] { this.buttonSpecHeaderGroupEditFile });
            this.buttonSpecHeaderGroupEditFile.ToolTipTitle = "Edit file";
            this.buttonSpecHeaderGroupEditFile.Image = global::MOHID.Studio.UI.Properties.Resources.btn_browse;
            this.buttonSpecHeaderGroupEditFile.UniqueName = "buttonSpecHeaderGroupEditFile";
            this.buttonSpecHeaderGroupEditFile.Click += new System.EventHandler(this.buttonSpecHeaderGroupEditFile_Click);
            // 
            // hdfFileKryptonDataGridView
            // 
            this.hdfFileKryptonDataGridView.AllowUserToAddRows = false;
            this.hdfFileKryptonDataGridView.AllowUserToDeleteRows = false;
            this.hdfFileKryptonDataGridView.AutoGenerateColumns = false;
            this.hdfFileKryptonDataGridView.ReadOnly = true;
            this.hdfFileKryptonDataGridView.RowHeadersVisible = false;
            this.hdfFileKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.hdfFileKryptonDataGridView.ContextMenuStrip = this.contextMenuStripHdfFiles;
            this.hdfFileKryptonDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hdfFileKryptonDataGridView.Name = "hdfFileKryptonDataGridView";
            this.hdfFileKryptonDataGridView.DataSource = this.fileViewBindingSourceDataHDF;
            this.hdfFileKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn8 });
            this.hdfFileKryptonDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.hdfFileKryptonDataGridView_CellDoubleClick);
            this.fileViewBindingSourceDataHDF.DataSource = typeof(MOHID.Studio.Business.Views.FileView);
            this.dataGridViewTextBoxColumn5.DataPropertyName = "FileName";
            this.dataGridViewTextBoxColumn5.HeaderText = "File";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 160;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "LastAcessTimeFormatted";
            this.dataGridViewTextBoxColumn7.HeaderText = "Last Access";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 120;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "FileSize";
            this.dataGridViewTextBoxColumn8.HeaderText = "Size";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 70;
            this.kryptonHeaderGroupHDFFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupHDFFiles.Name = "kryptonHeaderGroupHDFFiles";
            this.kryptonHeaderGroupHDFFiles.ValuesPrimary.Heading = "HDF Files";
            this.kryptonHeaderGroupHDFFiles.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupHDFFiles.Panel.Controls.Add(this.hdfFileKryptonDataGridView);
            this.kryptonHeaderGroupHDFFiles.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroupHDFFiles.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] { this.buttonSpecHeaderGroupAddHDFPoly, this.buttonSpecHeaderGroupAddHDFVector, this.buttonSpecHeaderGroupAddLagrangian, this.buttonSpecHeaderGroupHDFDelete });
            this.buttonSpecHeaderGroupAddHDFPoly.ToolTipTitle = "Add grid layer to map";
            this.buttonSpecHeaderGroupAddHDFPoly.Image = global::MOHID.Studio.UI.Properties.Resources.GridData;
            this.buttonSpecHeaderGroupAddHDFPoly.UniqueName = "buttonSpecHeaderGroupAddHDFPoly";
            this.buttonSpecHeaderGroupAddHDFPoly.Click += new System.EventHandler(this.addPolyToolStripMenuItem_Click);
            this.buttonSpecHeaderGroupAddHDFVector.ToolTipTitle = "Add vector layer to map";
            this.buttonSpecHeaderGroupAddHDFVector.Image = global::MOHID.Studio.UI.Properties.Resources.Interpolate;
            this.buttonSpecHeaderGroupAddHDFVector.UniqueName = "buttonSpecHeaderGroupAddHDFVector";
            this.buttonSpecHeaderGroupAddHDFVector.Click += new System.EventHandler(this.addVectorToolStripMenuItem_Click);
            this.buttonSpecHeaderGroupAddLagrangian.ToolTipTitle = "Add Lagrangian layer to map";
            this.buttonSpecHeaderGroupAddLagrangian.Image = global::MOHID.Studio.UI.Properties.Resources.PointsCreateNew;
            this.buttonSpecHeaderGroupAddLagrangian.UniqueName = "buttonSpecHeaderGroupAddLagrangian";
            this.buttonSpecHeaderGroupAddLagrangian.Click += new System.EventHandler(this.addLagrangianToolStripMenuItem_Click);
            this.buttonSpecHeaderGroupHDFDelete.ToolTipTitle = "Delete";
            this.buttonSpecHeaderGroupHDFDelete.Image = global::MOHID.Studio.UI.Properties.Resources.Delete3;
            this.buttonSpecHeaderGroupHDFDelete.UniqueName = "buttonSpecHeaderGroupHDFDelete";
            this.buttonSpecHeaderGroupHDFDelete.Click += new System.EventHandler(this.buttonSpecHeaderGroupHDFDelete_Click);
            // 
            // timeSeriesFileKryptonDataGridView
            // 
            this.timeSeriesFileKryptonDataGridView.AllowUserToAddRows = false;
            this.timeSeriesFileKryptonDataGridView.AllowUserToDeleteRows = false;
            this.timeSeriesFileKryptonDataGridView.AutoGenerateColumns = false;
            this.timeSeriesFileKryptonDataGridView.ReadOnly = true;
            this.timeSeriesFileKryptonDataGridView.RowHeadersVisible = false;
            this.timeSeriesFileKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.timeSeriesFileKryptonDataGridView.ContextMenuStrip = this.contextMenuStripTimeSeriesFiles;
            this.timeSeriesFileKryptonDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeSeriesFileKryptonDataGridView.Name = "timeSeriesFileKryptonDataGridView";
            this.timeSeriesFileKryptonDataGridView.DataSource = this.fileViewBindingSourceDataTS;
            this.timeSeriesFileKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn11, this.dataGridViewTextBoxColumn12 });
            this.timeSeriesFileKryptonDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.timeSeriesFileKryptonDataGridView_CellDoubleClick);
            this.fileViewBindingSourceDataTS.DataSource = typeof(MOHID.Studio.Business.Views.FileView);
            this.fileViewBindingSourceDataTS.CurrentChanged += new System.EventHandler(this.fileViewBindingSourceDataTS_CurrentChanged_Graph);
            this.fileViewBindingSourceDataTS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.fileViewBindingSourceDataTS_CurrentChanged_Graph);
            this.dataGridViewTextBoxColumn9.DataPropertyName = "FileName";
            this.dataGridViewTextBoxColumn9.HeaderText = "File";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 160;
            this.dataGridViewTextBoxColumn11.DataPropertyName = "LastAcessTimeFormatted";
            this.dataGridViewTextBoxColumn11.HeaderText = "Last Access";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 120;
            this.dataGridViewTextBoxColumn12.DataPropertyName = "FileSize";
            this.dataGridViewTextBoxColumn12.HeaderText = "Size";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 70;
            this.kryptonHeaderGroupTSFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupTSFiles.Name = "kryptonHeaderGroupTSFiles";
            this.kryptonHeaderGroupTSFiles.ValuesPrimary.Heading = "Time Series Files";
            this.kryptonHeaderGroupTSFiles.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupTSFiles.Panel.Controls.Add(this.timeSeriesFileKryptonDataGridView);
            this.kryptonHeaderGroupTSFiles.AllowButtonSpecToolTips = true;
            this.kryptonHeaderGroupTSFiles.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] { this.buttonSpecHeaderGroupLoadTSToGraph, this.buttonSpecHeaderGroupLoadTSToSmallGraph, this.buttonSpecHeaderGroupLoadTSToDataFile, this.buttonSpecHeaderGroupExportExcel, this.buttonSpecHeaderGroupTSDelete });
            this.buttonSpecHeaderGroupLoadTSToGraph.ToolTipTitle = "Load to graph";
            this.buttonSpecHeaderGroupLoadTSToGraph.Image = global::MOHID.Studio.UI.Properties.Resources.GridDataTimeSeries;
            this.buttonSpecHeaderGroupLoadTSToGraph.UniqueName = "buttonSpecHeaderGroupLoadTSToGraph";
            this.buttonSpecHeaderGroupLoadTSToGraph.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecHeaderGroupLoadTSToGraph.Click += new System.EventHandler(this.buttonSpecHeaderGroupLoadTSToGraph_Click);
            this.buttonSpecHeaderGroupLoadTSToSmallGraph.ToolTipTitle = "Load to small graph";
            this.buttonSpecHeaderGroupLoadTSToSmallGraph.Image = global::MOHID.Studio.UI.Properties.Resources.NodeTimeSeries;
            this.buttonSpecHeaderGroupLoadTSToSmallGraph.UniqueName = "buttonSpecHeaderGroupLoadTSToSmallGraph";
            this.buttonSpecHeaderGroupLoadTSToSmallGraph.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecHeaderGroupLoadTSToSmallGraph.Click += new System.EventHandler(this.buttonSpecHeaderGroupLoadTSToSmallGraph_Click);
            this.buttonSpecHeaderGroupLoadTSToDataFile.ToolTipTitle = "Load to data file";
            this.buttonSpecHeaderGroupLoadTSToDataFile.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.buttonSpecHeaderGroupLoadTSToDataFile.UniqueName = "buttonSpecHeaderGroupLoadTSToDataFile";
            this.buttonSpecHeaderGroupLoadTSToDataFile.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecHeaderGroupExportExcel.ToolTipTitle = "Export to Excel";
            this.buttonSpecHeaderGroupExportExcel.Image = global::MOHID.Studio.UI.Properties.Resources.table_new;
            this.buttonSpecHeaderGroupExportExcel.UniqueName = "buttonSpecHeaderGroupExportExcel";
            this.buttonSpecHeaderGroupExportExcel.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonSpecHeaderGroupTSDelete.ToolTipTitle = "Delete";
            this.buttonSpecHeaderGroupTSDelete.Image = global::MOHID.Studio.UI.Properties.Resources.Delete3;
            this.buttonSpecHeaderGroupTSDelete.UniqueName = "buttonSpecHeaderGroupTSDelete";
            this.buttonSpecHeaderGroupTSDelete.Click += new System.EventHandler(this.buttonSpecHeaderGroupTSDelete_Click);
            // 
            // kryptonSplitContainer4: HDF files | time series files
            // 
            this.kryptonSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer4.Name = "kryptonSplitContainer4";
            this.kryptonSplitContainer4.Panel1.Controls.Add(this.kryptonHeaderGroupHDFFiles);
            this.kryptonSplitContainer4.Panel2.Controls.Add(this.kryptonHeaderGroupTSFiles);
            // 
            // kryptonSplitContainer3: data files | (HDF | time series)
            // 
            this.kryptonSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer3.Name = "kryptonSplitContainer3";
            this.kryptonSplitContainer3.Panel1.Controls.Add(this.kryptonHeaderGroupFiles);
            this.kryptonSplitContainer3.Panel2.Controls.Add(this.kryptonSplitContainer4);
            this.kryptonSplitContainer3.Panel2.SizeChanged += new System.EventHandler(this.kryptonSplitContainer3_Panel2_SizeChanged);
            // 
            // kryptonHeaderGroup3 (files of the selected node)
            // 
            this.kryptonHeaderGroup3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup3.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonSplitContainer3);
            // 
            // kryptonSplitContainer2: open files above, files of the node below
            // 
            this.kryptonSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            this.kryptonSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainer2.Panel1.SizeChanged += new System.EventHandler(this.kryptonSplitContainer2_Panel1_SizeChanged);
            // 
            // kryptonSplitContainer1: tree | files
            // 
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            this.kryptonSplitContainer1.Panel1.SizeChanged += new System.EventHandler(this.kryptonSplitContainer1_Panel1_SizeChanged);
            this.kryptonSplitContainer1.Panel2.SizeChanged += new System.EventHandler(this.kryptonSplitContainer1_Panel2_SizeChanged);
            // 
            // backgroundWorker1 (model runs)
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // saveFileDialog1 / openFileDialog1
            // 
            this.saveFileDialog1.Filter = "All files (*.*)|*.*";
            this.openFileDialog1.Filter = "All files (*.*)|*.*";
            // 
            // ExplorerWindow
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Name = "ExplorerWindow";
            this.TabText = "Solution Explorer";
            this.Text = "Solution Explorer";
            this.CloseButtonVisible = false;
            this.Load += new System.EventHandler(this.ExplorerWindow_Load);
            this.SizeChanged += new System.EventHandler(this.ExplorerWindow_SizeChanged);
            // The split containers get their sizes first, so each splitter keeps its share as the window resizes.
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(1000, 640);
            this.kryptonSplitContainer1.SplitterDistance = 280;
            this.kryptonSplitContainer2.Size = new System.Drawing.Size(716, 640);
            this.kryptonSplitContainer2.SplitterDistance = 380;
            this.kryptonSplitContainer3.Size = new System.Drawing.Size(714, 254);
            this.kryptonSplitContainer3.SplitterDistance = 240;
            this.kryptonSplitContainer4.Size = new System.Drawing.Size(470, 254);
            this.kryptonSplitContainer4.SplitterDistance = 232;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
