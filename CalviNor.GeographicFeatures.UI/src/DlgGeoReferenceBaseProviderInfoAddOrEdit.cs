/*
 * Edits a GeoReferenceBaseProviderInfo in place: the constructor stores the object, and Load binds
 * it to the text boxes and check box and fills the provider-type and reference-type lists. Picking
 * a reference type writes its key back into Type, while browsing or typing an existing file path
 * loads that file's feature columns into the name-column list. OK accepts only an existing file
 * with a .shp extension and a chosen column, whose name goes into NameProperty; otherwise
 * DialogResult.None keeps the dialog open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.GeographicFeatures.UI.Properties;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;

namespace CalviNor.GeographicFeatures.UI
{
    public partial class DlgGeoReferenceBaseProviderInfoAddOrEdit : GenericForm
    {
        private GeoReferenceBaseProviderInfo providerInfo;
       
        public DlgGeoReferenceBaseProviderInfoAddOrEdit(
            GeoReferenceBaseProviderInfo geoProviderInfo)
        {
            InitializeComponent();
            providerInfo = geoProviderInfo;
            CreateScope = false;
        }

        private void DlgGeoReferenceBaseProviderInfoAddOrEdit_Load(object sender, EventArgs e)
        {
            geoReferenceBaseProviderInfoBindingSource.DataSource = providerInfo;
            providerTypeKryptonComboBox.DataSource =
                Enum.GetValues(typeof(GeoReferenceBaseProviderInfo.ProviderTypes));
            geoReferenceBase_GeoReferenceBaseTypesBindingSource.DataSource = 
                GeoReferenceBase.GetAllTypesValues();
            geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox.DisplayMember = "Value";
            // Selecting by position assumes the list from GetAllTypesValues is ordered so that
            // each type's numeric value equals its index.
            geoReferenceBase_GeoReferenceBaseTypesBindingSource.Position = (int)providerInfo.Type;                    
            // Subscribed only after the initial Position is set, so opening the dialog does not
            // run the handler.
            geoReferenceBase_GeoReferenceBaseTypesBindingSource.CurrentChanged +=
                geoReferenceBase_GeoReferenceBaseTypesBindingSource_CurrentChanged;
            geoReferenceBaseProviderInfoBindingSource.ResetBindings(false);
        }

        private void geoReferenceBase_GeoReferenceBaseTypesBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Items are key/value pairs: the key is the type enum and the string value is what the
            // combo shows, through DisplayMember "Value".
            var current = (System.Collections.Generic.KeyValuePair<GeoReferenceBase.GeoReferenceBaseTypes,string>)geoReferenceBase_GeoReferenceBaseTypesBindingSource.Current;
            providerInfo.Type = current.Key;
            geoReferenceBaseProviderInfoBindingSource.ResetBindings(false);
        }

        private void browseKryptonButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                providerInfo.FileName = openFileDialog1.FileName;
                geoReferenceBaseProviderInfoBindingSource.ResetBindings(false);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // ToUpper makes the extension check case-insensitive, so "roads.shp" and "roads.SHP"
            // both pass.
            if (!(File.Exists(providerInfo.FileName) &&
                string.Compare(".SHP", Path.GetExtension(providerInfo.FileName).ToUpper()) == 0))
            {
                MessageBox.Show(Resources.DlgGeoReferenceBaseProviderInfoAddOrEdit_btnOK_Click_1);
                DialogResult = DialogResult.None;
            }
            else
            {
                // Current is null when no feature columns were loaded, for example when no
                // readable shapefile was chosen.
                if (featureColumnBindingSource1.Current != null)
                    providerInfo.NameProperty = ((FeatureColumn)featureColumnBindingSource1.Current).Name;
                else
                {
                    MessageBox.Show(Resources.DlgGeoReferenceBaseProviderInfoAddOrEdit_btnOK_2);
                    DialogResult = DialogResult.None;
                    return;
                }
                base.btnOK_Click(sender, e);
            }
        }

        private void fileNameKryptonTextBox_TextChanged(object sender, EventArgs e)
        {
            // Browse's ResetBindings updates this text too, so picking a file also reloads the
            // columns; a path that does not exist leaves the previous list in place.
            if (File.Exists(fileNameKryptonTextBox.Text))
            {
                try
                {                       
                    featureColumnBindingSource1.DataSource =
                        ShapefileHandler.GetShapeFileFeatures(fileNameKryptonTextBox.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.DlgGeoReferenceBaseProviderInfoAddOrEdit_fileNameKryptonTextBox_TextChanged_Invalid_File);
                    // Clearing stops columns from an earlier file from being offered for a file
                    // that failed to load.
                    featureColumnBindingSource1.Clear();
                }
            }
        }
    }
}
