using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public interface IRiskTypeDAL : IDALBase<RiskType>
    {
        IList<RiskStatus> GetNameRiskLevel(int level);
        /// <summary>The stored risk type of this kind; null before RiskManagementDeploy stored it.</summary>
        RiskType GetByType(RiskType.RiskTypes riskType);
    }
}
