/*
 * Runs Protocol1 and Protocol2 without any UI. Received bytes are fed in one at a time, and every
 * frame a protocol sends is captured as a line of lowercase hex. Each test checks the exact frames
 * in order, plus the log text or the events raised.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace WiFiModuleProtocolTester.Tests
{
    public class CodecTests
    {
        [Fact]
        public void Protocol1AnswersDeviceInfoAndControl()
        {
            var sent = new List<string>();
            var log = "";
            var p = new Protocol1 { OnSend = b => sent.Add(string.Join(" ", b.Select(x => x.ToString("x2")))), OnLog = s => log += s };
            p.Start();
            // Sets the data Protocol1 returns in its device-information reply. The model "AB"
            // appears as 41 42, and the bytes 1 2 3 4 close the first expected frame.
            p.SetRequestDeviceInfoParam("AB", "", 3, new byte[] { 5 }, new byte[] { 1, 2, 3, 4 }, "", "");
            foreach (var b in Line.Hex("fa 02 00 00 fa 07 12 03 01 07 00 00 00")) p.RecvByte(b);
            // 300 is 0x012C, so it is sent little-endian as 2c 01 00 00 after the property ID 07
            // in the last frame.
            p.SyncProperty(7, 300, "");
            Assert.Equal(new[]
            {
                "fa 15 1e 00 41 42 00 00 00 00 00 00 00 00 00 00 03 01 05 01 02 03 04",
                "fa 09 b3 03 01 00 01 07 00 00 00",
                "fa 02 bc 02",
                "fa 07 44 04 07 2c 01 00 00",
            }, sent);
            Assert.Contains("【操作】属性ID:1，属性值7", log);
        }

        [Fact]
        public void Protocol2BuildsFramesAndAnswersQuery()
        {
            var sent = new List<string>();
            var events = new List<ProtocolEvent>();
            var p = new Protocol2 { OnSend = b => sent.Add(string.Join(" ", b.Select(x => x.ToString("x2")))), OnLog = s => { }, OnEvent = (e, o) => events.Add(e) };
            p.Start();
            Assert.Equal(Line.Hex("fb 00 05 09 05 00 01 00 01 05 15"), p.GetPostStatusData(new[] { new DeviceProperty(1, 5, 1) }, 9));
            // The frames received here produce the first two replies, in order: the query answer
            // and then the control acknowledgement.
            foreach (var b in Line.Hex("fb 00 00 01 84 80")) p.RecvByte(b);
            // A one-byte value above 127 is read unsigned and reported back in one byte.
            foreach (var b in Line.Hex("fb 00 05 02 07 00 01 00 01 c8 d3")) p.RecvByte(b);
            Assert.Equal(new[] { "fb 00 00 64 04 63", "fb 00 01 01 00 04 01", "fb 00 05 65 05 00 01 00 01 c8 34" }, sent);
            // One event is raised for each received frame, in arrival order.
            Assert.Equal(new[] { ProtocolEvent.Query, ProtocolEvent.Control }, events.ToArray());
        }
    }
}
