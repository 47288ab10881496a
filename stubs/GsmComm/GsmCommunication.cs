// Stand-in for the GsmComm library's GsmCommunication part (not served by NuGet) and for the GSM
// modem behind it: no serial port is opened. The modem on the named port is a plain object that
// follows its open/closed state, keeps every PDU sent to it and holds the messages it has received.
using System;
using System.Collections.Generic;
using System.Linq;
using GsmComm.PduConverter;

namespace GsmComm.GsmCommunication
{
    public enum PhoneMessageStatus
    {
        ReceivedUnread,
        ReceivedRead,
        All
    }

    public enum DeleteScope
    {
        All
    }

    public class DecodedShortMessage
    {
        public DecodedShortMessage(int index, string storage, PhoneMessageStatus status, string text)
        {
            Index = index;
            Storage = storage;
            Status = status;
            Text = text;
        }

        public int Index { get; private set; }
        public string Storage { get; private set; }
        public PhoneMessageStatus Status { get; private set; }
        public string Text { get; private set; }
    }

    public class GsmCommMain
    {
        private bool open;

        public GsmCommMain(string portName, int baudRate, int timeout)
        {
            PortName = portName;
            BaudRate = baudRate;
            Timeout = timeout;
            Sent = new List<OutgoingSmsPdu>();
            Stored = new List<DecodedShortMessage>();
        }

        public string PortName { get; private set; }
        public int BaudRate { get; private set; }
        public int Timeout { get; private set; }

        /// <summary>What the modem was given to send, in order.</summary>
        public List<OutgoingSmsPdu> Sent { get; private set; }

        /// <summary>The messages the modem holds in its storages.</summary>
        public List<DecodedShortMessage> Stored { get; private set; }

        public void Open()
        {
            if (open) throw new InvalidOperationException("Port " + PortName + " is already open.");
            open = true;
        }

        public void Close()
        {
            if (!open) throw new InvalidOperationException("Port " + PortName + " is not open.");
            open = false;
        }

        public bool IsOpen()
        {
            return open;
        }

        public bool IsConnected()
        {
            return open;
        }

        public void SendMessage(OutgoingSmsPdu pdu)
        {
            EnsureOpen();
            Sent.Add(pdu);
        }

        public DecodedShortMessage[] ReadMessages(PhoneMessageStatus status, string storage)
        {
            EnsureOpen();
            return Stored.Where(m => m.Storage == storage && (status == PhoneMessageStatus.All || m.Status == status)).ToArray();
        }

        public void DeleteMessages(DeleteScope scope, string storage)
        {
            EnsureOpen();
            Stored.RemoveAll(m => m.Storage == storage);
        }

        private void EnsureOpen()
        {
            if (!open) throw new InvalidOperationException("Port " + PortName + " is not open.");
        }
    }
}
