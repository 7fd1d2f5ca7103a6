using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// A subscription: the recipient (a person or a group) is told by e-mail and/or SMS when the
    /// area reaches the risk level or a higher one.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RiskInformation
    {
        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        AreaAtRisk areaAtRisk;

        [ManyToOne(Column = "AREAATRISK_ID", NotNull = true)]
        public virtual AreaAtRisk AreaAtRisk
        {
            get { return areaAtRisk; }
            set { areaAtRisk = value; }
        }

        RiskLevel riskLevel;

        [ManyToOne(Column = "RISKLEVEL_ID", NotNull = true)]
        public virtual RiskLevel RiskLevel
        {
            get { return riskLevel; }
            set { riskLevel = value; }
        }

        RiskInformationRecipient recipient;

        /// <summary>Not lazy: the person or group itself, so its kind can be told (is Person …).</summary>
        [ManyToOne(Column = "RECIPIENT_ID", NotNull = true, Lazy = Laziness.False)]
        public virtual RiskInformationRecipient RiskInformationRecipient
        {
            get { return recipient; }
            set { recipient = value; }
        }

        bool sendEmail;

        [Property]
        public virtual bool SendEmail
        {
            get { return sendEmail; }
            set { sendEmail = value; }
        }

        bool sendSMS;

        [Property]
        public virtual bool SendSMS
        {
            get { return sendSMS; }
            set { sendSMS = value; }
        }

        public RiskInformation() { }

        public RiskInformation(AreaAtRisk area, RiskLevel level, RiskInformationRecipient recipient, bool sendEmail, bool sendSMS)
        {
            this.AreaAtRisk = area;
            this.RiskLevel = level;
            this.RiskInformationRecipient = recipient;
            this.SendEmail = sendEmail;
            this.SendSMS = sendSMS;
        }
    }
}
