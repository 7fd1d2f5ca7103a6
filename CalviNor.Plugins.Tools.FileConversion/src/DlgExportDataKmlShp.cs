/*
 * Lets the user pick one loaded layer of a given source kind and write it to a file in a given
 * format. The constructor only stores the layer manager, the two enum choices and a fallback
 * folder; the Load handler uses them to set the window texts, fill the binding source with
 * matching layers and propose a destination path. The layer combo box and the destination text box
 * share that binding source: each change of the current layer rewrites the proposed path. The
 * folder button lets the user replace the path through a save dialog. The export button checks the
 * path, any overwrite and, for KML, the projection, then picks a writer from the source kind and
 * the export format.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.Business;
using CalviNor.VTK.Business;
using ComponentFactory.Krypton.Toolkit;
using SharpMap.Data.Providers;
using SharpMap.Layers;

namespace CalviNor.Plugins.Tools.FileConversion
{
    public partial class DlgExportDataKmlShp : GenericForm
    {
        /// <summary>
        /// Output format. It sets the window title, the extension of the proposed path, the
        /// save-dialog filter and the writer used on export.
        /// </summary>
        public enum ExportTypes
        {
            ShapeFile,
            KML,
            VTK,
            XYZFile
        }
        /// <summary>
        /// Set by the constructor, then read on load, on each change of the current layer and in
        /// both button handlers.
        /// </summary>
        public ExportTypes ExportType { get; set; }
        /// <summary>
        /// Source kind. It sets which layers the combo box offers, the label used in the header and
        /// messages, and the cast applied to the chosen layer on export.
        /// </summary>
        public enum SourceTypes
        {
            GridData,
            DrainageNetwork,
            XYZFile,
            NamedGeometryCollection
        }

        /// <summary>
        /// InitializeComponent must run before anything else so the controls and binding source
        /// exist. The remaining assignments only store values; nothing is read until the Load
        /// handler runs.
        /// </summary>
        public DlgExportDataKmlShp(LayerManager layerManager, ExportTypes exportType, SourceTypes sourceType, string defaultDirectory)
        {
            InitializeComponent();
            CreateScope = false;
            ShowBtnOkCancel = false;
            LayerManager = layerManager;
            ExportType = exportType;
            SourceType = sourceType;
            DefaultDirectory = defaultDirectory;
        }

        private void DlgExportDataKmlShp_Load(object sender, EventArgs e)
        {
            // Display label put into the header and into the message shown when no layer is
            // loaded; it stays empty if SourceType holds a value outside the enum.
            string layerTypeString = "";
            switch (SourceType)
            {
                    case SourceTypes.GridData:
                    layerTypeString = "Grid Data";
                    break;
                    case SourceTypes.DrainageNetwork:
                    layerTypeString = "Drainage Network";
                    break;
                    case SourceTypes.XYZFile:
                    layerTypeString = "XYZ";
                    break;
                    case SourceTypes.NamedGeometryCollection:
                    layerTypeString = "Named Geometry";
                    break;
            }


            // Text is the window title and HeaderText the GenericForm header; the header resource
            // gets the label in place of {0}, so GridData with ShapeFile shows the shapefile
            // header with "Grid Data" in it.
            switch (ExportType)
            {
                case ExportTypes.ShapeFile:
                    Text = Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export_to_Shapefile;
                    HeaderText = string.Format(Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export__0__to_Shapefile, layerTypeString);
                    break;
                case ExportTypes.KML:
                    Text = Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export_to_KML;
                    HeaderText = string.Format(Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export__0__to_KML, layerTypeString);
                    break;
                case ExportTypes.VTK:
                    Text = Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export_to_VTK;
                    HeaderText = string.Format(Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export__0__to_VTK, layerTypeString);
                    break;
                    case ExportTypes.XYZFile:
                    Text = Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export_to_XYZ;
                    HeaderText = string.Format(Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Export_to_XYZ, layerTypeString);
                    break;
            }

            // Replaces the design-time DataSource with the manager's matching layers; three kinds
            // are found by layer class, while named geometry is found by its data provider type.
            switch (SourceType)
            {
                case SourceTypes.GridData:
                    presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
                    break;
                case SourceTypes.DrainageNetwork:
                    presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastNetworkLayer));
                    break;
                case SourceTypes.XYZFile:
                    presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastPointLayer));
                    break;
                case SourceTypes.NamedGeometryCollection:
                    presistableLayerBindingSource.DataSource = LayerManager.GetLayerByProvider(typeof(NamedGeometryProvider));
                    break;
            }
            // The handler is attached only after DataSource is set, so any change raised during
            // that assignment is not seen; the direct call then fills the destination box for the
            // first layer, or clears it if there is none.
            presistableLayerBindingSource.CurrentChanged +=
                             presistableLayerBindingSource_CurrentChanged;
            presistableLayerBindingSource_CurrentChanged(sender, e);


            // With no matching layer, an error box naming the kind is shown and the form is closed
            // from within Load, so the user never reaches the export button with an empty list.
            if (presistableLayerBindingSource.Count == 0)
            {
                MessageBox.Show(string.Format(Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_No__0__Layer_loaded_, layerTypeString), Properties.Resources.DlgExportDataKmlShp_DlgExportDataKmlShp_Load_Information, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Proposes a destination beside the layer's own file, keeping its base name and using the
        /// export format's extension; for example FileName C:\data\dem.grd with ExportType KML
        /// gives C:\data\dem.kml. When there is no current layer the box is emptied.
        /// </summary>
        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (presistableLayerBindingSource.Current != null)
            {
                var presistableLayer = presistableLayerBindingSource.Current as PresistableLayer;

                switch (ExportType)
                {
                        case ExportTypes.ShapeFile:
                        kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(presistableLayer.FileName),
                                                            Path.GetFileNameWithoutExtension(presistableLayer.FileName) +
                                                            ".shp");
                        break;
                        case ExportTypes.KML:
                        kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(presistableLayer.FileName),
                                                            Path.GetFileNameWithoutExtension(presistableLayer.FileName) +
                                                            ".kml");
                        break;
                        case ExportTypes.VTK:
                        kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(presistableLayer.FileName),
                                                            Path.GetFileNameWithoutExtension(presistableLayer.FileName) +
                                                            ".vtk");
                        break;
                        case ExportTypes.XYZFile:
                        kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(presistableLayer.FileName),
                                                            Path.GetFileNameWithoutExtension(presistableLayer.FileName) +
                                                            ".xyz");
                        break;
                }
            }
            else
                kryptonTextBox2.Text = "";
        }

        /// <summary>
        /// Checks run in order: a non-empty path, then overwrite consent, then for KML the
        /// projection; any failed check returns before a file is written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(kryptonTextBox2.Text))
            {
                MessageBox.Show(Properties.Resources.DlgExportDataKmlShp_button1_Click_No_file_name_given_, Properties.Resources.DlgExportDataKmlShp_button1_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any answer but Yes, including No, Cancel or closing the box, stops the export and
            // leaves the file untouched.
            if (File.Exists(kryptonTextBox2.Text))
            {
                if (MessageBox.Show("Output file does already exists!\nOverwrite?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }


            // The current layer is read here, not in the checks above; Load has already closed the
            // form when the list is empty.
            var pLayer = presistableLayerBindingSource.Current as PresistableLayer;

            // The layer's projection string must match LayerManager.WGS84_Proj4String as an exact
            // string; a null or empty string is rejected, and so is any other spelling of the same
            // projection.
            if (ExportType == ExportTypes.KML)
            {
                if (string.IsNullOrEmpty(pLayer.ProjectionInfoString) || pLayer.ProjectionInfoString != LayerManager.WGS84_Proj4String)
                {
                    MessageBox.Show(Properties.Resources.DlgExportDataKmlShp_button1_Click_Only_layers_in_Geographic_WGS84_coordinates_can_be_exported_to_KML_,
                                    Properties.Resources.DlgExportDataKmlShp_button1_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Exceptions from the casts or the writers are caught here and reported only as a
            // generic failure message, with their details dropped. The success message follows
            // whenever the switch finishes without an exception.
            try
            {
                FastGridDataLayer layer;
                FastNetworkLayer networkLayer;
                FastPointLayer pointLayer;
                NamedGeometryProvider geometryLayer;
                switch (SourceType)
                {
                    case SourceTypes.GridData:
                        layer = pLayer.Layer as FastGridDataLayer;
                        switch (ExportType)
                        {
                            case ExportTypes.ShapeFile:
                                // Passes the widest double bounds, double.MinValue and
                                // double.MaxValue, as the last two arguments.
                                ShapefileHandler.WriteGridDataToShapeFile(kryptonTextBox2.Text,
                                                                          layer.GridData, double.MinValue,
                                                                          double.MaxValue);
                                break;
                            case ExportTypes.KML:
                                // The grid is written with ClampToGround and a Constant altitude
                                // of 0, and the layer's style is passed on to the converter.
                                KMLConverter.WriteGridDataToKML(kryptonTextBox2.Text, layer.GridData,
                                                                KMLConverter.AltitudeModes.ClampToGround,
                                                                KMLConverter.AltitudeCalculation.Constant,
                                                                0d, null, pLayer.LayerStyle);
                                break;
                            case ExportTypes.VTK:
                                VTKWriter.WriteGridDataToVTK(layer.GridData, kryptonTextBox2.Text, 1d);
                                break;
                            case ExportTypes.XYZFile:
                                GridDataHandler.ExportGridDataToXYZ(layer.GridData, kryptonTextBox2.Text);
                                break;
                        }
                        break;
                    case SourceTypes.DrainageNetwork:
                        networkLayer = pLayer.Layer as FastNetworkLayer;
                        switch (ExportType)
                        {
                            case ExportTypes.ShapeFile:
                                ShapefileHandler.WriteDrainageNetworkToShapeFile(kryptonTextBox2.Text,
                                                                                 networkLayer.Network);
                                break;
                            case ExportTypes.KML:
                                KMLConverter.WriteRiverNetWorkToKML(kryptonTextBox2.Text, networkLayer.Network, pLayer.LayerStyle);
                                break;
                            case ExportTypes.VTK:
                                MessageBox.Show("Not yet implemented");
                                break;
                            case ExportTypes.XYZFile:
                                MessageBox.Show("Not yet implemented");
                                break;
                        }
                        break;
                    case SourceTypes.XYZFile:
                        pointLayer = pLayer.Layer as FastPointLayer;
                        switch (ExportType)
                        {
                            case ExportTypes.ShapeFile:
                                ShapefileHandler.WriteXYZPointsToShapeFile(kryptonTextBox2.Text, pointLayer.XYZPoints);
                                break;
                            case ExportTypes.KML:
                                MessageBox.Show("Not yet implemented");
                                // Unlike the other branches this one returns, so the success
                                // message after the switch is not shown.
                                return;
                            case ExportTypes.VTK:
                                MessageBox.Show("Not yet implemented");
                                break;
                            case ExportTypes.XYZFile:
                                MessageBox.Show("Not yet implemented");
                                break;
                        }
                        break;
                    case SourceTypes.NamedGeometryCollection:
                        // Requires the layer to be a VectorLayer whose DataSource is a
                        // NamedGeometryProvider. The collection's Proj4String is overwritten with
                        // the layer's projection before either writer receives it; the collection
                        // is the one held by the provider, so the change remains after the dialog
                        // closes.
                        geometryLayer = ((pLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider);
                        geometryLayer.NamedGeometryCollection.Proj4String = pLayer.ProjectionInfoString;
                        switch (ExportType)
                        {
                            case ExportTypes.ShapeFile:
                                ShapefileHandler.WriteNamedGeometryToShapeFile(kryptonTextBox2.Text,
                                                                               geometryLayer.NamedGeometryCollection);
                                break;
                            case ExportTypes.KML:
                                KMLConverter.WriteNamedGeometryToKML(kryptonTextBox2.Text, geometryLayer.NamedGeometryCollection, pLayer.LayerStyle);
                                break;
                            case ExportTypes.VTK:
                                MessageBox.Show("Not yet implemented");
                                break;
                            case ExportTypes.XYZFile:
                                MessageBox.Show("Not yet implemented");
                                break;
                        }
                        break;
                }
               
                MessageBox.Show(Properties.Resources.DlgExportDataKmlShp_button1_Click_File_exported_, Properties.Resources.DlgExportDataKmlShp_button1_Click_File_Export, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.DlgExportDataKmlShp_button1_Click_File_export_failed_, Properties.Resources.DlgExportDataKmlShp_button1_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets a filter for the export format with an All Files fallback, then opens the save
        /// dialog. It starts in the folder of the current path, or in DefaultDirectory when the box
        /// is empty, with the file name pre-filled. Cancelling leaves the box unchanged.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            switch (ExportType)
            {
                    case ExportTypes.ShapeFile:
                    saveFileDialog1.Filter = "Shape Files|*.shp|All Files|*.*";
                    break;
                    case ExportTypes.KML:
                    saveFileDialog1.Filter = "KML Files|*.kml|All Files|*.*";
                    break;
                    case ExportTypes.VTK:
                    saveFileDialog1.Filter = "VTK Files|*.vtk|All Files|*.*";
                    break;
                    case ExportTypes.XYZFile:
                    saveFileDialog1.Filter = "XYZ Files|*.xyz|All Files|*.*";
                    break;
            }

            saveFileDialog1.InitialDirectory = string.IsNullOrEmpty(kryptonTextBox2.Text)
                                                   ? DefaultDirectory
                                                   : Path.GetDirectoryName(kryptonTextBox2.Text);
            saveFileDialog1.FileName = kryptonTextBox2.Text;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox2.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Must be set before Load runs; it supplies the layer lists and the WGS84 string that KML
        /// export compares against.
        /// </summary>
        public LayerManager LayerManager { get; set; }
        /// <summary>
        /// Read only when the save dialog opens while the destination box is empty.
        /// </summary>
        public string DefaultDirectory { get; set; }
        /// <summary>
        /// Set by the constructor; read on load to build the label and layer list, and on export to
        /// choose the cast and writer.
        /// </summary>
        public SourceTypes SourceType { get; set; }

    }
}
