// PT.FrameworkIntegration.DAL: the data-access contract the DALs and the BDManager (005) stand on.
// ISessionScope is exactly the public surface of 005's SessionScope.
using System;
using NHibernate;

namespace PT.FrameworkIntegration.DAL
{
    /// <summary>One unit of work over one NHibernate session; disposing it commits, or rolls back after AbortTransaction.</summary>
    public interface ISessionScope : IDisposable
    {
        ISession Session { get; set; }
        IStatelessSession StatelessSession { get; set; }

        void Dispose(bool disposing);
        void AbortTransaction();
        void LockObject(object obj);
        void RollbackWithoutClose();
        void RollbackAndClose();
        void CommitAndClose();
        void CommitWithoutClose();
        void CloseSession();
        object Refresh(object obj);
        void Update(object obj);
        void Evict(object obj);
        void Save(object obj);
        object SaveCopy(object obj);
        object Merge(object obj);
        void SaveOrUpdate(object obj);
        bool Contains(object obj);
        void Reconnect(object obj);
        bool IsDirty();
        void Disconnect(object obj);
        void Delete(object obj);
        void Clear();
        void Flush();
        void InitializeLazyProperties(object obj);
        object IntializeProxyObject(object val);
        void InitializeLazyProperty(object instance, string propertyName);
        void DisableAutoFlush();
    }
}
