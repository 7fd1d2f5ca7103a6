/*
 * Declares RiskLevelColor data access, adding only a list of all colors sorted by name.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IRiskLevelColorDAL : IDALBase<RiskLevelColor>
    {
        IList<RiskLevelColor> GetAllSortByName();
    }
}
