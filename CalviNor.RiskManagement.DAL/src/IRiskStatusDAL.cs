/*
 * Declares the queries on RiskStatus rows, on top of the generic IDALBase operations. Some queries
 * select by an integer risk level, some by date and some by area name.
 */
using System;
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.Domain;
using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.RiskManagement.DAL
{
    /// <summary>
    /// The risk statuses of the areas by level, date and area (RiskStatusDAL).
    /// </summary>
    public interface IRiskStatusDAL : IDALBase<RiskStatus>
    {
        IList<RiskStatus> GetByRiskLevel(int level);
        IList<RiskStatus> GetRiskLevelByDate(int level, DateTime dt);
        IList<RiskStatus> GetRiskLevelBetweenDates(DateTime StartDate, DateTime EndDate, string areaName);
        IList<RiskStatus> GetRiskLevelByArea(DateTime date, string areaName);
        /// <summary>
        /// These two pick the area by its geographic reference, while the queries above pick it by
        /// name.
        /// </summary>
        RiskStatus GetRiskStatusToday(GeoReferenceBase geo);
        IList<RiskStatus> GetHighRiskAreas(int level, DateTime date);
        RiskStatus GetRiskLevelByAreaAndDate(GeoReferenceBase geo, DateTime date);
    }
}
