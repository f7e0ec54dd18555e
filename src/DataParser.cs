/*
 * A WinForms control that checks a byte frame handed to it through Data and paints it as a row of
 * hex byte cells, with green callout notes labelling each field. The Data setter accepts three
 * forms: a frame starting 0xFB whose total length is body + 6, a frame starting 0xFC whose total
 * length is body + 5 (both with a trailing byte-sum checksum), or the four-byte marker FA 02 00
 * 00. Anything else leaves no frame stored, and the setter then repaints. panel1_Paint draws the
 * header fields, then calls the DrawContent overload for the frame's protocol until the body is
 * consumed, then draws the checksum. Every field goes through Draw, which prints bytes at a shared
 * running index, adds a note through DrawBytesNote and advances that index. The context menu
 * copies either the raw hex or a bitmap of the panel.
 */
namespace WiFiModuleProtocolTester
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Both frame formats use one pixel layout: byte n's cell starts at x = DataLeft + n ×
    /// AByteWidth on the row at DataTop. Callers switch noteOnTop between successive fields so that
    /// neighbouring notes land on opposite sides of the row.
    /// </summary>
    public class DataParser : UserControl
    {
        /// <summary>
        /// This is the width in pixels of one byte cell (21), used by Draw, DrawBytesNote and
        /// Paint.
        /// </summary>
        private const int AByteWidth = 0x15;
        /// <summary>
        /// Height of the byte span that notes anchor to. DrawBytesNote places each note a further
        /// 14 px above or below this span.
        /// </summary>
        private const int ALineHeight = 14;
        /// <summary>
        /// Left margin of byte 0. With AByteWidth 21, byte 3 starts at x = 30 + 63 = 93.
        /// </summary>
        private const int DataLeft = 30;
        /// <summary>
        /// Y of the byte row. Paint draws its frame outlines at y 69 (0x45), one pixel above this,
        /// 15 px high.
        /// </summary>
        private const int DataTop = 70;
        /// <summary>
        /// panel1 is the drawing surface: Paint renders on it, its width grows to fit the frame,
        /// and the copy-image action snapshots it.
        /// </summary>
        private Panel panel1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem miCopyData;
        private ToolStripMenuItem miCopyParseResult;
        private ToolStripSeparator toolStripMenuItem1;

        /// <summary>
        /// Fills both command-label dictionaries before InitializeComponent runs; Paint looks the
        /// command byte up there and falls back to its number. Leading spaces and \n inside the
        /// labels shape multi-line text, because DrawBytesNote centres the measured text block over
        /// the bytes. Dictionary.Add throws on a duplicate key, so two enum members with the same
        /// value would stop construction.
        /// </summary>
        public DataParser()
        {
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Ack, "   应答");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Test, " 通信测试");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.SetDeviceInfo, "   设置\n 设备信息");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Heartbeat, "   心跳");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Query, "   查询");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.PostStatus, " 状态上报");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Scan, " 搜索SSID");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Control, "   控制");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Netcfg, " 网络配置");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Fault, " 故障上报");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Upgrade, " 固件升级");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Nettime, " 网络时间");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Reset, "   恢复\n 出厂设置");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.DeviceSelfcheck, " 设备自检");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.DeviceSelfcheckResult, "   设备\n 自检结果");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.Selfcheck, "   自检");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.ActsSend, "云菜谱下发");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.ActsControl, "云菜谱控制");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.ActsPost, "  云菜谱\n 状态上报");
            this.Protocol2CmdTypeDic.Add(Protocol2.Msg.OtherConfig, "   设置\n 其他平台");
            // The Protocol3 labels cover the same command names as the Protocol2 set, with less
            // leading padding. Only the display text differs.
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Ack, "应答");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Test, "通信测试");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.SetDeviceInfo, "  设置\n设备信息");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Heartbeat, "心跳");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Query, "查询");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.PostStatus, "状态上报");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Scan, "搜索SSID");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Control, "控制");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Netcfg, "网络配置");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Fault, "故障上报");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Upgrade, "固件升级");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Nettime, "网络时间");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Reset, "  恢复\n出厂设置");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.DeviceSelfcheck, "设备自检");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.DeviceSelfcheckResult, "  设备\n自检结果");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.Selfcheck, "自检");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.ActsSend, "云菜谱下发");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.ActsControl, "云菜谱控制");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.ActsPost, " 云菜谱\n状态上报");
            this.Protocol3CmdTypeDic.Add(Protocol3.Msg.OtherConfig, "  设置\n其他平台");
            this.InitializeComponent();
        }

        /// <summary>
        /// Joins the non-empty parts with newlines to build a multi-line note; null or empty parts
        /// are dropped. For example, Split("a", "", "b") gives two lines. All-empty input gives an
        /// empty string, which Draw treats as no note.
        /// </summary>
        private static string Split(params string[] args)
        {
            return string.Join(Environment.NewLine, args.Where(s => !string.IsNullOrEmpty(s)));
        }

        /// <summary>
        /// Draws the body of a 0xFC frame. i enters at the first body byte, 4, after the preamble,
        /// the two length bytes and the command, and each Draw moves i past the field it shows.
        /// Body length is read from bytes 1–2 as big-endian by reversing the first three bytes: for
        /// FC 00 05, Take(3).Reverse() gives 05 00 FC, and ToInt16 on a little-endian machine reads
        /// 0x0005. A branch that returns without advancing i ends Paint's loop.
        /// </summary>
        private void DrawContent(Graphics g, Protocol3.Msg msg, ref int i)
        {
            switch (msg)
            {
                // Ack and Test carry no body in this protocol, so nothing is drawn and i stays
                // put.
                case Protocol3.Msg.Ack:
                case Protocol3.Msg.Test:
                    return;

                case Protocol3.Msg.SetDeviceInfo:
                {
                    // A zero body length is the payload-less request form. Only a non-zero body is
                    // drawn, as version, length-prefixed model, optional length-prefixed PIN and a
                    // four-byte MCU firmware version.
                    if (BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 0)
                    {
                        string[] versionNotes = new string[] { "协议版本", " (固定)" };
                        Draw(g, 1, ColorVersion, Split(versionNotes), ref i, true, false, new Point(15, 0));
                        // The length byte is read before Draw moves i past it, and its value then
                        // sizes the field that follows.
                        byte count = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point(15, 0));
                        Draw(g, count, ColorValue, "产品型号", ref i, true, false, new Point());
                        count = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point());
                        if (count > 0)
                        {
                            Draw(g, count, ColorValue, "产品PIN码", ref i, true, false, new Point());
                        }
                        string[] firmwareNotes = new string[] { "MCU固件", "版本号" };
                        Draw(g, 4, ColorValue, Split(firmwareNotes), ref i, true, false, new Point());
                    }
                    return;
                }
                case Protocol3.Msg.Heartbeat:
                {
                    // The heartbeat status byte is packed as 4 bits of network-config state, 3
                    // bits of signal and 1 online bit. For example, 0x25 gives state 2, signal 2
                    // and online 1. The signal value indexes a four-character string; values 4
                    // to 7 are shown as numbers.
                    int netcfgState = (this.Data[i] >> 4) & 15;
                    int signal = (this.Data[i] >> 1) & 7;
                    int online = (this.Data[i] >> 0) & 1;
                    string str = Split(new string[] { Convert.ToString(netcfgState, 2).PadLeft(4, '0') + " " + Convert.ToString(signal, 2).PadLeft(3, '0') + " " + Convert.ToString(online, 2), "配网:" + netcfgState, "信号:" + (signal < 4 ? "无弱中强".Substring(signal, 1) : signal.ToString()), (online == 0) ? "离线" : "在线" });
                    Draw(g, 1, ColorValue, str, ref i, true, false, new Point(5, 0));
                    // This reads the byte after the one drawn above, because Draw advanced i. Only
                    // the low nibble picks the label, and the label table has seven entries, so
                    // values 7 to 15 are shown as numbers.
                    string str2 = Split(new string[] { (new string[] { "已连接路由器", "未连接路由器", "连接中", "正在获取IP地址", "密码错误", "AP未找到", "连接失败" }.ElementAtOrDefault(this.Data[i] & 15) ?? (this.Data[i] & 15).ToString()), "(高四位保留)", Convert.ToString(this.Data[i], 2).PadLeft(8, '0').Insert(4, " ") });
                    Draw(g, 1, ColorValue, str2, ref i, true, true, new Point(50, 0));
                    return;
                }
                // Query has no body to draw.
                case Protocol3.Msg.Query:
                    return;

                case Protocol3.Msg.PostStatus:
                case Protocol3.Msg.Control:
                {
                    // With a body length of exactly 3, the payload is read as a control reply: a
                    // two-byte attribute ID followed by a result byte. A result of 1 is shown as
                    // success and any other value as failure.
                    short bodyLength = BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0);
                    if (bodyLength == 3)
                    {
                        // Take(i + 2).Reverse() puts Data[i+1] and then Data[i] first, so ToInt16
                        // reads the two bytes at i as big-endian; for example, 00 07 gives 7.
                        string[] idNotes = new string[] { "属性ID", BitConverter.ToInt16(this.Data.Take(i + 2).Reverse().ToArray(), 0).ToString() };
                        Draw(g, 2, ColorLength, Split(idNotes), ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, (this.Data[i] == 1) ? "控制成功" : "控制失败", ref i, true, true, new Point());
                    }
                    else
                    {
                        // Otherwise the body is a sequence of attributes, each made of a two-byte
                        // header, a two-byte ID and a value. total counts the bytes consumed
                        // (value length + 4), and the loop stops once it equals the body length.
                        int total = 0;
                        while (bodyLength != 0)
                        {
                            // In the header, the top 3 bits of the first byte are the type and the
                            // remaining 13 bits are the value length. For 20 05 the type is 1
                            // (string) and the length 5; for 00 04 the type is 0 and the length 4.
                            int attrType = (this.Data[i] & 0xe0) >> 5;
                            int attrLength = ((this.Data[i] & 0x1f) << 8) | this.Data[i + 1];
                            total += attrLength + 4;
                            string[] headerNotes = new string[] { Convert.ToString(attrType, 2).PadLeft(3, '0') + ":", "类型:" + ((attrType == 0) ? "整型" : "字符串"), Convert.ToString(attrLength, 2).PadLeft(13, '0') + ":", "长度:" + attrLength };
                            Draw(g, 2, ColorLength, Split(headerNotes), ref i, true, false, new Point(12, 0));
                            string[] idNotes = new string[] { "属性ID", BitConverter.ToInt16(this.Data.Take(i + 2).Reverse().ToArray(), 0).ToString() };
                            Draw(g, 2, ColorLength, Split(idNotes), ref i, true, true, new Point());
                            string text;
                            // Type 1 values are decoded as ASCII. Other types are shown as
                            // big-endian integers when the value is 1, 2 or 4 bytes long. Any
                            // other length leaves text empty, so those bytes are drawn with no
                            // note.
                            if (attrType == 1)
                            {
                                text = System.Text.Encoding.ASCII.GetString(this.Data, i, attrLength);
                            }
                            else
                            {
                                text = "";
                                if (attrLength == 1)
                                {
                                    text = this.Data[i].ToString();
                                }
                                else if (attrLength == 2)
                                {
                                    text = BitConverter.ToInt16(this.Data.Take(i + attrLength).Reverse().ToArray(), 0).ToString();
                                }
                                else if (attrLength == 4)
                                {
                                    text = BitConverter.ToInt32(this.Data.Take(i + attrLength).Reverse().ToArray(), 0).ToString();
                                }
                            }
                            Draw(g, attrLength, ColorValue, text, ref i, true, true, new Point(7, 0));
                            if ((bodyLength - total) == 0)
                            {
                                break;
                            }
                        }
                    }
                    return;
                }
                case Protocol3.Msg.Netcfg:
                {
                    // Zero means stop network configuration; any other value means start.
                    string[] netcfgNotes = new string[] { (this.Data[i] == 0) ? "停止" : "开始", "配网" };
                    Draw(g, 1, ColorValue, Split(netcfgNotes), ref i, true, false, new Point(-7, 0));
                    return;
                }
                case Protocol3.Msg.Fault:
                case Protocol3.Msg.DeviceSelfcheckResult:
                {
                    string[] faultNotes = new string[] { "一字节", "一故障" };
                    // The whole body is drawn as one block. Data.Length − 5 equals the body length
                    // of a 0xFC frame, whose overhead is the preamble, two length bytes, the
                    // command and the checksum.
                    Draw(g, this.Data.Length - 5, ColorValue, Split(faultNotes), ref i, true, false, new Point(-8, 0));
                    return;
                }
                case Protocol3.Msg.Upgrade:
                {
                    // The step byte selects one of four labels through step − 1, so step 1 maps to
                    // the first label. The switch below then draws that step's own fields.
                    string[] stepNames = new string[] { "升级通知", Split(new string[] { "固件", "信息" }), "固件读取", "升级完成" };
                    byte step = this.Data[i];
                    Draw(g, 1, ColorCmdType, stepNames[step - 1], ref i, true, false, new Point());
                    switch (step)
                    {
                        case 1:
                        {
                            // Versions are shown as the four bytes in decimal joined by dots; for
                            // example, 01 02 00 0A gives 1.2.0.10.
                            string[] versionNotes = new string[] { "新固件版本", string.Join(".", this.Data.Skip(i).Take(4)) };
                            Draw(g, 4, ColorValue, Split(versionNotes), ref i, true, true, new Point(5, 0));
                            return;
                        }
                        case 2:
                        {
                            // A body length of 1 holds only the step byte. The version, size,
                            // 16-byte MD5 and four-byte CRC32 are drawn only for longer bodies.
                            if (BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 1)
                            {
                                Draw(g, 4, ColorValue, string.Join(".", this.Data.Skip(i).Take(4)), ref i, true, true, new Point());
                                string[] sizeNotes = new string[] { "固件大小", BitConverter.ToInt32(this.Data.Skip(i).Take(4).Reverse().ToArray(), 0).ToString() };
                                Draw(g, 4, ColorValue, Split(sizeNotes), ref i, true, false, new Point());
                                Draw(g, 0x10, ColorValue, "MD5", ref i, true, true, new Point());
                                Draw(g, 4, ColorValue, "CRC32", ref i, true, false, new Point());
                            }
                            return;
                        }
                        case 3:
                        {
                            // A body of exactly 7 bytes (step 1 + offset 4 + length 2) has no
                            // firmware content. Any other body length is treated as carrying
                            // contentLength bytes after the length field.
                            bool hasContent = BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 7;
                            string[] offsetNotes = new string[] { "偏移地址", BitConverter.ToInt32(this.Data.Skip(i).Take(4).Reverse().ToArray(), 0).ToString() };
                            Draw(g, 4, ColorValue, Split(offsetNotes), ref i, true, true, new Point());
                            short contentLength = BitConverter.ToInt16(this.Data.Skip(i).Take(2).Reverse().ToArray(), 0);
                            Draw(g, 2, ColorLength, "长度:" + contentLength.ToString(), ref i, true, false, new Point());
                            if (hasContent)
                            {
                                // The content is drawn first with no note. Its first byte is then
                                // redrawn with the note through a copy of the start index, so the
                                // label sits at the start of a possibly long block and i is
                                // advanced only once.
                                int contentStart = i;
                                Draw(g, contentLength, ColorValue, "", ref i, true, false, new Point());
                                Draw(g, 1, ColorValue, "固件内容", ref contentStart, true, true, new Point());
                            }
                            return;
                        }
                        case 4:
                        {
                            string[] versionNotes = new string[] { "固件版本", string.Join(".", this.Data.Skip(i).Take(4)) };
                            Draw(g, 4, ColorValue, Split(versionNotes), ref i, true, true, new Point(5, 0));
                            return;
                        }
                    }
                    return;
                }
                case Protocol3.Msg.Nettime:
                {
                    // An empty body is the time request. A non-empty body is drawn as zone, total
                    // seconds and six date-time bytes.
                    if (BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 0)
                    {
                        // The zone byte is read as signed and formatted with an explicit sign: 08
                        // shows +8, F8 shows -8 and 00 shows 0.
                        string[] zoneNotes = new string[] { "时区", ((sbyte) this.Data[i]).ToString("+#;-#;0") };
                        Draw(g, 1, ColorValue, Split(zoneNotes), ref i, true, false, new Point());
                        string[] secondsNotes = new string[] { "总秒数", BitConverter.ToInt32(this.Data.Take(i + 4).Reverse().ToArray(), 0).ToString() };
                        Draw(g, 4, ColorValue, Split(secondsNotes), ref i, true, true, new Point(5, 0));
                        // The year byte is an offset from 2000 (0x7d0). Month through second are
                        // shown as plain byte values.
                        Draw(g, 1, ColorValue, (0x7d0 + this.Data[i]) + "年", ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "月", ref i, true, true, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "日", ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "时", ref i, true, true, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "分", ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "秒", ref i, true, true, new Point());
                    }
                    return;
                }
                case Protocol3.Msg.Reset:
                    // Reset's three body bytes are drawn as a single block with one note.
                    Draw(g, 3, ColorValue, "YES", ref i, true, false, new Point());
                    return;

                case Protocol3.Msg.DeviceSelfcheck:
                {
                    string[] selfcheckNotes = new string[] { "自检", "类型" };
                    Draw(g, 1, ColorValue, Split(selfcheckNotes), ref i, true, false, new Point(-7, 0));
                    return;
                }
                case Protocol3.Msg.Selfcheck:
                    return;

                case Protocol3.Msg.Scan:
                {
                    // The body is either a list of length-prefixed SSIDs or one raw keyword. A
                    // first pass walks the length bytes without drawing: if the running total hits
                    // the body length exactly, the body is a list; if the total overshoots, the
                    // body is a keyword. Example: body 03 61 62 63 01 78 (6 bytes) gives totals 4
                    // then 6, so it is a list; body 41 42 (2 bytes) gives 0x41 + 1 = 66 > 2, so it
                    // is a keyword.
                    int bodyLength = BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0);
                    int total = 0;
                    bool isKeyword = false;
                    while (true)
                    {
                        byte ssidLength = this.Data[i + total];
                        total += ssidLength + 1;
                        if ((bodyLength - total) < 0)
                        {
                            isKeyword = true;
                            break;
                        }
                        if ((bodyLength - total) == 0)
                        {
                            break;
                        }
                    }
                    // A keyword body is drawn as one block of bodyLength bytes. For an empty body
                    // the first pass reads the checksum byte, overshoots, and lands here with zero
                    // bytes, so Draw returns without advancing.
                    if (isKeyword)
                    {
                        string[] keywordNotes = new string[] { " SSID", "关键字" };
                        Draw(g, bodyLength, ColorValue, Split(keywordNotes), ref i, true, false, new Point());
                    }
                    else
                    {
                        // The second pass draws each length byte and its ASCII SSID, using the
                        // same exact-total stop rule as the first pass.
                        total = 0;
                        while (true)
                        {
                            byte ssidLength = this.Data[i];
                            total += ssidLength + 1;
                            Draw(g, 1, ColorLength, "长度", ref i, true, false, new Point());
                            Draw(g, ssidLength, ColorValue, System.Text.Encoding.ASCII.GetString(this.Data, i, ssidLength), ref i, true, true, new Point());
                            if ((bodyLength - total) == 0)
                            {
                                break;
                            }
                        }
                    }
                    return;
                }
                case Protocol3.Msg.ActsSend:
                {
                    // Recipe layout: a four-byte ID and a step count. Each step then has a time
                    // byte, a pause flag (0 shown as no pause) and an operation count, and each
                    // operation takes 2 length + 2 attribute ID + 4 value bytes, 8 bytes in all.
                    Draw(g, 4, ColorValue, "菜谱ID", ref i, true, false, new Point());
                    byte stepCount = this.Data[i];
                    Draw(g, 1, ColorValue, "步骤个数", ref i, true, true, new Point());
                    for (int j = 0; j < stepCount; j++)
                    {
                        Draw(g, 1, ColorValue, "时间", ref i, true, false, new Point());
                        string[] pauseNotes = new string[] { "完成后", ((this.Data[i] == 0) ? "不" : "") + "暂停" };
                        Draw(g, 1, ColorValue, Split(pauseNotes), ref i, true, true, new Point());
                        byte operationCount = this.Data[i];
                        string[] countNotes = new string[] { "操作", "个数" };
                        Draw(g, 1, ColorLength, Split(countNotes), ref i, true, false, new Point());
                        for (int k = 0; k < operationCount; k++)
                        {
                            Draw(g, 2, ColorLength, "长度", ref i, true, true, new Point());
                            Draw(g, 2, ColorValue, "属性ID", ref i, true, false, new Point());
                            Draw(g, 4, ColorValue, "属性值", ref i, true, true, new Point());
                        }
                    }
                    return;
                }
                case Protocol3.Msg.ActsControl:
                {
                    string[] controlNames = new string[] { Split(new string[] { "无菜谱", " 下发" }), Split(new string[] { "步骤", "执行" }), Split(new string[] { "步骤", "暂停" }) };
                    // The control byte indexes a three-entry label array directly, so values 0 to
                    // 2 map to the labels.
                    Draw(g, 1, ColorValue, controlNames[this.Data[i]], ref i, true, false, new Point(-8, 0));
                    return;
                }
                case Protocol3.Msg.ActsPost:
                {
                    // The state byte indexes six labels (0 to 5). It is followed by a step-number
                    // byte, then a big-endian recipe ID and a big-endian remaining time of four
                    // bytes each.
                    string[] stateNames = new string[] { "无菜谱下发", "菜谱未执行", "步骤暂停", "步骤执行中", "步骤完成", Split(new string[] { "步骤操作完成", "  自动暂停" }) };
                    Draw(g, 1, ColorValue, stateNames[this.Data[i]], ref i, true, false, new Point(12, 0));
                    Draw(g, 1, ColorValue, "步骤" + this.Data[i], ref i, true, true, new Point(18, 0));
                    Draw(g, 4, ColorValue, "菜谱ID:" + BitConverter.ToInt32(this.Data.Take(i + 4).Reverse().ToArray(), 0), ref i, true, false, new Point(15, 0));
                    Draw(g, 4, ColorValue, "剩余时间" + BitConverter.ToInt32(this.Data.Take(i + 4).Reverse().ToArray(), 0), ref i, true, true, new Point());
                    return;
                }
                case Protocol3.Msg.OtherConfig:
                {
                    // The platform byte selects a label through platform − 1. Platform 3 is
                    // followed by two length-prefixed ASCII strings, model and then PIN; the other
                    // platforms carry a single length-prefixed string.
                    string[] platformNames = new string[] { "京东智能", Split(new string[] { "  微信", "硬件平台" }), "国美云智" };
                    byte platform = this.Data[i];
                    Draw(g, 1, ColorCmdType, platformNames[platform - 1], ref i, true, false, new Point());
                    if (platform == 3)
                    {
                        byte length = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point(15, 0));
                        string[] modelNotes = new string[] { "产品型号", System.Text.Encoding.ASCII.GetString(this.Data, i, length) };
                        Draw(g, length, ColorValue, Split(modelNotes), ref i, true, false, new Point());
                        length = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point());
                        string[] pinNotes = new string[] { "产品PIN码", System.Text.Encoding.ASCII.GetString(this.Data, i, length) };
                        Draw(g, length, ColorValue, Split(pinNotes), ref i, true, false, new Point());
                    }
                    else
                    {
                        byte length = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point(15, 0));
                        // On the first pass i is also 6 here: preamble at 0, length at 1–2,
                        // command at 3, platform at 4 and the length byte at 5.
                        Draw(g, length, ColorValue, System.Text.Encoding.ASCII.GetString(this.Data, 6, length), ref i, true, false, new Point());
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Draws the body of a 0xFB frame, entering with i = 5 after the preamble, two length
        /// bytes, the serial number and the command byte. Field layouts follow the 0xFC overload
        /// except in the branches commented below, and the same big-endian Take/Reverse reads and
        /// i-advancing rules apply.
        /// </summary>
        private void DrawContent(Graphics g, Protocol2.Msg msg, ref int i)
        {
            switch (msg)
            {
                case Protocol2.Msg.Ack:
                {
                    // An Ack in this protocol carries one byte, the message type being
                    // acknowledged, drawn in the command colour.
                    string[] args = new string[] { "回复的", "消息", "类型" };
                    Draw(g, 1, ColorCmdType, Split(args), ref i, true, false, new Point());
                    return;
                }
                case Protocol2.Msg.Test:
                    return;

                // This branch has no body-length test, so the full device-info layout is drawn
                // whenever this command appears.
                case Protocol2.Msg.SetDeviceInfo:
                {
                    string[] versionNotes = new string[] { "协议版本", " (固定)" };
                    Draw(g, 1, ColorVersion, Split(versionNotes), ref i, true, false, new Point(15, 0));
                    byte count = this.Data[i];
                    Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point(15, 0));
                    Draw(g, count, ColorValue, "产品型号", ref i, true, false, new Point());
                    count = this.Data[i];
                    Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point());
                    if (count > 0)
                    {
                        Draw(g, count, ColorValue, "产品PIN码", ref i, true, false, new Point());
                    }
                    string[] firmwareNotes = new string[] { "MCU固件", "版本号" };
                    Draw(g, 4, ColorValue, Split(firmwareNotes), ref i, true, false, new Point());
                    return;
                }
                case Protocol2.Msg.Heartbeat:
                {
                    // Same bit split as the 0xFC heartbeat: bits 7–4 are the network-config state,
                    // bits 3–1 the signal and bit 0 the online flag. The second byte's low nibble
                    // picks a connection label.
                    int netcfgState = (this.Data[i] >> 4) & 15;
                    int signal = (this.Data[i] >> 1) & 7;
                    int online = (this.Data[i] >> 0) & 1;
                    string str = Split(new string[] { Convert.ToString(netcfgState, 2).PadLeft(4, '0') + " " + Convert.ToString(signal, 2).PadLeft(3, '0') + " " + Convert.ToString(online, 2), "配网:" + netcfgState, "信号:" + (signal < 4 ? "无弱中强".Substring(signal, 1) : signal.ToString()), (online == 0) ? "离线" : "在线" });
                    Draw(g, 1, ColorValue, str, ref i, true, false, new Point(5, 0));
                    string str2 = Split(new string[] { (new string[] { "已连接路由器", "未连接路由器", "连接中", "正在获取IP地址", "密码错误", "AP未找到", "连接失败" }.ElementAtOrDefault(this.Data[i] & 15) ?? (this.Data[i] & 15).ToString()), "(高四位保留)", Convert.ToString(this.Data[i], 2).PadLeft(8, '0').Insert(4, " ") });
                    Draw(g, 1, ColorValue, str2, ref i, true, true, new Point(50, 0));
                    return;
                }
                case Protocol2.Msg.Query:
                    return;

                case Protocol2.Msg.PostStatus:
                case Protocol2.Msg.Control:
                {
                    // There is no three-byte control-reply case here: any non-zero body is walked
                    // as attributes, using the same header, ID and value decoding.
                    short bodyLength = BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0);
                    int total = 0;
                    while (bodyLength != 0)
                    {
                        int attrType = (this.Data[i] & 0xe0) >> 5;
                        int attrLength = ((this.Data[i] & 0x1f) << 8) | this.Data[i + 1];
                        total += attrLength + 4;
                        string[] headerNotes = new string[] { Convert.ToString(attrType, 2).PadLeft(3, '0') + ":", "类型:" + ((attrType == 0) ? "整型" : "字符串"), Convert.ToString(attrLength, 2).PadLeft(13, '0') + ":", "长度:" + attrLength };
                        Draw(g, 2, ColorLength, Split(headerNotes), ref i, true, false, new Point(12, 0));
                        string[] idNotes = new string[] { "属性ID", BitConverter.ToInt16(this.Data.Take(i + 2).Reverse().ToArray(), 0).ToString() };
                        Draw(g, 2, ColorLength, Split(idNotes), ref i, true, true, new Point());
                        string text;
                        if (attrType == 1)
                        {
                            text = System.Text.Encoding.ASCII.GetString(this.Data, i, attrLength);
                        }
                        else
                        {
                            text = "";
                            if (attrLength == 1)
                            {
                                text = this.Data[i].ToString();
                            }
                            else if (attrLength == 2)
                            {
                                text = BitConverter.ToInt16(this.Data.Take(i + attrLength).Reverse().ToArray(), 0).ToString();
                            }
                            else if (attrLength == 4)
                            {
                                text = BitConverter.ToInt32(this.Data.Take(i + attrLength).Reverse().ToArray(), 0).ToString();
                            }
                        }
                        Draw(g, attrLength, ColorValue, text, ref i, true, true, new Point(7, 0));
                        if ((bodyLength - total) == 0)
                        {
                            break;
                        }
                    }
                    return;
                }
                case Protocol2.Msg.Netcfg:
                {
                    string[] netcfgNotes = new string[] { (this.Data[i] == 0) ? "停止" : "开始", "配网" };
                    Draw(g, 1, ColorValue, Split(netcfgNotes), ref i, true, false, new Point(-7, 0));
                    return;
                }
                case Protocol2.Msg.Fault:
                case Protocol2.Msg.DeviceSelfcheckResult:
                {
                    string[] faultNotes = new string[] { "一字节", "一故障" };
                    // Data.Length − 6 is the body length of a 0xFB frame, which has one more
                    // header byte, the serial number, than the 0xFC form.
                    Draw(g, this.Data.Length - 6, ColorValue, Split(faultNotes), ref i, true, false, new Point(-8, 0));
                    return;
                }
                case Protocol2.Msg.Upgrade:
                {
                    string[] stepNames = new string[] { "升级通知", Split(new string[] { "固件", "信息" }), "固件读取", "升级完成" };
                    // Same step layout as the 0xFC upgrade: step 1 is a notice with the new
                    // version, step 2 is the info fields unless the body is one byte, step 3 is a
                    // read with offset, length and optional content, and step 4 is completion with
                    // the version.
                    byte step = this.Data[i];
                    Draw(g, 1, ColorCmdType, stepNames[step - 1], ref i, true, false, new Point());
                    switch (step)
                    {
                        case 1:
                            Draw(g, 4, ColorValue, Split(new string[] { "新固件版本", string.Join(".", this.Data.Skip(i).Take(4)) }), ref i, true, true, new Point(5, 0));
                            return;

                        case 2:
                        {
                            if (BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 1)
                            {
                                Draw(g, 4, ColorValue, string.Join(".", this.Data.Skip(i).Take(4)), ref i, true, true, new Point());
                                string[] sizeNotes = new string[] { "固件大小", BitConverter.ToInt32(this.Data.Skip(i).Take(4).Reverse().ToArray(), 0).ToString() };
                                Draw(g, 4, ColorValue, Split(sizeNotes), ref i, true, false, new Point());
                                Draw(g, 0x10, ColorValue, "MD5", ref i, true, true, new Point());
                                Draw(g, 4, ColorValue, "CRC32", ref i, true, false, new Point());
                            }
                            return;
                        }
                        case 3:
                        {
                            bool hasContent = BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 7;
                            string[] offsetNotes = new string[] { "偏移地址", BitConverter.ToInt32(this.Data.Skip(i).Take(4).Reverse().ToArray(), 0).ToString() };
                            Draw(g, 4, ColorValue, Split(offsetNotes), ref i, true, true, new Point());
                            short contentLength = BitConverter.ToInt16(this.Data.Skip(i).Take(2).Reverse().ToArray(), 0);
                            Draw(g, 2, ColorLength, "长度:" + contentLength.ToString(), ref i, true, false, new Point());
                            if (hasContent)
                            {
                                int contentStart = i;
                                Draw(g, contentLength, ColorValue, "", ref i, true, false, new Point());
                                Draw(g, 1, ColorValue, "固件内容", ref contentStart, true, true, new Point());
                            }
                            return;
                        }
                        case 4:
                            Draw(g, 4, ColorValue, Split(new string[] { "固件版本", string.Join(".", this.Data.Skip(i).Take(4)) }), ref i, true, true, new Point(5, 0));
                            return;
                    }
                    return;
                }
                case Protocol2.Msg.Nettime:
                {
                    // An empty body draws no time fields.
                    if (BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0) != 0)
                    {
                        Draw(g, 1, ColorValue, Split(new string[] { "时区", ((sbyte) this.Data[i]).ToString("+#;-#;0") }), ref i, true, false, new Point());
                        Draw(g, 4, ColorValue, Split(new string[] { "总秒数", BitConverter.ToInt32(this.Data.Take(i + 4).Reverse().ToArray(), 0).ToString() }), ref i, true, true, new Point(5, 0));
                        Draw(g, 1, ColorValue, (0x7d0 + this.Data[i]) + "年", ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "月", ref i, true, true, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "日", ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "时", ref i, true, true, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "分", ref i, true, false, new Point());
                        Draw(g, 1, ColorValue, this.Data[i].ToString() + "秒", ref i, true, true, new Point());
                    }
                    return;
                }
                case Protocol2.Msg.Reset:
                    Draw(g, 3, ColorValue, "YES", ref i, true, false, new Point());
                    return;

                case Protocol2.Msg.DeviceSelfcheck:
                {
                    string[] selfcheckNotes = new string[] { "自检", "类型" };
                    Draw(g, 1, ColorValue, Split(selfcheckNotes), ref i, true, false, new Point(-7, 0));
                    return;
                }
                case Protocol2.Msg.Selfcheck:
                    return;

                case Protocol2.Msg.Scan:
                {
                    // Uses the same two-pass test, SSID list versus single keyword, as the 0xFC
                    // scan.
                    int bodyLength = BitConverter.ToInt16(this.Data.Take(3).Reverse().ToArray(), 0);
                    int total = 0;
                    bool isKeyword = false;
                    while (true)
                    {
                        byte ssidLength = this.Data[i + total];
                        total += ssidLength + 1;
                        if ((bodyLength - total) < 0)
                        {
                            isKeyword = true;
                            break;
                        }
                        if ((bodyLength - total) == 0)
                        {
                            break;
                        }
                    }
                    if (isKeyword)
                    {
                        string[] keywordNotes = new string[] { " SSID", "关键字" };
                        Draw(g, bodyLength, ColorValue, Split(keywordNotes), ref i, true, false, new Point());
                    }
                    else
                    {
                        total = 0;
                        while (true)
                        {
                            byte ssidLength = this.Data[i];
                            total += ssidLength + 1;
                            Draw(g, 1, ColorLength, "长度", ref i, true, false, new Point());
                            Draw(g, ssidLength, ColorValue, System.Text.Encoding.ASCII.GetString(this.Data, i, ssidLength), ref i, true, true, new Point());
                            if ((bodyLength - total) == 0)
                            {
                                break;
                            }
                        }
                    }
                    return;
                }
                case Protocol2.Msg.ActsSend:
                {
                    Draw(g, 4, ColorValue, "菜谱ID", ref i, true, false, new Point());
                    byte stepCount = this.Data[i];
                    Draw(g, 1, ColorValue, "步骤个数", ref i, true, true, new Point());
                    for (int j = 0; j < stepCount; j++)
                    {
                        Draw(g, 1, ColorValue, "时间", ref i, true, false, new Point());
                        string[] pauseNotes = new string[] { "完成后", ((this.Data[i] == 0) ? "不" : "") + "暂停" };
                        Draw(g, 1, ColorValue, Split(pauseNotes), ref i, true, true, new Point());
                        byte operationCount = this.Data[i];
                        string[] countNotes = new string[] { "操作", "个数" };
                        Draw(g, 1, ColorLength, Split(countNotes), ref i, true, false, new Point());
                        for (int k = 0; k < operationCount; k++)
                        {
                            Draw(g, 2, ColorLength, "长度", ref i, true, true, new Point());
                            Draw(g, 2, ColorValue, "属性ID", ref i, true, false, new Point());
                            Draw(g, 4, ColorValue, "属性值", ref i, true, true, new Point());
                        }
                    }
                    return;
                }
                case Protocol2.Msg.ActsControl:
                {
                    string[] controlNames = new string[] { Split(new string[] { "无菜谱", " 下发" }), Split(new string[] { "步骤", "执行" }), Split(new string[] { "步骤", "暂停" }) };
                    Draw(g, 1, ColorValue, controlNames[this.Data[i]], ref i, true, false, new Point(-8, 0));
                    return;
                }
                case Protocol2.Msg.ActsPost:
                {
                    string[] stateNames = new string[] { "无菜谱下发", "菜谱未执行", "步骤暂停", "步骤执行中", "步骤完成", Split(new string[] { "步骤操作完成", "  自动暂停" }) };
                    Draw(g, 1, ColorValue, stateNames[this.Data[i]], ref i, true, false, new Point(12, 0));
                    Draw(g, 1, ColorValue, "步骤" + this.Data[i], ref i, true, true, new Point(18, 0));
                    Draw(g, 4, ColorValue, "菜谱ID:" + BitConverter.ToInt32(this.Data.Take(i + 4).Reverse().ToArray(), 0), ref i, true, false, new Point(15, 0));
                    Draw(g, 4, ColorValue, "剩余时间" + BitConverter.ToInt32(this.Data.Take(i + 4).Reverse().ToArray(), 0), ref i, true, true, new Point());
                    return;
                }
                case Protocol2.Msg.OtherConfig:
                {
                    // The single-string branch decodes from the running index i. On the first pass
                    // i is 7 there: the body starts at 5, followed by the platform byte and the
                    // length byte.
                    string[] platformNames = new string[] { "京东智能", Split(new string[] { "  微信", "硬件平台" }), "国美云智" };
                    byte platform = this.Data[i];
                    Draw(g, 1, ColorCmdType, platformNames[platform - 1], ref i, true, false, new Point());
                    if (platform == 3)
                    {
                        byte length = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point(15, 0));
                        Draw(g, length, ColorValue, Split(new string[] { "产品型号", System.Text.Encoding.ASCII.GetString(this.Data, i, length) }), ref i, true, false, new Point());
                        length = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point());
                        Draw(g, length, ColorValue, Split(new string[] { "产品PIN码", System.Text.Encoding.ASCII.GetString(this.Data, i, length) }), ref i, true, false, new Point());
                    }
                    else
                    {
                        byte length = this.Data[i];
                        Draw(g, 1, ColorLength, "长度", ref i, true, true, new Point(15, 0));
                        Draw(g, length, ColorValue, System.Text.Encoding.ASCII.GetString(this.Data, i, length), ref i, true, false, new Point());
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Draws a callout for bytes index to index + length − 1. The text is centred over that
        /// span and placed 14 px above or below the byte row. A rounded green box with 10 px
        /// corners is filled behind the text, and a green triangle joins the box edge to the span's
        /// midpoint. Example: index 1 and length 2 give a span starting at x 51, 42 px wide,
        /// anchored at x 72. offset shifts only the text and the box, not the anchor, so the
        /// triangle still points at the bytes.
        /// </summary>
        private static void DrawBytesNote(Graphics g, int index, int length, string text, Font font, bool noteOnTop, Point offset = new Point())
        {
            Size size;
            Rectangle rect = new Rectangle(DataLeft + (index * AByteWidth), DataTop, length * AByteWidth, ALineHeight);
            Point pt = new Point(rect.X + ((rect.Width - (size = TextRenderer.MeasureText(text, font)).Width) / 2), noteOnTop ? ((rect.Y - size.Height) - 14) : ((rect.Y + rect.Height) + 14));
            pt.Offset(offset);
            // The box starts 2 px left of and 4 px above the text origin and is 8 px taller than
            // the measured text.
            Rectangle noteRect = new Rectangle(pt.X - 2, pt.Y - 4, size.Width - 3, size.Height + 8);
            Point anchor = new Point(rect.X + (rect.Width / 2), noteOnTop ? rect.Y : (rect.Y + rect.Height));
            int x = 10;
            GraphicsPath path = new GraphicsPath();
            Rectangle corner = new Rectangle(noteRect.Location, new Size(x, x));
            // Four quarter arcs, clockwise from the top-left corner, form the rounded rectangle
            // once the figure is closed.
            path.AddArc(corner, 180f, 90f);
            corner.X = noteRect.Right - x;
            path.AddArc(corner, 270f, 90f);
            corner.Y = noteRect.Bottom - x;
            path.AddArc(corner, 0f, 90f);
            corner.X = noteRect.Left;
            path.AddArc(corner, 90f, 90f);
            path.CloseFigure();
            g.FillPath(Brushes.Green, path);
            path.Dispose();
            path = new GraphicsPath();
            // The triangle's base runs along the box edge that faces the bytes, inset by the
            // corner size, and its apex is the anchor.
            path.AddLines(new Point[] { anchor, new Point(noteRect.Left + x, noteOnTop ? noteRect.Top : noteRect.Bottom), new Point(noteRect.Right - x, noteOnTop ? noteRect.Top : noteRect.Bottom), anchor });
            g.FillPath(Brushes.Green, path);
            path.Dispose();
            g.DrawString(text, font, Brushes.Gold, pt);
        }

        /// <summary>
        /// Shared drawing step for Paint and both DrawContent overloads. It prints the bytes at i
        /// as uppercase hex, one 21 px cell per byte, adds the note when the note is non-empty,
        /// then advances i by length. A length of 0 returns before touching Data or i, which
        /// Paint's loop sees as no progress. Example: Data[5..6] = 0A FF with length 2 prints "0A
        /// FF" at x 30 + 5 × 21 = 135 and leaves i at 7.
        /// </summary>
        private void Draw(Graphics g, int length, Color foreColor, string note, ref int i, bool hasBackColor = true, bool noteOnTop = false, Point noteOffset = new Point())
        {
            string text;
            if (length == 0)
            {
                return;
            }
            if (length == 1)
            {
                text = this.Data[i].ToString("X2");
            }
            else
            {
                text = BitConverter.ToString(this.Data, i, length).Replace('-', ' ');
            }
            // The background is light grey when hasBackColor is set and white otherwise; every
            // call in this class passes true.
            TextRenderer.DrawText(g, text, this.Font, new Point(DataLeft + (i * AByteWidth), DataTop), foreColor, hasBackColor ? Color.LightGray : Color.White);
            if (!string.IsNullOrEmpty(note))
            {
                DrawBytesNote(g, i, length, note, this.Font, noteOnTop, noteOffset);
            }
            i += length;
        }

        /// <summary>
        /// Builds the panel with its context menu (copy bytes, a separator, copy image) and wires
        /// up Paint and the two click handlers. AutoScroll on the 272 px wide control lets the user
        /// scroll once Paint widens the panel past it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataParser));
            this.panel1 = new Panel();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.miCopyData = new ToolStripMenuItem();
            this.miCopyParseResult = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.ContextMenuStrip = this.contextMenuStrip1;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x10a, 0xaf);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.miCopyData, this.toolStripMenuItem1, this.miCopyParseResult });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0xc5, 0x4c);
            this.miCopyData.Image = (Image) resources.GetObject("miCopyData.Image");
            this.miCopyData.ImageTransparentColor = Color.Fuchsia;
            this.miCopyData.Name = "miCopyData";
            this.miCopyData.Size = new Size(0xc4, 0x16);
            this.miCopyData.Text = "复制数据到粘贴板";
            this.miCopyData.Click += new EventHandler(this.miCopyData_Click);
            this.miCopyParseResult.Image = (Image) resources.GetObject("miCopyParseResult.Image");
            this.miCopyParseResult.ImageTransparentColor = Color.Fuchsia;
            this.miCopyParseResult.Name = "miCopyParseResult";
            this.miCopyParseResult.Size = new Size(0xc4, 0x16);
            this.miCopyParseResult.Text = "复制解析结果到粘贴板";
            this.miCopyParseResult.Click += new EventHandler(this.miCopyParseResult_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(0xc1, 6);
            base.AutoScaleDimensions = new SizeF(7f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10f);
            this.MinimumSize = new Size(0x110, 200);
            base.Name = "DataParser";
            base.Size = new Size(0x110, 200);
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Copies the stored frame as space-separated uppercase hex; for example, bytes FB 0A give
        /// "FB 0A". Does nothing when no frame is stored.
        /// </summary>
        private void miCopyData_Click(object sender, EventArgs e)
        {
            if (this.Data != null)
            {
                string str = BitConverter.ToString(this.Data).Replace('-', ' ');
                Clipboard.SetText(str);
            }
        }

        /// <summary>
        /// Renders panel1 into a bitmap of its current size, which Paint has widened to fit the
        /// frame, and places that image on the clipboard.
        /// </summary>
        private void miCopyParseResult_Click(object sender, EventArgs e)
        {
            if (this.Data != null)
            {
                using (Bitmap bitmap = new Bitmap(this.panel1.Width, this.panel1.Height))
                {
                    this.panel1.DrawToBitmap(bitmap, this.panel1.ClientRectangle);
                    Clipboard.SetImage(bitmap);
                }
            }
        }

        /// <summary>
        /// Renders the stored frame on each repaint; a null Data, whether unset or rejected, leaves
        /// the panel blank. The three branches match the forms the setter accepts: the power-up
        /// marker, 0xFB frames and 0xFC frames.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (this.Data != null)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // FA 02 00 00 is drawn as one four-byte field with a single note, inside an
                // outline 81 px wide (4 × 21 − 3).
                if ((((this.Data[0] == 250) && (this.Data[1] == 2)) && (this.Data[2] == 0)) && (this.Data[3] == 0))
                {
                    g.DrawRectangle(SystemPens.ControlDarkDark, DataLeft, 0x45, 0x51, 15);
                    int i = 0;
                    Draw(g, 4, ColorValue, "模块上电标志", ref i, true, false, new Point());
                }
                else if (this.Data[0] == 0xfb)
                {
                    // Outlines: the 5-byte header at x 30, 102 px wide (5 × 21 − 3); the body from
                    // x 135 = 30 + 5 × 21 across Length − 6 cells; and the checksum cell at the
                    // last byte, 18 px wide.
                    g.DrawRectangle(SystemPens.ControlDarkDark, DataLeft, 0x45, 0x66, 15);
                    g.DrawRectangle(SystemPens.Highlight, 0x87, 0x45, ((this.Data.Length - 6) * AByteWidth) - 3, 15);
                    g.DrawRectangle(SystemPens.ControlDarkDark, DataLeft + ((this.Data.Length - 1) * AByteWidth), 0x45, 0x12, 15);
                    // The panel is widened to the frame plus 70 px so that long frames scroll; for
                    // example, a 10-byte frame gives 30 + 210 + 70 = 310 px.
                    this.panel1.ClientSize = new Size((DataLeft + (this.Data.Length * AByteWidth)) + 70, this.panel1.ClientSize.Height);
                    int index = 0;
                    string[] preCodeNotes = new string[] { "前导码", "(固定)" };
                    Draw(g, 1, ColorPreCode, Split(preCodeNotes), ref index, true, false, new Point());
                    string[] lengthNotes = new string[] { "消息体", " 长度" };
                    Draw(g, 2, ColorLength, Split(lengthNotes), ref index, true, true, new Point(-10, 0));
                    string[] snNotes = new string[] { " 消息", "序列号" };
                    Draw(g, 1, ColorSN, Split(snNotes), ref index, true, false, new Point(-15, 0));
                    // The low seven bits give the command type and the top bit marks whether a
                    // reply is required. A command value that is not in the dictionary is shown
                    // as its number.
                    Protocol2.Msg key = (Protocol2.Msg) (this.Data[index] & 0x7f);
                    bool needsReply = (this.Data[index] & 0x80) == 0x80;
                    string[] cmdNotes = new string[] { this.Protocol2CmdTypeDic.TryGetValue(key, out string cmdName) ? cmdName : ((int)key).ToString(), (needsReply ? "(必须" : "(不需") + "回复)" };
                    Draw(g, 1, ColorCmdType, Split(cmdNotes), ref index, true, true, new Point());
                    // DrawContent is called repeatedly while each pass advances the index and the
                    // index is still short of the checksum byte at Length − 1. A branch that draws
                    // nothing ends the loop after a single call.
                    int start;
                    do
                    {
                        start = index;
                        this.DrawContent(g, key, ref index);
                    }
                    while ((index > start) && (index < (this.Data.Length - 1)));
                    // The checksum note is drawn at whatever index the body left, which is Length
                    // − 1 when the body was consumed exactly.
                    Draw(g, 1, ColorCheckSum, "校验码", ref index, true, false, new Point(0x19, 0));
                }
                else if (this.Data[0] == 0xfc)
                {
                    // The 0xFC frame has no serial byte, so the header outline spans 4 cells (81
                    // px). The body outline starts at x 114 = 30 + 4 × 21 and spans Length − 5
                    // cells.
                    g.DrawRectangle(SystemPens.ControlDarkDark, DataLeft, 0x45, 0x51, 15);
                    g.DrawRectangle(SystemPens.Highlight, 0x72, 0x45, ((this.Data.Length - 5) * AByteWidth) - 3, 15);
                    g.DrawRectangle(SystemPens.ControlDarkDark, DataLeft + ((this.Data.Length - 1) * AByteWidth), 0x45, 0x12, 15);
                    this.panel1.ClientSize = new Size((DataLeft + (this.Data.Length * AByteWidth)) + 70, this.panel1.ClientSize.Height);
                    int index = 0;
                    string[] preCodeNotes = new string[] { "前导码", "(固定)" };
                    Draw(g, 1, ColorPreCode, Split(preCodeNotes), ref index, true, true, new Point());
                    string[] lengthNotes = new string[] { "消息体", " 长度" };
                    Draw(g, 2, ColorLength, Split(lengthNotes), ref index, true, false, new Point(-5, 0));
                    // Here the whole command byte is the message type; no bit is masked off as a
                    // reply flag.
                    Protocol3.Msg msg = (Protocol3.Msg) this.Data[index];
                    Draw(g, 1, ColorCmdType, this.Protocol3CmdTypeDic.TryGetValue(msg, out string msgName) ? msgName : ((int)msg).ToString(), ref index, true, true, new Point());
                    int start;
                    do
                    {
                        start = index;
                        this.DrawContent(g, msg, ref index);
                    }
                    while ((index > start) && (index < (this.Data.Length - 1)));
                    Draw(g, 1, ColorCheckSum, "校验码", ref index, true, false, new Point(0x19, 0));
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, when called with disposing
        /// set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The getter returns the stored array reference. The setter validates the frame before
        /// storing it and repaints in every case.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return this.data;
            }
            set
            {
                // Validation: a 0xFB frame must be body + 6 bytes long and a 0xFC frame body + 5,
                // with the body length read big-endian from bytes 1–2. Both kinds must end with
                // the low byte of the sum of all earlier bytes. Example: FB 00 01 05 03 07 0B
                // passes, because its length 7 = 1 + 6 and 0xFB + 0x01 + 0x05 + 0x03 + 0x07 =
                // 0x10B, whose low byte is 0B.
                try
                {
                    // The marker FA 02 00 00 is accepted on its first four bytes alone, with no
                    // length or checksum test.
                    if (!(((value[0] == 0xfb) && (value.Length == (BitConverter.ToInt16(value.Take(3).Reverse().ToArray(), 0) + 6)) && ((byte) value.Take(value.Length - 1).Sum(b => b) == value[value.Length - 1]))
                        || ((value[0] == 250) && (value[1] == 2) && (value[2] == 0) && (value[3] == 0))))
                    {
                        bool isProtocol3Frame = (value[0] == 0xfc) && (value.Length == (BitConverter.ToInt16(value.Take(3).Reverse().ToArray(), 0) + 5));
                        bool checksumOk = (byte) value.Take(value.Length - 1).Sum(b => b) == value[value.Length - 1];
                        if (!isProtocol3Frame || !checksumOk)
                        {
                            // Any rejection, and any exception from a null, empty or too-short
                            // array, ends in the catch block, which clears data instead of passing
                            // the error to the caller.
                            throw new Exception();
                        }
                    }
                    this.data = value;
                }
                catch
                {
                    this.data = null;
                }
                // Refresh repaints at once, so the panel shows the new frame, or goes blank after
                // a rejection.
                this.Refresh();
            }
        }

        /// <summary>
        /// Per-field text colours for the byte cells; length fields and the checksum share green.
        /// </summary>
        private static Color ColorPreCode = Color.Blue;
        private static Color ColorCheckSum = Color.Green;
        private static Color ColorLength = Color.Green;
        private static Color ColorSN = Color.Chocolate;
        private static Color ColorCmdType = Color.Blue;
        private static Color ColorVersion = Color.Brown;
        private static Color ColorValue = Color.Maroon;
        private static Color ColorDefault = Color.Black;
        /// <summary>
        /// Null means Paint draws nothing and both copy actions do nothing.
        /// </summary>
        private byte[] data = null;
        /// <summary>
        /// Command labels keyed by message type, one dictionary per protocol. The constructor fills
        /// them and Paint reads them.
        /// </summary>
        private Dictionary<Protocol2.Msg, string> Protocol2CmdTypeDic = new Dictionary<Protocol2.Msg, string>();
        private Dictionary<Protocol3.Msg, string> Protocol3CmdTypeDic = new Dictionary<Protocol3.Msg, string>();
        /// <summary>
        /// Designer container that owns the context menu; Dispose releases it.
        /// </summary>
        private IContainer components = null;
    }
}
