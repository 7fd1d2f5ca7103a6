using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    /// <summary>
    /// The levels of one risk type. The lists come in level order, from the lowest to the most
    /// severe (the order of their names: "Fire>Green", "Fire>Yellow" … rank by level).
    /// </summary>
    public interface IRiskLevelDAL : IDALBase<RiskLevel>
    {
        /// <summary>The level with this number of the risk type; null when it has none.</summary>
        RiskLevel GetRiskLevel(int level, RiskType.RiskTypes riskType);
        IList<RiskLevel> GetAllSortByNameOrder(RiskType.RiskTypes riskType);
        IList<RiskLevel> GetRiskLevelSortByName(RiskType.RiskTypes riskType);
        IList<RiskLevel> GetSortByNameOrder(RiskType.RiskTypes riskType);
    }
}
