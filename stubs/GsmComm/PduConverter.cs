// Stand-in for the GsmComm library's PduConverter part (not served by NuGet): an outgoing PDU is
// the destination number and the text or bytes of one part; SmartMessageFactory splits a long
// message into the parts an SMS needs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GsmComm.PduConverter
{
    public class OutgoingSmsPdu
    {
        public OutgoingSmsPdu(string destinationAddress, int partNumber, int totalParts, string text, byte[] data)
        {
            DestinationAddress = destinationAddress;
            PartNumber = partNumber;
            TotalParts = totalParts;
            Text = text;
            Data = data;
        }

        public string DestinationAddress { get; private set; }
        public int PartNumber { get; private set; }
        public int TotalParts { get; private set; }
        public string Text { get; private set; }
        public byte[] Data { get; private set; }
    }
}

namespace GsmComm.PduConverter.SmartMessaging
{
    public static class SmartMessageFactory
    {
        // One message, then one part of a concatenated message (its header takes the rest).
        private const int Gsm7Single = 160, Gsm7Part = 153;
        private const int UnicodeSingle = 70, UnicodePart = 67;
        private const int DataSingle = 140, DataPart = 134;

        public static OutgoingSmsPdu[] CreateConcatTextMessage(string userDataText, string destinationAddress)
        {
            return CreateConcatTextMessage(userDataText, false, destinationAddress);
        }

        public static OutgoingSmsPdu[] CreateConcatTextMessage(string userDataText, bool unicode, string destinationAddress)
        {
            string text = userDataText ?? string.Empty;
            var parts = Split(text.Length, unicode ? UnicodeSingle : Gsm7Single, unicode ? UnicodePart : Gsm7Part);
            return parts.Select((p, i) => new OutgoingSmsPdu(destinationAddress, i + 1, parts.Count, text.Substring(p.Item1, p.Item2), null)).ToArray();
        }

        public static OutgoingSmsPdu[] CreateOperatorLogoMessage(byte[] logo, string destinationAddress)
        {
            if (logo == null) throw new ArgumentNullException("logo");
            var parts = Split(logo.Length, DataSingle, DataPart);
            return parts.Select((p, i) => new OutgoingSmsPdu(destinationAddress, i + 1, parts.Count, null, logo.Skip(p.Item1).Take(p.Item2).ToArray())).ToArray();
        }

        // (start, length) of each part: one part up to single, else parts of partSize.
        private static List<Tuple<int, int>> Split(int length, int single, int partSize)
        {
            var parts = new List<Tuple<int, int>>();
            if (length <= single)
            {
                parts.Add(Tuple.Create(0, length));
                return parts;
            }
            for (int start = 0; start < length; start += partSize)
                parts.Add(Tuple.Create(start, Math.Min(partSize, length - start)));
            return parts;
        }
    }
}
