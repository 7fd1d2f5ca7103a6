/*
 * Shows HDF5 files as a tree: each file becomes a root node, its root groups become child nodes,
 * and nested groups and datasets are added below those by recursion. Each group or dataset node's
 * Tag holds an HDFDataGroup or HDFDataSet that is also recorded in the owning HDFFile. Every added
 * file triggers a full rebuild that rereads every file in HdfFiles. After reading, each dataset
 * gets an instant from the file's instant list by its one-based index, and dragging a node starts
 * a copy drag carrying that node.
 */
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using HDF5DotNet;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalviNor.GIS.UI.AddLayers
{
    public partial class UCHDFTreeView : UserControl
    {
        /// <summary>
        /// Source for every rebuild, so each file listed here is reopened and reread whenever the
        /// tree is refreshed.
        /// </summary>
        public IList<HDFFile> HdfFiles { get; set; }

        public UCHDFTreeView()
        {
            InitializeComponent();
            HdfFiles = new List<HDFFile>();
        }


        private void UCHDFTreeView_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and returning here keeps it from opening HDF files.
            if (this.DesignMode)
                return;

            updateTreeView();
        }

        public void AddHDFFile(string pathToFile)
        {
            HDFFile file = new HDFFile {Path = pathToFile};
            HdfFiles.Add(file);

            updateTreeView();

        }
        private void updateTreeView()
        {
            // The tree is rebuilt from scratch, so earlier nodes and their tags are dropped.
            kryptonTreeView1.Nodes.Clear();

            foreach (HDFFile file in HdfFiles)
            {
                // Image index 0 is used for file nodes, 1 and 2 for groups when unselected and
                // selected, and 3 for datasets.
                TreeNode project = new KryptonTreeNode(System.IO.Path.GetFileNameWithoutExtension(file.Path), 0, 0);
                // The file's groups and datasets are read again below, so the earlier ones go.
                file.HDFDataSets.Clear();
                file.HdfDataGroups.Clear();
                // The reader stays open until the instants are read and is disposed after that.
                using (HDFReader hdfFile = file.GetReader(file.Path))
                {
                    foreach (string name in HDFFileHandler.GetAllRootGroups(hdfFile))
                    {
                        TreeNode group = new KryptonTreeNode(name,1,2);
                        HDFDataGroup dataGroup = new HDFDataGroup(name);
                        file.AddHDFDataGroup(dataGroup);
                        group.Tag = dataGroup;

                        project.Nodes.Add(group);

                        //we have to lock on a static object because other threads may be reading the 
                        //same file which can lead to nasty errors
                        lock (HDFReader.HdfLocker)
                        {
                            // The group id is opened and closed inside the lock, so the recursive
                            // walk runs entirely under it.
                            H5GroupId grp_id = H5G.open(hdfFile.FileId, name);
                            IterateOverSubDataSets(file, group, grp_id, name);
                            H5G.close(grp_id);
                        }
                    }

                    var instants = HDFFileHandler.GetInstantsFromFile(hdfFile);
                    // DataSetIndex is one-based, so a dataset with index 3 takes instants[2].
                    foreach (var dataSet in file.HDFDataSets)
                        dataSet.DataSetInstant = instants[dataSet.DataSetIndex - 1];

                }
                kryptonTreeView1.Nodes.Add(project);
            }
        }

        /// <summary>
        /// Iterate over all objects in the group and add them to the node (if they are datasets) or call again
        /// this function and pass them as the group (if they are other groups)
        /// </summary>
        private static void IterateOverSubDataSets(HDFFile hdfFile, TreeNode groupNode, H5GroupId grp_id, string GroupName)
        {
            // Objects are visited by position, and that position later becomes the dataset index.
            long nObjs = H5G.getNumObjects(grp_id);
            for (UInt64 i = 0; i < (UInt64)nObjs; i++)
            {
                H5ObjectType objType;
                
                // Names are fetched in increasing name order, so i is the object's rank by name
                // within this group.
                string name = H5L.getNameByIndex(grp_id, GroupName,
                    H5IndexType.NAME, H5IterationOrder.INCREASING, i);

                H5ObjectInfo objInfo = H5O.getInfoByName(grp_id, name);
                objType = objInfo.objectType;
                switch (objType)
                {

                    case H5ObjectType.DATASET: // Is an dataset object.
                        H5DataSetId dataSet = H5D.open(grp_id, name);

                        H5DataSpaceId space = H5D.getSpace(dataSet);
                        // Only the rank is kept, and it feeds the parameter name lookup below.
                        int dataSetDimensions = H5S.getSimpleExtentNDims(space);

                        H5S.close(space);
                        H5D.close(dataSet);

                        string paramName = HDFFileHandler.ParameterName(name, GroupName, dataSetDimensions);
                        Parameter param = ParameterManager.Instance.GetByName(paramName);

                        KryptonTreeNode child = new KryptonTreeNode(name, 3, 3);

                        // i counts every object in the group, groups included, so a dataset at i =
                        // 2 gets index 3 even if earlier entries were groups.
                        HDFDataSet hdfDataSet = new HDFDataSet(param, name, GroupName, (int)i+1, dataSetDimensions);
                        hdfFile.AddHDFDataSet(hdfDataSet);
                        child.Tag = hdfDataSet;

                        groupNode.Nodes.Add(child);
                        break;
                    case H5ObjectType.GROUP:
                        // For GroupName "Results" and name "Velocity" this gives
                        // "/Results/Velocity", which also becomes the child group's name.
                        string newGroupName = "/" + GroupName + "/" + name;
                        H5GroupId subGrp_id = H5G.open(grp_id, newGroupName);
                        
                        TreeNode subChild = new KryptonTreeNode(name,1,2);
                        HDFDataGroup dataGroup = new HDFDataGroup(newGroupName);
                        hdfFile.AddHDFDataGroup(dataGroup);
                        subChild.Tag = dataGroup;
                        groupNode.Nodes.Add(subChild);
                        // The subgroup is walked while its id is open and closed only after the
                        // recursion returns.
                        IterateOverSubDataSets(hdfFile, subChild, subGrp_id, newGroupName);

                        H5G.close(subGrp_id);
                        break;
                }
            }
        }

        private void kryptonTreeView1_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // The payload is the dragged TreeNode itself, whose Tag carries the group or dataset
            // object.
            DoDragDrop(e.Item, DragDropEffects.Copy);
        }
    }
}
