using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.RiskManagement.Domain
{
    /// <summary>
    /// An SMS received from or queued for the GSM modem. SendOutboxSMSJob sends the Outbox ones,
    /// highest priority first, and marks them Sent.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class SMSMessage
    {
        /// <summary>Stored by value: new names go at the end.</summary>
        public enum SMSMessageTypes
        {
            Inbox,
            Outbox,
            Sent,
            FailedToSend,
            Single,
            Notification
        }

        /// <summary>Stored by value and sorted on (higher sends first): keep the order.</summary>
        public enum SMSPriorityTypes
        {
            None,
            Low,
            MediumLow,
            Medium,
            MediumHigh,
            High,
            Critical
        }

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual string Message { get; set; }

        [Property]
        public virtual string PhoneNumber { get; set; }

        [Property]
        public virtual SMSMessageTypes SMSMessageType { get; set; }

        [Property]
        public virtual SMSPriorityTypes SMSPriorityType { get; set; }

        [Property]
        public virtual DateTime SMSDateTime { get; set; }

        /// <summary>How often sending was tried; the outbox gives up at Configuration.SMSMaxRetrySendingNumber.</summary>
        [Property]
        public virtual int SMSSendTryNumber { get; set; }

        public SMSMessage() { }

        public SMSMessage(SMSMessageTypes msgType, SMSPriorityTypes msgPriority, string phoneNumber, string message, DateTime date)
        {
            SMSMessageType = msgType;
            SMSPriorityType = msgPriority;
            PhoneNumber = phoneNumber;
            Message = message;
            SMSDateTime = date;
        }
    }
}
