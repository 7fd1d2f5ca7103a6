/*
 * Groups SMS message data access behind one object, built on the session scope the caller passes
 * in.
 */
using CalviNor.Comunication.DAL;
using CalviNor.RiskManagement.DAL;
using PT.FrameworkIntegration.DAL;


namespace CalviNor.Comunication.DAL
{
    public class ComunicationDal : IComunicationDal
    {
        #region Properties

        public ISMSMessageDAL SMSMessage { get; set; }

        #endregion


        public ComunicationDal(ISessionScope scope)
        {
            // The SMS data access shares the caller's scope.
            SMSMessage = new SMSMessageDAL(scope);
        }
    }
}
