using System;
using System.Linq;
using Common.Logging;
using CalviNor.RiskManagement.Domain;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;
using System.Globalization;
using CalviNor.RiskManagement.DAL;
using CalviNor.GeographicFeatures.DAL;
using CalviNor.GeographicFeatures.Domain;

namespace CalviNor.RiskManagement.Business
{
    /// <summary>
    /// Parses SMS replies from outdoor warning devices and queues configuration, pointer-level and
    /// report requests to them.
    /// </summary>
    public static class OutdoorHandler
    {
        public static double ConvertToDouble(string StringValue)
        {
            double doubleValue;

            // Parsed with en-US rules so a dot is the decimal separator; unparsable text gives 0
            // instead of an error.
            double.TryParse(StringValue, NumberStyles.Any, new CultureInfo("en-US"), out doubleValue);

            return doubleValue;
        }

        public static DateTime ConvertToDate(string StringValue)
        {
            string[] strDateTime = StringValue.Split('/');

            // Expects day/month/year, e.g. 07/03/2014; fewer than three parts throws.
            return new DateTime(Convert.ToInt32(strDateTime[2]), Convert.ToInt32(strDateTime[1]), Convert.ToInt32(strDateTime[0]));
        }

        /// <summary>
        /// Updates the Risk Level of a district from the received data.
        /// </summary>
        /// <param name="scope">Session of the database.</param>
        /// <param name="strData">Data that will be parse.</param>
        public static void UpdateRiskStatus(ISessionScope scope, string strData)
        {
            IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
            IGeographicFeaturesDAL geographicFeaturesDAL = new GeographicFeaturesDAL(scope);

            ILog log = LogManager.GetLogger(typeof(OutdoorHandler));
            string[] arrData = strData.Split(',');
            
            //Codigo_Concelho,Codigo_Distrito,Data_Hora, Nivel

            // Dados devem ser actualizados

            GeoReferenceBase geo = geographicFeaturesDAL.GeoReferenceBase.GetGeoByNameAndByType(arrData[1], GeoReferenceBase.GeoReferenceBaseTypes.District);
            DateTime dateMessage = Convert.ToDateTime(arrData[2]);
            int level = Convert.ToInt32(arrData[3]);

            // Messages dated in the future are ignored.
            if (dateMessage > DateTimeManager.Instance.Now)
                return;

            try
            {
                AreaAtRisk areaAtRisk = riskManagementDAL.AreaAtRisk.GetAreaAtRiskByRiskType(geo, RiskType.RiskTypes.Urban);

                if (areaAtRisk == null)
                {
                    RiskType riskType = riskManagementDAL.RiskType.GetByType(RiskType.RiskTypes.Urban);
                    areaAtRisk = new AreaAtRisk(geo);
                    riskType.AddNewAreaAtRisk(areaAtRisk);
                    scope.SaveOrUpdate(riskType);
                }

                // A status is added only when strictly newer than the last one, so repeating a
                // message has no effect.
                if (areaAtRisk.LastStatus == null || (areaAtRisk.LastStatus != null && DateTime.Compare(dateMessage, areaAtRisk.LastStatus.Date) > 0))
                {
                    RiskLevel risk = riskManagementDAL.RiskLevel.GetRiskLevel(level, RiskType.RiskTypes.Urban);
                    if (risk == null)
                    {
                        log.Warn("No urban risk level " + level.ToString() + " for " + arrData[1] + ".");
                        return;
                    }
                    areaAtRisk.AddNewState(new RiskStatus(dateMessage, risk));
                    scope.SaveOrUpdate(areaAtRisk);

                    log.Info("Risk Level added at " + DateTimeManager.Instance.Now.Day.ToString() + "/" + DateTimeManager.Instance.Now.Month.ToString()
                        + "/" + DateTimeManager.Instance.Now.Year.ToString() + ": " + risk.Level.ToString() + " in " + arrData[1] + ".");
                }
            }
            catch (Exception e)
            {
                log.Warn("Area at Risk not found: " + arrData[1], e);
            }
        }

