/*
 * Groups one data access object per risk-management entity behind the IRiskManagementDAL facade.
 * The constructor builds every one of them on the same ISessionScope, so all queries made through
 * the facade share that scope's NHibernate session. Each DAL is exposed through a read-write
 * property, so any single one can be replaced after construction.
 */
using CalviNor.RiskManagement.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.DAL
{
    public class RiskManagementDAL : IRiskManagementDAL
    {
        #region Private Variables
        //Risk Management DAL
        private IAreaAtRiskDAL aD;
        private IMaintenanceDAL mD;
        private IOutdoorDAL oD;
        private IOutdoorInoperationalDAL iD;

        private IPersonDAL pD;
        private IPersonGroupDAL pgD;
        private IOutdoorStatusDAL osD;

        /// <summary>
        /// Field names do not match the entity initials: rsD backs RiskLevelAtAreaAtRisk, rtD backs
        /// RiskStatus, and rD1 backs RiskType, while rD backs RiskInformation. Check the property
        /// before editing a field.
        /// </summary>
        private IRiskInformationDAL rD;
        private IRiskInformationRecipientDAL iriD;
        private IRiskLevelAtAreaAtRiskDAL rsD;
        private IRiskLevelColorDAL cD;
        private IRiskLevelDAL rlD;
        private IRiskStatusDAL rtD;
        private IRiskTypeDAL rD1;
        private ISMSMessageDAL smsmD;
        #endregion

        #region Variable Properties
        /// <summary>
        /// Every setter stores its value as given. A replacement DAL is used by all later calls
        /// through this facade, and assigning null leaves that property null.
        /// </summary>
        public IAreaAtRiskDAL AreaAtRisk 
        {
            get { return aD; }
            set { aD = value; }
        }
        public IMaintenanceDAL Maintenance
        {
            get { return mD; }
            set { mD = value; }
        }

        public IOutdoorDAL Outdoor
        {
            get { return oD; }
            set { oD = value; }
        }
        public IOutdoorInoperationalDAL OutdoorInoperational
        {
            get { return iD; }
            set { iD = value; }
        }
        public IPersonDAL Person 
        {
            get { return pD; }
            set { pD = value; }
        }
        public IPersonGroupDAL PersonGroup
        {
            get { return pgD; }
            set { pgD = value; }
        }
        public IOutdoorStatusDAL OutdoorStatus
        {
            get { return osD; }
            set { osD = value; }
        }
        public IRiskInformationDAL RiskInformation
        {
            get { return rD; }
            set { rD = value; }
        }
        public IRiskInformationRecipientDAL RiskInformationRecipient
        {
            get { return iriD; }
            set { iriD = value; }
        }
        public IRiskLevelAtAreaAtRiskDAL RiskLevelAtAreaAtRisk
        {
            get { return rsD; }
            set { rsD = value; }
        }
        public IRiskLevelColorDAL RiskLevelColors
        {
            get { return cD; }
            set { cD = value; }
        }
        public IRiskLevelDAL RiskLevel
        {
            get { return rlD; }
            set { rlD = value; }
        }
        public IRiskStatusDAL RiskStatus
        {
            get { return rtD; }
            set { rtD = value; }
        }
        public IRiskTypeDAL RiskType
        {
            get { return rD1; }
            set { rD1 = value; }
        }
        public ISMSMessageDAL SMSMessage
        {
            get { return smsmD; }
            set { smsmD = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// All fifteen properties are assigned a new DAL built on the given scope, so none is null
        /// once construction finishes, and all of them share that one scope.
        /// </summary>
        public RiskManagementDAL(ISessionScope scope)
        {
            this.AreaAtRisk = new AreaAtRiskDAL(scope);
            this.Maintenance = new MaintenanceDAL(scope);
            this.Person = new PersonDAL(scope);
            this.PersonGroup = new PersonGroupDAL(scope);
            this.Outdoor = new OutdoorDAL(scope);
            this.OutdoorInoperational = new OutdoorInoperationalDAL(scope);
            this.OutdoorStatus = new OutdoorStatusDAL(scope);
            this.RiskInformation = new RiskInformationDAL(scope);
            this.RiskInformationRecipient = new RiskInformationRecipientDAL(scope);
            this.RiskLevelAtAreaAtRisk = new RiskLevelAtAreaAtRiskDAL(scope);
            this.RiskLevelColors = new RiskLevelColorDAL(scope);
            this.RiskLevel = new RiskLevelDAL(scope);
            this.RiskStatus = new RiskStatusDAL(scope);
            this.RiskType = new RiskTypeDAL(scope);
            this.SMSMessage = new SMSMessageDAL(scope);
        }
        #endregion
    }
}
