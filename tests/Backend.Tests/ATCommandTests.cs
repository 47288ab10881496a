/*
 * Drives a CommandMessage on COM1 through its whole life: opening, sending plain text, Unicode
 * text and a logo, reading and deleting stored messages, and closing. The modem's port exposes a
 * Sent list of PDUs and a Stored list of messages, which the tests fill and inspect to see what
 * each call did. A theory checks part counts at the single-message and concatenated-part limits.
 */
using System.Linq;
using ATCommand;
using GsmComm.GsmCommunication;
using Xunit;

namespace Backend.Tests
{
    public class ATCommandTests
    {
        [Fact]
        public void SendsReadsAndDeletesMessagesThroughTheModem()
        {
            var modem = new CommandMessage("COM1");
            Assert.False(modem.IsOpen);
            modem.OpenPort();
            // A second open must not fail or close the port.
            modem.OpenPort();
            Assert.True(modem.IsOpen);
            Assert.True(modem.IsConnected);

            Assert.Equal(1, modem.SendMessageText(new string('a', 10), "09121234567"));
            // 400 seven-bit characters exceed 160, so they go as concatenated parts of at most
            // 153: 153 + 153 + 94 gives 3.
            Assert.Equal(3, modem.SendMessageText(new string('a', 400), "09121234567"));
            Assert.Equal(2, modem.SendMessageText(new string('س', 100), true, "09121234567"));
            Assert.Equal(2, modem.SendLogoMessage(new byte[200], "09121234567"));
            // The four sends give 1 + 3 + 2 + 2 = 8 PDUs.
            Assert.Equal(8, modem.port.Sent.Count);
            Assert.All(modem.port.Sent, pdu => Assert.Equal("09121234567", pdu.DestinationAddress));
            // PDUs 2 to 4 hold the long text; joined in order they must rebuild it exactly.
            Assert.Equal(new string('a', 400), string.Concat(modem.port.Sent.Skip(1).Take(3).Select(p => p.Text)));

            modem.port.Stored.Add(new DecodedShortMessage(1, "SM", PhoneMessageStatus.ReceivedUnread, "salam"));
            modem.port.Stored.Add(new DecodedShortMessage(2, "ME", PhoneMessageStatus.ReceivedRead, "kept"));
            modem.RecieveMessage();
            // After reading and deleting, only the read message in ME storage is expected to
            // remain.
            modem.DeleteMessage();
            Assert.Equal("kept", Assert.Single(modem.port.Stored).Text);

            modem.CLosePort();
            // A second close must not fail.
            modem.CLosePort();
            Assert.False(modem.IsOpen);
        }

        /// <summary>
        /// One message holds 160 seven-bit or 70 Unicode characters; past that each part holds 153
        /// or 67, so 306 = 2 × 153 and 134 = 2 × 67 are the longest texts that fit in two parts.
        /// </summary>
        [Theory]
        [InlineData(160, false, 1)]
        [InlineData(161, false, 2)]
        [InlineData(306, false, 2)]
        [InlineData(307, false, 3)]
        [InlineData(70, true, 1)]
        [InlineData(71, true, 2)]
        [InlineData(134, true, 2)]
        [InlineData(135, true, 3)]
        public void LongTextIsSplitAtTheSmsLimits(int length, bool unicode, int parts)
        {
            var modem = new CommandMessage("COM1");
            modem.OpenPort();
            Assert.Equal(parts, modem.SendMessageText(new string('a', length), unicode, "0912"));
        }
    }
}