        /// <summary>
        /// Update the Data for the outdoor.
        /// </summary>
        /// <param name="scope">Session of the database.</param>
        /// <param name="strData">Data that will be parse.</param>
        public static void UpdateOutdoorStatus(ISessionScope scope, string strData)
        {
            IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
            string strSMS = strData;            

            string[] strData1 = strSMS.Split(',');
            ILog log =  LogManager.GetLogger(typeof(OutdoorHandler));
            if (strData1.Length != 5)
            {
                log.Warn("Message in wrong format, only " + strData1.Length + " fields.");
                return;
            }
            try
            {
                CultureInfo culture = new CultureInfo("pt-PT");               
                
                //strData1[0] --> int od_Address

                //strData1[1] --> Level
                int level = 6 - Convert.ToInt32(strData1[1].Substring(4));
                
                //strData1[2] --> Altitude
                double altitude = ConvertToDouble(strData1[2].Substring(4, strData1[2].Length - 5)) / 10;
                                
                //strData1[3] --> Battery Level
                double battery = ConvertToDouble(strData1[3].Substring(4)); 

                //strData1[4] --> Date, Humidity and Temperature
                string strVerify = strData1[4];

                string[] strVerify2 = strVerify.Split(' ');

                // The date and humidity text after a 5-character prefix is kept unparsed.
                string dateHumid = strVerify2[0].Substring(5);

                // The second part after a 6-character prefix is read as minutes ago, e.g. 30 dates
                // the reading half an hour before now.
                DateTime dateOutdoors = DateTime.Now.AddMinutes(-Convert.ToDouble(strVerify2[1].Substring(6)));
                
                bool hasToSaveSMSAlert = false;

                Outdoor od = riskManagementDAL.Outdoor.GetByName(strData1[0]);

                RiskLevel risk = riskManagementDAL.RiskLevel.GetRiskLevel(level, RiskType.RiskTypes.Urban);
                // Replies whose mapped level has no urban risk level are dropped without logging.
                if (risk == null)
                    return;

                OutdoorStatus os = new OutdoorStatus(DateTime.Now, altitude, battery, dateHumid, dateOutdoors, hasToSaveSMSAlert, risk);

                // Any valid reply closes the open inoperational period and marks the device
                // working again.
                if (od.Inoperational)
                {
                    OutdoorInoperational odInop = riskManagementDAL.OutdoorInoperational.GetInoperationalDate(od);
                    odInop.DateOperational = DateTime.Now;
                    od.Inoperational = false;
                    log.Info("Outdoor set operational: " + od.Name);
                }

                od.AddNewState(os);
                scope.SaveOrUpdate(od);
                
                log.Info("Outdoor succefully updated: " + od.Name);
            }
            catch (Exception e)
            {
                log.Warn("No Outdoor's found with the identification: " + strData1[0] + " or the message is not in the correct format.  ", e);
            }
        }

        public static void LowBattery(ISessionScope scope, string strData) 
        {
            IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
            string strSMS = strData;

            string[] strData1 = strSMS.Split(',');
            ILog log = LogManager.GetLogger(typeof(OutdoorHandler));
            if (strData1.Length != 5)
            {
                log.Warn("Message in wrong format, only " + strData1.Length + " fields.");
                return;
            }
            try
            {
                CultureInfo culture = new CultureInfo("en-US");

                //strData1[0] --> int od_Address

                //strData1[1] --> Level
                int level = 6 - Convert.ToInt32(strData1[1].Substring(4));

                //strData1[2] --> Altitude
                double altitude = ConvertToDouble(strData1[2].Substring(4, strData1[2].Length - 5)) / 10;

                //strData1[3] --> Battery Level
                double battery = ConvertToDouble(strData1[3].Substring(4));

                //strData1[4] --> Date, Humidity and Temperature
                string strVerify = strData1[4];

                string[] strVerify2 = strVerify.Split(' ');

                string dateHumid = strVerify2[0].Substring(5);

                DateTime dateOutdoors = DateTime.Now.AddMinutes(-Convert.ToDouble(strVerify2[1].Substring(6)));

                bool hasToSaveSMSAlert = false;

                Outdoor od = riskManagementDAL.Outdoor.GetByName(strData1[0]);

                RiskLevel risk = riskManagementDAL.RiskLevel.GetRiskLevel(level, RiskType.RiskTypes.Urban);
                if (risk == null)
                    return;

                OutdoorStatus os = new OutdoorStatus(DateTime.Now, altitude, battery, dateHumid, dateOutdoors, hasToSaveSMSAlert, risk);

                if (od.Inoperational)
                {
                    OutdoorInoperational odInop = riskManagementDAL.OutdoorInoperational.GetInoperationalDate(od);
                    odInop.DateOperational = DateTime.Now;
                    od.Inoperational = false;
                }

                od.AddNewState(os);
                scope.SaveOrUpdate(od);

                log.Info("Outdoor with Low Battery: " + od.Name);
            }
            catch (Exception e)
            {
                log.Warn("No Outdoor's found with the identification: " + strData1[0] + " or the message is not in the correct format.  ", e);
            }
        }
        /// <summary>
        /// Updates the Outdoor's configurations in the Database once it has confirmed a valid alert configuration has been made 
        /// in the Outdoor devices..
        /// </summary>
        /// <param name="scope">Session of the database.</param>
        /// <param name="strData">Data of the SMS.</param>
        public static void UpdateOutdoorConfigurations(ISessionScope scope, string strData) 
        {
            IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
            ILog log = LogManager.GetLogger(typeof(OutdoorHandler));
            string[] data = strData.Split(',');
            string odName = data[0];
            string phone1 = data[1];
            string phone2 = data[2];

            try
            {
                Outdoor od = riskManagementDAL.Outdoor.GetByName(odName);
                if (od.Inoperational)
                {
                    OutdoorInoperational odInop = riskManagementDAL.OutdoorInoperational.GetInoperationalDate(od);
                    odInop.DateOperational = DateTime.Now;
                    od.Inoperational = false;
                }

                string phone11;
                string phone21;

                // A missing alert person or number is compared as NO, the same text sent by the
                // configuration request.
                if (od.AlertPerson1 != null && od.AlertPerson1.PhoneNumber != null)
                    phone11 = od.AlertPerson1.PhoneNumber;
                else
                    phone11 = "NO";

                if (od.AlertPerson2 != null && od.AlertPerson2.PhoneNumber != null)
                    phone21 = od.AlertPerson2.PhoneNumber;
                else
                    phone21 = "NO";

                // The update date is set only when both reported numbers equal the stored ones
                // exactly; a mismatch is only logged.
                if (phone11.CompareTo(phone1) == 0 && phone21.CompareTo(phone2) == 0)
                {
                    od.UpdatePhoneNumberAlertDate = DateTime.Now;
                    log.Info("Outdoor GSM Alert succefully updated: " + od.Name);
                }
                else
                {
                    log.Error("The alert phone numbers were not updated: " + od.Name+". Possible cause: Mismatch numbers.");
                }
                    
                
            }
            catch (Exception e)
            {
                log.Warn("No Outdoor's found with the identification: " + data[0] + " or the message is not in the correct format.  ", e);
            }
        }

