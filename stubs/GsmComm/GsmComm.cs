// Stand-in for GsmComm (not served): the GSM modem connection 067 sends and reads SMS through. There
// is no modem: Open() succeeds, SendMessage records the message (SentMessages, and a trace line),
// ReadMessages finds none, and the signal quality reads 0.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GsmComm.PduConverter;

namespace GsmComm.GsmCommunication
{
    public class GsmCommMain
    {
        private readonly List<SmsSubmitPdu> sentMessages = new List<SmsSubmitPdu>();
        private bool open;

        public GsmCommMain(string portName, int baudRate, int timeout)
        {
            PortName = portName;
            BaudRate = baudRate;
            Timeout = timeout;
        }

        public string PortName { get; private set; }
        public int BaudRate { get; private set; }
        public int Timeout { get; private set; }

        /// <summary>The messages sent through this connection, oldest first.</summary>
        public IList<SmsSubmitPdu> SentMessages
        {
            get { return sentMessages.AsReadOnly(); }
        }

        public void Open()
        {
            // Only the flag is set and no serial port is opened, so this never fails; GsmComm
            // opens PortName at BaudRate and fails when no phone is connected.
            open = true;
        }

        public void Close()
        {
            open = false;
        }

        public bool IsOpen()
        {
            return open;
        }

        public void SendMessage(SmsSubmitPdu pdu)
        {
            if (!open)
                throw new InvalidOperationException("The connection to the modem on " + PortName + " is not open.");
            lock (sentMessages)
                sentMessages.Add(pdu);
            Trace.WriteLine("SMS to " + pdu.DestinationAddress + ": " + pdu.UserDataText, "GsmComm");
        }

        /// <summary>The stored messages with the status; there is no modem, so none.</summary>
        public DecodedShortMessage[] ReadMessages(PhoneMessageStatus status, string storage)
        {
            if (!open)
                throw new InvalidOperationException("The connection to the modem on " + PortName + " is not open.");
            return new DecodedShortMessage[0];
        }

        public void DeleteMessage(int index, string storage)
        {
            // Nothing is stored here, so past the open check the index and storage are ignored and
            // nothing is deleted.
            if (!open)
                throw new InvalidOperationException("The connection to the modem on " + PortName + " is not open.");
        }

        public SignalQualityInfo GetSignalQuality()
        {
            // Both values are fixed and are returned even while the connection is closed; GsmComm
            // asks the phone for them.
            return new SignalQualityInfo(0, 99);
        }
    }

    public enum PhoneMessageStatus
    {
        ReceivedUnread = 0,
        ReceivedRead = 1,
        StoredUnsent = 2,
        StoredSent = 3,
        All = 4
    }

    public class SignalQualityInfo
    {
        public SignalQualityInfo(int signalStrength, int bitErrorRate)
        {
            SignalStrength = signalStrength;
            BitErrorRate = bitErrorRate;
        }

        public int SignalStrength { get; private set; }
        public int BitErrorRate { get; private set; }
    }

    /// <summary>A message read from the phone's storage.</summary>
    public class DecodedShortMessage
    {
        public DecodedShortMessage(int index, SmsPdu data, PhoneMessageStatus status, string storage)
        {
            Index = index;
            Data = data;
            Status = status;
            Storage = storage;
        }

        public int Index { get; private set; }
        public SmsPdu Data { get; private set; }
        public PhoneMessageStatus Status { get; private set; }
        public string Storage { get; private set; }
    }
}

namespace GsmComm.PduConverter
{
    public abstract class SmsPdu
    {
        public string UserDataText { get; protected set; }
    }

    /// <summary>An outgoing message.</summary>
    public class SmsSubmitPdu : SmsPdu
    {
        public SmsSubmitPdu(string userDataText, string destinationAddress, string smscAddress)
        {
            UserDataText = userDataText;
            DestinationAddress = destinationAddress;
            SmscAddress = smscAddress;
        }

        public string DestinationAddress { get; private set; }
        public string SmscAddress { get; private set; }
    }

    /// <summary>An incoming message.</summary>
    public class SmsDeliverPdu : SmsPdu
    {
        public SmsDeliverPdu(string originatingAddress, SmsTimestamp scTimestamp, string userDataText)
        {
            OriginatingAddress = originatingAddress;
            SCTimestamp = scTimestamp;
            UserDataText = userDataText;
        }

        public string OriginatingAddress { get; private set; }
        public SmsTimestamp SCTimestamp { get; private set; }
    }

    /// <summary>The service centre's time stamp of a message.</summary>
    public struct SmsTimestamp
    {
        private readonly DateTime dateTime;

        public SmsTimestamp(DateTime dateTime)
        {
            this.dateTime = dateTime;
        }

        public DateTime ToDateTime()
        {
            return dateTime;
        }
    }
}
