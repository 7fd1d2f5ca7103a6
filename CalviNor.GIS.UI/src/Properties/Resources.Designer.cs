//------------------------------------------------------------------------------
// Strongly-typed resource class of CalviNor.GIS.UI: the map window and GIS dialogs' icons and messages.
//------------------------------------------------------------------------------

namespace CalviNor.GIS.UI.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CalviNor.GIS.UI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Add {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Add", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddGridDataLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddGridDataLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddGridLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddGridLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddHDFLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddHDFLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddHGTLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddHGTLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddLayerDNetHHDF {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddLayerDNetHHDF", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddLayerVector {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddLayerVector", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddShapeFileLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddShapeFileLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddXMLFileLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddXMLFileLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap AddXYZLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AddXYZLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap BlueMarble {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BlueMarble", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap CorineLandCover {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CorineLandCover", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Delete3 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Delete3", resourceCulture))); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The layer could not be added. Show the details?.
        /// </summary>
        internal static string DlgAddGisDataItem_btnOK_Click_1 {
            get { return ResourceManager.GetString("DlgAddGisDataItem_btnOK_Click_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        internal static string DlgAddGisDataItem_btnOK_Click_Details {
            get { return ResourceManager.GetString("DlgAddGisDataItem_btnOK_Click_Details", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string DlgAddGisDataItem_btnOK_Click_Error {
            get { return ResourceManager.GetString("DlgAddGisDataItem_btnOK_Click_Error", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A layer with this name already exists.
        /// </summary>
        internal static string DlgAddGisDataItem_btnOK_Click_Layer_with_this_name_already_exists {
            get { return ResourceManager.GetString("DlgAddGisDataItem_btnOK_Click_Layer_with_this_name_already_exists", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string DlgAddGisDataItem_setUpFeatures_Erro {
            get { return ResourceManager.GetString("DlgAddGisDataItem_setUpFeatures_Erro", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to There is no data in the shapefile.
        /// </summary>
        internal static string DlgAddGisDataItem_setUpFeatures_No_data_in_shapefile {
            get { return ResourceManager.GetString("DlgAddGisDataItem_setUpFeatures_No_data_in_shapefile", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to BaroclinicForce.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_BaroclinicForce {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_BaroclinicForce", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Error {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Error", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid or empty HDF file.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Invalid_or_empty_HDF_File {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Invalid_or_empty_HDF_File", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A layer with the same name already exists.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_btnOK_Click_A_layer_with_the_same_name_does_already_exists {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_btnOK_Click_A_layer_with_the_same_name_does_already_exists", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Layer.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_btnOK_Click_Add_Layer {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_btnOK_Click_Add_Layer", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid feature!.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_btnOK_Click_Invalid_Feature_ {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_btnOK_Click_Invalid_Feature_", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_btnOK_Click_Warning {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_btnOK_Click_Warning", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No data of the requested kind was found.
        /// </summary>
        internal static string DlgAddHDFPolygonLayer_kryptonComboBox2_SelectedIndexChanged_No_data_of_the_requested_kind_found {
            get { return ResourceManager.GetString("DlgAddHDFPolygonLayer_kryptonComboBox2_SelectedIndexChanged_No_data_of_the_requested_kind_found", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Web tiles need the map in Web Mercator. Change the map projection to Web Mercator?.
        /// </summary>
        internal static string DlgAddOGRLayer_DlgAddOGRLayer_Load_1 {
            get { return ResourceManager.GetString("DlgAddOGRLayer_DlgAddOGRLayer_Load_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Question.
        /// </summary>
        internal static string DlgAddOGRLayer_DlgAddOGRLayer_Load_Question {
            get { return ResourceManager.GetString("DlgAddOGRLayer_DlgAddOGRLayer_Load_Question", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string DlgAddOGRLayer_btnOK_Click_Error {
            get { return ResourceManager.GetString("DlgAddOGRLayer_btnOK_Click_Error", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to open the GIS data item.
        /// </summary>
        internal static string DlgAddOGRLayer_btnOK_Click_Failed_to_open_GIS_Data_Item {
            get { return ResourceManager.GetString("DlgAddOGRLayer_btnOK_Click_Failed_to_open_GIS_Data_Item", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to A layer with this name already exists.
        /// </summary>
        internal static string DlgAddOGRLayer_btnOK_Click_Layer_with_this_name_already_exists {
            get { return ResourceManager.GetString("DlgAddOGRLayer_btnOK_Click_Layer_with_this_name_already_exists", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The style was added to the style library.
        /// </summary>
        internal static string DlgFastGridDataProperties_AddStyleLib_Click_1 {
            get { return ResourceManager.GetString("DlgFastGridDataProperties_AddStyleLib_Click_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The style was updated in the style library.
        /// </summary>
        internal static string DlgFastGridDataProperties_UpdateStyleLib_Click_1 {
            get { return ResourceManager.GetString("DlgFastGridDataProperties_UpdateStyleLib_Click_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change the layer style?.
        /// </summary>
        internal static string DlgFastGridDataProperties_kryptonButton3_Click_1 {
            get { return ResourceManager.GetString("DlgFastGridDataProperties_kryptonButton3_Click_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Layer Style.
        /// </summary>
        internal static string DlgFastGridDataProperties_kryptonButton3_Click_Layer_Style {
            get { return ResourceManager.GetString("DlgFastGridDataProperties_kryptonButton3_Click_Layer_Style", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The image was not saved. Save it before closing?.
        /// </summary>
        internal static string DlgMapImageView_btnCancel_Click_1 {
            get { return ResourceManager.GetString("DlgMapImageView_btnCancel_Click_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image not saved.
        /// </summary>
        internal static string DlgMapImageView_btnCancel_Click_Image_not_saved {
            get { return ResourceManager.GetString("DlgMapImageView_btnCancel_Click_Image_not_saved", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Images saved with success.
        /// </summary>
        internal static string DlgMapImageView_bw_RunWorkerCompleted_Images_saved_with_success {
            get { return ResourceManager.GetString("DlgMapImageView_bw_RunWorkerCompleted_Images_saved_with_success", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saved Images.
        /// </summary>
        internal static string DlgMapImageView_bw_RunWorkerCompleted_Saved_Images {
            get { return ResourceManager.GetString("DlgMapImageView_bw_RunWorkerCompleted_Saved_Images", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file format is not supported.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_1 {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Directory not found.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Directory_not_found {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Directory_not_found", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to File format.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_File_format {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_File_format", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image saved with success.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Image_saved_with_success {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Image_saved_with_success", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select an existing directory.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_existent_directory {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_existent_directory", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select a valid file name.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_valid_file_name {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Please_select_an_valid_file_name", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saved Image.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Saved_Image {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Saved_Image", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saving images.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Saving_images {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Saving_images", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wrong file name.
        /// </summary>
        internal static string DlgMapImageView_kryptonButtonSaveImage_Click_Wrong_file_name {
            get { return ResourceManager.GetString("DlgMapImageView_kryptonButtonSaveImage_Click_Wrong_file_name", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Folder {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Folder", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Forw1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Forw1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Forw2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Forw2", resourceCulture))); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Another tool window is already open: .
        /// </summary>
        internal static string GenericMapToolWindow_ShowToolWindow_1 {
            get { return ResourceManager.GetString("GenericMapToolWindow_ShowToolWindow_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tool window already open.
        /// </summary>
        internal static string GenericMapToolWindow_ShowToolWindow_Tool_Window_already_open {
            get { return ResourceManager.GetString("GenericMapToolWindow_ShowToolWindow_Tool_Window_already_open", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please give an output file name.
        /// </summary>
        internal static string GenericMapToolWindow_checkIfOutputFileIsValid_1 {
            get { return ResourceManager.GetString("GenericMapToolWindow_checkIfOutputFileIsValid_1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The output file name is not valid.
        /// </summary>
        internal static string GenericMapToolWindow_checkIfOutputFileIsValid_2 {
            get { return ResourceManager.GetString("GenericMapToolWindow_checkIfOutputFileIsValid_2", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid file name.
        /// </summary>
        internal static string GenericMapToolWindow_checkIfOutputFileIsValid_Invalid_Filename {
            get { return ResourceManager.GetString("GenericMapToolWindow_checkIfOutputFileIsValid_Invalid_Filename", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Missing file name.
        /// </summary>
        internal static string GenericMapToolWindow_checkIfOutputFileIsValid_Missing_Filename {
            get { return ResourceManager.GetString("GenericMapToolWindow_checkIfOutputFileIsValid_Missing_Filename", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Hammer32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Hammer32", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Hand {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Hand", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap LayerMoveDown16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayerMoveDown16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap LayerMoveUp16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayerMoveUp16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap LayerRemove16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayerRemove16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap LayerStyle {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LayerStyle", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Layers161 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Layers161", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Manage {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Manage", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap MilitaryMap {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MilitaryMap", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ModelGradient161 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ModelGradient161", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NorthArrow_1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NorthArrow_1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap NorthArrow_2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("NorthArrow_2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ParticleFieldLayer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ParticleFieldLayer", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Pause {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pause", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Play {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Play", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Properties {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Properties", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Repalce {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Repalce", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Rew1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Rew1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Rew2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Rew2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Save {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Save", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_apply {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_apply", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_edit {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_edit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap btn_generate {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("btn_generate", resourceCulture))); }
        }
    }
}
