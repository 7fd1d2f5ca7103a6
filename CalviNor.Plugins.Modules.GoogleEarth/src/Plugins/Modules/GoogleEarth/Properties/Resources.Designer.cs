namespace CalviNor.Plugins.Modules.GoogleEarth.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Written for the texts and images the Google Earth module's windows use.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalviNor.Plugins.Modules.GoogleEarth.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading replaces the current camera positions and tours. Do you want to continue?.
        /// </summary>
        internal static string DlgCreatePoints_buttonSpecHeaderGroupLoadCameraPositions_Click_1 {
            get {
                return ResourceManager.GetString("DlgCreatePoints_buttonSpecHeaderGroupLoadCameraPositions_Click_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Points.
        /// </summary>
        internal static string DlgCreatePoints_buttonSpecHeaderGroupLoadCameraPositions_Click_Load_Points {
            get {
                return ResourceManager.GetString("DlgCreatePoints_buttonSpecHeaderGroupLoadCameraPositions_Click_Load_Points", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Date must be equal or latter than start date.
        /// </summary>
        internal static string DlgCreatePoints_checkStartDateBeforeEndDate_End_Date_must_be_equal_or_latter_than_start_date {
            get {
                return ResourceManager.GetString("DlgCreatePoints_checkStartDateBeforeEndDate_End_Date_must_be_equal_or_latter_than_start_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Date.
        /// </summary>
        internal static string DlgCreatePoints_checkStartDateBeforeEndDate_Invalid_Date {
            get {
                return ResourceManager.GetString("DlgCreatePoints_checkStartDateBeforeEndDate_Invalid_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tours made of these positions are removed with them. Do you want to clear all the positions?.
        /// </summary>
        internal static string DlgCreatePoints_kryptonButtonClearPositions_Click_2 {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonButtonClearPositions_Click_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Positions.
        /// </summary>
        internal static string DlgCreatePoints_kryptonButtonClearPositions_Click_Clear_Positions {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonButtonClearPositions_Click_Clear_Positions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This camera position is used by a tour: delete the tour first.
        /// </summary>
        internal static string DlgCreatePoints_kryptonButtonDeletePosition_Click_1 {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonButtonDeletePosition_Click_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Camera Position.
        /// </summary>
        internal static string DlgCreatePoints_kryptonButtonDeletePosition_Click_Delete_Camera_Position {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonButtonDeletePosition_Click_Delete_Camera_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name {0} is already given to another camera position.
        /// </summary>
        internal static string DlgCreatePoints_kryptonDataGridViewCameraPositions_1 {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonDataGridViewCameraPositions_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name repeated.
        /// </summary>
        internal static string DlgCreatePoints_kryptonDataGridViewCameraPositions_RowValidating_Name_repeated {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonDataGridViewCameraPositions_RowValidating_Name_repeated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Max Offset.
        /// </summary>
        internal static string DlgCreatePoints_kryptonTextBoxMaxOffset_Invalid_Max_Offset {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonTextBoxMaxOffset_Invalid_Max_Offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The max offset must be a number of minutes.
        /// </summary>
        internal static string DlgCreatePoints_kryptonTextBoxMaxOffset_Max_offset_must_be_a_number {
            get {
                return ResourceManager.GetString("DlgCreatePoints_kryptonTextBoxMaxOffset_Max_offset_must_be_a_number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to remove the selected item?.
        /// </summary>
        internal static string DlgDockableGoogleEarthWindow_v2_removeToolStripMenuItem_Click_Do_you_want_to_remove {
            get {
                return ResourceManager.GetString("DlgDockableGoogleEarthWindow_v2_removeToolStripMenuItem_Click_Do_you_want_to_remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question.
        /// </summary>
        internal static string DlgDockableGoogleEarthWindow_v2_removeToolStripMenuItem_Click_Question {
            get {
                return ResourceManager.GetString("DlgDockableGoogleEarthWindow_v2_removeToolStripMenuItem_Click_Question", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap GoogleEarthMarker16 {
            get {
                object obj = ResourceManager.GetObject("GoogleEarthMarker16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GoogleEarthTour16 {
            get {
                object obj = ResourceManager.GetObject("GoogleEarthTour16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MOHIDStudioLogo150x75 {
            get {
                object obj = ResourceManager.GetObject("MOHIDStudioLogo150x75", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_add {
            get {
                object obj = ResourceManager.GetObject("btn_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_browse12 {
            get {
                object obj = ResourceManager.GetObject("btn_browse12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_clear {
            get {
                object obj = ResourceManager.GetObject("btn_clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_play {
            get {
                object obj = ResourceManager.GetObject("btn_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_remove {
            get {
                object obj = ResourceManager.GetObject("btn_remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_save {
            get {
                object obj = ResourceManager.GetObject("btn_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_view {
            get {
                object obj = ResourceManager.GetObject("btn_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
