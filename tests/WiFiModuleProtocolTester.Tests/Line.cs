using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// A main window of its own, opened on one end of a pseudo-terminal pair; the test plays the
    /// WiFi module on the other end.
    /// </summary>
    public class Line : IDisposable
    {
        [DllImport("libc")] static extern int openpty(out int master, out int slave, StringBuilder name, IntPtr termp, IntPtr winp);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll(ref PollFd fds, uint nfds, int timeout);

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        readonly App app;
        readonly int master, slave;
        readonly List<byte> received = new List<byte>();
        public readonly string Port;
        public readonly MainForm Form;

        public Line(App app, bool open = true)
        {
            this.app = app;
            var name = new StringBuilder(256);
            Assert.Equal(0, openpty(out master, out slave, name, IntPtr.Zero, IntPtr.Zero));
            Port = name.ToString();
            app.NewInfoFile();
            Form = app.Ui(() =>
            {
                var form = new MainForm();
                form.Show();
                // The port list holds what Mono finds in /dev; the test's own pair is added to it.
                App.Get<ComboBox>(form, "cmbCom").Items.Add(Port);
                App.Get<ComboBox>(form, "cmbCom").Text = Port;
                App.Get<ComboBox>(form, "cmbBaudrate").Text = "9600";
                return form;
            });
            if (open)
            {
                Click("btnOpenCom_Click");
                Assert.Equal("关闭串口", Ui(() => Get<Button>("btnOpenCom").Text));
            }
        }

        public void Dispose()
        {
            app.Ui(() => Form.Close());
            close(slave);
            close(master);
        }

        public T Get<T>(string field)
        {
            return App.Get<T>(Form, field);
        }

        public T Ui<T>(Func<T> f)
        {
            return app.Ui(f);
        }

        public void Ui(Action a)
        {
            app.Ui(a);
        }

        public void Click(string handler)
        {
            app.Ui(() => App.Click(Form, handler));
        }

        public string Log
        {
            get { return Ui(() => Get<TextBox>("txtLog").Text); }
        }

        /// <summary>
        /// Waits until the log holds the text.
        /// </summary>
        public void WaitLog(string text)
        {
            App.WaitFor(() => Log.Contains(text) ? text : null);
        }

        public void Send(string hex)
        {
            byte[] data = Hex(hex);
            write(master, data, (IntPtr)data.Length);
        }

        /// <summary>
        /// Sends a protocol-3 frame: FC, length, type, payload and the sum of the bytes before it.
        /// </summary>
        public void SendFrame(byte type, params byte[] payload)
        {
            var data = new List<byte> { 0xfc, (byte)(payload.Length >> 8), (byte)payload.Length, type };
            data.AddRange(payload);
            data.Add((byte)data.Sum(b => b));
            write(master, data.ToArray(), (IntPtr)data.Count);
        }

        /// <summary>
        /// The next frame the program sends, or null when none comes within the time.
        /// </summary>
        public byte[] Next(int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (true)
            {
                if (received.Count >= 5 && received.Count >= (received[1] << 8 | received[2]) + 5)
                {
                    var frame = received.Take((received[1] << 8 | received[2]) + 5).ToArray();
                    received.RemoveRange(0, frame.Length);
                    return frame;
                }
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0) return null;
                var fd = new PollFd { fd = master, events = 1 };
                if (poll(ref fd, 1, Math.Min(left, 100)) > 0)
                {
                    var buf = new byte[4096];
                    int n = (int)read(master, buf, (IntPtr)buf.Length);
                    received.AddRange(buf.Take(Math.Max(n, 0)));
                }
            }
        }

        /// <summary>
        /// The next frame, which must be of the given type; returns its payload.
        /// </summary>
        public byte[] Expect(byte type, int ms = 5000)
        {
            var frame = Next(ms);
            Assert.True(frame != null, "no frame came; the log:\n" + Log);
            Assert.Equal(0xfc, frame[0]);
            Assert.Equal(type, frame[3]);
            Assert.Equal((byte)frame.Take(frame.Length - 1).Sum(b => b), frame[frame.Length - 1]);
            return frame.Skip(4).Take(frame.Length - 5).ToArray();
        }

        public static byte[] Hex(string hex)
        {
            return hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Convert.ToByte(s, 16)).ToArray();
        }
    }
}
