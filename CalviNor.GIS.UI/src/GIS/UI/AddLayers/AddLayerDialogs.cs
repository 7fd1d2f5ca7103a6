/*
 * Windows Forms dialogs that add layers to the map. DlgAddLayerBase stacks labelled fields and
 * keeps the dialog open until the subclass's Accept returns true, showing any exception from
 * Accept as a message. Subclasses build their fields in the constructor and expect LayerManager to
 * be set before OK. The raster dialog either creates a new raster group or edits the files of an
 * existing one; the WMS dialog stores a server address; the HGT dialog reads a box and builds an
 * SRTM point layer through MOHIDLayerFactory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using GeoAPI.Geometries;
using SharpMap.Layers;
using SharpMap.MOHID;

namespace CalviNor.GIS.UI
{
    /// <summary>A plain dialog with a field area and OK/Cancel; OK runs Accept and closes when it returns true.</summary>
    public abstract class DlgAddLayerBase : Form
    {
        /// <summary>
        /// AddField places fields at fixed positions inside this panel.
        /// </summary>
        protected readonly Panel fields = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// Top of the next field; each AddField moves it down by the field's height plus 6.
        /// </summary>
        private int nextTop = 8;

        protected DlgAddLayerBase(string title)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);
            ShowInTaskbar = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // OK has no DialogResult of its own, so the form stays open until the click handler
            // sets one.
            var ok = new Button { Text = "OK" };
            ok.Click += (s, e) =>
            {
                try
                {
                    if (!Accept()) return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            };
            // The panel flows right to left, so Cancel, added first, ends up rightmost.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The layer manager the layer is added to.</summary>
        public LayerManager.LayerManager LayerManager { get; set; }

        /// <summary>Does the dialog's job; false keeps it open.</summary>
        protected abstract bool Accept();

        /// <summary>
        /// The label sits at x 8 and the input at x 140, stretching with the form. Example: the
        /// first field is at 8, and a 22-high field moves the next one to 36.
        /// </summary>
        protected T AddField<T>(string label, T input, int height = 22) where T : Control
        {
            fields.Controls.Add(new Label { Text = label, Left = 8, Top = nextTop + 3, Width = 130 });
            input.SetBounds(140, nextTop, 268, height);
            input.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            fields.Controls.Add(input);
            nextTop += height + 6;
            return input;
        }

        protected bool NameIsFree(string name)
        {
            // With no layer manager every name counts as free; a taken name shows a message and
            // returns false.
            if (LayerManager == null || LayerManager.GetLayerByName(name) == null) return true;
            MessageBox.Show(this, "A layer with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }

    /// <summary>
    /// Local raster images (GeoTIFF and the other formats GDAL reads) as one layer group: adds them
    /// to the map, or changes the rasters of a group already on the map.
    /// </summary>
    public class DlgAddRasterLayerCollection : DlgAddLayerBase
    {
        private readonly LayerGroup group;
        private readonly TextBox nameTextBox = new TextBox { Text = "Rasters" };
        private readonly ListBox files = new ListBox();

        public DlgAddRasterLayerCollection() : this(null) { }

        /// <summary>Edits the rasters of this group (null: a new group is added on OK).</summary>
        public DlgAddRasterLayerCollection(LayerGroup layerGroup) : base("Raster Layers")
        {
            group = layerGroup;
            LayerType = PresistableLayer.LayerTypes.RasterLayerGroup;
            AddField("Layer name", nameTextBox);
            AddField("Raster files", files, 160);
            // The buttons sit at a fixed 226, just below the list, which spans 36 to 196 after the
            // name field.
            var add = new Button { Text = "Add...", Left = 140, Top = 226, Width = 90 };
            var remove = new Button { Text = "Remove", Left = 240, Top = 226, Width = 90 };
            add.Click += (s, e) => AddFiles();
            remove.Click += (s, e) => { if (files.SelectedItem != null) files.Items.Remove(files.SelectedItem); };
            fields.Controls.Add(add);
            fields.Controls.Add(remove);
            if (group != null)
            {
                nameTextBox.Text = group.LayerName;
                // An existing group keeps its name; only its files can change.
                nameTextBox.ReadOnly = true;
                // Only cached GDAL rasters are listed, by file name; other layers of the group are
                // left alone.
                foreach (var raster in group.Layers.OfType<GdalRasterLayerCachingProxy>()) files.Items.Add(raster.InnerLayer.Filename);
            }
        }

        /// <summary>The kind a new group gets (rasters kept in their own group by default).</summary>
        public PresistableLayer.LayerTypes LayerType { get; set; }

        void AddFiles()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true, Title = "Select raster files", Filter = "Raster images|*.tif;*.tiff;*.asc;*.img;*.png;*.jpg|All files|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    foreach (var file in dialog.FileNames.Where(f => !files.Items.Contains(f))) files.Items.Add(file);
        }

        protected override bool Accept()
        {
            var fileNames = files.Items.Cast<string>().ToList();
            if (group != null)
            {
                // The group's layers are locked while rasters are removed and added, so no other
                // code holding this lock sees the list half changed.
                lock (group.Layers)
                {
                    // Rasters whose file was taken off the list are removed and disposed; ToList
                    // copies the matches first so the list can be changed inside the loop.
                    foreach (var gone in group.Layers.OfType<GdalRasterLayerCachingProxy>().Where(r => !fileNames.Contains(r.InnerLayer.Filename)).ToList())
                    {
                        group.Layers.Remove(gone);
                        gone.Dispose();
                    }
                    // Present files are read after the removals, so only new files are added.
                    var present = group.Layers.OfType<GdalRasterLayerCachingProxy>().Select(r => r.InnerLayer.Filename).ToList();
                    foreach (var file in fileNames.Where(f => !present.Contains(f)))
                        group.Layers.Add(new GdalRasterLayerCachingProxy(new GdalRasterLayer(Path.GetFileNameWithoutExtension(file), file)));
                }
                if (LayerManager != null) LayerManager.ForceRefresh();
                return true;
            }
            // An empty list or a taken name keeps the dialog open; only the name case shows a
            // message.
            if (fileNames.Count == 0 || !NameIsFree(nameTextBox.Text)) return false;
            // Only BackgroundImageCollection is kept as chosen; any other setting makes a plain
            // raster group.
            var type = LayerType == PresistableLayer.LayerTypes.BackgroundImageCollection ? LayerType : PresistableLayer.LayerTypes.RasterLayerGroup;
            // All file names are passed as one string joined with |; the new group goes to the
            // bottom and is hidden from the legend.
            var layer = new PresistableLayer(type, LayerFactory.RasterLayerGroup(nameTextBox.Text, string.Join("|", fileNames))) { ShowInLegend = false };
            LayerManager.InsertBottomLayer(layer);
            return true;
        }
    }

    /// <summary>A layer of a WMS server (there is no map server here: the layer draws nothing).</summary>
    public class DlgAddWMSLayer : DlgAddLayerBase
    {
        private readonly TextBox urlTextBox = new TextBox { Text = "http://localhost/wms" };
        private readonly TextBox nameTextBox = new TextBox { Text = "WMS" };

        public DlgAddWMSLayer() : base("WMS Layer")
        {
            AddField("Server address", urlTextBox);
            AddField("Layer name", nameTextBox);
        }

        protected override bool Accept()
        {
            if (!NameIsFree(nameTextBox.Text)) return false;
            // The server address is kept as the layer's ConstructorInfo.
            LayerManager.InsertBottomLayer(new PresistableLayer(PresistableLayer.LayerTypes.WMSLayer, new WmsLayer(nameTextBox.Text))
            {
                ConstructorInfo = urlTextBox.Text,
                ShowInLegend = false
            });
            return true;
        }
    }

    /// <summary>The SRTM (.hgt) elevations of a box as a point layer.</summary>
    public class DlgAddHGTLayer : DlgAddLayerBase
    {
        private readonly TextBox directoryTextBox = new TextBox();
        private readonly TextBox west = new TextBox(), east = new TextBox(), south = new TextBox(), north = new TextBox();
        private readonly TextBox nameTextBox = new TextBox { Text = "SRTM" };

        public DlgAddHGTLayer() : base("Nasa HGT Layer")
        {
            AddField("SRTM directory", directoryTextBox);
            var browse = new Button { Text = "...", Width = 30 };
            browse.Click += (s, e) =>
            {
                using (var dialog = new FolderBrowserDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK) directoryTextBox.Text = dialog.SelectedPath;
            };
            AddField("", browse);
            AddField("West (lon)", west);
            AddField("East (lon)", east);
            AddField("South (lat)", south);
            AddField("North (lat)", north);
            AddField("Layer name", nameTextBox);
            // On load the fields are filled with the current map extent as GetTransformedEnvelope
            // gives it, to at most three decimals.
            Load += (s, e) =>
            {
                if (LayerManager == null || LayerManager.Map == null) return;
                var box = LayerManager.GetTransformedEnvelope(LayerManager.Map.Envelope);
                west.Text = box.MinX.ToString("0.###"); east.Text = box.MaxX.ToString("0.###");
                south.Text = box.MinY.ToString("0.###"); north.Text = box.MaxY.ToString("0.###");
            };
        }

        public StyleManager StyleManager { get; set; }

        protected override bool Accept()
        {
            // Numbers are parsed with the current culture; a bad entry throws, and the OK handler
            // shows the message and keeps the dialog open.
            var box = new Envelope(double.Parse(west.Text), double.Parse(east.Text), double.Parse(south.Text), double.Parse(north.Text));
            // The box may cover at most 4 square degrees, for example 2 by 2 or 4 by 1 degrees.
            if (box.Area > 4)
            {
                MessageBox.Show(this, "The area is too big (at most 4 square degrees)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!NameIsFree(nameTextBox.Text)) return false;
            // The layer is built with no correction, the default style and the default value
            // column, then renamed and placed on top.
            var layer = MOHIDLayerFactory.HGTLayer(directoryTextBox.Text, box, 0, 0, null, null);
            layer.LayerName = nameTextBox.Text;
            LayerManager.InsertTopLayer(layer);
            return true;
        }
    }
}
