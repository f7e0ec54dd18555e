/*
 * Drives a serial link to a module and simulates the device side of its protocol. A background
 * thread reads bytes from the open port and feeds each byte to three parsers: a matcher for a
 * fixed four-byte power-on sequence, a collector for module-info frames, and Protocol3. Protocol3
 * reports back through the OnLog, OnSend and OnEvent delegates. Anything that touches controls is
 * marshalled onto the UI thread with Invoke or BeginInvoke. Device info from a JSON file builds
 * the property and fault controls, and CtrlsToProperties turns those controls back into
 * DeviceProperty lists for status reports or for ProtocolParser to build display frames. Settings
 * and edited property values are written back when the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using WiFiModuleProtocolTester.Properties;
using WiFiModuleProtocolTester.Tools;

namespace WiFiModuleProtocolTester
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shown in the window title between the executable name and its last-write timestamp.
        /// </summary>
        private const string VERSION = "3.0.1";


        #region 变量
        /// <summary>
        /// Runs SerialPortReadHandler; StopWork joins this thread before the port is closed.
        /// </summary>
        private Thread serialPortThread;
        /// <summary>
        /// Created anew by each StartWork and set to null by StopWork, so it is usable only while
        /// start is true.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Holds the property controls that LoadDeviceInfo builds, in the sorted order it places
        /// them in pProperties; SaveConfig reads current values from this list.
        /// </summary>
        private List<IPropertyControl> PropertyCtrls = new List<IPropertyControl>();
        /// <summary>
        /// Shared by the UI thread and the reader thread: it is the reader loop's condition, and
        /// Send and IsStarting check it before touching the port.
        /// </summary>
        private bool start;
        /// <summary>
        /// Collects the power-on sequence; startMsgCnt is both the number of matched bytes and the
        /// next write index.
        /// </summary>
        private byte[] startMsgBuf = new byte[4];
        private int startMsgCnt = 0;
        /// <summary>
        /// Module-info frame collector; RecvMAFMsg resets the count before it passes 258, so writes
        /// stay well inside the 1024 bytes.
        /// </summary>
        private byte[] mafMsgBuf = new byte[1024];
        private int mafMsgCnt = 0;
        /// <summary>
        /// Environment.TickCount at the last matched power-on sequence, used to ignore repeats that
        /// come within 5000 ms.
        /// </summary>
        private int lastRecvStartMsgTime = 0;
        /// <summary>
        /// Builds outgoing frames, parses incoming bytes and raises events through the delegates
        /// set in the constructor.
        /// </summary>
        private Protocol3 protocol3;


        //解析协议数据包
        private ProtocolParser protocolParser = new ProtocolParser();
        #endregion
        
        /// <summary>
        /// InitializeComponent must run before anything touches the controls. The Protocol3
        /// delegates are wired before LoadConfig, which can build property controls from the saved
        /// device-info file.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            string exePath = Application.ExecutablePath;
            // The timestamp format begins with a literal dot, so it follows VERSION directly,
            // giving "name 3.0.1.<timestamp>"; the last field is "s" (seconds, no padding),
            // written right after "mm".
            this.Text = string.Format("{0} {1}{2}", Path.GetFileNameWithoutExtension(exePath),
                VERSION, File.GetLastWriteTime(exePath).ToString(".yyMMddHHmms"));
            // On screens whose working area is under 915 pixels high, the left command panel
            // scrolls so its full height stays reachable.
            if (Screen.PrimaryScreen.WorkingArea.Height < 915)
            {
                panel1.AutoScroll = true;
            }

            protocol3 = new Protocol3();

            //设置日志输出的方法
            protocol3.OnLog = WriteLog;

            //设置发送数据的方法
            protocol3.OnSend = Send;

            // HandleEvent can be called from the reader thread; it re-invokes itself on the UI
            // thread.
            protocol3.OnEvent = HandleEvent;

            // Each entry exposes Item1 as the value and Item2 as the display text, so
            // SelectedValue is later cast to ActsStatus.
            cmbActsStatus.DataSource = Program.ActsStatusList;
            cmbActsStatus.ValueMember = "Item1";
            cmbActsStatus.DisplayMember = "Item2";

            //加载协议参数
            LoadSerialPorts();
            // LoadSerialPorts runs first so the saved port name can match an entry already in the
            // list.
            LoadConfig();
        }

        /// <summary>
        /// StopWork joins the reader thread and closes the port before SaveConfig reads the
        /// controls.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            StopWork();
            SaveConfig();
            base.OnClosing(e);
        }

        /// <summary>
        /// Uses the blocking Invoke, so a caller on the reader thread waits until the event has
        /// been handled on the UI thread.
        /// </summary>
        private void HandleEvent(ProtocolEvent ev, object obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<ProtocolEvent, object>(HandleEvent), ev, obj);
                return;
            }

            switch (ev)
            {
                // With auto-report checked, all statuses are sent at once; otherwise a red prompt
                // asks the user to send them by hand.
                case ProtocolEvent.Query:   //收到，查询命令
                    {
                        WriteLog(new string(' ', 26) + "↓上报所有状态↓" + Environment.NewLine);
                        if (chkAutoReportAllProperties.Checked) SyncAllProperties();
                        else lblReportAllProperties.Text = "收到“查询命令”,上报所有状态";
                        break;
                    }
                // obj carries the DeviceProperty list parsed from the control command.
                case ProtocolEvent.Control: //收到 控制命令
                    {
                        var properties = obj as List<DeviceProperty>;

                        //只保留协议中属性对应的控件，其他控件设置为空值
                        var ctrls = pProperties.Controls.Cast<IPropertyControl>().Where(c => properties.Select(p => p.ID).Contains(c.ID));
                        // Controls whose ID is absent from the command are cleared with
                        // SetValue(null), so the panel shows only the commanded properties.
                        foreach (var c in pProperties.Controls.Cast<IPropertyControl>().Except(ctrls))
                        {
                            c.SetValue(null);
                        }

                        // Grouping by ID is needed because one property can be split across
                        // several controls, either as bits of an enum or as fields of a byte
                        // group.
                        foreach (var g in ctrls.GroupBy(c => c.ID))
                        {
                            var ctrl = g.First();
                            // dynamic lets the same code shift integer values and pass strings
                            // through unchanged.
                            dynamic v = properties.Find(p => p.ID == g.Key).Value;
                            if (g.Count() > 1)  //如果属性对应的控件 > 1
                            {
                                if (ctrl is PropertyRangeCtrl)
                                {
                                    foreach (PropertyRangeCtrl rCtrl in g)
                                    {
                                        // Extracts bits From..To. For example, From=2 and To=4
                                        // give mask 2^3-1=7, and v=22 (10110b) yields (22>>2)&7 =
                                        // 5.
                                        rCtrl.SetValue((v >> rCtrl.BytesGroup.From) & (int)Math.Pow(2, (Math.Abs(rCtrl.BytesGroup.To - rCtrl.BytesGroup.From) + 1)) - 1);
                                    }
                                }
                                else if (ctrl is PropertyEnumCtrl)
                                {
                                    foreach (PropertyEnumCtrl eCtrl in g)
                                    {
                                        // The digit in the description's leading "[n]" is the bit
                                        // number. For "[3]..." with v=8, (8>>3)&1 = 1. The pattern
                                        // takes one digit, so bits 0 to 9.
                                        eCtrl.SetValue(((v >> int.Parse(Regex.Match(eCtrl.Description, @"^\[(\d)\]").Groups[1].Value)) & 1));
                                    }
                                }
                            }
                            else
                            {
                                // A property with a single control takes the received value
                                // directly.
                                ctrl.SetValue(v);
                            }
                        }

                        //发送控制回复
                        foreach (var data in protocol3.GetReplyControlDataList(properties, CtrlsToProperties(ctrls), chkPropertyNeedNotChange.Checked))
                        {
                            // Each frame from GetReplyControlDataList is sent on its own. The
                            // frames are built from the received properties, the controls' values
                            // just set, and the "simulate unchanged" checkbox.
                            Send(data);
                        }
                        break;
                    }

                // Without auto-report, the user is prompted to send the device info and the
                // all-status prompt is cleared. With auto-report, RecvStartMsg has already sent
                // the info.
                case ProtocolEvent.PowerOn: //收到,上电标识
                    {
                        if (!chkAutoReportModelInfo.Checked)
                        {
                            lblReportModelInfo.Text = "收到“上电标示”,上报设备信息";
                            lblReportAllProperties.Text = "";
                            return;
                        }
                        break;
                    }
                // Answers the self-check with the codes of the checked fault boxes. Unlike
                // btnFault_Click, the boxes stay checked afterwards.
                case ProtocolEvent.DeviceSelfcheck: //收到,设备自检
                    {
                        var faults = new List<byte>();
                        foreach (var c in pFaults.Controls.Cast<CheckBox>())
                        {
                            if (c.Checked)
                            {
                                // The code is the number before the full-width colon, matching the
                                // text format that LoadDeviceInfo gives each fault box.
                                faults.Add(byte.Parse(Regex.Match(c.Text, @"^(\d+)：").Groups[1].Value));
                            }
                        }
                        // When no box is checked, an empty code array is sent.
                        Send(protocol3.GetDeviceSelfcheckResultData(faults.ToArray()));
                        break;
                    }
            }
        }

        /// <summary>
        /// 向串口发送数据,并输出日志
        /// </summary>
        /// <param name="data"></param>
        private void Send(byte[] data)
        {
            // Writes nothing while the port is closed. Send is reached both from UI handlers and
            // through protocol3.OnSend.
            if (start)
            {
                serialPort.Write(data, 0, data.Length);

                //是否为心跳包（心跳包 start=0xaa）
                if (data[0] == 0xaa) return;

                // Bytes are logged as lower-case hex separated by spaces, e.g. {0x5A, 0x0F}
                // becomes "5a 0f". Frames starting with 0xaa return before this point and are not
                // logged.
                string writeMsg = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff]")
                + " send:" + BitConverter.ToString(data, 0).Replace('-', ' ').ToLower() + Environment.NewLine;

                WriteLog(writeMsg);
            }
        }
        /// <summary>
        /// 往日志控件写入内容
        /// </summary>
        /// <param name="msg"></param>
        private void WriteLog(string msg)
        {
            //判断是否在主线程
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the append without blocking, so the reader thread can log
                // without waiting on the UI.
                this.BeginInvoke(new Action<string>(WriteLog), msg);
                return;
            }
            txtLog.AppendText(msg);
        }
        /// <summary>
        /// 加载串口
        /// </summary>
        private void LoadSerialPorts()
        {
            // Clears and refills the list from the ports present now; cmbCom_DropDown calls it
            // each time the list opens.
            cmbCom.Items.Clear();
            cmbCom.Items.AddRange(SerialPort.GetPortNames());
        }
        /// <summary>
        /// 加载配置（上位机+设备信息）
        /// </summary>
        private void LoadConfig()
        {
            cmbCom.Text = Settings.Default.PortName;
            // A stored baud rate of 0 means none was saved, so the box is left empty.
            cmbBaudrate.Text = Settings.Default.Baudrate == 0 ? "" : Settings.Default.Baudrate.ToString();
            txtScan.Text = Settings.Default.ScanSSID;
            // Also seeds the parser's SSID so display frames use the saved keyword before the scan
            // box is edited.
            protocolParser.SSID = Settings.Default.ScanSSID;

            chkShowHeartbeat.Checked = Settings.Default.ShowHeartbeat;
            chkPropertyNeedNotChange.Checked = Settings.Default.PropertyNeedNotChange;
            chkAutoReportAllProperties.Checked = Settings.Default.AutoReportAllProperties;
            chkAutoReportModelInfo.Checked = Settings.Default.AutoReportModelInfo;

            string path = Settings.Default.DeviceInfoFilePath;
            // When the file is absent, no property or fault controls are built.
            if (File.Exists(path))
            {
                LoadDeviceInfo(JsonManager.ReadJsonFile(path));
            }
        }

        /// <summary>
        /// Writes the controls' current values back into the device-info JSON file and then stores
        /// the UI settings.
        /// </summary>
        private void SaveConfig()
        {
            string path = Settings.Default.DeviceInfoFilePath;
            if (File.Exists(path))
            {
                var info = JsonManager.ReadJsonFile(path);

                // Keyed by ID. Duplicate string IDs make ToDictionary throw, and a JSON string
                // entry with no matching control makes the lookup throw.
                var strCtrls = PropertyCtrls.OfType<PropertyStringCtrl>().ToDictionary(c => c.ID, c => (string)c.Value);
                foreach (var s in info.Strings)
                {
                    s.Value = strCtrls[s.ID];
                }
                // Enum entries are matched on both ID and Description, because bit-field enums
                // share one ID and differ only in their description.
                var enums = PropertyCtrls.OfType<PropertyEnumCtrl>().Select(c => new { ID = c.ID, Desc = c.Description, Value = (int)c.Value });
                foreach (var e in enums)
                {
                    info.Enums.Find(p => p.ID == e.ID && p.Description == e.Desc).Value = e.Value;
                }

                // From is null for plain ranges, which have no BytesGroup.
                var rCtrls = PropertyCtrls.OfType<PropertyRangeCtrl>().Select(c => new { ID = c.ID, From = c.BytesGroup == null ? (int?)null : c.BytesGroup.From, Value = (int)c.Value });
                foreach (var r in info.Ranges)
                {
                    // A range entry takes the value of the first control with its ID.
                    r.Value = rCtrls.First(v => v.ID == r.ID).Value;
                }

                //字节组
                foreach (var bg in info.BytesGroups)
                {
                    // Reassembles the group value as the sum of value·2^From. For example, fields
                    // From=0 value 3 and From=4 value 2 give 3+32 = 35.
                    bg.Value = rCtrls.Where(v => v.ID == bg.ID).Sum(v => v.Value * (int)Math.Pow(2, v.From.Value));
                }

                JsonManager.Save(info, path);
            }

            Settings.Default.PortName = cmbCom.Text;
            int baudrate = 0;
            // A box that does not parse saves 0, which LoadConfig shows as an empty box.
            int.TryParse(cmbBaudrate.Text, out baudrate);
            Settings.Default.Baudrate = baudrate;

            Settings.Default.ScanSSID = txtScan.Text;

            Settings.Default.ShowHeartbeat = chkShowHeartbeat.Checked;
            Settings.Default.PropertyNeedNotChange = chkPropertyNeedNotChange.Checked;
            Settings.Default.AutoReportAllProperties = chkAutoReportAllProperties.Checked;
            Settings.Default.AutoReportModelInfo = chkAutoReportModelInfo.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Refreshes the list each time it opens and reselects the saved name, not the one
        /// currently shown.
        /// </summary>
        private void cmbCom_DropDown(object sender, EventArgs e)
        {
            LoadSerialPorts();
            cmbCom.Text = Settings.Default.PortName;
        }

        /// <summary>
        /// 打开||关闭 串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenCom_Click(object sender, EventArgs e)
        {
            // Toggles the port. Closing also clears both red prompts.
            if (start)
            {
                lblReportModelInfo.Text = "";
                lblReportAllProperties.Text = "";
                StopWork();
            }
            else
            {
                StartWork();
            }
        }

        /// <summary>
        /// 开始工作
        /// </summary>
        private void StartWork()
        {
            // int.Parse throws on an empty or non-numeric baud box, and a failed Open throws too.
            // Either is caught and shown, and start stays false. start is set before the thread
            // starts so the reader loop does not exit at once.
            if (!start)
            {
                try
                {
                    serialPort = new SerialPort(cmbCom.Text, int.Parse(cmbBaudrate.Text));
                    // A 1 ms read timeout keeps each loop pass short; the TimeoutException it
                    // causes is swallowed below.
                    serialPort.ReadTimeout = 1;
                    serialPort.Open();
                    start = true;
                    serialPortThread = new Thread(SerialPortReadHandler);
                    serialPortThread.Start();

                    WriteLog("【串口打开】等待上电..." + Environment.NewLine);

                    btnOpenCom.Text = "关闭串口";
                    cmbCom.Enabled = false;
                    cmbBaudrate.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// 串口读取数据处理
        /// </summary>
        private void SerialPortReadHandler()
        {
            // Protocol3 is started on the reader thread, before the first read.
            protocol3.Start();
            while (start)
            {
                try
                {
                    // Sized to the bytes already pending, so each pass handles whatever arrived
                    // since the last one.
                    byte[] buffer = new byte[serialPort.BytesToRead];
                    int count = serialPort.Read(buffer, 0, buffer.Length);
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            RecvByte(buffer[i]);
                        }
                    }
                }
                catch (TimeoutException) { }
                catch (Exception ex)
                {
                    // BeginInvoke rather than Invoke is used because StopWork joins this thread; a
                    // blocking call here would wait on a join that waits on this thread. The loop
                    // keeps running until StopWork clears start.
                    if (this.InvokeRequired) BeginInvoke(new Action(StopWork));
                    WriteLog(new string(' ', 26) + "【串口断开】" + ex.Message + Environment.NewLine);
                }
                Thread.Sleep(1);
                // Called on every pass, even when nothing was read, so Protocol3 gets periodic
                // processing about every millisecond.
                protocol3.Handle();
            }
        }
        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="b"></param>
        private void RecvByte(byte b)
        {
            // Each byte goes to all three parsers independently, so one byte can count toward
            // several frames.
            RecvStartMsg(b);
            RecvMAFMsg(b);
            protocol3.RecvByte(b);
        }

        /// <summary>
        /// 接收模块信息
        /// </summary>
        /// <param name="b"></param>
        private void RecvMAFMsg(byte b)
        {
            // The byte is stored first; the checks below then look at the new count.
            mafMsgBuf[mafMsgCnt++] = b;
            if (mafMsgCnt == 1)
            {
                // A frame must start with 0xaa; any other first byte is discarded.
                if (b != 0xaa) mafMsgCnt = 0;
            }
            else if (mafMsgCnt == 4)
            {
                // The fourth byte never ends a frame; the length test runs from the fifth byte on.
                return;
            }
            else if (mafMsgCnt > 257)
            {
                // A frame can be at most 257 bytes, because the length byte tops out at 255 and 2
                // is added. Past 257 bytes the collector starts again, so the 1024-byte buffer
                // never overflows.
                mafMsgCnt = 0;
            }
            else if (mafMsgCnt >= mafMsgBuf[1] + 2)
            {
                // The frame starts with 0xaa, byte 1 is a length that counts everything after the
                // first two bytes, byte 2 is the checksum, and the payload runs from byte 4. A
                // frame is complete once the count reaches that length plus 2. A frame that ends
                // before its payload (length 0 or 1) is dropped.
                if (mafMsgCnt > 4 && CalcCheckSum(mafMsgBuf) == mafMsgBuf[2])
                {
                    // The payload is everything after the four header bytes. With a count of 10,
                    // six bytes are copied from index 4.
                    byte[] tmp = new byte[mafMsgCnt - 4];
                    Array.Copy(mafMsgBuf, 4, tmp, 0, mafMsgCnt - 4);
                    var module = ToModuleInfo(tmp);
                    WriteLog(new string(' ', 26) + "【模块信息】"
                        + "\r\n型号:" + module.Type
                        + "\r\n固件版本:" + module.Version
                        + "\r\nMAC:" + module.Mac
                        + "\r\nID:" + module.ID
                        + "\r\n");
                }
                // The collector resets once the length is reached, whether or not the checksum
                // matched.
                mafMsgCnt = 0;
            }
        }

        /// <summary>
        /// 接收上电标识（fa 02 00 00）
        /// </summary>
        /// <param name="b"></param>
        private void RecvStartMsg(byte b)
        {
            // Matches fa 02 00 00 one byte at a time. A byte that breaks the sequence resets the
            // count and is not itself tried as a first byte.
            startMsgBuf[startMsgCnt++] = b;
            if (startMsgCnt == 1)
            {
                if (b != 0xfa) startMsgCnt = 0;
            }
            else if (startMsgCnt == 2)
            {
                if (b != 0x02) startMsgCnt = 0;
            }
            else if (startMsgCnt == 3)
            {
                if (b != 0x00) startMsgCnt = 0;
            }
            else
            {
                // The count resets after the fourth byte whether or not it matched.
                if (b == 0x00)
                {
                    //5秒内重复收到的上电标识不再处理
                    if (Environment.TickCount - lastRecvStartMsgTime > 5000)
                    {
                        // Only a match more than 5000 ms after the previous one is acted on.
                        WriteLog(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff] ") + "recv:fa 02 00 00" + Environment.NewLine
                            + "【上电】" + Environment.NewLine);
                        WriteLog(new string(' ', 26) + "↓上报设备信息↓" + Environment.NewLine);

                        // The control state is read on the UI thread.
                        this.Invoke(new Action(() =>
                        {
                            // Sends each platform's info only where its fields are filled. The
                            // second platform needs both its model and its PIN.
                            if (chkAutoReportModelInfo.Checked)
                            {
                                if (txtModel.Text != "")
                                    Send(protocol3.GetDeviceInfoData(txtModel.Text, txtModelpin.Text, txtVersion.Text));

                                if (txtGOMEModel.Text != "" && txtGOMEModelpin.Text != "")
                                    Send(protocol3.GetGomeModelData(txtGOMEModel.Text, txtGOMEModelpin.Text));

                                if (txtWechatType.Text != "")
                                    Send(protocol3.GetWechatData(txtWechatType.Text));

                                if (txtJDUUID.Text != "")
                                    Send(protocol3.GetJD_UUIDData(txtJDUUID.Text));
                            }
                        }));
                        // Called from the reader thread; HandleEvent hops to the UI thread itself.
                        HandleEvent(ProtocolEvent.PowerOn, null);
                    }
                    // The time is updated on every match, including ignored ones. With matches at
                    // 3000 ms and 7000 ms, the second one is ignored because 7000-3000 = 4000.
                    lastRecvStartMsgTime = Environment.TickCount;
                }
                startMsgCnt = 0;
            }
        }

        /// <summary>
        /// Tag byte values of the elements in a module-info payload.
        /// </summary>
        private enum ElementID
        {
            ID = 1,
            Pin = 2,
            Mac = 3,
            Version = 4,
            DeviceType = 5,
        }
        /// <summary>
        /// Pin is filled by ToModuleInfo, but the log in RecvMAFMsg does not print it.
        /// </summary>
        public class ModuleInfo
        {
            public string ID = null;
            public string Pin = null;
            public string Version = null;
            public string Mac = null;
            public string Type = null;
        }

        /// <summary>
        /// Walks tag, length, value triples and advances past unknown tags by their length. A later
        /// element with the same tag overwrites an earlier one, and missing elements stay "".
        /// </summary>
        private ModuleInfo ToModuleInfo(byte[] data)
        {
            string id = "";
            string pin = "";
            string mac = "";
            string version = "";
            string deviceType = "";

            int index = 0;
            while (index < data.Length)
            {
                switch ((ElementID)data[index])
                {
                    case ElementID.ID:
                        id = Encoding.ASCII.GetString(data, index + 2, data[index + 1]);
                        break;
                    case ElementID.Pin:
                        pin = Encoding.ASCII.GetString(data, index + 2, data[index + 1]);
                        break;
                    case ElementID.Mac:
                        // BitConverter gives upper-case hex, so 03 06 aa bb cc dd ee ff becomes
                        // "AA:BB:CC:DD:EE:FF".
                        mac = BitConverter.ToString(data, index + 2, data[index + 1]).Replace('-', ':');
                        break;
                    case ElementID.Version:
                        var vs = new byte[data[index + 1]];
                        Array.Copy(data, index + 2, vs, 0, vs.Length);
                        // Each byte is printed as a decimal number, so 04 03 01 02 05 becomes
                        // "1.2.5".
                        version = string.Join(".", vs);
                        break;
                    case ElementID.DeviceType:
                        deviceType = Encoding.ASCII.GetString(data, index + 2, data[index + 1]);
                        break;
                }
                index += 2 + data[index + 1];
            }

            return new ModuleInfo()
            {
                ID = id,
                Pin = pin,
                Mac = mac,
                Type = deviceType,
                Version = version,
            };
        }

        /// <summary>
        /// 计算程序指令包的校验和
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte CalcCheckSum(byte[] data)
        {
            // Sums bytes from index 3 up to, but not including, data[1]+2, wrapping modulo 256,
            // then inverts the bits. With length 4 and bytes 01 02 03 at indexes 3 to 5, the sum
            // is 6 and the result 0xF9.
            byte sum = 0;
            for (int i = 3; i < data[1] + 2; i++)
            {
                sum += data[i];
            }
            sum = (byte)~sum;
            return sum;
        }

        /// <summary>
        /// 结束工作
        /// </summary>
        private void StopWork()
        {
            if (start)
            {
                // start is cleared before Join so the reader loop sees it and exits. Join then
                // waits for that exit before the port is closed; while it waits, the UI thread
                // still handles the event that the reader thread may be waiting on in Invoke.
                start = false;
                while (!serialPortThread.Join(10)) Application.DoEvents();
                // The port is closed only after the reader thread has exited, so no Read runs on a
                // closed port.
                serialPort.Close();
                serialPort = null;

                btnOpenCom.Text = "打开串口";
                cmbCom.Enabled = true;
                cmbBaudrate.Enabled = true;

                WriteLog("【串口关闭】" + Environment.NewLine);
            }
        }
        /// <summary>
        /// 是否开始运行
        /// </summary>
        /// <returns></returns>
        private bool IsStarting()
        {
            // Used as the guard of every send button; it tells the user when the port is closed.
            if (!start)
                MessageBox.Show("串口未打开，请打开后重试！");
            return start;
        }

        /// <summary>
        /// Sends the same frames as the automatic path in RecvStartMsg. The prompt is cleared even
        /// when the port is closed.
        /// </summary>
        private void btnSetDeviceInfo_Click(object sender, EventArgs e)
        {
            lblReportModelInfo.Text = "";
            if (!IsStarting()) return;

            if (txtModel.Text != "")
                Send(protocol3.GetDeviceInfoData(txtModel.Text, txtModelpin.Text, txtVersion.Text));

            if (txtGOMEModel.Text != "" && txtGOMEModelpin.Text != "")
                Send(protocol3.GetGomeModelData(txtGOMEModel.Text, txtGOMEModelpin.Text));

            if (txtWechatType.Text != "")
                Send(protocol3.GetWechatData(txtWechatType.Text));

            if (txtJDUUID.Text != "")
                Send(protocol3.GetJD_UUIDData(txtJDUUID.Text));
        }

        private void btnSyncAllProperties_Click(object sender, EventArgs e)
        {
            lblReportAllProperties.Text = "";
            if (!IsStarting()) return;

            SyncAllProperties();
        }

        private void SyncAllProperties()
        {
            Send(protocol3.GetPostStatusData(GetAllProperties()));
        }

        private List<DeviceProperty> GetAllProperties()
        {
            // Takes every property control, without unselecting any, and orders them by ID.
            var properties = CtrlsToProperties(pProperties.Controls.Cast<IPropertyControl>(), needUnselect: false);
            properties.Sort((p1, p2) => p1.ID.CompareTo(p2.ID));
            return properties;
        }

        private void btnNetCfg_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;

            // Reads the setting, which chkShowHeartbeat_CheckedChanged keeps in step with the
            // checkbox.
            if (!Settings.Default.ShowHeartbeat)
            {
                if (MessageBox.Show("自动打开显示心跳选择“确定”，否则选择“取消”\n（建议显示心跳，否则无法看到配网状态！）", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    chkShowHeartbeat.Checked = true;
                }
            }
            Send(protocol3.GetNetCfgData());

            //生成二位码显示
            if (protocolParser.Platform == 0)
            {
                QRDialog.ShowDialog(txtModel.Text);
            }
        }
        private void btnNetCfgQuit_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;
            Send(protocol3.GetNetCfgQuitData());
        }

        private void btnSyncProperties_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;

            // Sends only the selected controls and unselects each as it is converted, so the next
            // report starts with nothing selected.
            var properties = CtrlsToProperties(pProperties.Controls.Cast<IPropertyControl>(), needUnselect: true, getSelected: true);
            Send(protocol3.GetPostStatusData(properties));
        }

        private void btnFault_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;
            var faults = new List<byte>();
            foreach (var c in pFaults.Controls.Cast<CheckBox>())
            {
                if (c.Checked)
                {
                    faults.Add(byte.Parse(Regex.Match(c.Text, @"^(\d+)：").Groups[1].Value));
                    // Unchecking after collection means each checked code is reported once.
                    c.Checked = false;
                }
            }
            Send(protocol3.GetReportFaultData(faults.ToArray()));
        }

        private void chkShowHeartbeat_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ShowHeartbeat = chkShowHeartbeat.Checked;
        }
        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            // Appends to log.txt in the current working directory; saving twice without clearing
            // writes the text twice.
            File.AppendAllText("log.txt", txtLog.Text);
        }
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
        }
        private void btnActsSend_Click(object sender, EventArgs e)
        {
            // KeyPress lets only digits in, so TryParse fails mainly on an empty box or on digits
            // beyond int range; both send 0.
            if (!IsStarting()) return;
            // An empty box is sent as 0, as the analyser reads it.
            Send(protocol3.GetAtsPostData(
                (int)(ActsStatus)cmbActsStatus.SelectedValue,
                int.TryParse(txtActsStep.Text, out int step) ? step : 0,
                int.TryParse(txtActsID.Text, out int id) ? id : 0,
                int.TryParse(txtActsLeft.Text, out int left) ? left : 0)
                );
        }
        private void btnScan_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;
            Send(protocol3.GetScanData(txtScan.Text));
        }
        private void btnNettime_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;
            Send(protocol3.GetNetTimeData());
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;
            Send(protocol3.GetResetData());
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (!IsStarting()) return;
            Send(protocol3.GetTestData());
        }

        private void btnDeviceInfo_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by using. Its DeviceInfo is loaded only when it closes with
            // OK.
            using (var frmDeviceInfo = new DeviceConfigForm())
            {
                if (frmDeviceInfo.ShowDialog() == DialogResult.OK)
                {
                    var info = frmDeviceInfo.DeviceInfo;
                    LoadDeviceInfo(info);
                }
            }
        }

        private void LoadDeviceInfo(DeviceInfo info)
        {
            // The minimum height tracks the bottom of the command panel plus 42 pixels.
            this.MinimumSize = new Size(this.MinimumSize.Width, pCmd.Bottom + 12 + 30);
            SetParser(info);

            //显示选中的平台型号界面
            var panels = new Panel[] { pModelType, pGome, pWechat, pJD };
            // Shows only the panel whose index equals Platform; a value outside 0 to 3 hides all
            // four.
            for (int i = 0; i < 4; i++)
            {
                panels[i].Visible = i == (int)info.Platform;
            }

            txtModel.Text = info.ModelType;
            txtModelpin.Text = info.ModelPin;
            // Version parts are joined with dots, e.g. {1,0,3} becomes "1.0.3".
            txtVersion.Text = string.Join(".", info.Version);

            txtGOMEModel.Text = info.GomeType;
            txtGOMEModelpin.Text = info.GomePin;
            txtWechatType.Text = info.Wechat;
            txtJDUUID.Text = info.JD_UUID;

            pFaults.Controls.Clear();
            // Fault boxes are ordered by code and labelled "code：description" with a full-width
            // colon, which the fault regexes rely on.
            foreach (var f in info.Faults.OrderBy(vd => vd.Value))
            {
                var faultCtrl = new CheckBox()
                {
                    AutoSize = true,
                    Text = string.Format("{0}：{1}", f.Value, f.Description)
                };
                faultCtrl.CheckedChanged += (o, e) =>
                {
                    faultCtrl.BackColor = faultCtrl.Checked ? Color.Pink : Control.DefaultBackColor;
                };
                pFaults.Controls.Add(faultCtrl);
            }

            PropertyCtrls.Clear();
            PropertyRangeCtrl rangeCtrl;
            foreach (var p in info.Ranges)
            {
                // Plain ranges get a null BytesGroup, which CtrlsToProperties uses to tell them
                // apart from byte-group fields.
                rangeCtrl = new PropertyRangeCtrl(p.ID, p.From, p.To, p.Unit, p.Description, p.Value, null);
                PropertyCtrls.Add(rangeCtrl);
            }

            PropertyEnumCtrl enumCtrl;
            foreach (var p in info.Enums)
            {
                enumCtrl = new PropertyEnumCtrl(p.ID, p.Description, p.List, p.Value);
                PropertyCtrls.Add(enumCtrl);
            }
            // Enum controls that share an ID are linked, so selecting one selects its siblings.
            foreach (var sharedIdCtrl in PropertyCtrls.OfType<PropertyEnumCtrl>().GroupBy(c => c.ID).Where(g => g.Count() > 1).SelectMany(g => g.Select(c => c)))
            {
                sharedIdCtrl.CheckedChanged += ctrl_CheckedChanged;
            }

            PropertyStringCtrl strCtrl;
            foreach (var p in info.Strings)
            {
                strCtrl = new PropertyStringCtrl(p.ID, p.Description, p.Value);
                PropertyCtrls.Add(strCtrl);
            }

            //字节组
            int maxValue;
            int value;
            foreach (var p in info.BytesGroups)
            {
                foreach (var bg in p.Groups)
                {
                    // Each field becomes a range from 0 to its bit maximum. From=3 and To=5 give
                    // 7, and a group value of 104 gives (104>>3)&7 = 5.
                    maxValue = (int)Math.Pow(2, (Math.Abs(bg.To - bg.From) + 1)) - 1;
                    value = (p.Value >> bg.From) & maxValue;
                    rangeCtrl = new PropertyRangeCtrl(p.ID, 0, maxValue, "", bg.Description, value, bg, p.BytesCount);
                    PropertyCtrls.Add(rangeCtrl);
                    rangeCtrl.CheckChanged += ctrl_CheckedChanged;
                }
            }

            // The controls are sorted once here and added to the panel in that order.
            PropertyCtrls.Sort(new PropertyCtrlComparer());
            pProperties.Controls.Clear();
            pProperties.Controls.AddRange(PropertyCtrls.Cast<Control>().ToArray());
        }

        private void ctrl_CheckedChanged(object sender, EventArgs e)
        {
            var selCtrl = sender as IPropertyControl;
            // dynamic lets Select and Unselect be called on either control type. Only enum and
            // range controls with the sender's ID follow its selection state.
            foreach (dynamic ctrl in PropertyCtrls)
            {
                //同一属性的其他选择控件，跟随当前控件的选中状态
                if (ctrl != selCtrl && ctrl.ID == selCtrl.ID && (ctrl is PropertyEnumCtrl || ctrl is PropertyRangeCtrl))
                {
                    if (selCtrl.IsSelected)
                    {
                        ctrl.Select();
                    }
                    else
                    {
                        ctrl.Unselect();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the device info into the parser that builds display frames.
        /// </summary>
        private void SetParser(DeviceInfo info)
        {
            protocolParser.Platform = info.Platform;
            protocolParser.ModelType = info.ModelType;
            protocolParser.ModelPin = info.ModelPin;
            protocolParser.Version = string.Join(".", info.Version);
            protocolParser.GomeType = info.GomeType;
            protocolParser.GomePin = info.GomePin;
            protocolParser.Wechat = info.Wechat;
            protocolParser.JD_UUID = info.JD_UUID;
            protocolParser.Properties = CtrlsToProperties(PropertyCtrls);
        }

        /// <summary>
        /// Converts the controls in three passes: bit-field enums, byte-group fields, then the rest
        /// one by one. needUnselect clears each control's selection as it is converted. getSelected
        /// keeps only the selected controls.
        /// </summary>
        private List<DeviceProperty> CtrlsToProperties(IEnumerable<IPropertyControl> ctrls, bool needUnselect = false, bool getSelected = false)
        {
            var list = new List<DeviceProperty>();

            //枚举转换
            var enumCtrls = ctrls.OfType<PropertyEnumCtrl>().Where(c => Regex.IsMatch(c.Description, @"^\[\d\].*$"));
            // Enums whose description starts with "[n]" collapse into one value per ID as the sum
            // of value·2^n, so "[0]" and "[2]" both set give 1+4 = 5. The byte count comes from
            // IntBytes of the largest member value.
            list.AddRange(
                enumCtrls.Where(c => (c.IsSelected && getSelected) || !getSelected)
                .GroupBy(c => c.ID)
                .Select(g => new DeviceProperty(g.Key,
                    g.Sum(c =>
                    {
                        if (needUnselect) c.Unselect();
                        // For a description like "[3]...", the regex match is "3".
                        return (int)Math.Pow(2, int.Parse(Regex.Match(c.Description, @"(=?[)\d+(=?])").Value)) * (int)c.Value;
                    }),
                    Protocol3.IntBytes(g.Max(c => (int)c.Value))))
                );


            //范围转换
            var rangeCtrls = ctrls.OfType<PropertyRangeCtrl>().Where(c => c.BytesGroup != null);
            list.AddRange(
                rangeCtrls
                .Where(c => (c.IsSelected && getSelected) || !getSelected)
                .GroupBy(c => c.ID)
                .Select(g =>
                    new DeviceProperty(g.Key,
                    g.Sum(c =>
                    {
                        if (needUnselect) c.Unselect();
                        // Byte-group fields combine as value·2^From, and the byte count is taken
                        // from the group's first control.
                        return (int)Math.Pow(2, c.BytesGroup.From) * (int)c.Value;
                    }), g.First().BytesCount))
                );

            // What is left is enums without a "[n]" prefix, plain ranges and strings. A string's
            // length is its byte count; ranges and enums use IntBytes of their widest bound or
            // option.
            foreach (var ctrl in ctrls.Except(enumCtrls).Except(rangeCtrls))
            {
                if (getSelected && !ctrl.IsSelected) continue;

                int bytes = 0;
                if (ctrl.Value is string)
                    bytes = (ctrl.Value as string).Length;
                else if (ctrl is PropertyRangeCtrl)
                {
                    var rCtrl = ctrl as PropertyRangeCtrl;
                    bytes = Math.Max(Protocol3.IntBytes(rCtrl.To), Protocol3.IntBytes(rCtrl.From));
                }
                else if (ctrl is PropertyEnumCtrl)
                {
                    var eCtrl = ctrl as PropertyEnumCtrl;
                    bytes = Protocol3.IntBytes(eCtrl.ValueDataSource.Max(vd => vd.Value));
                }
                else
                {
                    // Any other control type is rejected with an exception.
                    throw new Exception("没想到！！！！");
                }

                list.Add(new DeviceProperty(ctrl.ID, ctrl.Value, bytes));
                if (needUnselect) ctrl.Unselect();
            }

            return list;
        }

        #region ****二进制格式--构造数据并显示
        private void CreateDataToShow(MsgType msgType)
        {
            // A disposed parser is replaced with a new one before it is asked to build the frame
            // for msgType.
            if (protocolParser == null || protocolParser.IsDisposed)
            {
                protocolParser = new ProtocolParser();
            }
            protocolParser.CreateData(msgType);
        }
        private void btnCDModel_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.ModelInfo);
        }
        private void btnCDGome_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.Gome);
        }
        private void btnCDWechat_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.Wechat);
        }
        private void btnCDJD_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.JD);
        }
        private void btnCDNetcfg_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.Cfgnet);
        }
        private void btnCDNetcfgQuit_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.QuitCfgnet);
        }
        private void btnCDAllProperties_Click(object sender, EventArgs e)
        {
            // Properties must be set before CreateDataToShow, because the parser builds the frame
            // from them.
            protocolParser.Properties = GetAllProperties();
            CreateDataToShow(MsgType.PostStatus);
        }
        private void btnCDProperty_Click(object sender, EventArgs e)
        {
            // Takes only the selected controls, without unselecting them, sorted by ID as in
            // GetAllProperties.
            var properties = CtrlsToProperties(pProperties.Controls.Cast<IPropertyControl>(), getSelected: true);
            properties.Sort((p1, p2) => p1.ID.CompareTo(p2.ID));
            protocolParser.Properties = properties;
            CreateDataToShow(MsgType.PostStatus);
        }
        private void btnCDFault_Click(object sender, EventArgs e)
        {
            // Fault codes come from the checked boxes, parsed the same way as for a real fault
            // report.
            protocolParser.Faults = pFaults.Controls.Cast<CheckBox>().Where(c => c.Checked).Select(c => byte.Parse(Regex.Match(c.Text, @"^(\d+)：").Groups[1].Value)).ToArray();
            CreateDataToShow(MsgType.ReportFault);
        }
        private void btnCDActs_Click(object sender, EventArgs e)
        {
            protocolParser.ActsStatus = (int)(ActsStatus)cmbActsStatus.SelectedValue;
            // Empty or unparsable boxes become 0, matching btnActsSend_Click.
            protocolParser.ActsStep = int.TryParse(txtActsStep.Text, out int step) ? step : 0;
            protocolParser.ActsID = int.TryParse(txtActsID.Text, out int id) ? id : 0;
            protocolParser.ActsLeft = int.TryParse(txtActsLeft.Text, out int left) ? left : 0;
            CreateDataToShow(MsgType.Acts);
        }

        private void btnCDSSID_Click(object sender, EventArgs e)
        {
            protocolParser.SSID = txtScan.Text;
            CreateDataToShow(MsgType.SSID);
        }

        private void btnCDReset_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.Reset);
        }

        private void btnCDNettime_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.NetTime);
        }

        private void btnCDTest_Click(object sender, EventArgs e)
        {
            CreateDataToShow(MsgType.Test);
        }

        private void txtActsStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the box; every other key is swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void btnCreateData_Click(object sender, EventArgs e)
        {
            // Platform indexes this array, in the same order as the platform panels in
            // LoadDeviceInfo.
            var msgTypes = new MsgType[] { MsgType.ModelInfo, MsgType.Gome, MsgType.Wechat, MsgType.JD };
            CreateDataToShow(msgTypes[protocolParser.Platform]);
        }

        private void pCmd_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the form's minimum height 48 pixels below the command panel whenever that
            // panel resizes.
            this.MinimumSize = new Size(this.MinimumSize.Width, pCmd.Bottom + 18 + 30);
        }

        private void collapsibleGroupBox1_SizeChanged(object sender, EventArgs e)
        {

        }

        private void gbExt_SizeChanged(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
