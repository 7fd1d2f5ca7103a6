/*
 * Gives typed, read-only access to the string resources embedded in this assembly under the name
 * MOHID.Studio.Business.MohidStudioResource. Each string property asks the shared ResourceManager
 * for one key and passes the culture held in Culture, so setting Culture first changes what every
 * later lookup returns.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.CodeDom;
using System.CodeDom.Compiler;

namespace MOHID.Studio.Business
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MohidStudioResource
    {
        /// <summary>
        /// Created on the first read of ResourceManager and reused by every lookup after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until Culture is set; ResourceManager.GetString treats a null culture as the
        /// current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MohidStudioResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Lazy creation: the manager is built only on the first read, and each later read
                // returns the same instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MOHID.Studio.Business.MohidStudioResource", typeof(MohidStudioResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the culture for every property below; setting it back to null restores lookup
        /// by the current UI culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MohidSampleLand
        {
            get
            {
                // GetString returns null when the key is missing from the resources for this
                // culture and all its fallbacks.
                return ResourceManager.GetString("MohidSampleLand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MohidSampleLandTest
        {
            get
            {
                return ResourceManager.GetString("MohidSampleLandTest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MohidSampleWater
        {
            get
            {
                return ResourceManager.GetString("MohidSampleWater", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string MohidSampleWaterTest
        {
            get
            {
                return ResourceManager.GetString("MohidSampleWaterTest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loading &apos;{0}&apos; Numerical Model Plugin....
        /// </summary>
        public static string SolutionHandler_LoadInstalledModels_Loading__0__Numerical_Model_Plugin
        {
            get
            {
                return ResourceManager.GetString("SolutionHandler_LoadInstalledModels_Loading__0__Numerical_Model_Plugin", resourceCulture);
            }
        }
    }
}
