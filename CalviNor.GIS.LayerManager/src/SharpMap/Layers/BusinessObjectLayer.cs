using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    /// <summary>
    /// The business objects (IDrawableBusinessObject) of a list as map features, each drawn with
    /// the style its symbol method gives (or its data actions', or the layer style). With data
    /// actions, the objects are fetched again from them on DoRefreshObjects.
    /// </summary>
    public class BusinessObjectLayer<T> : VectorLayer, IBusinessObjectLayer, IStyledLayer
    {
        public delegate VectorStyle GetSymbolDelegate(T businessObject);

        private readonly GetSymbolDelegate getSymbol;
        private IBusinessObjectLayerDataActions layerDataActions;

        public BusinessObjectLayer(string layerName, BusinessObjectProvider<T> provider, GetSymbolDelegate getSymbol)
            : base(layerName, provider)
        {
            this.getSymbol = getSymbol;
            IsSelectable = true;
            Theme = new CustomTheme(StyleOf);
        }

        public BusinessObjectLayer(string layerName, IBusinessObjectLayerDataActions layerDataActions)
            : this(layerName, new BusinessObjectProvider<T>(new BindingList<T>()), null)
        {
            LayerDataActions = layerDataActions;
            DoRefreshObjects();
        }

        public bool IsSelectable { get; set; }

        public string ProviderDataInfo { get; set; }

        public LayerStyle LayerStyle { get; set; }

        public IBusinessObjectLayerDataActions LayerDataActions
        {
            get { return layerDataActions; }
            set { layerDataActions = value; }
        }

        IStyle StyleOf(FeatureDataRow row)
        {
            var o = row.Table.Columns.Contains("Object") ? row["Object"] : null;
            if (o is T && getSymbol != null) return getSymbol((T)o);
            if (o != null && layerDataActions != null && layerDataActions.HasCustomVectorStyle) return layerDataActions.GetVectorStyle(o);
            return GenericVectorStyle(o);
        }

        /// <summary>The style of an object from the layer style (or the data actions' style, or the layer's vector style).</summary>
        public VectorStyle GenericVectorStyle(object o)
        {
            var style = LayerStyle ?? (layerDataActions == null ? null : layerDataActions.LayerStyle);
            var simple = style as SimpleVectorLayerStyle;
            return simple != null ? simple.GetStyle() : Style;
        }

        /// <summary>Hands the queried objects to the data actions.</summary>
        public bool DoQueryLayerAction(IList objectList)
        {
            if (layerDataActions == null) return false;
            layerDataActions.DoQueryLayerAction(objectList);
            return true;
        }

        /// <summary>Fetches the objects from the data actions again (nothing to do without them).</summary>
        public bool DoRefreshObjects()
        {
            if (layerDataActions == null) return false;
            var objects = layerDataActions.GetDataAction() ?? new ArrayList();
            DataSource = new BusinessObjectProvider<T>(new BindingList<T>(objects.OfType<T>().ToList()));
            return true;
        }
    }
}
