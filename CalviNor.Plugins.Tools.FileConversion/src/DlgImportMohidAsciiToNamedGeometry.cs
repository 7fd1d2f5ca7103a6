/*
 * Converts geometry files between an XML named-geometry form and ASCII point, line or polygon
 * files, for one direction and one geometry kind fixed when the dialog is built. On load the
 * title, header and a default destination path under DefaultDirectory are set. The source browse
 * button picks an input file and derives the destination from it, and the save browse button lets
 * the user change that destination. The execute button checks that both paths are filled in, then
 * dispatches to one of six GeometryHandler methods and reports success or failure in a message
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.Business;
using CalviNor.Utils;

namespace CalviNor.Plugins.Tools.FileConversion
{
    public partial class DlgImportMohidAsciiToNamedGeometry : GenericForm
    {
        /// <summary>
        /// Geometry kind; it selects the default file name, the open-dialog filter, the destination
        /// extension and which converter runs.
        /// </summary>
        public enum ImportTypes
        {
            NamedPoints,
            Lines,
            Polygons,
        }
        /// <summary>
        /// XMLToASCII reads an .xml file and writes .xyz, .lin or .xy depending on ImportType;
        /// ASIIToXML goes the other way.
        /// </summary>
        public enum ConvertDirections
        {
            XMLToASCII,
            ASIIToXML
        }

        public ImportTypes ImportType { get; set; }
        public ConvertDirections ConvertDirection { get; set; }
        public string DefaultDirectory { get; set; }

        /// <summary>
        /// Create Import dialog coverter
        /// </summary>
        /// <param name="importType"></param>
        /// <param name="direction"></param>
        /// <param name="defaultDirectory"></param>
        public DlgImportMohidAsciiToNamedGeometry(ImportTypes importType, ConvertDirections direction, string defaultDirectory)
        {
            InitializeComponent();

            CreateScope = false;
            ShowBtnOkCancel = false;

            // These values are only stored here; they are read later by the Load handler and by
            // each click handler.
            ImportType = importType;
            ConvertDirection = direction;
            DefaultDirectory = defaultDirectory;
        }

        private void DlgImportMohidAsciiToNamedGeometry_Load(object sender, EventArgs e)
        {
            // Only the destination box is preset here; the source box stays empty, so the user
            // must browse or type an input path. For example, XMLToASCII with Lines and
            // DefaultDirectory "C:\data" gives "C:\data\Lines.lin".
            switch (ConvertDirection)
            {
                case ConvertDirections.XMLToASCII:
                    Text = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_1;
                    HeaderText = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_2;
                    // If ImportType matches no case, the name stays empty and Path.Combine returns
                    // DefaultDirectory itself; Path.Combine throws ArgumentNullException if
                    // DefaultDirectory is null.
                    var sFileName = "";
                    switch (ImportType)
                    {
                        case ImportTypes.NamedPoints:
                            sFileName = "Points.xyz";
                            break;
                        case ImportTypes.Lines:
                            sFileName = "Lines.lin";
                            break;
                        case ImportTypes.Polygons:
                            sFileName = "Polygons.xy";
                            break;
                    }

                    kryptonTextBox2.Text = Path.Combine(DefaultDirectory, sFileName);
                    break;
                case ConvertDirections.ASIIToXML:
                    Text = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_3;
                    HeaderText = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_4;
                    // For ASCII to XML, the destination base name comes from a localized resource
                    // string with ".xml" appended, so the default file name follows the resource
                    // language.
                    var sName = "";
                    switch (ImportType)
                    {
                        case ImportTypes.NamedPoints:
                            sName = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_DlgImportMohidAsciiToNamedGeometry_Load_Points;
                            break;
                        case ImportTypes.Lines:
                            sName = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_DlgImportMohidAsciiToNamedGeometry_Load_Lines;
                            break;
                        case ImportTypes.Polygons:
                            sName = Properties.Resources.DlgImportMohidAsciiToNamedGeometry_DlgImportMohidAsciiToNamedGeometry_Load_Polygons;
                            break;
                    }
                    kryptonTextBox2.Text = Path.Combine(DefaultDirectory, sName + ".xml");

                    break;
            }
        }

        /// <summary>
        /// Validation only checks that both boxes are non-empty; whether the files exist is left to
        /// the converter, whose exceptions are caught below.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(kryptonTextBox1.Text))
            {
                MessageBox.Show(Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_No_import_file_name_given_,
                                Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(kryptonTextBox2.Text))
            {
                MessageBox.Show(Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_No_destination_file_name_given_,
                                Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Every branch passes the source box as input and the destination box as output to
                // the matching GeometryHandler method.
                switch (ConvertDirection)
                {
                    case ConvertDirections.XMLToASCII:
                        switch (ImportType)
                        {
                            case ImportTypes.NamedPoints:
                                GeometryHandler.ConvertNamedGeometryToPoints(kryptonTextBox1.Text, kryptonTextBox2.Text);
                                break;
                            case ImportTypes.Lines:
                                GeometryHandler.ConvertNamedGeometryToLines(kryptonTextBox1.Text, kryptonTextBox2.Text);
                                break;
                            case ImportTypes.Polygons:
                                GeometryHandler.ConvertNamedGeometryToPolygons(kryptonTextBox1.Text, kryptonTextBox2.Text);
                                break;
                        }

                        break;

                    case ConvertDirections.ASIIToXML:
                        switch (ImportType)
                        {
                            case ImportTypes.NamedPoints:
                                GeometryHandler.ConvertPointsToNamedGeometry(kryptonTextBox1.Text, kryptonTextBox2.Text);
                                break;

                            case ImportTypes.Lines:
                                GeometryHandler.ConvertLinesToNamedGeometry(kryptonTextBox1.Text, kryptonTextBox2.Text);
                                break;

                            case ImportTypes.Polygons:
                                GeometryHandler.ConvertPolyonToNamedGeometry(kryptonTextBox1.Text, kryptonTextBox2.Text);
                                break;
                        }

                        break;

                }

                // Reached only when the selected converter returned without throwing.
                MessageBox.Show(Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_File_converted_,
                                Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_File_Import,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                // Any exception from a converter ends up here; its message is not shown, only the
                // generic failure text.
                MessageBox.Show(Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_File_conversion_failed_,
                                Properties.Resources.DlgImportMohidAsciiToNamedGeometry_button1_Click_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            // The save dialog opens in the folder of the current destination with that path
            // preselected; cancelling leaves the box unchanged.
            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(kryptonTextBox2.Text);
            saveFileDialog1.FileName = kryptonTextBox2.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox2.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// For XMLToASCII the filter is the XML one whatever the geometry kind; for ASCII to XML it
        /// follows ImportType.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            switch (ConvertDirection)
            {
                case ConvertDirections.XMLToASCII:
                    openFileDialog1.Filter = "XML Geometries|*.xml|All Files|*.*";
                    break;
                case ConvertDirections.ASIIToXML:
                    switch (ImportType)
                    {
                        case ImportTypes.NamedPoints:
                            openFileDialog1.Filter = "Point Files|*.xyz|All Files|*.*";
                            break;

                        case ImportTypes.Lines:
                            openFileDialog1.Filter = "Line Files|*.lin|All Files|*.*";
                            break;

                        case ImportTypes.Polygons:
                            openFileDialog1.Filter = "Polygon Files|*.xy|All Files|*.*";
                            break;
                    }

                    break;
            }


            // The open dialog starts in the application samples folder on every call, not in
            // DefaultDirectory, and preselects whatever is in the source box.
            openFileDialog1.InitialDirectory = ConfigurationBase.ApplicationSamplesFolder;
            openFileDialog1.FileName = kryptonTextBox1.Text;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Choosing a source overwrites any destination the user set before, keeping the
                // source folder and base name and swapping the extension. For example,
                // "C:\in\coast.xml" with Polygons gives "C:\in\coast.xy".
                kryptonTextBox1.Text = openFileDialog1.FileName;

                switch (ConvertDirection)
                {
                    case ConvertDirections.XMLToASCII:
                        switch (ImportType)
                        {
                            case ImportTypes.NamedPoints:
                                kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(openFileDialog1.FileName),
                                                                    Path.GetFileNameWithoutExtension(openFileDialog1.FileName) + ".xyz");
                                break;
                            case ImportTypes.Lines:
                                kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(openFileDialog1.FileName),
                                                                    Path.GetFileNameWithoutExtension(openFileDialog1.FileName) + ".lin");
                                break;
                            case ImportTypes.Polygons:
                                kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(openFileDialog1.FileName),
                                                                    Path.GetFileNameWithoutExtension(openFileDialog1.FileName) + ".xy");
                                break;
                        }

                        break;

                    // For ASCII to XML only the extension changes, whatever the kind. For example,
                    // "C:\in\coast.lin" gives "C:\in\coast.xml".
                    case ConvertDirections.ASIIToXML:
                        kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(openFileDialog1.FileName),
                                                            Path.GetFileNameWithoutExtension(openFileDialog1.FileName) + ".xml");
                        break;

                }
            }
        }
    }
}
