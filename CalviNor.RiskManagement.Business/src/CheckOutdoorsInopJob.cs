/*
 * Marks outdoors as inoperational when their last status report is missing or too old, then
 * reports how many outdoors are down. Every outdoor is read in one session scope. An operational
 * outdoor that has gone stale gets a new inoperational record, its flag set, and is queued with
 * SaveOrUpdate. Outdoors that are already not operational are counted and listed as well. Both
 * kinds go into a numbered list for the email and a semicolon list for the log. The email and SMS
 * reports are then saved through the same scope, and everything is committed once at the end.
 */
using System;
using Quartz;
using Common.Logging;
using PT.FrameworkIntegration.DAL;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Domain;
using CalviNor.Utils;
using Configuration = CalviNor.RiskManagement.Domain.Configuration;

namespace CalviNor.RiskManagement.Business
{
    public class CheckOutdoorsInopJob : IJob
    {
        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            // All saves in this job, including the outdoors, the email history and the report SMS,
            // go through this scope and are committed only by CommitAndClose at the end.
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);

                ILog log = LogManager.GetLogger(typeof(CheckOutdoorsInopJob));

                log.Info("* JOB STARTED: Check inoperational outdoors.");

                //list all outdoors
                System.Collections.Generic.IList<Outdoor> outdoors = riskManagementDAL.Outdoor.GetAll();

                //variaveis para o relatório completo
                double inopCount = 0;
                String repertMessage = "";
                String repertMessage2 = "";

                foreach (Outdoor outdoor in outdoors)
                {
                    if (outdoor.Operational)
                    {
                        bool changeToInop = false;
                        // Duration() makes the age absolute, so a status stamped in the future is
                        // judged by its distance too. Example: last update 30 hours ago with an
                        // interval of 24 gives 30 > 24, so the outdoor is marked; exactly 24 hours
                        // is not.
                        if (outdoor.LastStatus != null)
                        {
                            //ver se está parado ha mais de x horas no mesmo estado
                            //measured in hours
                            double diff = (DateTimeManager.Instance.Now - outdoor.LastStatus.UpdateDate).Duration().TotalHours;

                            //in hours
                            if (diff > Configuration.CurrentConfiguration.CheckOutdoorsInopInterval)
                                changeToInop = true;
                        }
                        else
                        {
                            // An operational outdoor that has never sent a status is always
                            // treated as inoperational.
                            changeToInop = true;
                            log.Info("Outdoor ainda está inoperacional: " + outdoor.Name + ".");
                        }

                        if (changeToInop)
                        {
                            outdoor.AddNewInoperational(new OutdoorInoperational(DateTime.Now, "Inactivado automaticamente."));
                            //Altera
                            outdoor.Inoperational = true;

                            // inopCount is a double so the percentage below is a floating
                            // division. It counts newly marked outdoors and those already not
                            // operational.
                            inopCount++;
                            // Adds a numbered line such as "3 - Name ( District, County )" to the
                            // email list.
                            repertMessage = repertMessage + " \r\n " + inopCount.ToString() + " - " + outdoor.Name + " ( " + outdoor.District + ", " + outdoor.County + " )";
                            repertMessage2 = repertMessage2 + outdoor.Name + "; ";
                            scope.SaveOrUpdate(outdoor);
                        }
                    }
                    else
                    {
                        // fica tudo na mesma...
                        inopCount++;
                        repertMessage = repertMessage + " \r\n " + inopCount.ToString() + " - " + outdoor.Name + " ( " + outdoor.District + ", " + outdoor.County + " )";
                        repertMessage2 = repertMessage2 + outdoor.Name + "; ";
                    }
                }

                // Logs, for example, "2 of 10 (A; B; )" using the short semicolon list.
                log.Info("Relatório dos painéis inoperacionais: " + inopCount + " of " + outdoors.Count + " (" + repertMessage2 + ").");

                #region Reporting

                if (Configuration.CurrentConfiguration.ReportByEmail)
                {
                    double allOutdoors = outdoors.Count;
                    string em = "Estado dos painéis de risco de incêndio em " + DateTime.Today.Day.ToString()
                    + "/" + DateTime.Today.Month.ToString() + "/" + DateTime.Today.Year.ToString() + " :\r\n";
                    em = em + "\r\n # Painéis inoperacionais: " + inopCount.ToString();
                    // The guard stops a division by zero when there are no outdoors at all.
                    if (outdoors.Count > 0)
                    {
                        // Example: 3 of 12 gives 0.25, which the "00.00%" format writes as
                        // "25.00%"; 1 of 20 gives "05.00%".
                        double result = inopCount / allOutdoors;
                        em = em + " ( " + string.Format("{0:00.00%}", result) + ")";
                    }
                    em = em + "\r\n # Total de painéis: " + outdoors.Count.ToString();
                    // The detailed list is appended only when at least one outdoor is
                    // inoperational.
                    if (!(inopCount==0))
                        em = em + " \r\n\r\n Lista dos painéis que se encontram inoperacionais: " + repertMessage;
                    
                    // Report to configured address
                    Email mail = new Email(CalviNor.RiskManagement.Domain.Configuration.CurrentConfiguration.ReportMail,
                            "Relatório dos painéis de risco de incêndio florestal", em);
                    // The send result is stored on the email, and the email is saved as history
                    // whether or not it was sent.
                    bool success = CalviNor.Utils.EmailHandler.SendEmailMessage(mail.Subject, mail.Message, mail.Address, mail.Attachment);
                    mail.SuccessSend = success;
                    scope.Save(mail);//save to history
                }

                if (Configuration.CurrentConfiguration.ReportBySMS)
                {
                    SMSMessage.SMSMessageTypes t = SMSMessage.SMSMessageTypes.Outbox;
                    SMSMessage.SMSPriorityTypes p = SMSMessage.SMSPriorityTypes.MediumLow;
                    string phoneNumber = Configuration.CurrentConfiguration.ReportPhoneNumber;
                    string msg = "Relatorio dos paineis inoperacionais de risco de incendio: " + inopCount + " de "
                        + outdoors.Count + ".";
                    CalviNor.RiskManagement.Domain.SMSMessage reportSMS = new SMSMessage(t, p, phoneNumber, msg, DateTime.Now);
                    // The SMS is only saved as an Outbox message here; SendOutboxSMSJob picks up
                    // Outbox messages later and sends them through the modem.
                    scope.Save(reportSMS);
                }

                #endregion

                scope.CommitAndClose();
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
