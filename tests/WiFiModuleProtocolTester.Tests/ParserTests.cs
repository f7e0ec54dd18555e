/*
 * Checks the protocol analyser panel of the shared main window, with every step run on the UI
 * thread through app.Ui. One test fills every field, builds a frame for each message type and
 * paints it. The other types hex into the box and checks that only a well-formed frame gets drawn.
 * Draw reaches the private DataParser, its panel and its paint handler by name, so renaming those
 * members breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// Being in the App collection means these tests share one App fixture, and xUnit runs them one
    /// at a time with the other tests of that collection.
    /// </summary>
    [Collection("App")]
    public class ParserTests
    {
        readonly App app;

        public ParserTests(App app)
        {
            this.app = app;
        }

        /// <summary>
        /// Paints the analyser's picture of its frame, as the window does, and returns the frame.
        /// </summary>
        static byte[] Draw(ProtocolParser parser)
        {
            var dataParser = App.Get<DataParser>(parser, "dataParser1");
            var panel = App.Get<Panel>(dataParser, "panel1");
            using (var bitmap = new Bitmap(2000, 200))
            using (var g = Graphics.FromImage(bitmap))
            {
                // Calling the handler directly draws into the bitmap without showing the panel,
                // and an exception in the drawing code fails the test.
                App.Call(dataParser, "panel1_Paint", panel, new PaintEventArgs(g, new Rectangle(0, 0, 2000, 200)));
            }
            return dataParser.Data;
        }

        [Fact]
        public void EachMessageTypeIsBuiltAndDrawn()
        {
            app.Ui(() =>
            {
                var parser = App.Get<ProtocolParser>(app.MainForm, "protocolParser");
                parser.Platform = 0;
                parser.ModelType = "M100";
                parser.ModelPin = "PIN9";
                parser.Version = "1.2.3.4";
                parser.GomeType = "G";
                parser.GomePin = "P";
                parser.Wechat = "W";
                parser.JD_UUID = "J";
                parser.Properties = new List<DeviceProperty> { new DeviceProperty(1, 20, 2), new DeviceProperty(5, "abc", 3) };
                parser.Faults = new byte[] { 1, 3 };
                parser.SSID = "AB";
                // The serial number changes while no type is selected, as at window start.
                App.Get<ComboBox>(parser, "cmbMsgType").SelectedIndex = -1;
                parser.MsgSN = 1;
                foreach (MsgType type in Enum.GetValues(typeof(MsgType)))
                {
                    parser.CreateData(type);
                    Assert.NotNull(Draw(parser));
                }
                parser.CreateData(MsgType.PostStatus);
                // Checksum trace: FC, 0D, 05 and the payload bytes sum to 627, and 627 mod 256 is
                // 115, the final 0x73.
                Assert.Equal(Line.Hex("fc 00 0d 05 00 02 00 01 00 14 20 03 00 05 61 62 63 73"), Draw(parser));

                // Right-click copies the frame as hex.
                App.Click(App.Get<DataParser>(parser, "dataParser1"), "miCopyData_Click");
                Assert.Equal("FC 00 0D 05 00 02 00 01 00 14 20 03 00 05 61 62 63 73", Clipboard.GetText());
                parser.Hide();
            });
        }

        /// <summary>
        /// Accepted: fc 00 01 08 01 06 sums FC+01+08+01 to 262, which is 06 mod 256. Rejected: 0g
        /// is not hex, 07 breaks that sum, and the last case declares a length of 2 but carries one
        /// payload byte.
        /// </summary>
        [Theory]
        [InlineData("fb 00 01 07 08 01 0c", true)]
        [InlineData("fc 00 01 08 01 06", true)]
        [InlineData("fa 02 00 00", true)]
        [InlineData("fb 00 00 00 7f 7a", true)]
        [InlineData("fc 00 00 7f 7b", true)]
        [InlineData("fc 00 01 08 01 0g", false)]
        [InlineData("fc 00 01 08 01 07", false)]
        [InlineData("fc 00 02 08 01 06", false)]
        public void TypedHexIsDrawnWhenItIsAFrame(string hex, bool accepted)
        {
            app.Ui(() =>
            {
                var parser = App.Get<ProtocolParser>(app.MainForm, "protocolParser");
                App.Get<CheckBox>(parser, "chk").Checked = true;
                App.Get<TextBox>(parser, "txtData").Text = hex;
                App.Click(parser, "btnCreate_Click");
                Assert.Equal(accepted ? Line.Hex(hex) : null, Draw(parser));
            });
        }
    }
}
