using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Domain;
using CalviNor.Utils;
using Common.Logging;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.Business
{
    /// <summary>
    /// Tells the subscribers (RiskInformation) of each area its risk of the day, by e-mail and SMS,
    /// and builds HTML e-mails from template files.
    /// </summary>
    public static class RiskManagementHandler
    {
        /// <summary>
        /// Once a day per area: the first run of the day determines the level of each subscribed area
        /// (RiskManagementManager), stores it as the area's status of the day (dated 12:00), and
        /// notifies every subscription whose level the area reaches or exceeds: an e-mail to each of
        /// its persons with an address (kept as an Email record with the outcome) and an SMS queued
        /// in the outbox for each with a phone number. Later runs of the day skip the areas that
        /// already have their status of the day.
        /// </summary>
        public static void PerformRiskDissimination()
        {
            ILog log = LogManager.GetLogger(typeof(RiskManagementHandler));
            DateTime now = DateTimeManager.Instance.Now;
            DateTime today = now.Date.AddHours(12);

            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
                // The level of the day of each area handled by this run (null: nothing to send).
                IDictionary<long, RiskLevel> levelOfArea = new Dictionary<long, RiskLevel>();

                foreach (RiskInformation ri in riskManagementDAL.RiskInformation.GetAll())
                {
                    AreaAtRisk area = ri.AreaAtRisk;
                    RiskLevel level;
                    if (!levelOfArea.TryGetValue(area.ID, out level))
                    {
                        level = null;
                        if (!area.RiskStatusList.Any(s => s.Date == today))
                        {
                            RiskLevel determined = RiskManagementManager.Instance.DetermineRiskLevel(area, now);
                            if (determined != null)
                            {
                                level = riskManagementDAL.RiskLevel.GetByID(determined.ID);
                                area.AddNewState(new RiskStatus(today, level));
                                log.Info("Risk of " + area.GeoReferenceBase.Name + " (" + area.RiskType.Description + ") today: " + level.Name + ".");
                            }
                        }
                        levelOfArea[area.ID] = level;
                    }

                    if (level == null || level.Level < ri.RiskLevel.Level)
                        continue;

                    foreach (Person person in RecipientPersons(ri.RiskInformationRecipient))
                    {
                        if (ri.SendEmail && !string.IsNullOrEmpty(person.Email))
                            SendEmail(scope, person.Email, area, level, now);
                        if (ri.SendSMS && !string.IsNullOrEmpty(person.PhoneNumber))
                            QueueSMS(scope, person.PhoneNumber, area, level, now);
                    }
                }
            }
        }

        private static IEnumerable<Person> RecipientPersons(RiskInformationRecipient recipient)
        {
            if (recipient is Person)
                return new[] { (Person)recipient };
            if (recipient is PersonGroup && ((PersonGroup)recipient).Persons != null)
                return ((PersonGroup)recipient).Persons;
            return new Person[0];
        }

        private static void SendEmail(ISessionScope scope, string address, AreaAtRisk area, RiskLevel level, DateTime now)
        {
            string msg = "O risco (" + area.RiskType.Description + ") em " + area.GeoReferenceBase.Name
                + " para hoje (" + now.ToString("dd-MM-yyyy") + ") é " + level.Name + " (nível " + level.Level + ").";
            Email email = new Email(address, "Divulgação do risco: " + area.RiskType.Description, msg);
            email.SuccessSend = EmailHandler.SendEmailMessage(email.Subject, email.Message, email.Address, email.Attachment);
            scope.Save(email);
        }

        private static void QueueSMS(ISessionScope scope, string phoneNumber, AreaAtRisk area, RiskLevel level, DateTime now)
        {
            string msg = "Risco para " + area.GeoReferenceBase.Name + ": " + level.Name + " (Nivel " + level.Level + ").";
            scope.Save(new SMSMessage(SMSMessage.SMSMessageTypes.Outbox, SMSMessage.SMSPriorityTypes.Medium, phoneNumber, msg, now));
        }

        /// <summary>
        /// The HTML of the template file as an e-mail body; each image it names by a path relative
        /// to the template (src="...") goes with the message as a linked resource.
        /// </summary>
        public static AlternateView CreateAlternateViewFromTemplate(string templateFile)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(templateFile));
            IList<LinkedResource> images = new List<LinkedResource>();
            string html = Regex.Replace(File.ReadAllText(templateFile), "src\\s*=\\s*\"([^\":]+)\"", m =>
            {
                string image = Path.Combine(folder, m.Groups[1].Value);
                if (!File.Exists(image))
                    return m.Value;
                string extension = Path.GetExtension(image).TrimStart('.').ToLowerInvariant();
                LinkedResource resource = new LinkedResource(image, "image/" + (extension == "jpg" ? "jpeg" : extension));
                resource.ContentId = "image" + images.Count;
                images.Add(resource);
                return "src=\"cid:" + resource.ContentId + "\"";
            });

            AlternateView view = AlternateView.CreateAlternateViewFromString(html, Encoding.UTF8, MediaTypeNames.Text.Html);
            foreach (LinkedResource resource in images)
                view.LinkedResources.Add(resource);
            return view;
        }
    }
}
