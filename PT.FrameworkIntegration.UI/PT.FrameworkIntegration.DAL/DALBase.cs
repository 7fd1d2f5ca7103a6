// PT.FrameworkIntegration.DAL: the base of every DAL class; queries run on the scope's NHibernate session.
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;

namespace PT.FrameworkIntegration.DAL
{
    public class DALBase<T> : IDALBase<T>
    {
        public DALBase(ISessionScope scope)
        {
            Scope = scope;
        }

        public ISessionScope Scope { get; set; }

        public virtual IList<T> GetAll()
        {
            return Scope.Session.CreateCriteria(typeof(T)).List<T>();
        }

        public virtual IQueryable<T> GetAllQueryable()
        {
            return Scope.Session.Query<T>();
        }

        /// <summary>Null when no row has this id. Callers pass a long; the id is converted to the mapped id type (int, short …).</summary>
        public virtual T GetByID(long id)
        {
            var idType = Scope.Session.SessionFactory.GetClassMetadata(typeof(T)).IdentifierType.ReturnedClass;
            return Scope.Session.Get<T>(Convert.ChangeType(id, idType));
        }
    }
}
