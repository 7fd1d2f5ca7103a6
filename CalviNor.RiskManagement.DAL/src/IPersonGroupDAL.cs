/*
 * Declares PersonGroup data access in the same shape as IPersonDAL: a name-sorted list, a lookup
 * by group name, and lookups by a person's name, exact or partial.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IPersonGroupDAL : IDALBase<PersonGroup>
    {
        IList<PersonGroup> GetAllSortByName();
        IList<PersonGroup> GetGroupByName(string name);
        IList<PersonGroup> GetGroupByPerson(string name);
        IList<PersonGroup> GetGroupByPersonLike(string name);
    }
}
