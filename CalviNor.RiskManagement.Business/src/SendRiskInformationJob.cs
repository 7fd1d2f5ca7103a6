/*
 * Notifies subscribers when today's fire risk for their area reaches their threshold. Each
 * RiskInformation record ties an area to a threshold level and a recipient, which is either one
 * Person or a PersonGroup. Emails are sent immediately and saved with their result. SMS are only
 * saved as Outbox messages for SendOutboxSMSJob to send. A group gets one combined email and one
 * SMS per member.
 */
using System;
using System.Collections.Generic;
using Quartz;
using Common.Logging;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Domain;

namespace CalviNor.RiskManagement.Business
{
    public class SendRiskInformationJob : IJob
    {
        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            ILog log = LogManager.GetLogger(typeof(SendRiskInformationJob));
            log.Info("* Job Started: Send Risk Information Job.");

            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);

                IList<RiskInformation> riList = riskManagementDAL.RiskInformation.GetAll();
                IList<Person> personList = riskManagementDAL.Person.GetAll();
                IList<PersonGroup> groupList = riskManagementDAL.PersonGroup.GetAll();

                foreach (RiskInformation ri in riList)
                {
                    // A null status means the area has no status for today, so the record is
                    // skipped.
                    RiskStatus rs = riskManagementDAL.RiskStatus.GetRiskStatusToday(ri.AreaAtRisk.GeoReferenceBase);

                    if (rs != null)
                    {
                        // Example: with a threshold of 3, a level of 4 or 3 notifies and a level
                        // of 2 does not.
                        if (rs.RiskLevel.Level >= ri.RiskLevel.Level)
                        {
                            // GetType is compared exactly, so a subclass of PersonGroup or Person
                            // matches neither branch.
                            if (ri.RiskInformationRecipient.GetType() == typeof(PersonGroup))
                            {
                                PersonGroup group = (PersonGroup)ri.RiskInformationRecipient;
                                // Group members are looked up by the group's name.
                                IList<Person> personGroup = riskManagementDAL.Person.GetPersonByGroup(group.Name);

                                if (ri.SendEmail)
                                {
                                    // Builds ", a@x, b@y" and then strips the first two characters
                                    // to get "a@x, b@y"; members without an email are skipped.
                                    string recipients = "";

                                    foreach (Person person in personGroup)
                                        if (person.Email != null)
                                            recipients += ", " + person.Email;

                                    // If no member has an email address, no email is sent.
                                    if (recipients.Length > 0)
                                    {
                                        recipients = recipients.Substring(2, recipients.Length - 2);

                                        GenerateAndSendEmail(scope, recipients, ri.AreaAtRisk.GeoReferenceBase.Name, rs.RiskLevel.Name, rs.RiskLevel.Level);
                                    }
                                }

                                if (ri.SendSMS)
                                {
                                    foreach (Person person in personGroup)
                                        if (person.PhoneNumber != null)
                                        {
                                            // Each member with a phone number gets a separate
                                            // queued SMS.
                                            GenerateAndSendSMS(scope, person.PhoneNumber, ri.AreaAtRisk.GeoReferenceBase.Name, rs.RiskLevel.Name, rs.RiskLevel.Level);
                                        }
                                }
                            }

                            if (ri.RiskInformationRecipient.GetType() == typeof(Person))
                            {
                                Person person = (Person)ri.RiskInformationRecipient;

                                if (ri.SendEmail)
                                {
                                    if (person.Email != null)
                                    {
                                        GenerateAndSendEmail(scope, person.Email, ri.AreaAtRisk.GeoReferenceBase.Name, rs.RiskLevel.Name, rs.RiskLevel.Level);
                                    }
                                }

                                if (ri.SendSMS)
                                {
                                    if (person.PhoneNumber != null)
                                    {
                                        GenerateAndSendSMS(scope, person.PhoneNumber, ri.AreaAtRisk.GeoReferenceBase.Name, rs.RiskLevel.Name, rs.RiskLevel.Level);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        private void GenerateAndSendEmail(ISessionScope scope, string emailAddress, string areaName, string riskLevelName, int riskLevelLevel)
        {
            // The date is written as day-month-year with a two-digit day and month, taken from the
            // system clock.
            string msg = "O risco de incêndio no concelho de " + areaName
                + " para hoje (" + (DateTime.Now.Day).ToString("00") + "-" + (DateTime.Now.Month).ToString("00") + "-" + DateTime.Now.Year +
                ") é " + riskLevelName + " (nível " + riskLevelLevel + ").";
            Email email = new Email(emailAddress, "Divulgação do risco de incêndio",msg);
            // The email is sent at once, and its record is saved whether or not the send
            // succeeded.
            email.SuccessSend = CalviNor.Utils.EmailHandler.SendEmailMessage(email.Subject, email.Message, email.Address, email.Attachment);
            scope.Save(email);
        }

        private void GenerateAndSendSMS(ISessionScope scope, string phoneNumber, string areaName, string riskLevelName, int riskLevelLevel)
        {
            string msg = "Risco de incendio para " + areaName + ": " + riskLevelName;
            SMSMessage sms; 
            // The level suffix is added only when the base text is shorter than 60 characters.
            // Example: the 23-character prefix plus a 10-character area name, ": " and a
            // 7-character level name gives 42 characters, so " (Nivel 4)." is appended; otherwise
            // only "." is added.
            if(msg.Length<60) {
                msg=msg+" (Nivel "+riskLevelLevel+").";
            } else  msg=msg+".";
                
            sms = new SMSMessage(SMSMessage.SMSMessageTypes.Outbox,
                    SMSMessage.SMSPriorityTypes.Medium, phoneNumber, msg, DateTime.Now);
            // The SMS is saved as a Medium-priority Outbox message and sent later by
            // SendOutboxSMSJob.
            scope.Save(sms);
        }
    }
}
