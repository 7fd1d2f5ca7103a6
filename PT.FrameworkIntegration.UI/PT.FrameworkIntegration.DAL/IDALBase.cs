// PT.FrameworkIntegration.DAL: the base of every DAL interface (I...DAL : IDALBase<T>).
using System.Collections.Generic;
using System.Linq;

namespace PT.FrameworkIntegration.DAL
{
    public interface IDALBase<T>
    {
        IList<T> GetAll();
        IQueryable<T> GetAllQueryable();
        T GetByID(long id);
    }
}
