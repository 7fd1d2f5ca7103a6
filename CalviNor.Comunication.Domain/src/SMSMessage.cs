/*
 * Persists one SMS message through NHibernate attribute mapping, recording its status, priority,
 * number, text, time and send attempt count; the two constructors fill different subsets of these.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace CalviNor.Comunication.Domain
{
    /// <summary>
    /// DynamicUpdate makes NHibernate write only the changed columns on update.
    /// </summary>
    [Class(DynamicUpdate = true, EntityName = "ComunicationSMSMessage")]
    public class SMSMessage
    {
        /// <summary>
        /// The native generator leaves ID assignment to the database.
        /// </summary>
        [Generator(1, Class = "native")]
        [Id(Name = "ID")]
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

        [Property]
        public virtual double GmtSmsDateTime { get; set; }

        [Property]
        public virtual int SMSSendTryNumber { get; set; }

        /// <summary>
        /// Members take implicit values 0 to 4 in order, so inserting or reordering them changes
        /// what an existing number means.
        /// </summary>
        public enum SMSMessageTypes
        {
            Receive,
            Outbox,
            Sent,
            FailedToSend,
            ReceiveAndProcessed
        }

        public enum SMSPriorityTypes
        {
            None,
            Low,
            Normal,
            High
        }

        /// <summary>
        /// NHibernate uses this parameterless constructor to create instances when loading rows.
        /// </summary>
        public SMSMessage() { }

        public SMSMessage(SMSMessageTypes msgType, SMSPriorityTypes msgPriority, string phoneNumber, string message, DateTime date)
        {
            SMSMessageType = msgType;
            SMSPriorityType = msgPriority;
            PhoneNumber = phoneNumber;
            Message = message;
            SMSDateTime = date;
        }

        /// <summary>
        /// Priority is not set here, so it stays None, the enum's zero value.
        /// </summary>
        public SMSMessage(SMSMessageTypes msgType, string phoneNumber, string message, DateTime date, double gmt)
        {
            SMSMessageType = msgType;
            PhoneNumber = phoneNumber;
            Message = message;
            SMSDateTime = date;
            GmtSmsDateTime = gmt;
            SMSSendTryNumber = 0;
        }
    }
}
