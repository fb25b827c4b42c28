/*
 * Plays an M4100 instrument on a loopback socket: the constructor connects the network channel to
 * it, and Exchange runs one message while a task reads the request and answers with a frame built
 * by Reply; the tests then check the request bytes and how Execute treats good and bad replies.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Xunit;

namespace SFRA.Tests.DtaInstrument
{
    /// <summary>
    /// An M4100 message over the program's TCP channel to an instrument played by a listener on
    /// this machine's loopback address.
    /// </summary>
    public class M4ProtocolTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which is read back from LocalEndpoint below.
        /// </summary>
        private readonly TcpListener m_oListener = new TcpListener(IPAddress.Loopback, 0);
        private readonly MChannelNetwork m_oChannel;
        private Socket m_oInstrumentSide;

        public M4ProtocolTests()
        {
            m_oListener.Start();
            m_oChannel = new MChannelNetwork(IPAddress.Loopback, ((IPEndPoint)m_oListener.LocalEndpoint).Port, 512, 0, 2000);
            var oInstrument = new M4100Instrument();
            oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M4100);
            oInstrument.Channel = m_oChannel;
            // Accepting starts before Open and is awaited after it, so m_oInstrumentSide is the
            // socket the channel has just connected.
            Task<Socket> oAccept = m_oListener.AcceptSocketAsync();
            m_oChannel.Open();
            m_oInstrumentSide = oAccept.Result;
        }

        public void Dispose()
        {
            m_oChannel.Close();
            m_oInstrumentSide.Close();
            m_oListener.Stop();
        }

        /// <summary>
        /// A reply frame: 00 00, the negated command, the length, the ACK/NAK byte and data, then
        /// the byte sum of all that (low byte first).
        /// </summary>
        private static byte[] Reply(ushort usCommand, byte bAckNak, byte[] abData, int iChecksumError = 0)
        {
            var oFrame = new MemoryStream();
            var oWriter = new BinaryWriter(oFrame);
            oWriter.Write((ushort)0);
            // The command is negated modulo 65536, so command 1 is answered as 0xFFFF.
            oWriter.Write((ushort)(-usCommand));
            // The length counts the ACK/NAK byte and the data: 1 + 2 = 3 for a two-byte value.
            oWriter.Write((ushort)(1 + abData.Length));
            oWriter.Write(bAckNak);
            oWriter.Write(abData);
            // The sum covers every byte written so far, with the leading zeros adding nothing;
            // iChecksumError offsets it, and BinaryWriter stores the ushort low byte first.
            oWriter.Write((ushort)(oFrame.ToArray().Sum(b => b) + iChecksumError));
            return oFrame.ToArray();
        }

        private byte[] Exchange(ProtocolBase oMessage, Func<ushort, byte[]> fReply, out Exception oError)
        {
            var abRequest = new byte[64];
            oError = null;
            Task oInstrument = Task.Run(() =>
            {
                // One Receive is taken as the whole request, and the buffer is then cut to the
                // bytes read, which Exchange returns.
                int iRead = m_oInstrumentSide.Receive(abRequest);
                Array.Resize(ref abRequest, iRead);
                // Bytes 2 and 3 of the request hold its command, which the reply answers.
                m_oInstrumentSide.Send(fReply(BitConverter.ToUInt16(abRequest, 2)));
            });
            try
            {
                oMessage.Execute(m_oChannel);
            }
            catch (Exception e)
            {
                // Execute's exception is kept for the test to inspect, and the instrument task is
                // still awaited.
                oError = e;
            }
            oInstrument.Wait();
            return abRequest;
        }

        [Fact]
        public void ARequestIsFramedWithItsChecksumAndTheAckedReplyIsRead()
        {
            var oRead = new ReadShort(1, 2, 3);
            byte[] abRequest = Exchange(oRead, usCmd => Reply(usCmd, 0x06, new byte[] { 0x34, 0x12 }), out Exception oError);

            Assert.Null(oError);
            // The data bytes 34 12, read low byte first, give 0x1234.
            Assert.Equal(0x1234, oRead.iValue);
            // 00 00, the command, the payload length 6 and slot, subslot, location, then the sum.
            Assert.Equal(new byte[] { 0, 0 }, abRequest.Take(2));
            Assert.Equal(new byte[] { 6, 0, 1, 0, 2, 0, 3, 0 }, abRequest.Skip(4).Take(8));
            // The checksum covers bytes 2 to 11, from the command through the location, and is
            // stored at bytes 12 and 13.
            Assert.Equal(abRequest.Skip(2).Take(10).Sum(b => b), BitConverter.ToUInt16(abRequest, 12));
        }

        [Fact]
        public void ABadChecksumANakAndAnotherCommandAreRefused()
        {
            Exchange(new ReadShort(1, 2, 3), usCmd => Reply(usCmd, 0x06, new byte[] { 0x34, 0x12 }, 1), out Exception oChecksum);
            Assert.IsType<ProtocolException>(oChecksum);

            // NAK error 4 (low byte) is "test running"; the high byte is extra data.
            Exchange(new ReadShort(1, 2, 3), usCmd => Reply(usCmd, 0x15, new byte[] { 0x04, 0x00 }), out Exception oNak);
            Assert.Equal(EM4kMsg.Nak_Test_Running, Assert.IsType<NakException>(oNak).Msg);

            // The reply carries the negation of the next command number, so it answers a different
            // request.
            Exchange(new ReadShort(1, 2, 3), usCmd => Reply((ushort)(usCmd + 1), 0x06, new byte[] { 0x34, 0x12 }), out Exception oOther);
            Assert.IsType<ProtocolException>(oOther);
        }
    }
}
