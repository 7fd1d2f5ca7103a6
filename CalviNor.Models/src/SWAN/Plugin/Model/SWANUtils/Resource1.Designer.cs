namespace SWAN.Plugin.Model.SWANUtils {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SWAN.Plugin.Model.SWANUtils.Resource1", typeof(Resource1).Assembly);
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
        ///   Looks up a localized string: the ConvertToHDF5 action file that converts a MOHID HDF5 file
        ///   into SWAN input fields (one &lt;begin_file&gt; block, its keywords set by ConvertMOHIDResultsToSWAN).
        /// </summary>
        internal static string ConvertFromHDF5_Action {
            get {
                return ResourceManager.GetString("ConvertFromHDF5_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the ConvertToHDF5 action file that converts a SWAN output table
        ///   into a MOHID HDF5 file (rewritten by ConvertSWANResultsToMOHIDHDF).
        /// </summary>
        internal static string ConvertToHDF5_Action {
            get {
                return ResourceManager.GetString("ConvertToHDF5_Action", resourceCulture);
            }
        }
    }
}
