/*
 * Sends and reads SMS through a GSM modem connection supplied by the caller. Sending opens the
 * port on demand and reports success as a bool. Reading returns the messages from SIM storage and
 * removes them, or returns null when the port is closed or reading fails.
 */
using System;
using System.Linq;
using Common.Logging;
using CalviNor.RiskManagement.Domain;
using GsmComm.GsmCommunication;
using GsmComm.PduConverter;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.DAL;

namespace CalviNor.RiskManagement.Business
{
    public static class ModemHandler
    {
        /// <summary>
        /// This lock is not taken anywhere in this class, so any serialization of modem access
        /// rests on callers locking on it.
        /// </summary>
        public static object ModemLocker = new object();

        public static bool SendSMS(GsmCommMain comm, string destinationNumber, string message)
        {
            ILog log = LogManager.GetLogger(typeof(ModemHandler));
            bool wasSent = false;
            try
            {
                // Accents are stripped from the text before it is encoded into the submit PDU.
                SmsSubmitPdu pdu = new SmsSubmitPdu(CultureManager.RemoveAccents(message), destinationNumber, "");
                if (!comm.IsOpen())
                {                
                        comm.Open();
                }

                // Checked again after Open, so a port that still fails to open is logged and false
                // is returned instead of sending.
                if (comm.IsOpen())
                {
                    comm.SendMessage(pdu);
                    log.Info("Send SMS with success");
                    wasSent = true;
                }
                else
                {
                    log.Info("Send SMS Fail: door close");
                }
            }
            catch (Exception e)
            {
                // Any exception, whether from encoding, opening or sending, ends here and leaves
                // the result false.
                log.Error("COM not found: " + e.ToString());
            }
            return wasSent;  
        }

        public static DecodedShortMessage[] MessageReceived(GsmCommMain comm)
        {
            ILog log = LogManager.GetLogger(typeof(ModemHandler));
            try
            {
                if (comm.IsOpen())
                {
                        // Every message in SIM storage is read and then deleted, so each is
                        // returned only once; if a delete throws, the error is logged and that
                        // message stays in storage to be read again, the others are returned.
                        DecodedShortMessage[] messages = comm.ReadMessages(PhoneMessageStatus.All, "SM");
                        var deleted = new System.Collections.Generic.List<DecodedShortMessage>();
                        foreach (DecodedShortMessage message in messages)
                        {
                            try
                            {
                                comm.DeleteMessage(message.Index, "SM");
                                deleted.Add(message);
                            }
                            catch (Exception deleteError)
                            {
                                log.Error("Error deleting message: " + deleteError.ToString());
                            }
                        }

                        return deleted.ToArray();
                }
                else
                {
                    // Null, not an empty array, signals a closed port, so callers have to test for
                    // it.
                    return null;
                }

               
            }
            catch (Exception e)
            {
                log.Error("Error decoding PDU: " + e.ToString());
                return null;
            }
        }
    }
}
