using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Shared.Domain;
using MOHID.Studio.Business.Views;
using MOHID.Studio.Domain;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// What the explorer puts on the map: a project's DTM or the grid data, drainage network and geometry
    /// files of a General Data folder (Add to Map), an HDF file's grid, vector or Lagrangian results, and
    /// the grids of a project and its nested projects (Show Topology).
    /// </summary>
    public partial class ExplorerWindow
    {
        /// <summary>The map's layer manager the explorer adds its files to (set by the main window).</summary>
        public LayerManager LayerManager
        {
            get { return layerManager; }
            set { layerManager = value; }
        }

        /// <summary>The styles offered for the layers the explorer adds.</summary>
        public StyleManager StyleManager
        {
            get { return styleManager; }
            set { styleManager = value; }
        }

        /// <summary>Adds the map files of the selected node: a project's DTM, or the map files of a General Data folder.</summary>
        private void toolStripMenuItemAddToMap_Click(object sender, EventArgs e)
        {
            if (layerManager == null)
                return;
            var files = new List<string>();
            var projectNode = treeView1.SelectedNode as ProjectTreeNode;
            var folderNode = treeView1.SelectedNode as GeneralDataFolderTreeNode;
            if (projectNode != null && !string.IsNullOrEmpty(projectNode.Project.DTMFile))
                files.Add(projectNode.Project.DTMFile);
            else if (folderNode != null && Directory.Exists(folderNode.Directory))
                files.AddRange(Directory.GetFiles(folderNode.Directory).OrderBy(f => f));
            var errors = new List<string>();
            int added = 0;
            foreach (var file in files.Where(File.Exists))
            {
                try
                {
                    var layer = mapLayerOf(file);
                    if (layer == null || layerManager.GetLayerByName(layer.LayerName) != null)
                        continue;
                    layerManager.InsertTopLayer(layer);
                    added++;
                }
                catch (Exception ex)
                {
                    logger.Error("Error adding " + file + " to the map", ex);
                    errors.Add(Path.GetFileName(file) + ": " + ex.Message);
                }
            }
            if (added == 0 || errors.Count > 0)
                MessageBox.Show(this, errors.Count > 0 ? string.Join(Environment.NewLine, errors) : "No map file to add (grid data, drainage network or geometry).",
                    toolStripMenuItemAddToMap.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The layer of a grid data (.dat), drainage network (.dnt) or geometry (.xy, .lin, .xml, .xyz) file, or null.</summary>
        private static PresistableLayer mapLayerOf(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".dnt":
                    return LayerFactory.DrainageNetworkLayer(file, null);
                case ".xy":
                case ".lin":
                case ".xml":
                case ".xyz":
                    return NamedGeometryCollection.Load(file) != null ? LayerFactory.GeometryLayer(file, null) : null;
                case ".dat":
                    return isGridDataFile(file) ? LayerFactory.GridDataLayer(file) : null;
                default:
                    return null;
            }
        }

        /// <summary>A MOHID grid data file (or bathymetry) holds a grid and a block of values.</summary>
        private static bool isGridDataFile(string file)
        {
            string text = File.ReadAllText(file);
            return text.Contains("<BeginGridData2D>") || text.Contains("<BeginBathymetry>");
        }

        private void addPolyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addHdfLayer(DlgAddHDFPolygonLayer.LayerTypes.GridBased);
        }

        private void addVectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addHdfLayer(DlgAddHDFPolygonLayer.LayerTypes.Vectors);
        }

        private void addLagrangianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addHdfLayer(DlgAddHDFPolygonLayer.LayerTypes.Particles);
        }

        /// <summary>The selected HDF file's results of that kind, through the HDF layer dialog.</summary>
        private void addHdfLayer(DlgAddHDFPolygonLayer.LayerTypes layerType)
        {
            var file = fileViewBindingSourceDataHDF.Current as FileView;
            if (file == null || layerManager == null)
                return;
            using (var dialog = new DlgAddHDFPolygonLayer(layerManager, styleManager, layerType) { FileName = file.FullFileName })
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The topology of the selected project (or of every project of the solution): the grid of each
        /// project's DTM, nested projects within their father's, each as a grid layer.
        /// </summary>
        private void toolStripMenuItemShowTopology_Click(object sender, EventArgs e)
        {
            var node = treeView1.SelectedNode;
            if (layerManager == null || node == null)
                return;
            var projects = new List<Project>();
            if (node is ProjectTreeNode)
                collectProjects(((ProjectTreeNode)node).Project, projects);
            else if (node.Parent == null)
                foreach (var projectNode in node.Nodes.OfType<ProjectTreeNode>())
                    collectProjects(projectNode.Project, projects);
            int added = 0;
            foreach (var project in projects.Where(p => !string.IsNullOrEmpty(p.DTMFile) && File.Exists(p.DTMFile)))
            {
                var layer = LayerFactory.GridLayer(project.DTMFile, null);
                layer.Layer.LayerName = project.Name + " grid";
                if (layerManager.GetLayerByName(layer.LayerName) != null)
                    layerManager.RemoveLayer(layerManager.GetLayerByName(layer.LayerName));
                layerManager.InsertTopLayer(layer);
                added++;
            }
            if (added == 0)
                MessageBox.Show(this, "No project with a DTM file to show.", toolStripMenuItemShowTopology.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static void collectProjects(Project project, IList<Project> projects)
        {
            projects.Add(project);
            foreach (var child in project.ChildProjects)
                collectProjects(child, projects);
        }
    }
}
