namespace CalviNor.GeographicFeatures.UI.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalviNor.GeographicFeatures.UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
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
        ///   Looks up a localized string similar to Choose the column that holds the names of the areas..
        /// </summary>
        internal static string DlgGeoReferenceBaseProviderInfoAddOrEdit_btnOK_2 {
            get {
                return ResourceManager.GetString("DlgGeoReferenceBaseProviderInfoAddOrEdit_btnOK_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose an existing shapefile (.shp)..
        /// </summary>
        internal static string DlgGeoReferenceBaseProviderInfoAddOrEdit_btnOK_Click_1 {
            get {
                return ResourceManager.GetString("DlgGeoReferenceBaseProviderInfoAddOrEdit_btnOK_Click_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid file: its columns could not be read..
        /// </summary>
        internal static string DlgGeoReferenceBaseProviderInfoAddOrEdit_fileNameKryptonTextBox_TextChanged_Invalid_File {
            get {
                return ResourceManager.GetString("DlgGeoReferenceBaseProviderInfoAddOrEdit_fileNameKryptonTextBox_TextChanged_Invalid_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AreaGeoProvider {
            get {
                object obj = ResourceManager.GetObject("AreaGeoProvider", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap btn_browse {
            get {
                object obj = ResourceManager.GetObject("btn_browse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
