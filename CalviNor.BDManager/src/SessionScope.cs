/*
 * Wraps one NHibernate ISession, opened from a named factory in BDManagerBaseClassNH, and
 * optionally begins a transaction on it when constructed. Calling AbortTransaction only sets a
 * flag. Dispose later reads that flag and either rolls back or flushes and commits, then closes
 * and disposes the session. Most entity operations pass straight to the session and rewrap
 * failures as BDManagerException. Reconnect and Disconnect find the entity's identifier by
 * reflection and skip entities whose integral id is zero. The lazy helpers swap NHibernate proxies
 * held in properties for their loaded implementations, or for null when not yet loaded.
 */
using System;
using System.Reflection;
using NHibernate;
using NHibernate.Proxy;
using PT.FrameworkIntegration.DAL;
using CalviNor.DALManager;

namespace CalviNor.BDManager
{
    public class SessionScope : ISessionScope, IDisposable
    {
        #region "Variables"
        /// <summary>
        /// Set to null by Dispose. After that, only CloseSession, CommitWithoutClose and
        /// DisableAutoFlush check for null; other members that use Session throw.
        /// </summary>
        private ISession session;
        private IStatelessSession statelessSession;

        public ISession Session
        {
            get
            {
                return this.session;
            }
            set
            {
                this.session = value;
            }
        }

        public IStatelessSession StatelessSession
        {
            get
            {
                return this.statelessSession;
            }
            set
            {
                this.statelessSession = value;
            }
        }
        #endregion

        #region "Constructors"
        /// <summary>
        /// Creates a new NHibernate Session and starts a transaction.  
        /// </summary>        
        public SessionScope()
            : this(true, BDManagerBaseClassNH.DEFAULT_FACTORY_NAME)
        { }
        #endregion

