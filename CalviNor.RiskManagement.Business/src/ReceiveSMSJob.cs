/*
 * Quartz job that reads incoming SMS from a GSM modem, stores each one as an inbox message, and
 * reacts to its text. Holding the shared modem lock and one session scope, it fetches the decoded
 * messages, then logs and saves each one. It queues a "pong" or signal-strength reply for the
 * exact texts "ping" and "sinal", and passes texts ending in '*' to OutdoorHandler according to
 * their three-letter type. The GsmCommMain must be in the job data map under "comm", and all saves
 * are committed together at the end.
 */
using System;
using CalviNor.RiskManagement.Domain;
using Quartz;
using GsmComm.GsmCommunication;
using GsmComm.PduConverter;
using Common.Logging;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.Business
{
    public class ReceiveSMSJob : IJob
    {
        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            // Serializes modem use with any other code locking ModemLocker, so reads here don't
            // interleave with other modem commands.
            lock (CalviNor.RiskManagement.Business.ModemHandler.ModemLocker)
            {
                using (PT.FrameworkIntegration.DAL.ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    // The cast fails if the "comm" entry is missing or holds another type.
                    GsmCommMain comm = (GsmCommMain)context.JobDetail.JobDataMap["comm"];
                    DecodedShortMessage[] msgArray = ModemHandler.MessageReceived(comm);
                    if (msgArray != null)
                    {
                        foreach (DecodedShortMessage message in msgArray)
                        {
                            int messageIndex = message.Index;
                            // The cast assumes every received message carries an SMS-DELIVER PDU.
                            SmsDeliverPdu data = (SmsDeliverPdu)message.Data;
                            string phoneNumber = data.OriginatingAddress;
                            DateTime receivedDate = data.SCTimestamp.ToDateTime();
                            string text = data.UserDataText;
                            ILog log = LogManager.GetLogger(typeof(ReceiveSMSJob));
                            log.Info("SMS Received at " + receivedDate.ToString() + " from " + phoneNumber + ": " + text);

                            SMSMessage receivedMessage = new SMSMessage(SMSMessage.SMSMessageTypes.Inbox,
                                SMSMessage.SMSPriorityTypes.Low, phoneNumber, text, receivedDate);


                            scope.Save(receivedMessage);

                            // The comparison is exact and case-sensitive, so "Ping" or "ping "
                            // gets no reply. Replies are only saved as Outbox rows here.
                            if (text.CompareTo("ping") == 0)
                            {
                                SMSMessage responseMessageToPing = new SMSMessage(SMSMessage.SMSMessageTypes.Outbox,
                                    SMSMessage.SMSPriorityTypes.MediumHigh, phoneNumber, "pong", DateTime.Now);
                                scope.Save(responseMessageToPing);
                            }
                            else if (text.CompareTo("sinal") == 0)
                            {
                                int signalQuality = comm.GetSignalQuality().SignalStrength;
                                SMSMessage responseMessageSignalQuality = new SMSMessage(SMSMessage.SMSMessageTypes.Outbox,
                                    SMSMessage.SMSPriorityTypes.MediumHigh, phoneNumber, "Signal Quality: " + signalQuality
                                    .ToString(), DateTime.Now);
                                scope.Save(responseMessageSignalQuality);
                            }


                            // A trailing '*' marks an outdoor report. For example, "REP,Box1,...*"
                            // becomes "REP,Box1,...", with type "REP", payload "Box1,..." and
                            // outdoor name "Box1".
                            if (text.Length > 0 && text[text.Length - 1].CompareTo('*') == 0)
                            {
                                //messages coming from the outdoors
                                text = text.Substring(0, text.Length - 1);
                                String[] arrayM = text.Split(',');
                                // Texts shorter than four characters get an empty type, skip the
                                // outdoor lookup and fall to the default case. The character at
                                // index 3 is skipped as a separator.
                                String messageType = text.Length >= 4 ? text.Substring(0, 3) : String.Empty;
                                // Only the outdoor named in the message may report on itself: the
                                // sender must be the phone number stored for that outdoor.
                                Outdoor sender = messageType.Length > 0 ? new CalviNor.RiskManagement.DAL.RiskManagementDAL(scope).Outdoor.GetByName(text.Substring(4).Split(',')[0]) : null;
                                // EndsWith lets a stored number without a prefix match a sender
                                // address that carries one. The check runs only when an outdoor
                                // with that name exists.
                                if (sender != null && (String.IsNullOrEmpty(sender.PhoneNumber) || !phoneNumber.EndsWith(sender.PhoneNumber)))
                                    log.Warn("SMS from " + phoneNumber + " is not from the number of outdoor " + sender.Name + " - Message ignored.");
                                else
                                {
                                    switch (messageType)
                                    {
                                        // REP and PNT share the same status-update path.
                                        case "REP":
                                        case "PNT":
                                            OutdoorHandler.UpdateOutdoorStatus(scope, text.Substring(4));
                                            break;
                                        case "RPT":
                                            OutdoorHandler.UpdateOutdoorConfigurations(scope, text.Substring(4));
                                            break;
                                        case "BAT":
                                            OutdoorHandler.LowBattery(scope, text.Substring(4));
                                            break;
                                        default:
                                            log.Warn("SMS Type: Unknown - Message ignored.");
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // Reached only when no exception was thrown. Every message saved in this run
                    // is committed in one go, and the commit also happens when no messages
                    // arrived.
                    scope.CommitAndClose();
                }
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
