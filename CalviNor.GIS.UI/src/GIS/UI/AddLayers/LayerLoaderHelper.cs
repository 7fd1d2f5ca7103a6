/*
 * Builds, once per process, a fixed catalogue of fifteen layer-loading options and hands the same
 * list back on every later call. Each entry pairs a picture and a caption with a file type and
 * subtype, the dialog type that handles it, and a dictionary of named values. The dictionaries
 * pass on the manager objects given on the first call, plus a per-entry kind value that tells
 * apart entries sharing one dialog. Callers get the shared list itself, so any change they make to
 * it is seen by every later caller.
 */
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI.Properties;
using CalviNor.Shared.Domain;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CalviNor.GIS.UI.AddLayers
{
    public class LayerLoaderHelper
    {
        /// <summary>
        /// Shared cache of the catalogue; it stays null until the first call to GetLayerLoader
        /// fills it.
        /// </summary>
        static IList<LayerLoaderHelper> layerLoader = null;

      
        /// <summary>
        /// Returns the cached catalogue, building it only when the cache is still null; the
        /// managers passed on later calls are ignored, because the entries built on the first call
        /// keep the first managers.
        /// </summary>
        public static IList<LayerLoaderHelper> GetLayerLoader(LayerManager.LayerManager layerManager,StyleManager styleManager)
        {
            // Without this check every call would append another fifteen entries to the shared
            // list or replace it with new managers.
            if (layerLoader == null)
            {
                layerLoader = new List<LayerLoaderHelper>();
                // Entries appear in the list in the order added here; the first three carry only
                // the LayerManager key, with no StyleManager.
                layerLoader.Add(new LayerLoaderHelper(CalviNor.GIS.UI.Properties.Resources.BlueMarble, "Local Raster", FileTypes.GISLayer, FileSubTypes.None, typeof(DlgAddRasterLayerCollection),
                    new Dictionary<string,object>{{"LayerManager",layerManager},{"LayerType",PresistableLayer.LayerTypes.BingMap}} ));
                layerLoader.Add(new LayerLoaderHelper(Resources.CorineLandCover, "Web WMS", FileTypes.GISLayer, FileSubTypes.None, typeof(DlgAddWMSLayer),
                    new Dictionary<string,object>{{"LayerManager",layerManager}} ));
                layerLoader.Add(new LayerLoaderHelper(Resources.MilitaryMap, "Web Tiles", FileTypes.GISLayer, FileSubTypes.None, typeof(DlgAddOGRLayer),
                    new Dictionary<string,object>{{"LayerManager",layerManager}}));
                // Six entries from here on share DlgAddGisDataItem and differ only by FileType and
                // the GisDataItemType value, such as XYZ here or ShapeFile further down.
                layerLoader.Add(new LayerLoaderHelper(CalviNor.GIS.UI.Properties.Resources.AddXYZLayer, "XYZ Points", FileTypes.Dataitem, FileSubTypes.None, typeof(DlgAddGisDataItem),
                   new Dictionary<string, object> { { "LayerManager", layerManager }, { "StyleManager", styleManager }, { "GisDataItemType", GisDataItemTypes.XYZ } }));
                layerLoader.Add(new LayerLoaderHelper(Resources.AddGridDataLayer, "Grid Data", FileTypes.Dataitem_file, FileSubTypes.None, typeof(DlgAddGisDataItem),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "GisDataItemType",GisDataItemTypes.GridData}}));
                layerLoader.Add(new LayerLoaderHelper(Resources.AddGridLayer, "Grid", FileTypes.Grid, FileSubTypes.None, typeof(DlgAddGisDataItem),
                new Dictionary<string, object> { { "LayerManager", layerManager }, { "StyleManager", styleManager }, { "GisDataItemType", GisDataItemTypes.Raw } }));
                layerLoader.Add(new LayerLoaderHelper(Resources.AddGridLayer, "Network", FileTypes.Network, FileSubTypes.None, typeof(DlgAddGisDataItem),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "GisDataItemType",GisDataItemTypes.DrainageNetwork}}));
                // Five HDF entries share FileTypes.HDF and DlgAddHDFPolygonLayer; the FileSubType
                // and the LayerType value are what tell them apart, for example Grid with
                // GridBased here and Vector with Vectors next.
                layerLoader.Add(new LayerLoaderHelper(Resources.AddHDFLayer, "HDF (Grid Data)", FileTypes.HDF,FileSubTypes.Grid,typeof(DlgAddHDFPolygonLayer),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "LayerType",DlgAddHDFPolygonLayer.LayerTypes.GridBased}}));
                layerLoader.Add(new LayerLoaderHelper(Resources.AddLayerVector, "HDF (Vector Field)", FileTypes.HDF, FileSubTypes.Vector, typeof(DlgAddHDFPolygonLayer),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "LayerType",DlgAddHDFPolygonLayer.LayerTypes.Vectors}}));
               // This entry and the next use the same image and differ by subtype, Network against
               // NetworkVector.
               layerLoader.Add(new LayerLoaderHelper(Resources.AddLayerDNetHHDF, "HDF (Network Data)", FileTypes.HDF, FileSubTypes.Network, typeof(DlgAddHDFPolygonLayer),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "LayerType",DlgAddHDFPolygonLayer.LayerTypes.DrainageNetwork}} ));
               layerLoader.Add(new LayerLoaderHelper(Resources.AddLayerDNetHHDF, "HDF (Network Vector)", FileTypes.HDF, FileSubTypes.NetworkVector, typeof(DlgAddHDFPolygonLayer),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "LayerType",DlgAddHDFPolygonLayer.LayerTypes.DrainageNetworkVectores}} ));
                layerLoader.Add(new LayerLoaderHelper(CalviNor.GIS.UI.Properties.Resources.ParticleFieldLayer, "HDF (Particle Data)", FileTypes.HDF, FileSubTypes.Particle, typeof(DlgAddHDFPolygonLayer),
                   new Dictionary<string, object> { { "LayerManager", layerManager }, { "StyleManager", styleManager }, { "LayerType", DlgAddHDFPolygonLayer.LayerTypes.Particles } }));
                layerLoader.Add(new LayerLoaderHelper(Resources.AddShapeFileLayer, "ESRI Shapefile", FileTypes.Shape, FileSubTypes.None, typeof(DlgAddGisDataItem),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "GisDataItemType",GisDataItemTypes.ShapeFile}}));
                layerLoader.Add(new LayerLoaderHelper(Resources.AddXMLFileLayer, "XML Layer", FileTypes.XML, FileSubTypes.None, typeof(DlgAddGisDataItem),
                   new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager},{ "GisDataItemType",GisDataItemTypes.Geometry}}));
                // Last entry; like every entry from XYZ Points on, it passes both LayerManager and
                // StyleManager.
                layerLoader.Add(new LayerLoaderHelper(Resources.AddHGTLayer, "Nasa HGT Layer", FileTypes.GISLayer, FileSubTypes.None, typeof(DlgAddHGTLayer),
                    new Dictionary<string,object>{{"LayerManager",layerManager},{"StyleManager",styleManager}} ));
            }
            // On the first call this is the list just filled; on any later call it is the same
            // instance, unchanged by this method.
            return layerLoader;
        }
        public Image Image
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }

        public FileTypes FileType
        {
            get;
            set;
        }
        public FileSubTypes FileSubType
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a Type, not an instance, so several entries can name the same dialog class.
        /// </summary>
        public Type DlgLoaderForm
        {
            get;
            set;
        }
        /// <summary>
        /// Maps key names such as LayerManager, StyleManager, LayerType or GisDataItemType to
        /// values; which keys appear depends on the entry.
        /// </summary>
        public Dictionary<string,object> ConstructorInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Stores each argument unchanged in its property; the dictionary is kept by reference, not
        /// copied.
        /// </summary>
        public LayerLoaderHelper(Image image, string description, FileTypes fileType,FileSubTypes fileSubType, Type form,Dictionary<string,object> constructorInfor)
        {
            Image = image;
            Description = description;
            FileType = fileType;
            FileSubType = fileSubType;
            DlgLoaderForm = form;
            ConstructorInfo = constructorInfor;
        }
    }
}
