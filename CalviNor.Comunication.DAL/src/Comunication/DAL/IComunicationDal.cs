/*
 * Contract exposing SMS message data access as a settable property.
 */
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Comunication.DAL
{
    public interface IComunicationDal
    {
        ISMSMessageDAL SMSMessage { get; set; }
    }
}
