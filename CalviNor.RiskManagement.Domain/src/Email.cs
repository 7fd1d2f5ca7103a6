/*
 * Records one email as an NHibernate entity, holding the address, subject, message body, a success
 * flag and a send timestamp. The constructors start a record with SendDate set to the local
 * current time. They either mark it unsent or take the success value from the caller. The Message
 * setter caps the body at the 3999 characters the mapping allows.
 */
using System;
using System.Linq;
using NHibernate.Mapping.Attributes;
using System.Xml.Serialization;

namespace CalviNor.RiskManagement.Domain
{
    [Class(DynamicUpdate = true)]
    public class Email
    {
        long id;
        String message;

        [Id(Name="ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        String subject;

        [Property]
        public virtual String Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        /// <summary>
        /// The setter and the Length of 3999 agree: a 5000-character message keeps only its first
        /// 3999 characters, so the value always fits the column.
        /// </summary>
        [Property(Length = 3999)]
        public virtual String Message
        {
            get { return message; }
            set
            {
                // Longer text keeps its first 3999 characters; null stays null.
                if (value != null)
                    message = value.Substring(0, Math.Min(value.Length, 3999));
                else message = value;
            }
        }

        String address;

        [Property]
        public virtual String Address
        {
            get { return address; }
            set { address = value; }
        }

        bool success;

        [Property]
        public virtual bool SuccessSend
        {
            get { return success; }
            set { success = value; }
        }

        DateTime date;

        [Property]
        public virtual DateTime SendDate
        {
            get { return date; }
            set { date = value; }
        }

        String attachment;

        /// <summary>
        /// Has no Property attribute, so the attachment path is not stored and is lost when an
        /// Email is reloaded.
        /// </summary>
        public virtual String Attachment 
        {
            get { return attachment;}
            set { attachment = value;}
        }

        public Email() { }

        /// <summary>
        /// Assigns through the properties, so an over-long msg is already cut to 3999 characters
        /// here.
        /// </summary>
        public Email(String address, String subject, String msg)
        {
            this.Address = address;
            this.Subject = subject;
            this.Message = msg;
            this.SuccessSend = false;
            this.SendDate = DateTime.Now;
            
        }

        /// <summary>
        /// Chains to the three-argument constructor, so the record starts unsent and stamped, then
        /// adds the attachment.
        /// </summary>
        public Email(String address, String subject, String msg, String attach) :this(address,subject,msg){
            this.Attachment = attach;
        }

        /// <summary>
        /// Repeats the three-argument setup instead of chaining to it, so any change there must be
        /// copied here. SuccessSend comes from the caller.
        /// </summary>
        public Email(String address, String subject, String msg, Boolean success)
        {
            this.Address = address;
            this.Subject = subject;
            this.Message = msg;
            this.SuccessSend = success;
            this.SendDate = DateTime.Now;
        }
    }
}
