/*
 * Wraps one GSM modem connection, built in the constructor from a port name, baud rate and
 * timeout. It offers open and close, status checks, and reading or deleting messages in "SM"
 * storage. Each send method builds outgoing PDUs with SmartMessageFactory, sends them one by one
 * through the shared port field, and returns how many PDUs were built.
 */
using System.Linq;

namespace ATCommand
{
    public class CommandMessage
    {
        public bool IsOpen//mo port
        { 
            get { return port.IsOpen(); } 
        }
        public bool IsConnected//ket noi thanh cong
        {
            get { return port.IsConnected(); }
        }
        /// <summary>
        /// Closes only when the port is open, so a call on a closed port does nothing.
        /// </summary>
        public void CLosePort()
        {
            if (port.IsOpen())
                port.Close();
        }
        public void OpenPort()
        {
            // Opens only when not already open, so repeated calls do nothing extra.
            if(!port.IsOpen())
                port.Open();
        }
        public void RecieveMessage()
        {
            // Reads messages of every status from "SM" storage.
            port.ReadMessages(GsmComm.GsmCommunication.PhoneMessageStatus.All, "SM");
        }
        public void DeleteMessage()
        {
            // Deletes the messages of every status from the "SM" storage.
            port.DeleteMessages(GsmComm.GsmCommunication.DeleteScope.All, "SM");
        }
        /// <summary>
        /// Set by the constructor and used by every other member.
        /// </summary>
        public GsmComm.GsmCommunication.GsmCommMain port = null;

        /// <summary>
        /// Only creates the connection object; OpenPort opens it.
        /// </summary>
        public CommandMessage(string portName, int bautRate = 19200, int timeOut = 300 )
        {
            port = new GsmComm.GsmCommunication.GsmCommMain(portName, bautRate, timeOut);
            
        }
        public int SendMessageText(string messageText, string destinationNumber)
        {
            // A long text can become several concatenated PDUs, so the returned count can be above
            // one.
            GsmComm.PduConverter.OutgoingSmsPdu[] pdus
                 = GsmComm.PduConverter.SmartMessaging.SmartMessageFactory.CreateConcatTextMessage(messageText,destinationNumber);

            if (pdus != null)
            {
                foreach (GsmComm.PduConverter.OutgoingSmsPdu pdu in pdus)
                    port.SendMessage(pdu);
            }
            return pdus.Length;
        }
        public int SendMessageText(string messageText, bool unicode, string destinationNumber)
        {
            // Same as the overload above, but passes the unicode flag to the factory.
            GsmComm.PduConverter.OutgoingSmsPdu[] pdus
                 = GsmComm.PduConverter.SmartMessaging.SmartMessageFactory.CreateConcatTextMessage(messageText, unicode, destinationNumber);

            if (pdus != null)
            {
                foreach (GsmComm.PduConverter.OutgoingSmsPdu pdu in pdus)
                    port.SendMessage(pdu);
            }
            return pdus.Length;
        }
        // lay so tin nhan da gửi
        public int SendLogoMessage(byte[] logo, string destinationNumber)
        {
            // Builds an operator logo message from the raw logo bytes.
            GsmComm.PduConverter.OutgoingSmsPdu[] pdus
                = GsmComm.PduConverter.SmartMessaging.SmartMessageFactory.CreateOperatorLogoMessage(logo, destinationNumber);
            if (pdus != null)
            {
                foreach (GsmComm.PduConverter.OutgoingSmsPdu pdu in pdus)
                    port.SendMessage(pdu);
            }
            return pdus.Length;
        }
       
    }
}
