/*
 * Adds an e-mail lookup for WebUser entities to the inherited generic data access, querying
 * through the session of the constructor's scope.
 */
using CalviNor.Shared.Domain;
using NHibernate.Criterion;

namespace CalviNor.Shared.DAL
{
    public class WebUserDAL : PT.FrameworkIntegration.DAL.DALBase<CalviNor.Shared.Domain.WebUser>, IWebUserDAL
    {
        public WebUserDAL(PT.FrameworkIntegration.DAL.ISessionScope sc)
            : base(sc)
        {
        }

        public WebUser GetByEmail(string email)
        {
            // UniqueResult returns null when no user matches and throws if several users share the
            // address.
            return Scope.Session.CreateCriteria(typeof(WebUser)).Add(Restrictions.Eq("EMail", email)).UniqueResult<WebUser>();
        }
    }

    public interface IWebUserDAL : PT.FrameworkIntegration.DAL.IDALBase<CalviNor.Shared.Domain.WebUser>
    {
        WebUser GetByEmail(string email);
    }
}