        #region "Methods"
        /// <summary>
        /// Needs a session that has not been disposed, because it reads Session.Connection. A null
        /// Transaction is reported as "No Transaction" instead of an IsActive value.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Connected:{0}, Open:{1}, Transaction Active:{2},ConnectionString:{3}", 
                this.Session.IsConnected, this.Session.IsOpen, this.Session.Transaction != null ? this.Session.Transaction.IsActive.ToString() : "No Transaction",
                this.Session.Connection.ConnectionString);
        }
        #endregion


        /// <summary>
        /// Stops a second Dispose call from closing or disposing the session again.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Set only by AbortTransaction and read only by Dispose, where it picks rollback over
        /// commit.
        /// </summary>
        private bool abortTransaction = false;
        /// <summary>
        /// Also decides whether RollbackWithoutClose and CommitWithoutClose start a fresh
        /// transaction, so the session keeps working inside one.
        /// </summary>
        private bool useTransaction = false;
        private String sessionFactoryName = string.Empty;

        /// <summary>
        /// Opens the session from the factory registered under the given name. The parameterless
        /// constructor passes true and the default factory name.
        /// </summary>
        public SessionScope(bool useTransaction, String namedSessionFactory = BDManagerBaseClassNH.DEFAULT_FACTORY_NAME)
        {
            this.useTransaction = useTransaction;
            this.sessionFactoryName = namedSessionFactory;
            this.disposed = false;
            this.abortTransaction = false;            

            Session = BDManagerBaseClassNH.SessionFactory[sessionFactoryName].OpenSession();
            
            if (useTransaction)
                Session.BeginTransaction();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing when disposing is false or the scope is already disposed. Otherwise it ends
        /// the transaction, then disposes the session.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!disposed)
                {
                    try
                    {
                        // Example: inside a using block, a caller calls AbortTransaction after a
                        // failed step, so leaving the block runs RollbackAndClose instead of the
                        // flush and commit in CloseSession.
                        if (abortTransaction)
                        {
                            this.RollbackAndClose();
                        }
                        else
                        {
                            CloseSession();
                        }
                    }
                    finally
                    {
                        // In the finally block, so the flag is set and the session disposed even
                        // when closing throws; that exception still propagates afterwards.
                        disposed = true;
                        if (useTransaction)
                        {
                            // Only a transaction begun by this scope is disposed here.
                            Session.Transaction.Dispose();
                        }
                        
                        Session.Dispose();
                        // Later calls to CloseSession or CommitWithoutClose then return early
                        // instead of using a disposed session.
                        Session = null;
                    }
                }
            }
        }

        /// <summary>
        /// Does not roll back immediately; the rollback waits until Dispose.
        /// </summary>
        public void AbortTransaction()
        {
            abortTransaction = true;
        }

        /// <summary>
        /// Obtaining a lock on the object-- use only when necessary.  This method assumes that the object 
        /// was loaded by providing a Session and did not use ReadOnly.
        /// </summary>
        public void LockObject(Object obj)
        {
            // LockMode.Upgrade asks NHibernate for a pessimistic database lock on the row, for
            // example a select for update, held until the transaction ends.
            Session.Lock(obj, LockMode.Upgrade);
        }
        /// <summary>
        /// Keeps the session open. When this scope uses transactions, it calls Begin again, so
        /// later work still runs inside a transaction.
        /// </summary>
        public void RollbackWithoutClose()
        {
            if (Session.Transaction != null && Session.Transaction.IsActive)
            {
                Session.Transaction.Rollback();
            }
           
            if (useTransaction)
                Session.Transaction.Begin();
        }

        public void RollbackAndClose()
        {
            // Discards the changes the session is tracking. Without this, the Flush in
            // CloseSession would write them again after the rollback.
            if (Session.IsOpen)
                Session.Clear();
            if (Session.Transaction != null && Session.Transaction.IsActive)
            {
                Session.Transaction.Rollback();
            }
            CloseSession();
        }

        /// <summary>
        /// CloseSession flushes and then commits the active transaction, so no separate commit is
        /// needed here.
        /// </summary>
        public void CommitAndClose()
        {           
            CloseSession();
        }

        public void CommitWithoutClose()
        {
            if (Session == null)
                return;

            if (Session != null)
            {
                // Reads Session.Transaction without a null check, unlike RollbackAndClose.
                if (Session.Transaction.IsActive)
                {
                    Session.Transaction.Commit();
                }
                Session.Flush();
                if (useTransaction)
                {
                    // Begins a new transaction so work after the commit is again transactional.
                    Session.BeginTransaction();
                }
            }
        }

        /// <summary>
        /// Flushes pending changes before committing, then closes the session. A session that is
        /// already closed is left alone.
        /// </summary>
        public void CloseSession()
        {
            if (Session == null)
                return;

            try
            {
                if (Session.IsOpen)
                {
                    Session.Flush();
                    if (Session.Transaction.IsActive)
                    {
                        Session.Transaction.Commit();
                    }
                    Session.Close();
                }
            }
            catch (Exception ex)
            {
                // An exception whose inner exception's inner exception is
                // InvalidOperationException is swallowed. If it was thrown before Close, the
                // session stays open here, but Dispose still disposes it.
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.InnerException is System.InvalidOperationException)
                        return;
                }
                    
                throw ex;
            }
           
        }

        /// <summary>
        /// For an IList, each element is refreshed from the database in turn. The same object that
        /// was passed in is returned, not a new instance.
        /// </summary>
        public object Refresh(object obj)
        {
            if (obj is System.Collections.IList)
            {
                var lstFields = obj as System.Collections.IList;
                foreach (var item in lstFields)
                {
                    Session.Refresh(item);
                }
            }
            else
            {
                Session.Refresh(obj);
            }
            return obj;
        }

        public void Update(object obj)
        {
            try
            {
                Session.Update(obj);
            }
            catch (Exception ex)
            {
                // Like the other wrappers below, keeps the NHibernate message and nests the
                // original exception as the inner exception.
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public void Evict(object obj)
        {
            try
            {
                Session.Evict(obj);
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public void Save(object obj)
        {
            try
            {
                Session.Save(obj);
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        /// <summary>
        /// Behaves exactly like Merge. The returned instance is the one the session tracks, which
        /// may differ from the argument, and the argument stays detached.
        /// </summary>
        public object SaveCopy(object obj)
        {
            try
            {
                object newObj = Session.Merge(obj);
                return newObj;
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public object Merge(object obj)
        {
            try
            {
                object newObj = Session.Merge(obj);
                return newObj;
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public void SaveOrUpdate(object obj)
        {
            try
            {
                Session.SaveOrUpdate(obj);
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public bool Contains(object obj)
        {
            return this.Session.Contains(obj);
        }

        /// <summary>
        /// Reattaches a detached entity whose id is non-zero. Null input and entities whose Int64,
        /// Int32 or Int16 id is zero return without touching the session.
        /// </summary>
        public void Reconnect(Object obj)
        {
            try
            {
                if (obj == null)
                    return;

                PropertyInfo propId = null;
                // GuessClass returns the entity class behind a proxy, so mapping attributes are
                // found on the real class.
                Type classType = NHibernateProxyHelper.GuessClass(obj);
                foreach (PropertyInfo property in classType.GetProperties())
                {
                    // The first public property carrying the NHibernate.Mapping.Attributes Id
                    // attribute is taken as the identifier.
                    object[] p = property.GetCustomAttributes(typeof(NHibernate.Mapping.Attributes.IdAttribute), true);
                    if (p.Length > 0)
                    {
                        propId = property;
                        break;
                    }
                }

                // Without that attribute, fixed property names are tried in order, each matched
                // only with the exact return type; for example, an int property named ID wins
                // first.
                if (propId == null)
                {
                    propId = obj.GetType().GetProperty("ID", typeof(int));
                    if (propId == null)
                        propId = obj.GetType().GetProperty("Id", typeof(short));
                    if (propId == null)
                        propId = obj.GetType().GetProperty("EventID", typeof(int));
                    if (propId == null)
                        propId = obj.GetType().GetProperty("IdNum", typeof(int));
                    if (propId == null)
                        propId = obj.GetType().GetProperty("GroupID", typeof(int));
                    if (propId == null)
                        propId = obj.GetType().GetProperty("IdNum", typeof(short));
                }
                if (propId == null)
                    throw new ApplicationException("No ID Property Set. Check Domain Model.");

                Object val = propId.GetValue(obj, null);
                // Only integral identifiers are accepted; any other id type throws, and the catch
                // below wraps that exception.
                if ((val is System.Int64) || (val is System.Int32) || (val is System.Byte) || (val is System.Int16))
                {
                    if ((((val is System.Int64) && ((System.Int64)val == 0)) || ((val is System.Int32) && ((System.Int32)val == 0)) || ((val is System.Int16) && ((System.Int16)val == 0))))
                        return;

                    // Lock with LockMode.Read associates the detached instance with this session
                    // without scheduling an update. Objects already in the session are skipped.
                    if (!Session.Contains(obj))
                        Session.Lock(obj, LockMode.Read);
                }
                else
                {
                    throw new ApplicationException("No ID Property Set. Check Domain Model.");
                }

            }
            catch (LazyInitializationException)
            {
                
            }
            catch (Exception ex)
            {
                // The ApplicationExceptions thrown above reach here too and are wrapped like any
                // other failure. LazyInitializationException is caught earlier and ignored.
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public bool IsDirty()
        {
            return Session.IsDirty();
        }

        /// <summary>
        /// Reverses Reconnect by evicting the entity from the session. There is no property-name
        /// fallback: an entity with no Id attribute is evicted if the session holds it.
        /// </summary>
        public void Disconnect(Object obj)
        {
            try
            {
                if (obj == null)
                    return;

                PropertyInfo propId = null;
                foreach (PropertyInfo property in NHibernateProxyHelper.GuessClass(obj).GetProperties())
                {
                    object[] p = property.GetCustomAttributes(typeof(NHibernate.Mapping.Attributes.IdAttribute), true);
                    if (p.Length > 0)
                    {
                        propId = property;
                        break;
                    }
                }

                if (propId == null)
                {
                    if (Session.Contains(obj))
                        Session.Evict(obj);
                    return;
                }

                Object val = propId.GetValue(obj, null);
                if ((val is System.Int64) || (val is System.Int32) || (val is System.Byte) || (val is System.Int16))
                {
                    if ((((val is System.Int64) && ((System.Int64)val == 0)) ||
                        ((val is System.Int32) && ((System.Int32)val == 0)) ||
                        ((val is System.Int16) && ((System.Int16)val == 0))))
                        return;

                    if (Session.Contains(obj))
                        Session.Evict(obj);
                }
                else
                {
                    // Non-integral identifiers end here and are then wrapped as
                    // BDManagerException.
                    throw new Exception("Property without ID");
                }
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public void Delete(object obj)
        {
            try
            {
                // A string goes to ISession.Delete(string), which NHibernate runs as an HQL query
                // and deletes every object it returns, instead of deleting an entity.
                if (obj is string)
                    Session.Delete(obj.ToString());
                else
                    Session.Delete(obj);
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
            finally
            {
            }
        }

        public void Clear()
        {
            try
            {
                Session.Clear();
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        public void Flush()
        {
            try
            {
                Session.Flush();
            }
            catch (Exception ex)
            {
                throw new BDManagerException(BDManagerException.ExceptionTypes.UNKOWN_ERROR, ex.Message, ex);
            }
        }

        /// <summary>
        /// Calls the getter of every public property. Each proxy found is replaced in place, and
        /// the method recurses into any replacement that is not null. Collections are left as they
        /// are.
        /// </summary>
        public void InitializeLazyProperties(Object obj)
        {
            Type classType = obj.GetType();

            foreach (PropertyInfo property in classType.GetProperties())
            { 
                object val = property.GetValue(obj, null);
                if (val is INHibernateProxy)
                {
                    INHibernateProxy proxy = val as INHibernateProxy;
                    var li = proxy.HibernateLazyInitializer;
                    // Nothing is loaded from the database: an uninitialized proxy becomes null,
                    // and an initialized one becomes its real object.
                    object unproxiedChild = (li.IsUninitialized ? null : li.GetImplementation());
                    property.SetValue(obj, unproxiedChild, null);

                    if (unproxiedChild != null)
                        InitializeLazyProperties(unproxiedChild);
                }
            }
        }

        /// <summary>
        /// Applies the same proxy rule to one value. Any value that is not a proxy comes back
        /// unchanged.
        /// </summary>
        public object IntializeProxyObject(object val)
        {
            if (val is INHibernateProxy)
            {
                INHibernateProxy proxy = val as INHibernateProxy;
                var li = proxy.HibernateLazyInitializer;
                object unproxiedChild = (li.IsUninitialized ? null : li.GetImplementation());
                return unproxiedChild;
            }
            else
                return val;
        }

        /// <summary>
        /// Unwraps or loads one named property. Null instance or an empty name is rejected before
        /// any reflection.
        /// </summary>
        public void InitializeLazyProperty(Object instance, string propertyName)
        {
            if (instance == null)
                throw new ArgumentNullException("instance");

            if (String.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("collectionPropertyName");

            Type classType = instance.GetType();

            try
            {
                
                // An unknown property name makes GetProperty return null, and the GetValue call
                // then throws, which the catch rethrows.
                PropertyInfo property = classType.GetProperty(propertyName);
                object val = property.GetValue(instance, null);

                // A proxy is handled as in InitializeLazyProperties, including the recursion into
                // the unwrapped object.
                if (val is INHibernateProxy)
                {
                    INHibernateProxy proxy = val as INHibernateProxy;
                    var li = proxy.HibernateLazyInitializer;
                    object unproxiedChild = (li.IsUninitialized ? null : li.GetImplementation());
                    property.SetValue(instance, unproxiedChild, null);

                    if (unproxiedChild != null)
                        InitializeLazyProperties(unproxiedChild);
                }
                else
                {
                    // Unlike the proxy branch, NHibernateUtil.Initialize loads a persistent
                    // collection from the database, which needs the owning session to still be
                    // open.
                    if (val is NHibernate.Collection.IPersistentCollection)
                    {
                        NHibernateUtil.Initialize(val);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FlushMode.Commit stops queries from flushing pending changes automatically. Changes are
        /// then written only at commit or by an explicit Flush. After Dispose this does nothing.
        /// </summary>
        public void DisableAutoFlush()
        {
            if (Session != null)
                Session.FlushMode = FlushMode.Commit;
        }
    }
}
