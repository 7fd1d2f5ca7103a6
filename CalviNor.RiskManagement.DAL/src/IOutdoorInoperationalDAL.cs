/*
 * Declares access to OutdoorInoperational records, returning either one record or the whole
 * history for one Outdoor.
 */
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IOutdoorInoperationalDAL : IDALBase<OutdoorInoperational>
    {
        OutdoorInoperational GetInoperationalDate(Outdoor Od);
        IList<OutdoorInoperational> GetInoperationalHistory(Outdoor Od);
    }
}
