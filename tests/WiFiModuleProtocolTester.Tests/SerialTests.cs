/*
 * Each test opens a Line, which gives a window of its own a pseudo-terminal, and then plays the
 * WiFi module. It writes raw bytes or checksummed frames, reads the window's replies with Expect,
 * and checks log text, control state or the message box that a click raises. Next with a short
 * timeout is how a test asserts that nothing more was sent. Every test disposes its Line, which
 * closes the window and both ends of the pair.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// These tests share the App fixture with ParserTests and run one at a time with them.
    /// </summary>
    [Collection("App")]
    public class SerialTests
    {
        readonly App app;

        public SerialTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void PortOpensAndCloses()
        {
            using (var line = new Line(app))
            {
                // The constructor has already opened the port, and this log line confirms it; the
                // second click then closes it again.
                line.WaitLog("【串口打开】等待上电...");
                line.Click("btnOpenCom_Click");
                line.WaitLog("【串口关闭】");
                Assert.Equal("打开串口", line.Ui(() => line.Get<Button>("btnOpenCom").Text));
            }
        }

        [Fact]
        public void BadPortOrBaudrateShowsItsError()
        {
            using (var line = new Line(app, open: false))
            {
                string formatError = "";
                // The expected text comes from a real int.Parse failure, so the check holds
                // whatever language the runtime's messages use.
                try { int.Parse("abc"); } catch (FormatException e) { formatError = e.Message; }
                line.Ui(() => line.Get<ComboBox>("cmbBaudrate").Text = "abc");
                Assert.Equal(formatError, app.MessageOf(app.Modal(() => App.Click(line.Form, "btnOpenCom_Click"))));
                line.Ui(() => line.Get<ComboBox>("cmbBaudrate").Text = "9600");
                line.Ui(() =>
                {
                    line.Get<ComboBox>("cmbCom").Items.Add("/dev/ttyUSB-none");
                    line.Get<ComboBox>("cmbCom").Text = "/dev/ttyUSB-none";
                });
                // The message for a missing device comes from the serial library, so only its
                // presence is checked, and the button keeps its open label.
                Assert.NotEmpty(app.MessageOf(app.Modal(() => App.Click(line.Form, "btnOpenCom_Click"))));
                Assert.Equal("打开串口", line.Ui(() => line.Get<Button>("btnOpenCom").Text));
            }
        }

        [Fact]
        public void PowerOnReportsDeviceInfo()
        {
            using (var line = new Line(app))
            {
                line.Ui(() =>
                {
                    line.Get<CheckBox>("chkAutoReportModelInfo").Checked = true;
                    line.Get<TextBox>("txtWechatType").Text = "W1";
                });
                line.Send("fa 02 00 00");
                // The reply of type 02 carries the model and pin as length-prefixed text (04
                // "M100", 04 "PIN9") and then the version bytes 1 2 3 4. The reply of type 40
                // carries 02 and then the typed W1 as 02 "W1".
                Assert.Equal(Line.Hex("01 04 4d 31 30 30 04 50 49 4e 39 01 02 03 04"), line.Expect(0x02));
                Assert.Equal(Line.Hex("02 02 57 31"), line.Expect(0x40));
                line.WaitLog("【上电】");
                // A second mark within five seconds is not handled again.
                line.Send("fa 02 00 00");
                Assert.Null(line.Next(500));
            }
        }

        [Fact]
        public void PowerOnWithoutAutoReportShowsHint()
        {
            using (var line = new Line(app))
            {
                line.Ui(() => line.Get<CheckBox>("chkAutoReportModelInfo").Checked = false);
                line.Send("fa 02 00 00");
                line.WaitLog("【上电】");
                // With auto-report off, the window sends nothing and only changes the hint label.
                Assert.Null(line.Next(500));
                Assert.Equal("收到“上电标示”,上报设备信息", line.Ui(() => line.Get<Label>("lblReportModelInfo").Text));
            }
        }

        [Fact]
        public void ModuleInformationIsLogged()
        {
            using (var line = new Line(app))
            {
                // A frame too short for its header is dropped, and the next one is read.
                line.Send("aa 01 ff aa 16 fe 00 01 03 41 42 43 03 06 a0 b1 c2 d3 e4 f5 04 02 01 0a 05 01 58");
                line.WaitLog("【模块信息】\r\n型号:X\r\n固件版本:1.10\r\nMAC:A0:B1:C2:D3:E4:F5\r\nID:ABC");
            }
        }

        [Fact]
        public void IncomingFramesAreLoggedAndAcked()
        {
            using (var line = new Line(app))
            {
                line.Ui(() => line.Get<CheckBox>("chkShowHeartbeat").Checked = true);
                line.SendFrame(0x01);
                line.WaitLog("【通信测试】OK");
                line.SendFrame(0x03, 0x25, 0x02);
                line.WaitLog("【心跳】在线:1 信号:2 配网:2 连接状态:2");
                line.SendFrame(0x0b, 8, 0x38, 0x6d, 0x43, 0x80, 0, 1, 1, 8, 0, 0);
                line.WaitLog("【网络时间】2000-01-01 08:00:00");
                line.SendFrame(0x10, 1);
                line.WaitLog("【模组自检】Success");
                // The scan result lists length-prefixed names, 02 "AB" and 01 "C", and each is
                // logged on its own line after 26 spaces.
                line.SendFrame(0x06, 2, 0x41, 0x42, 1, 0x43);
                line.WaitLog("【搜索结果】\r\n" + new string(' ', 26) + "AB\r\n" + new string(' ', 26) + "C");
                line.SendFrame(0x21, 1);
                line.WaitLog("【云菜谱控制】1");
                // Cloud recipe control is acknowledged with an empty frame of type 00.
                Assert.Empty(line.Expect(0x00));
                // The first four payload bytes carry recipe ID 7. The frame ends with the entry 00
                // 01 00 02 09, a one-byte value that sets property 2 to 9.
                line.SendFrame(0x20, 0, 0, 0, 7, 1, 0, 0, 0, 60, 0, 1, 0x00, 0x01, 0x00, 0x02, 9);
                line.WaitLog("【云菜谱下发】菜谱ID:7 步骤数:1");
                line.WaitLog("属性ID：2 值:9");
                Assert.Empty(line.Expect(0x00));
                // Test, heartbeat, time, self-check and scan are not in the ack list.
                Assert.Null(line.Next(300));
            }
        }

        [Fact]
        public void HeartbeatIsLoggedOnlyWhenShown()
        {
            using (var line = new Line(app))
            {
                line.Ui(() => line.Get<CheckBox>("chkShowHeartbeat").Checked = false);
                line.SendFrame(0x03, 0x25, 0x02);
                // The test frame follows the heartbeat, so once its log line appears the heartbeat
                // has been read as well, and the absence checks below carry weight.
                line.SendFrame(0x01);
                line.WaitLog("【通信测试】OK");
                Assert.DoesNotContain("【心跳】", line.Log);
                Assert.DoesNotContain("recv:fc 00 02 03", line.Log);
            }
        }

        [Fact]
        public void BadChecksumIsLoggedAndNotAcked()
        {
            using (var line = new Line(app))
            {
                // The checksum of fc 00 00 04 is FC+04 = 0x100, which is 00 as a byte, so the
                // trailing 01 fails. The query of type 04 is then neither answered nor logged.
                line.Send("fc 00 00 04 01");
                line.WaitLog("【校验错误】");
                Assert.Null(line.Next(300));
                Assert.DoesNotContain("【查询】", line.Log);
            }
        }

        [Fact]
        public void QueryReportsAllProperties()
        {
            using (var line = new Line(app))
            {
                line.Ui(() => line.Get<CheckBox>("chkAutoReportAllProperties").Checked = true);
                line.SendFrame(0x04);
                Assert.Empty(line.Expect(0x00));
                // Each entry is two bytes ending in the value's length, two ID bytes and then the
                // value. The six entries come to 33 bytes, the length that CommandsSendTheirFrames
                // checks.
                Assert.Equal(Line.Hex(
                    "00 02 00 01 00 14 " +          // 1 range 20 (0..300: 2 bytes)
                    "00 01 00 02 01 " +             // 2 enum 1
                    "00 01 00 03 00 " +             // 3 switch 0
                    "00 01 00 04 00 " +             // 4 bits 0
                    "20 03 00 05 61 62 63 " +       // 5 string "abc"
                    "00 01 00 06 5a"),              // 6 byte groups 0x5a
                    line.Expect(0x05));
            }
        }

        [Fact]
        public void QueryWithoutAutoReportShowsHint()
        {
            using (var line = new Line(app))
            {
                line.Ui(() => line.Get<CheckBox>("chkAutoReportAllProperties").Checked = false);
                line.SendFrame(0x04);
                Assert.Empty(line.Expect(0x00));
                // Only the ack comes, because the properties are not reported while auto-report is
                // off.
                Assert.Null(line.Next(300));
                Assert.Equal("收到“查询命令”,上报所有状态", line.Ui(() => line.Get<Label>("lblReportAllProperties").Text));
            }
        }

        PropertyRangeCtrl Range(Line line, int id, int from = 0)
        {
            // Byte-group property 6 has one range control per group, told apart by the group's
            // first bit, so Range(line, 6, 4) is bits 4 to 7. A control with no BytesGroup matches
            // any from.
            return line.Ui(() => line.Get<Panel>("pProperties").Controls.OfType<PropertyRangeCtrl>().First(c => c.ID == id && (c.BytesGroup == null || c.BytesGroup.From == from)));
        }

        [Fact]
        public void ControlSetsPropertiesAndReplies()
        {
            using (var line = new Line(app))
            {
                // With chkPropertyNeedNotChange off, the window applies each value and answers
                // success.
                line.Ui(() => line.Get<CheckBox>("chkPropertyNeedNotChange").Checked = false);
                // Range 1 to 100, bits 4 to 101b, byte groups 6 to 0x37, string 5 to "xy".
                line.SendFrame(0x07, 0x00, 0x02, 0x00, 0x01, 0x00, 0x64,
                    0x00, 0x01, 0x00, 0x04, 0x05,
                    0x00, 0x01, 0x00, 0x06, 0x37,
                    0x20, 0x02, 0x00, 0x05, 0x78, 0x79);
                // There is one type-07 reply per property, in the order sent, each made of 00, the
                // ID and 01.
                Assert.Equal(Line.Hex("00 01 01"), line.Expect(0x07));
                Assert.Equal(Line.Hex("00 04 01"), line.Expect(0x07));
                Assert.Equal(Line.Hex("00 06 01"), line.Expect(0x07));
                Assert.Equal(Line.Hex("00 05 01"), line.Expect(0x07));
                Assert.Null(line.Next(300));
                line.Ui(() =>
                {
                    var range = Range(line, 1);
                    Assert.Equal(100, range.Value);
                    Assert.Equal(System.Drawing.Color.Green, range.BackColor);
                    // 0x37 splits into 7 for bits 0 to 3 and 3 for bits 4 to 7.
                    Assert.Equal(7, Range(line, 6, 0).Value);
                    Assert.Equal(3, Range(line, 6, 4).Value);
                    var bits = line.Get<Panel>("pProperties").Controls.OfType<PropertyEnumCtrl>().Where(c => c.ID == 4).ToList();
                    // 0x05 is 101 in binary, so the first and third of the eight ID-4 controls
                    // read 1.
                    Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 0 }, bits.Select(c => (int)c.Value));
                    Assert.Equal("xy", line.Get<Panel>("pProperties").Controls.OfType<PropertyStringCtrl>().Single().Value);
                    // A property the control did not name loses its highlight.
                    Assert.NotEqual(System.Drawing.Color.Green, line.Get<Panel>("pProperties").Controls.OfType<PropertyEnumCtrl>().First(c => c.ID == 2).BackColor);
                });
            }
        }

        [Fact]
        public void ControlRepliesFailureWhenStateIsKeptUnchanged()
        {
            using (var line = new Line(app))
            {
                line.Ui(() => line.Get<CheckBox>("chkPropertyNeedNotChange").Checked = true);
                line.SendFrame(0x07, 0x00, 0x01, 0x00, 0x02, 0x02);
                // The reply ends in 00 here, while the applied case in
                // ControlSetsPropertiesAndReplies ends in 01.
                Assert.Equal(Line.Hex("00 02 00"), line.Expect(0x07));
            }
        }

        [Fact]
        public void DeviceSelfcheckSendsTickedFaults()
        {
            using (var line = new Line(app))
            {
                // Fault boxes are labelled with the ID, a full-width colon and the description.
                // Ticking fault 3 makes the self-check reply of type 0e carry just 3, after the
                // ack.
                line.Ui(() => line.Get<Panel>("pFaults").Controls.Cast<CheckBox>().First(c => c.Text == "3：过热").Checked = true);
                line.SendFrame(0x0d, 0x00);
                Assert.Empty(line.Expect(0x00));
                Assert.Equal(new byte[] { 3 }, line.Expect(0x0e));
                line.WaitLog("【设备自检】");
            }
        }

        /// <summary>
        /// This is the reflected CRC-32: start at all ones, shift right with polynomial 0xEDB88320
        /// for each bit, and invert at the end. For the ASCII text 123456789 it gives 0xCBF43926.
        /// </summary>
        static uint Crc32(byte[] data)
        {
            uint crc = 0xffffffff;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        /// <summary>
        /// Most significant byte first, so BigEndian(700, 4) gives 00 00 02 BC.
        /// </summary>
        static byte[] BigEndian(long n, int bytes)
        {
            return Enumerable.Range(0, bytes).Select(i => (byte)(n >> (8 * (bytes - 1 - i)))).ToArray();
        }

        /// <summary>
        /// Plays the module's side of an upgrade of image as version 1.0.0.2, announcing md5 and
        /// crc, until the image has been read.
        /// </summary>
        static void Upgrade(Line line, byte[] image, byte[] md5, uint crc)
        {
            line.SendFrame(0x0a, 1, 1, 0, 0, 2);
            Assert.Equal(new byte[] { 2 }, line.Expect(0x0a));
            line.SendFrame(0x0a, new byte[] { 2, 1, 0, 0, 2 }.Concat(BigEndian(image.Length, 4)).Concat(md5).Concat(BigEndian(crc, 4)).ToArray());
            // The window then asks for the image in blocks of at most 512 bytes: 03, a four-byte
            // offset and a two-byte length. The test echoes each request with the data. For 700
            // bytes that is offset 0 with length 512, then offset 512 with length 188 (00 bc).
            for (int offset = 0; offset < image.Length; offset += 512)
            {
                int len = Math.Min(512, image.Length - offset);
                var request = new byte[] { 3 }.Concat(BigEndian(offset, 4)).Concat(BigEndian(len, 2)).ToArray();
                Assert.Equal(request, line.Expect(0x0a));
                line.SendFrame(0x0a, request.Concat(image.Skip(offset).Take(len)).ToArray());
            }
        }

        [Fact]
        public void FirmwareUpgradeReadsAndChecksTheImage()
        {
            var image = Enumerable.Range(0, 700).Select(i => (byte)(i * 7)).ToArray();
            using (var line = new Line(app))
            {
                Upgrade(line, image, MD5.Create().ComputeHash(image), Crc32(image));
                // After the last block, the window sends 04 with the version when both sums match.
                Assert.Equal(new byte[] { 4, 1, 0, 0, 2 }, line.Expect(0x0a));
                line.WaitLog("【固件升级完成】version:1.0.0.2");
            }
        }

        [Theory]
        [InlineData(true, "【固件升级失败】MD5校验错误")]
        [InlineData(false, "【固件升级失败】CRC32校验错误")]
        public void FirmwareUpgradeWithWrongSumFails(bool wrongMd5, string log)
        {
            var image = Encoding.ASCII.GetBytes("123456789");
            using (var line = new Line(app))
            {
                // 0xCBF43926 is the true CRC32 of 123456789. The MD5 case therefore pairs the
                // right CRC with the hash of one zero byte, and the CRC case pairs the right MD5
                // with a CRC off by one.
                Upgrade(line, image, MD5.Create().ComputeHash(wrongMd5 ? new byte[1] : image), wrongMd5 ? 0xCBF43926 : 0xCBF43927);
                line.WaitLog(log);
                // A failed check ends the exchange without the 04 frame.
                Assert.Null(line.Next(300));
            }
        }

        [Fact]
        public void CommandsSendTheirFrames()
        {
            using (var line = new Line(app))
            {
                line.Ui(() =>
                {
                    line.Get<CheckBox>("chkShowHeartbeat").Checked = true;
                    line.Get<Panel>("pFaults").Controls.Cast<CheckBox>().First(c => c.Text == "1：缺水").Checked = true;
                    // Selecting the enum control for property 2 makes btnSyncProperties send only
                    // that entry.
                    line.Get<Panel>("pProperties").Controls.OfType<PropertyEnumCtrl>().First(c => c.ID == 2).Select();
                    line.Get<TextBox>("txtScan").Text = "AB";
                    line.Get<ComboBox>("cmbActsStatus").SelectedIndex = 3;
                    line.Get<TextBox>("txtActsStep").Text = "2";
                    line.Get<TextBox>("txtActsID").Text = "7";
                    line.Get<TextBox>("txtActsLeft").Text = "60";
                });
                line.Click("btnSetDeviceInfo_Click");
                Assert.Equal(0x01, line.Expect(0x02)[0]);
                line.Click("btnSyncAllProperties_Click");
                Assert.Equal(33, line.Expect(0x05).Length);
                line.Click("btnSyncProperties_Click");
                Assert.Equal(Line.Hex("00 01 00 02 01"), line.Expect(0x05));
                line.Click("btnFault_Click");
                Assert.Equal(new byte[] { 1 }, line.Expect(0x09));
                // Network setup opens a modal window with a QR image and sends 08 01. Quitting
                // sends 08 00.
                var qr = app.Modal(() => App.Click(line.Form, "btnNetCfg_Click"));
                Assert.Equal(new byte[] { 1 }, line.Expect(0x08));
                Assert.NotNull(line.Ui(() => qr.Controls.OfType<PictureBox>().Single().Image));
                line.Ui(() => qr.Close());
                app.Finish();
                line.Click("btnNetCfgQuit_Click");
                Assert.Equal(new byte[] { 0 }, line.Expect(0x08));
                line.Click("btnActsSend_Click");
                // The payload holds status index 3, step 2, the four-byte ID 7 and the four-byte
                // time left 60 (3c). An empty time-left box then sends 0.
                Assert.Equal(Line.Hex("03 02 00 00 00 07 00 00 00 3c"), line.Expect(0x22));
                line.Ui(() => line.Get<TextBox>("txtActsLeft").Text = "");
                line.Click("btnActsSend_Click");
                Assert.Equal(Line.Hex("03 02 00 00 00 07 00 00 00 00"), line.Expect(0x22));
                line.Click("btnScan_Click");
                Assert.Equal(Line.Hex("41 42"), line.Expect(0x06));
                line.Click("btnNettime_Click");
                Assert.Empty(line.Expect(0x0b));
                line.Click("btnReset_Click");
                // Reset carries the ASCII text YES.
                Assert.Equal(Line.Hex("59 45 53"), line.Expect(0x0c));
                line.Click("btnTest_Click");
                Assert.Empty(line.Expect(0x01));
                // FC + 01 is FD, the checksum of this empty test frame, and the log shows it as
                // sent in lower-case hex.
                line.WaitLog("send:fc 00 00 01 fd");
            }
        }

        [Fact]
        public void CommandWithPortClosedAsksToOpenIt()
        {
            using (var line = new Line(app, open: false))
            {
                // With the port closed, the command only shows the message and writes nothing to
                // the line.
                Assert.Equal("串口未打开，请打开后重试！", app.MessageOf(app.Modal(() => App.Click(line.Form, "btnSyncAllProperties_Click"))));
                Assert.Null(line.Next(300));
            }
        }

        [Fact]
        public void LogIsSavedAndCleared()
        {
            string dir = Environment.CurrentDirectory;
            // log.txt is a relative path, so the test works in app.Dir. The working directory
            // belongs to the whole process, which is why it is restored in finally.
            Environment.CurrentDirectory = app.Dir;
            try
            {
                using (var line = new Line(app))
                {
                    // The existing text survives the save, so saving appends the log.
                    File.WriteAllText("log.txt", "before\n");
                    line.WaitLog("【串口打开】");
                    line.Click("btnSaveLog_Click");
                    Assert.Equal("before\n" + line.Log, File.ReadAllText("log.txt"));
                    line.Click("btnClearLog_Click");
                    Assert.Equal("", line.Log);
                }
            }
            finally
            {
                Environment.CurrentDirectory = dir;
            }
        }
    }
}
