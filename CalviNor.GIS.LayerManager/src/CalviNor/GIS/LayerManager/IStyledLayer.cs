/*
 * Declares a contract for layers whose drawing style can be read and replaced.
 */
namespace CalviNor.GIS.LayerManager
{
    public interface IStyledLayer
    {
         CalviNor.GIS.LayerManager.Style.LayerStyle LayerStyle { get; set; }
    }
}
