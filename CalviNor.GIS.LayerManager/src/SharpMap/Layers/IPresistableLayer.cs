/*
 * Declares a layer contract that exposes one read-only string, ConstructorInfo.
 */
namespace SharpMap.Layers
{
    public interface IPresistableLayer
    {
        string ConstructorInfo { get; }
    }
}
