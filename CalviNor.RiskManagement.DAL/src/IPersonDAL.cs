/*
 * Declares Person data access: the full list sorted by name, plus lookups by exact name, partial
 * name and group name.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IPersonDAL : IDALBase<Person>
    {
        IList<Person> GetAllSortByName();
        IList<Person> GetPersonByName(string name);
        IList<Person> GetPersonByNameLike(string name);
        IList<Person> GetPersonByGroup(string name);
    }
}
