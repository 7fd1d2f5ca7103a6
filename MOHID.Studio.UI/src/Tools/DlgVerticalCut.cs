/*
 * Lets the user draw lines on the map and turn each one into a vertical cut through a 3D
 * grid-based HDF result layer, shown in a new docked map window. Lines drawn with the
 * geometry-define tool arrive in MapBox_GeometryDefined. They are stored as named geometries in
 * the provider of the temporary layer geoTempLayer and listed through namedGeometryBindingSource,
 * whose current item enables or disables the compute and remove buttons. Computing takes the layer
 * selected in presistableLayerBindingSource, checks that its file and parameter hold 3D data, then
 * builds the cut layers. The temporary layer goes on top of the map at load and is removed when
 * this window closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PT.FrameworkIntegration.UI.Controls;
using CalviNor.GIS.UI;
using SharpMap.Forms;
using SharpMap.Layers;
using GeoAPI.Geometries;
using SharpMap.Data.Providers;
using CalviNor.Shared.Domain;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;

namespace MOHID.Studio.UI.Tools
{
    public partial class DlgVerticalCut : GenericMapToolWindow
    {
        private string helpText, helpTextTitle; private System.Drawing.Image helpImage; // help of the tool (older GenericMapToolWindow fields)
        public override string ValidateWindow()
        {
            // An empty string means the window is valid. Otherwise the returned resource text
            // gives the reason the tool cannot open, which here is that no grid-based HDF layer is
            // loaded.
            if (LayerManager.GetLayerByType(PresistableLayer.LayerTypes.GridBasedHDF).Count == 0)
                return Properties.Resources.DlgVerticalCut_ValidateWindow_;

            return "";
        }

        IList<IPoint> points = new List<IPoint>();

        public DlgVerticalCut()
        {
            InitializeComponent();
        }

        private void DlgVerticalCut_Load(object sender, EventArgs e)
        {
            helpText = Properties.Resources.DlgVerticalCut_DlgVerticalCut_Load_;
            helpImage = Properties.Resources.VerticalCut;
            helpTextTitle = TabText;

            IList<PresistableLayer> hdfGridDataLayers = LayerManager.GetLayerByType(PresistableLayer.LayerTypes.GridBasedHDF);
            // The combo box lists only grid-based HDF layers, and its current item is the source
            // of the cut.
            presistableLayerBindingSource.DataSource = hdfGridDataLayers;

            // The temporary layer holds the drawn lines. It must be in place before any line is
            // defined, since MapBox_GeometryDefined and the remove button read its data source,
            // and DlgDefineComputePoints_FormClosing takes it off again.
            LayerManager.InsertTopLayer(geoTempLayer);

            namedGeometryBindingSource.CurrentChanged += new EventHandler(namedGeometryBindingSource_CurrentChanged);
            // Called once directly so the compute group and remove button start disabled while the
            // list is still empty.
            namedGeometryBindingSource_CurrentChanged(null, null);
        }

        private void namedGeometryBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // With no selected line, the compute group and remove button are disabled, so
            // kryptonButton1_Click can read the current geometry without a null check.
            if (namedGeometryBindingSource.Current == null)
            {
                kryptonHeaderGroup3.Enabled = false;
                kryptonButton2.Enabled = false;
            }
            else
            {
                kryptonHeaderGroup3.Enabled = true;
                kryptonButton2.Enabled = true;
            }
        }

        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {

            // The geometry goes through the layer manager's transform before it is stored. It must
            // be a line string, or the cast throws.
            ILineString pline = (ILineString)LayerManager.GetTransformedGeometry(geometry);

            // Each drawing adds one line: the check button is cleared and the tool saved in
            // kryptonCheckButton1_Click is restored.
            kryptonCheckButton1.Checked = false;
            MapBox.ActiveTool = previousTool;

            NamedGeometryProvider provider = ((VectorLayer)geoTempLayer.Layer).DataSource as NamedGeometryProvider;
            // The line's text form is used as its name, which is what the Name column shows.
            provider.AddNamedGeometry(new NamedGeometry(pline.ToString(), pline));

            namedGeometryBindingSource.DataSource = provider.NamedGeometryCollection.NamedGeometries;
            namedGeometryBindingSource.ResetBindings(false);

            LayerManager.ForceRefresh();
        }

        private void DlgDefineComputePoints_FormClosing(object sender, FormClosingEventArgs e)
        {
            LayerManager.RemoveLayer(geoTempLayer);
        }

        private void kryptonCheckButton1_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButton1.Checked)
            {
                // The active tool is saved so that unchecking the button, or finishing a line,
                // restores it.
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = MapBox.Tools.GeometryDefine;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            //get current geometry
            NamedGeometryProvider provider = ((VectorLayer)geoTempLayer.Layer).DataSource as NamedGeometryProvider;
            NamedGeometry geom = namedGeometryBindingSource.Current as NamedGeometry;
            ILineString cutLine = geom.Geometry as ILineString;

            //get current layer and hdfdataset
            PresistableLayer ppLayer = presistableLayerBindingSource.Current as PresistableLayer;
            HDFGridDataAnimation ppHDFLayer = ppLayer.Layer as HDFGridDataAnimation;

            //check 3d
            using (GridBasedHDFFile gbFile = HDFFileHandler.LoadGridBasedHDFFile(ppHDFLayer.FileName, "/Results", true))
            {
                // The file is opened only for these checks. The using block closes it before the
                // cut window is built, and it is also released on either early return.
                if (!gbFile.Is3D)
                {
                    MessageBox.Show(Properties.Resources.DlgVerticalCut_kryptonButton1_Click_HDF_File_does_not_contains_3D_data, Properties.Resources.DlgVerticalCut_kryptonButton1_Click_Invalid_File, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The dataset is matched by the layer's parameter name. A missing match and a rank
                // other than 3 both lead to the same message.
                HDFDataSet dataSet = gbFile.HDFDataSets.Where(d => d.Parameter.Name == ppHDFLayer.ParameterName).FirstOrDefault();
                if (dataSet == null || dataSet.Rank != 3)
                {
                    MessageBox.Show(Properties.Resources.DlgVerticalCut_kryptonButton1_Click_HDF_Data_set_is_not_3D, Properties.Resources.DlgVerticalCut_kryptonButton1_Click_Invalid_File, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            //create new window
            DockableMapWindow mapWindow = new DockableMapWindow(false);
            // The cut window gets its own layer manager, separate from the main map's, and shares
            // only the style manager.
            mapWindow.LayerManager = new CalviNor.GIS.LayerManager.LayerManager();
            mapWindow.StyleManager = StyleManager;
            mapWindow.TabText = Properties.Resources.DlgVerticalCut_kryptonButton1_Click_Vertical_Cut;
            mapWindow.CloseButton = true;
            mapWindow.Show(DockPanel);
            mapWindow.FormClosing += new FormClosingEventHandler(mapWindow_FormClosing);

            // The manager is bound to this window's map after Show, so the layers added below draw
            // in the cut window.
            mapWindow.LayerManager.Map = mapWindow.mapControl1.mapBox.Map;

            // The provider cuts the selected file's parameter along the chosen line, using the
            // source layer's mapping and coordinate setting. The new layer copies the source
            // layer's style.
            VerticalCutPolygonAnimation vcUpperPolygonProvider = new VerticalCutPolygonAnimation("Data", ppHDFLayer.FileName, ppHDFLayer.ParameterName, ppHDFLayer.Mapping, cutLine, ppHDFLayer.UseLatLon);
            PresistableLayer dataLayer3D = new CalviNor.GIS.LayerManager.PresistableLayer(PresistableLayer.LayerTypes.GridBasedHDF, vcUpperPolygonProvider);
            dataLayer3D.LayerStyle = ppLayer.LayerStyle;
            mapWindow.LayerManager.AddLayer(dataLayer3D);

            //add bottom only if option is checked
            VectorLayer bottomLayer = new VectorLayer("Bottom");

            // The bottom layer is always built from the provider's bottom polygon, but it is added
            // only when the check box is ticked, which it is by default.
            bottomLayer.DataSource = new VerticalCutProvider(vcUpperPolygonProvider.BottomPolygon);
            bottomLayer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            if (kryptonCheckBox1.Checked)
            {
                PresistableLayer pBottomLayer = new PresistableLayer(PresistableLayer.LayerTypes.GridBasedHDF, bottomLayer, StyleFactory.GetDefaultBottomStyle()); ;
                mapWindow.LayerManager.AddLayer(pBottomLayer);
            }
        }

        private void mapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            DockableMapWindow mapWindow = sender as DockableMapWindow;

            // When a cut window closes, its layer manager is detached and its map control
            // disposed.
            mapWindow.LayerManager = null;

            mapWindow.MapControl.Dispose();


        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            if (namedGeometryBindingSource.Current != null)
            {
                NamedGeometry geom = namedGeometryBindingSource.Current as NamedGeometry;

                NamedGeometryProvider provider = ((VectorLayer)geoTempLayer.Layer).DataSource as NamedGeometryProvider;
                // Removing the line from the provider drops it from the map layer. Rebinding and
                // refreshing then update the list and redraw.
                provider.RemovedNamedGeometry(geom);

                namedGeometryBindingSource.DataSource = provider.NamedGeometryCollection.NamedGeometries;
                namedGeometryBindingSource.ResetBindings(false);

                LayerManager.ForceRefresh();
            }
        }
    }
}
