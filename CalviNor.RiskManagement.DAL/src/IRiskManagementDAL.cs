/*
 * Groups one data-access object per risk-management entity behind one interface. Callers reach
 * every table through a single object instead of building each accessor on its own.
 */
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.DAL
{
    /// <summary>
    /// One data-access object per Risk Management entity, all on one session scope (RiskManagementDAL).
    /// </summary>
    public interface IRiskManagementDAL
    {
        /// <summary>
        /// Every property has a setter, so any single accessor can be replaced after the aggregate
        /// is built. RiskLevelColors is the one plural name and must be used as spelled.
        /// </summary>
        IAreaAtRiskDAL AreaAtRisk { get; set; }
        IMaintenanceDAL Maintenance { get; set; }
        IOutdoorDAL Outdoor { get; set; }
        IOutdoorInoperationalDAL OutdoorInoperational { get; set; }
        IPersonDAL Person { get; set; }
        IPersonGroupDAL PersonGroup { get; set; }
        IOutdoorStatusDAL OutdoorStatus { get; set; }
        IRiskInformationDAL RiskInformation { get; set; }
        IRiskInformationRecipientDAL RiskInformationRecipient { get; set; }
        IRiskLevelAtAreaAtRiskDAL RiskLevelAtAreaAtRisk { get; set; }
        IRiskLevelColorDAL RiskLevelColors { get; set; }
        IRiskLevelDAL RiskLevel { get; set; }
        IRiskStatusDAL RiskStatus { get; set; }
        IRiskTypeDAL RiskType { get; set; }
        ISMSMessageDAL SMSMessage { get; set; }
    }
}
