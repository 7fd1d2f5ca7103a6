/*
 * Declares the helper that a business-object layer hands work to: it lists data actions, runs
 * queries on object lists, gives each object a vector style and holds a layer style.
 */
using System.Collections;
using System.Drawing.Design;
using CalviNor.GIS.LayerManager.Style;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public interface IBusinessObjectLayerDataActions
    {
        IList GetDataAction();
        void DoQueryLayerAction(IList objects);
        bool IsVariableLayer { get; }

        VectorStyle GetVectorStyle(object obj);

        LayerStyle LayerStyle { get; set; }

        bool HasCustomVectorStyle { get; }
    }
}
