/*
 * Sends up to the configured number of Outbox SMS through the modem stored under "comm" in the job
 * data, while holding ModemHandler.ModemLocker. Each message's try counter is raised before the
 * attempt. A successful send changes the type to Sent, stamps the send time and saves the message.
 * A failed send is only logged. The scope is committed once after the batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CalviNor.RiskManagement.Domain;
using Quartz;
using GsmComm.GsmCommunication;
using GsmComm.PduConverter;
using Common.Logging;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.DAL;

namespace CalviNor.RiskManagement.Business
{
    public class SendOutboxSMSJob : IJob
    {
        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            lock (CalviNor.RiskManagement.Business.ModemHandler.ModemLocker)
            {
                GsmCommMain comm = (GsmCommMain)context.JobDetail.JobDataMap["comm"];
                using (PT.FrameworkIntegration.DAL.ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    ILog log = LogManager.GetLogger(typeof(SendOutboxSMSJob));

                    IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);

                    IList<SMSMessage> list = riskManagementDAL.SMSMessage.GetOutboxMessages(Configuration.CurrentConfiguration.QuantityOfSMSSendSimultaneos);
                    foreach (SMSMessage sms in list)
                    {
                        string phoneNumber = sms.PhoneNumber;
                        string message = sms.Message;
                        bool sendSMS = false;
                        // The counter is raised before sending, so failed attempts are counted as
                        // well.
                        sms.SMSSendTryNumber += 1;
                        sendSMS = ModemHandler.SendSMS(comm, phoneNumber, message);
                        if (sendSMS)
                        {
                            // The type changes to Sent and the time is stamped only when
                            // ModemHandler.SendSMS reports success.
                            sms.SMSMessageType = SMSMessage.SMSMessageTypes.Sent;
                            sms.SMSDateTime = DateTime.Now;
                            scope.SaveOrUpdate(sms);
                            log.Info("SMS Sent to " + phoneNumber + ": " + message);
                        }
                        else
                            log.Info("SMS NOT Sent to " + phoneNumber + ": " + message);
                    }
                    scope.CommitAndClose();
                }
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
