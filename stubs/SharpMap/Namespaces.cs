// Stand-in for SharpMap: namespaces of SharpMap's assemblies that parts import without using any
// of their types (SharpMap.UI, SharpMap.Extensions.CoordinateSystems ...). A namespace exists only
// with a type in it; these hold one internal class each, which no part can see or collide with.
namespace SharpMap.UI { internal static class NamespaceHolder { } }
namespace SharpMap.UI.Tools { internal static class NamespaceHolder { } }
namespace SharpMap.Extensions { internal static class NamespaceHolder { } }
namespace SharpMap.Extensions.CoordinateSystems { internal static class NamespaceHolder { } }
namespace SharpMap.Extensions.CoordinateSystems.Transformations { internal static class NamespaceHolder { } }
namespace SharpMap.CoordinateSystems.Transformations { internal static class NamespaceHolder { } }
namespace SharpMap.Converters.NetTopologySuite { internal static class NamespaceHolder { } }
namespace SharpMap.Utilities.Wrappers { internal static class NamespaceHolder { } }
namespace SharpMap.Rendering.Symbolizer { internal static class NamespaceHolder { } }
