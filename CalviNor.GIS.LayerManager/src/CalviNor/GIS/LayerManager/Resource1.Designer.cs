//------------------------------------------------------------------------------
// Strongly-typed resource class for the layer icons and cross-section symbols of the layer manager.
//------------------------------------------------------------------------------

namespace CalviNor.GIS.LayerManager
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource1() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CalviNor.GIS.LayerManager.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap SHP
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SHP", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap HGT
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HGT", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Geometry
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Geometry", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Gr__D
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Gr__D", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Grid_Data
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Grid_Data", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Grid
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Grid", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Raster
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Raster", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Background1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Background1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap XYZ
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("XYZ", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Layers
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Layers", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap CrossSection1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CrossSection1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap CrossSection2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CrossSection2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap CrossSection3
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CrossSection3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap CrossSection4
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CrossSection4", resourceCulture))); }
        }
    }
}
