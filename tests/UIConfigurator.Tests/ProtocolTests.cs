/*
 * Checks the request frames the Cpt classes build, how CptResponse judges a reply, and how an
 * unanswered request is retried and counted. The first two tests work on bytes alone. The third
 * runs through a detected Form1 and the shared TxQueue. Frame appends the Modbus CRC low byte
 * first, the same order the requests use.
 */
using System.Linq;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using Xunit;

namespace UIConfigurator.Tests
{
    /// <summary>
    /// The serial frames, reply parsing and the retry rule.
    /// </summary>
    public class ProtocolTests
    {
        /// <summary>
        /// Three retries with 100 ms delays, used by the frame and reply tests only; the retry test
        /// takes the form's own CptParmsRequest.
        /// </summary>
        private static readonly CptParms Parms = new CptParms { TxFailDelay = 100, RxFailDelay = 100, TxRetryLimit = 3, RxRetryLimit = 3 };

        [Fact]
        public void FramesCarryTheirFieldsLittleEndianWithTheModbusCrcLast()
        {
            Assert.Equal(0x0A84, Utils.ModbusCrc(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 }, 6));

            var read = new CptRequestRead(Parms, 1, 3, 22);
            read.Serialise();
            ushort crc = Utils.ModbusCrc(new byte[] { 1, 3 }, 2);
            // A plain read carries only node and block before its CRC; the count 22 does not
            // appear in the frame.
            Assert.Equal(new byte[] { 1, 3, (byte)crc, (byte)(crc >> 8) }, read.TxData);

            var write = new CptRequestWriteBoot(Parms, 32, 103, 0x2040, new byte[] { 9, 8, 7 }, 2);
            write.Serialise();
            // 0x2040 is sent low byte first, then come two zero bytes, then only 2 of the 3 data
            // bytes; with the CRC that makes 10 bytes.
            Assert.Equal(new byte[] { 32, 103, 0x40, 0x20, 0, 0, 9, 8 }, write.TxData.Take(8));
            Assert.Equal(10, write.TxData.Count);

            var bootRead = new CptRequestReadBoot(Parms, 128, 105, 0x2000, 64);
            bootRead.Serialise();
            Assert.Equal(8, bootRead.TxData.Count);
            // The reply expected for a request of 64 values holds 68.
            Assert.Equal(68, bootRead.RxValueCountExpected);
        }

        [Fact]
        public void RepliesParseOnlyWhenWholeAndCheckedAndForTheRequest()
        {
            var request = new CptRequestRead(Parms, 2, 7, 2);
            byte[] good = Frame(2, 7, 0x34, 0x12);

            var reply = new CptResponse(request, good, good.Length);
            Assert.True(reply.IsOk());
            Assert.Equal(new byte[] { 0x34, 0x12 }, reply.Values);

            // A short length, a flipped data bit and a reply from node 3 all set CrcFail alike.
            Assert.True(new CptResponse(request, good, good.Length - 1).CrcFail);
            byte[] bad = (byte[])good.Clone();
            bad[2] ^= 1;
            Assert.True(new CptResponse(request, bad, bad.Length).CrcFail);
            byte[] otherNode = Frame(3, 7, 0x34, 0x12);
            Assert.True(new CptResponse(request, otherNode, otherNode.Length).CrcFail);

            // Function 7 with its top bit set, plus code 1, passes the CRC but is refused, with
            // Exception holding 1.
            byte[] exception = Frame(2, 7 | 0x80, 1);
            var refused = new CptResponse(request, exception, exception.Length);
            Assert.False(refused.CrcFail);
            Assert.Equal(1, refused.Exception);
            Assert.False(refused.IsOk());
        }

        [Fact]
        public void AnUnansweredRequestIsRetriedToItsLimitAndCountedOnce()
        {
            using (new Backplane("0:DI"))
            using (Form1 form = Backplane.Detected())
            {
                form.RxHandler.ClearRetries();
                // Node 5 has no module, so its read goes unanswered; a read to node 0 is queued
                // behind it.
                TxQueue.Instance().AddLast(new CptRequestRead(form.ModuleComponents.CptParmsRequest, 5, (byte)BlockId.Data, 6));
                TxQueue.Instance().AddLast(new CptRequestRead(form.ModuleComponents.CptParmsRequest, 0, (byte)BlockId.Data, 6));
                Ui.Pump(() => form.RxHandler.CommsErrors.ContainsKey(5) && form.RxHandler.CommsErrors[5].RetryFail == 1);
                CommsError error = form.RxHandler.CommsErrors[5];
                Assert.Equal(new[] { 1, 1, 1 }, new[] { error.Retry1, error.Retry2, error.RetryFail });
                // A further 500 ms shows the counts stay at one each and that the queue never
                // locked up.
                Ui.Pump(500);
                Assert.Equal(new[] { 1, 1, 1 }, form.RxHandler.GetAllModulesRetries());
                Assert.Equal(0, TxQueue.LockupCount);
            }
        }

        private static byte[] Frame(params byte[] bytes)
        {
            ushort crc = Utils.ModbusCrc(bytes, (ushort)bytes.Length);
            return bytes.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }
    }
}
