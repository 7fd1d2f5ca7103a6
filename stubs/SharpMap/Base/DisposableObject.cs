// Stand-in for SharpMap (SharpMap.Base.DisposableObject): the disposable base of SharpMap's layers;
// Dispose calls ReleaseManagedResources once.
using System;

namespace SharpMap.Base
{
    [Serializable]
    public abstract class DisposableObject : IDisposable
    {
        [NonSerialized] bool isDisposed;

        public void Dispose()
        {
            if (isDisposed) return;
            ReleaseManagedResources();
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>Frees what the object holds; subclasses override it.</summary>
        protected virtual void ReleaseManagedResources() { }
    }
}
