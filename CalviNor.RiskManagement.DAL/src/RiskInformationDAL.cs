/*
 * Reads RiskInformation subscriptions with HQL on the shared scope. They can be read by area name,
 * by kind of recipient, or by risk type, and the paths go through AreaAtRisk to its reference and
 * type.
 */
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskInformationDAL : DALBase<RiskInformation>, IRiskInformationDAL
    {
        public RiskInformationDAL(ISessionScope sc)
            : base(sc)
        {
        }

        /// <summary>The subscriptions for the area of this name.</summary>
        public IList<RiskInformation> GetRiskInformationByName(string name)
        {
            // The dotted path joins AreaAtRisk and its geographic reference implicitly, matching
            // the reference's Name exactly.
            return Scope.Session.CreateQuery("from RiskInformation ri where ri.AreaAtRisk.GeoReferenceBase.Name = :name")
                .SetString("name", name)
                .List<RiskInformation>();
        }

        public IList<RiskInformation> GetRiskInformationReportToPerson()
        {
            // .class compares the concrete mapped class of the recipient, so only subscriptions
            // sent to a single Person are returned.
            return Scope.Session.CreateQuery("from RiskInformation ri where ri.RiskInformationRecipient.class = Person")
                .List<RiskInformation>();
        }

        public IList<RiskInformation> GetRiskInformationReportToPersonGroup()
        {
            // The same test as above, keeping subscriptions whose recipient is a PersonGroup.
            return Scope.Session.CreateQuery("from RiskInformation ri where ri.RiskInformationRecipient.class = PersonGroup")
                .List<RiskInformation>();
        }

        public IList<RiskInformation> GetByRiskType(RiskType.RiskTypes rt)
        {
            // The enum is compared through the area's RiskType, so one call covers every area of
            // that kind of risk.
            return Scope.Session.CreateQuery("from RiskInformation ri where ri.AreaAtRisk.RiskType.TypeOfRisk = :rt")
                .SetParameter("rt", rt)
                .List<RiskInformation>();
        }
    }
}
