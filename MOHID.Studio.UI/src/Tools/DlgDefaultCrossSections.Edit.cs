using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Properties;
using SharpMap.Data.Providers;
using SharpMap.Layers;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The edit mode of the cross-section window (the "Edit Cross Section" tool): the user picks nodes of the
    /// network layer on the map, each click the node nearest to it, and the cross-section selected in the list
    /// is given to those nodes alone, then the network file is saved.
    /// </summary>
    public partial class DlgDefaultCrossSections
    {
        /// <summary>False: sections by Strahler order for the whole network; true: the selected section for the picked nodes.</summary>
        private readonly bool editMode;
        private readonly List<NetworkNode> pickedNodes = new List<NetworkNode>();
        private KryptonCheckButton kryptonCheckButtonPickNodes;
        private KryptonLabel kryptonLabelPickedNodes;

        public DlgDefaultCrossSections(bool editMode) : this()
        {
            this.editMode = editMode;
            // The sections, the editor and the apply group are taller than the window: they scroll.
            kryptonSplitContainerBasePanel.Panel1.AutoScroll = true;
            if (!editMode)
                return;
            Text = TabText = "Edit Cross Section";
            kryptonHeaderGroup2.ValuesPrimary.Heading = "Cross sections (the selected one is assigned)";
            kryptonCheckButtonPickNodes = new KryptonCheckButton { Name = "kryptonCheckButtonPickNodes", Location = new System.Drawing.Point(4, 4), Size = new System.Drawing.Size(220, 24), Anchor = kryptonButton1.Anchor };
            kryptonCheckButtonPickNodes.Values.Text = "Pick nodes on the map";
            kryptonCheckButtonPickNodes.Click += kryptonCheckButtonPickNodes_Click;
            kryptonLabelPickedNodes = new KryptonLabel { Name = "kryptonLabelPickedNodes", Location = new System.Drawing.Point(4, 30), Size = new System.Drawing.Size(220, 20) };
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonCheckButtonPickNodes);
            kryptonHeaderGroup4.Panel.Controls.Add(kryptonLabelPickedNodes);
            kryptonHeaderGroup4.Height += 52;
            kryptonButton1.Top += 52;
            kryptonButton1.Values.Text = "Assign to the picked nodes and save";
            Load += (sender, e) =>
            {
                LayerManager.InsertTopLayer(geoTempLayer);
                presistableLayerBindingSource.CurrentChanged += (s, a) => ClearPickedNodes();
                ClearPickedNodes();
            };
        }

        private void ClearPickedNodes()
        {
            pickedNodes.Clear();
            ((NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource).NamedGeometryCollection.NamedGeometries.Clear();
            kryptonLabelPickedNodes.Values.Text = "No node picked";
            LayerManager.ForceRefresh();
        }

        private void kryptonCheckButtonPickNodes_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonPickNodes.Checked)
            {
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.DrawPoint;
            }
            else
                MapBox.ActiveTool = previousTool;
        }

        /// <summary>While picking, each point drawn on the map picks the network's node nearest to it (once).</summary>
        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            var layer = presistableLayerBindingSource.Current as PresistableLayer;
            if (!editMode || !kryptonCheckButtonPickNodes.Checked || layer == null)
                return;
            var node = ((FastNetworkLayer)layer.Layer).Network.GetNearestNode((IPoint)LayerManager.GetTransformedGeometry(geometry));
            if (node == null || pickedNodes.Contains(node))
                return;
            pickedNodes.Add(node);
            ((NamedGeometryProvider)((VectorLayer)geoTempLayer.Layer).DataSource).AddNamedGeometry(new NamedGeometry("Node " + node.ID, node.CoordinateAsGeometry));
            kryptonLabelPickedNodes.Values.Text = pickedNodes.Count + " node(s) picked";
            LayerManager.ForceRefresh();
        }

        /// <summary>Gives the selected cross-section to the picked nodes and saves the network file.</summary>
        private void AssignToPickedNodes()
        {
            var section = strahlerOrderCrossSectionBindingSource.Current as StrahlerOrderCrossSection;
            var layer = presistableLayerBindingSource.Current as PresistableLayer;
            if (pickedNodes.Count == 0 || section == null || layer == null)
            {
                MessageBox.Show("Pick the nodes on the map and select the cross section to give them.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (var node in pickedNodes)
                DrainageNetworkHandler.AssignSection(node, section.CrossSection);
            ((FastNetworkLayer)layer.Layer).Network.Save();
            MessageBox.Show(Resources.DlgDefaultCrossSections_kryptonButton2_Click_File_Saved_, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
