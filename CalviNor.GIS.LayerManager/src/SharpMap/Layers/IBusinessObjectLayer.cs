/*
 * Declares what a map layer backed by business objects exposes: whether it can be selected, a
 * vector style per object, provider text and a replaceable data-actions object.
 */
using System.Collections;
using CalviNor.GIS.LayerManager;

namespace SharpMap.Layers
{
    public interface IBusinessObjectLayer
    {
        bool IsSelectable { get; set; }

        SharpMap.Styles.VectorStyle GenericVectorStyle(object o);

        string ProviderDataInfo { get; set; }

        /// <summary>
        /// Returns a bool, unlike the data-actions method of the same name, which returns nothing.
        /// </summary>
        bool DoQueryLayerAction(IList objectList);

        bool DoRefreshObjects();

        IBusinessObjectLayerDataActions LayerDataActions { get; set; }
    }
}