        /// <summary>
        /// Sends a SMS, to an Outdoor, so that configurations alert can be updated without needing to physically go to the place.
        /// </summary>
        /// <param name="scope">Session of the database.</param>
        /// <param name="od">an object of Outdoor in which the SMS will be sent to.</param>
        /// <param name="smsPriority">The priority of the SMS.</param>
        public static void SendSMSToOutdoorConfigGSMAlert(ISessionScope scope, Outdoor od, SMSMessage.SMSPriorityTypes smsPriority)
        {
           
            if (od.PhoneNumber.Length < 9)
                return;

            string phone1;
            string phone2;

            if (od.AlertPerson1 != null && od.AlertPerson1.PhoneNumber != null)
                phone1 = od.AlertPerson1.PhoneNumber;
            else
                phone1 = "NO";

            if (od.AlertPerson2 != null && od.AlertPerson2.PhoneNumber != null)
                phone2 = od.AlertPerson2.PhoneNumber;
            else
                phone2 = "NO";

            string message = "CFG;" + od.Name + "," + phone1 + "," + phone2 + "*";

            SMSMessage sms = new SMSMessage(SMSMessage.SMSMessageTypes.Single, smsPriority, od.PhoneNumber, message, DateTime.Now);

            scope.Save(sms);
        }

        /// <summary>
        /// Sends a SMS to an Outdoor so that it knows how strong will the Pointer's vibration be.
        /// To model that the pointer should vibrate, 0 means no vibration and 4 the highest pointer vibration.
        /// </summary>
        /// <param name="scope">Session of the database.</param>
        /// <param name="od">The Outdoor in which the SMS will be sent to.</param>
        /// <param name="level">The Level will dictate how the pointer should vibrate.</param>
        /// <param name="smsPriority">The priority of the SMS.</param>
        public static void SendSMSToOutdoorToUpdatePointerDefiningLevel(ISessionScope scope, Outdoor od, int level, SMSMessage.SMSPriorityTypes smsPriority)
        {
            if (od.PhoneNumber.Length < 9)
                return;

            IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);

            SMSMessage messageToEliminate = riskManagementDAL.SMSMessage.GetMessagesNotSendFromOutbox(od.PhoneNumber);
            // The level is reversed with 6 - level, the same mapping used when reading replies,
            // e.g. 1 is sent as 5.
            level = 6 - level;
            string message = "PNT;" + level.ToString() + "*";

            if (messageToEliminate == null)
                messageToEliminate = new SMSMessage(SMSMessage.SMSMessageTypes.Single, smsPriority, od.PhoneNumber, message, DateTime.Now);
            else
                messageToEliminate.Message = message;

            scope.SaveOrUpdate(messageToEliminate);

            // Records when a message to this device was last queued.
            od.LastSentSMSTime = DateTimeManager.Instance.Now;
            scope.SaveOrUpdate(od);

        }

        /// <summary>
        /// Sends a SMS that will ask for a Report ('REP') from a specific Outdoor.
        /// A report consists of its Alert Level last Update Time, Battery Level Time, its Position and its Configurations.
        /// </summary>
        /// <param name="scope">Session of the database.</param>
        /// <param name="od">The specified Outdoor on which the SMS to ask for the Report will be sent.</param>
        /// <param name="smsPriority">The priority of the SMS.</param>
        public static void SendSMSToOutdoorToAskForReport(ISessionScope scope, Outdoor od, SMSMessage.SMSPriorityTypes smsPriority)
        {
            if (od.PhoneNumber.Length < 9)
                return;

            string message = "REP;" + "*";
            SMSMessage sms = new SMSMessage(SMSMessage.SMSMessageTypes.Single, smsPriority, od.PhoneNumber, message, DateTime.Now);

            scope.Save(sms);
        }



    }//END
}
