/*
 * Declares Maintenance data access and adds a lookup of the maintenance history recorded for one
 * Outdoor.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IMaintenanceDAL : IDALBase<Maintenance>
    {
        IList<Maintenance> GetMaintenanceHistoryByOutdoor(Outdoor Od);
    }
}
