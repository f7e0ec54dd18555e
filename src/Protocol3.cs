/*
 * Implements the framed serial protocol spoken with a Wi-Fi module. Each frame is a 0xFC start
 * byte, a big-endian 16-bit content length, a message type byte, the content, and an 8-bit
 * additive checksum. Incoming bytes go one at a time to RecvByte, which rebuilds frames, checks
 * the checksum, sends an Ack for the types listed in NeedAck and passes the content to HandleMsg.
 * HandleMsg decodes each type and reports through OnLog, raising OnEvent for queries, control
 * commands and device self-checks. Firmware upgrade state is shared between HandleMsg and Handle:
 * a notice sets a flag, the repeatedly called Handle then polls for image info and data chunks,
 * and HandleMsg stores in-order chunks and verifies MD5 and CRC32 once the image is complete.
 * OnLog, OnSend and OnEvent are invoked without null checks, so they must be assigned before any
 * traffic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;

namespace WiFiModuleProtocolTester
{
    class Protocol3
    {
        /// <summary>
        /// Start byte of every frame; RecvByte drops any frame whose first byte differs.
        /// </summary>
        const byte PRECODE = 0xFC;
        const byte PROTOCOL_VER = 1;

        /// <summary>
        /// Number of bytes of the frame being assembled, and the write index into recvBuffer.
        /// </summary>
        int recvbufCnt = 0;
        /// <summary>
        /// Sized for the largest possible frame: a 16-bit length allows 65535 content bytes, plus
        /// the start byte, two length bytes, the type byte and the checksum.
        /// </summary>
        byte[] recvBuffer = new byte[65535 + 5];
        /// <summary>
        /// Content length taken from bytes 1 and 2 of the current frame once three bytes have
        /// arrived.
        /// </summary>
        int contentLen = 0;

        /// <summary>
        /// Environment.TickCount of the last received byte; a gap of more than 100 ms discards a
        /// partial frame.
        /// </summary>
        int lastRecvTime = 0;

        /// <summary>
        /// Set by an upgrade notice (sub-command 0x01) and cleared on the final chunk or by Start;
        /// while it is set, Handle keeps sending upgrade requests.
        /// </summary>
        bool startUpgarade = false;
        /// <summary>
        /// False until image info (sub-command 0x02) arrives; it decides whether Handle asks for
        /// info or for data.
        /// </summary>
        bool gotUpgradeInfo = false;
        /// <summary>
        /// TickCount of the last request Handle sent; it is reset to 0 after an accepted chunk.
        /// </summary>
        int lastUpgradeRequestTime = 0;
        /// <summary>
        /// Expected digest and CRC from the info message, compared against the assembled image.
        /// </summary>
        byte[] upgradeMD5 = new byte[16];
        UInt32 upgradeCrc32;
        /// <summary>
        /// Version bytes from the notice, echoed back in the 0x04 completion frame.
        /// </summary>
        byte[] upgradeVersion = new byte[4];
        /// <summary>
        /// Total image size from the info message. upgradeRecvDataLen counts accepted bytes and is
        /// also the offset of the next request. upgradebuf grows through EnsureUpgradeCapacity up
        /// to this size.
        /// </summary>
        int upgradeSize = 0;
        int upgradeRecvDataLen;
        byte[] upgradebuf;

        /// <summary>
        /// Decoded cloud recipe: the ID, the declared step count, and the steps actually found in
        /// the content.
        /// </summary>
        class CloudMenu
        {
            public int id = 0;
            public int stepCnt = 0;
            public List<Step> steps = new List<Step>();
        }
        /// <summary>
        /// One recipe step: duration, pause byte, and its property operations.
        /// </summary>
        class Step
        {
            public int time = 0;
            public int optCnt = 0;
            public int pause = 0;
            public List<Opt> opts = new List<Opt>();
        }
        class Opt
        {
            /// <summary>
            /// Value is kept as text, either the decimal integer or the ASCII string.
            /// </summary>
            public int id = 0;
            public string value = "";
        } 

        /// <summary>
        /// Message type codes, carried in byte 3 of every frame.
        /// </summary>
        public enum Msg
        {
            Ack = 0,//应答
            Test = 1,//通信测试
            SetDeviceInfo = 2,//智城云商品信息
            Heartbeat = 3,//心跳
            Query = 4,//查询
            PostStatus = 5,//上报
            Scan = 6,//扫描
            Control = 7,//控制

            Netcfg = 8,//配网
            Fault = 9,//故障
            Upgrade = 10,//升级
            Nettime = 11,//网络时间
            Reset = 12,//恢复出厂设置
            DeviceSelfcheck =13,//设备自检
            DeviceSelfcheckResult = 14,//设备自检结果  
            Selfcheck = 16,//自检

            ActsSend = 0x20,//云菜谱下发
            ActsControl = 0x21,//云菜谱控制
            ActsPost = 0x22,//云菜谱状态反馈

            OtherConfig = 0x40,//京东智能小人和小程序配网
        }

        /// <summary>
        /// OnSend receives complete frames ready to write out, OnLog receives display text, and
        /// OnEvent reports messages the host must act on.
        /// </summary>
        public Action<byte[]> OnSend;
        public Action<String> OnLog;
        public Action<ProtocolEvent, Object> OnEvent;

        void Clear()
        {
            // Only rewinds the count; old bytes stay in the buffer and are overwritten by the next
            // frame.
            recvbufCnt = 0;
        }

        bool NeedAck(Msg msg)
        {
            // Types for which RecvByte sends an empty Ack frame before handling. Heartbeat,
            // Control, Upgrade and the other unlisted types get none.
            Msg[] ackMsgs = new[] { Msg.Query, Msg.PostStatus, Msg.Netcfg, Msg.Fault, Msg.Reset, Msg.DeviceSelfcheck, Msg.DeviceSelfcheckResult, Msg.ActsControl, Msg.ActsPost, Msg.ActsSend, Msg.OtherConfig };
            return ackMsgs.Contains(msg);
        }

        dynamic IntFromBytes(byte[] bytes, int index, int len)
        {
            // Reads a signed big-endian integer of 1, 2, 4 or 8 bytes. A single byte is
            // sign-extended, so 0xFF reads as -1. Any other length throws ArgumentException, and
            // callers cast the dynamic result to the type they need.
            if (len == 1) return (sbyte)bytes[index];
            else if (len == 2) return IPAddress.NetworkToHostOrder(BitConverter.ToInt16(bytes, index));
            else if (len == 4) return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytes, index));
            else if (len == 8) return IPAddress.NetworkToHostOrder(BitConverter.ToInt64(bytes, index));
            else throw new ArgumentException("只能为1、2、4、8", "len");
        }

        void ParseIntToBytes(int n, byte[] bytes, int index, int len)
        {
            // Writes the low len bytes of n in big-endian order: n = 0x1234 with len 2 gives 12
            // 34. Higher bytes are dropped, so len must be 1 to 4.
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(n)), 4 - len, bytes, index, len);
        }

        byte[] GetSendingData(Msg msg, byte[] data)
        {
            // Null means empty content, which gives a 5-byte frame. For Test with no content the
            // frame is FC 00 00 01 FD, since the checksum is 0xFC + 0x01.
            if (data == null) data = new byte[] { };

            byte[] buf = new byte[5 + data.Length];
            buf[0] = PRECODE;
            ParseIntToBytes(data.Length, buf, 1, 2);
            buf[3] = (byte)msg;
            Array.Copy(data, 0, buf, 4, data.Length);
            // The checksum covers every byte before it, the header included.
            buf[buf.Length - 1] = CheckSum(buf, buf.Length - 1);
            return buf;

        }

        byte CheckSum(byte[] bytes, int len)
        {
            // Sums the first len bytes and keeps the low 8 bits, e.g. 0xFC + 0x05 = 0x101 gives
            // 0x01.
            return (byte)bytes.Take(len).Sum(b => (int)b);
        }

        private void EnsureUpgradeCapacity(int needed)
        {
            // Growth never passes upgradeSize. The buffer doubles, or jumps straight to the full
            // size once it already exceeds half of it. With upgradeSize 1000, an empty buffer and
            // needed 512, grown is 0 and the new length is 512. A later need of 1000 finds 512 >
            // 500 and resizes to 1000.
            if (upgradebuf.Length >= needed) return;
            int grown = upgradebuf.Length > upgradeSize / 2 ? upgradeSize : upgradebuf.Length * 2;
            Array.Resize(ref upgradebuf, Math.Min(upgradeSize, Math.Max(needed, grown)));
        }

        void HandleMsg(Msg msg, byte[] content)
        {
            // Dispatches on the type of a verified frame; content excludes the header and the
            // checksum. Types with no branch, Ack among them, are ignored.
            if (msg == Msg.Test)
            {
                this.OnLog(new String(' ', 26) + "【通信测试】OK\r\n");
            }
            if (msg == Msg.Heartbeat)
            {
                // Heartbeats are decoded and logged only when the ShowHeartbeat setting is on.
                if (WiFiModuleProtocolTester.Properties.Settings.Default.ShowHeartbeat)
                {
                    // Byte 0 packs bit 0 into tcp_conn, bits 1 to 3 into wifi_conn and bits 4 to 7
                    // into netCfgStat; the low nibble of byte 1 gives moduleStat.
                    int tcp_conn = (content[0] & 0X1);
                    int wifi_conn = (content[0] >> 1) & 0X7;
                    int netCfgStat = (content[0] >> 4);
                    int moduleStat = (content[1] & 0XF);
                    this.OnLog(new String(' ', 26) + string.Format("【心跳】在线:{0} 信号:{1} 配网:{2} 连接状态:{3}\r\n", tcp_conn, wifi_conn, netCfgStat, moduleStat));
                }
            }
            else if (msg == Msg.Query)
            {
                this.OnLog(new String(' ', 26) + "【查询】\r\n");
                OnEvent(ProtocolEvent.Query, null);
            }
            else if (msg == Msg.Control)
            {
                // Content is a run of records. Each has a 2-byte header whose top 3 bits are the
                // type and whose low 13 bits are the value length, then a 2-byte big-endian ID,
                // then the value. Example 00 01 00 05 7F: type 0, length 1, ID 5, value 127. Type
                // 0 values go through IntFromBytes, so their length must be 1, 2, 4 or 8; any
                // other type is read as ASCII.
                List<DeviceProperty> controlledProperties = new List<DeviceProperty>();
                for (int i = 0; i < content.Length; )
                {
                    var len = (content[i] & 0X1F);
                    var t = (content[i] >> 5);
                    len <<= 8;
                    i++;
                    len |= content[i++];
                    var id = (int)IntFromBytes(content, i, 2);
                    i += 2;
                    string v;
                    var dp = new DeviceProperty(id);
                    if (t == 0)
                    {
                        dp.Value = (int)IntFromBytes(content, i, len);
                        v = dp.Value.ToString();
                    }
                    else
                    {
                        v = Encoding.ASCII.GetString(content, i, len);
                        dp.Value = v;
                    }
                    i += len;
                    dp.Length = len;
                    controlledProperties.Add(dp);
                    this.OnLog(new String(' ', 26) + string.Format("【控制】属性ID:{0} 类型:{1} 值:{2}\r\n", id, t, v));
                }
                // All records are reported together after the loop; reply frames are built
                // separately by GetReplyControlDataList.
                OnEvent(ProtocolEvent.Control, controlledProperties);
            }
            else if (msg == Msg.Nettime)
            {
                // Layout: byte 0 is an hour offset, bytes 1 to 4 are big-endian seconds since the
                // Unix epoch, and bytes 5 to 10 are year minus 2000, month, day, hour, minute and
                // second. The time is logged only when the seconds plus the offset equal the
                // broken-down fields.
                var totalSeconds = (int)IntFromBytes(content, 1, 4);
                // Any exception, such as an invalid date field or content too short, is reported
                // as no network time.
                try
                {
                    var dt = new DateTime(1970, 1, 1, 0, 0, 0);
                    dt = dt.AddSeconds(totalSeconds);
                    var dt1 = dt.AddHours((int)content[0]);
                    var dt2 = new DateTime(2000 + content[5], content[6], content[7], content[8], content[9], content[10]);
                    if ((dt2 - dt1).TotalSeconds != 0)
                        this.OnLog(new String(' ', 26) + string.Format("【网络时间】秒值和计算值不等\r\n", dt1));
                    else this.OnLog(new String(' ', 26) + string.Format("【网络时间】{0:yyyy-MM-dd HH:mm:ss}\r\n", dt1));
                }
                catch { this.OnLog(new String(' ', 26) + string.Format("【网络时间】无网络时间\r\n")); }
            }
            else if (msg == Msg.Selfcheck)
            {
                // Only the value 1 counts as success.
                var parseResult = content[0] == 1 ? "Success" : "Fail";
                this.OnLog(new String(' ', 26) + string.Format("【模组自检】{0}\r\n", parseResult));
            }
            else if (msg == Msg.ActsControl)
            {
                var parseResult = content[0];
                this.OnLog(new String(' ', 26) + string.Format("【云菜谱控制】{0}\r\n", parseResult));
            }
            else if (msg == Msg.ActsSend)
            {
                // Layout: 4-byte recipe ID, 1-byte step count, then steps, each a 4-byte time, a
                // pause byte, an option count and that many records in the Control format. Steps
                // are read until the content is used up; the declared count is only logged.
                var parseResult = new CloudMenu();
                int i = 0;
                parseResult.id = (int)IntFromBytes(content, 0, 4);
                i += 4;
                parseResult.stepCnt = content[i++];
                for (; i < content.Length; )
                {
                    var step = new Step();
                    parseResult.steps.Add(step);
                    step.time = (int)IntFromBytes(content, i, 4);
                    i += 4;
                    step.pause = content[i++];
                    step.optCnt = content[i++];
                    for (var j = 0; j < step.optCnt; j++)
                    {
                        var opt = new Opt();
                        var len = (content[i] & 0X1F);
                        var t = (content[i] >> 5);
                        len <<= 8;
                        i++;
                        len |= content[i++];
                        var id = (int)IntFromBytes(content, i, 2);
                        i += 2;
                        string v;
                        if (t == 0)
                        {
                            // Integer options are stored as their decimal text.
                            v = IntFromBytes(content, i, len).ToString();
                            i += len;
                        }
                        else
                        {
                            v = Encoding.ASCII.GetString(content, i, len);
                            i += len;
                        }
                        opt.id = id;
                        opt.value = v;
                        step.opts.Add(opt);
                    }
                }
                this.OnLog(new String(' ', 26) + string.Format("【云菜谱下发】菜谱ID:{0} 步骤数:{1}\r\n", parseResult.id, parseResult.stepCnt));
                for (i = 0; i < parseResult.steps.Count; i++)
                {
                    this.OnLog(new String(' ', 26) + string.Format("步骤{0} 工作时间:{1} 操作:\r\n", i + 1, parseResult.steps[i].time));
                    for (var j = 0; j < parseResult.steps[i].opts.Count; j++)
                    {
                        this.OnLog(new String(' ', 26) + string.Format("属性ID：{0} 值:{1}\r\n", parseResult.steps[i].opts[j].id, parseResult.steps[i].opts[j].value));
                    }
                }


            }
            else if (msg == Msg.Scan)
            {
                // Content is a sequence of SSIDs, each a length byte followed by that many ASCII
                // bytes. They are joined one per indented line.
                string str = "";
                for (int i = 0; i < content.Length; )
                {
                    if (str.Length > 0)
                    {
                        str += "\r\n";
                    }
                    int strLen = content[i++];
                    string ssid = Encoding.ASCII.GetString(content, i, strLen);
                    i += strLen;
                    str += new String(' ', 26) + ssid;
                }
                this.OnLog(new String(' ', 26) + string.Format("【搜索结果】\r\n{0}\r\n", str));
            }
            else if (msg == Msg.Upgrade)
            {
                // Byte 0 is the sub-command: 0x01 notice, 0x02 image info, 0x03 image data. A
                // frame shorter than its layout is dropped.
                int id = content[0];
                if (id == 0x01)
                {
                    // Notice: bytes 1 to 4 hold the version. Clearing gotUpgradeInfo makes Handle
                    // ask for image info again.
                    if (content.Length < 5) return;
                    this.OnLog(new String(' ', 26) + string.Format("【固件升级通知】version:{0}.{1}.{2}.{3}\r\n", content[1], content[2], content[3], content[4]));
                    startUpgarade = true;
                    gotUpgradeInfo = false;
                    Array.Copy(content, 1, upgradeVersion, 0, 4);
                }
                else if (id == 0x02)
                {
                    // Info: bytes 5 to 8 hold the size, 9 to 24 the MD5 and 25 to 28 the CRC32;
                    // bytes 1 to 4 are not read. A negative size is rejected.
                    if (content.Length < 29) return;
                    int size = (int)IntFromBytes(content, 5, 4);
                    if (size < 0) return;
                    upgradeRecvDataLen = 0;
                    upgradeSize = size;
                    Array.Copy(content, 9, upgradeMD5, 0, 16);
                    upgradeCrc32 = (UInt32)IntFromBytes(content, 25, 4);
                    // Starts empty and is grown chunk by chunk, so a large declared size is not
                    // allocated up front.
                    upgradebuf = new byte[0];
                    gotUpgradeInfo = true;
                    this.OnLog(new String(' ', 26) + string.Format("【固件信息】size:{0}\r\n", upgradeSize));
                }
                else if (id == 0x03)
                {
                    // Data: bytes 1 to 4 hold the offset, 5 and 6 the length, and the chunk starts
                    // at byte 7.
                    if (content.Length < 7) return;
                    int offset = (int)IntFromBytes(content, 1, 4);
                    int len = (int)IntFromBytes(content, 5, 2);
                    this.OnLog(new String(' ', 26) + string.Format("【固件读取】offset:{0} len:{1}\r\n", offset, len));
                    // A chunk is kept only if info has arrived, it begins exactly where received
                    // data ends, and it fits both in this frame and in the remaining image.
                    // Out-of-order or repeated chunks are ignored, and Handle asks for the same
                    // offset again after its interval.
                    if (gotUpgradeInfo && upgradebuf != null && offset == upgradeRecvDataLen
                        && len >= 0 && len <= content.Length - 7 && len <= upgradeSize - upgradeRecvDataLen)
                    {
                        // Zeroing the timestamp normally lets Handle send the next request at once
                        // instead of waiting out the 2000 ms interval.
                        lastUpgradeRequestTime = 0;

                        EnsureUpgradeCapacity(upgradeRecvDataLen + len);
                        Array.Copy(content, 7, upgradebuf, upgradeRecvDataLen, len);
                        // The final chunk ends the session before verification, so polling stops
                        // whether or not the checks pass.
                        if (len + upgradeRecvDataLen == upgradeSize)
                        {
                            startUpgarade = false;

                            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                            // The buffer length equals upgradeSize here, because growth is capped
                            // at that size and the last chunk reaches it. The hash therefore
                            // covers exactly the image.
                            var hash = md5.ComputeHash(upgradebuf);
                            bool md5_ok = true;
                            for (int i = 0; i < 16; i++)
                            {
                                if (hash[i] != upgradeMD5[i])
                                {
                                    md5_ok = false;
                                    break;
                                }
                            }
                            var crc32 = new CRC32();
                            crc32.Update(upgradebuf);
                            UInt32 my_crc_32 = crc32.Final();
                            if (!md5_ok)
                            {
                                this.OnLog(new String(' ', 26) + string.Format("【固件升级失败】MD5校验错误\r\n"));
                            }
                            else if (my_crc_32 != upgradeCrc32)
                            {
                                this.OnLog(new String(' ', 26) + string.Format("【固件升级失败】CRC32校验错误\r\n"));
                            }
                            else
                            {
                                this.OnLog(new String(' ', 26) + string.Format("【固件升级完成】version:{0}.{1}.{2}.{3}\r\n", upgradeVersion[0], upgradeVersion[1], upgradeVersion[2], upgradeVersion[3]));

                                // Completion is reported with sub-command 0x04 followed by the
                                // four version bytes from the notice.
                                byte[] buf = new byte[5];
                                buf[0] = 0x04;
                                Array.Copy(upgradeVersion, 0, buf, 1, 4);
                                OnSend(GetSendingData(Msg.Upgrade, buf));
                            }
                        }
                        else
                        {
                            // Only non-final chunks advance the count, which becomes the offset
                            // Handle asks for next.
                            upgradeRecvDataLen += len;
                        }
                    }
                }
            }
            else if (msg == Msg.DeviceSelfcheck)
            {
                // RecvByte has already acknowledged this type; here only the event is raised.
                this.OnLog(new String(' ', 26) + string.Format("【设备自检】  ↓发送设备自检结果↓\r\n"));
                OnEvent(ProtocolEvent.DeviceSelfcheck, null);
            }
        }

        /// <summary>
        /// 获取智城云商品信息数据
        /// </summary>
        public byte[] GetDeviceInfoData(string model, string pin, string version)
        {
            byte[] versionBytes;
            if (Regex.IsMatch(version, @"^\d+(\.\d+){3}$") && version.Split('.').All(s => byte.TryParse(s, out _)))
            {
                var versions = version.Split('.');
                versionBytes = versions.Select(s => byte.Parse(s)).ToArray();
            }
            else versionBytes = new byte[4];
            var i=0;
            byte[] modelbuf = Encoding.ASCII.GetBytes(model);
            byte[] pinBuf = Encoding.ASCII.GetBytes(pin);
            // Layout: 0x01, model length, model, pin length, pin, four version bytes. Each length
            // takes one byte.
            byte[] buf = new byte[2 + modelbuf.Length + 1 + pinBuf.Length + versionBytes.Length];
            buf[i++] = 0x01;
            buf[i++] = (byte)modelbuf.Length;
            Array.Copy(modelbuf, 0, buf, i, modelbuf.Length);
            i += modelbuf.Length;
            buf[i++] = (byte)pinBuf.Length;
            Array.Copy(pinBuf, 0, buf, i, pinBuf.Length);
            i += pinBuf.Length;
            Array.Copy(versionBytes, 0, buf, i, versionBytes.Length);
            return GetSendingData(Msg.SetDeviceInfo, buf);
        }

        public byte[] GetGomeModelData(string model, string pin)
        {
            // Same length-prefixed model and pin layout as GetDeviceInfoData, but sent as
            // OtherConfig and without version bytes.
            int i = 0;
            byte[] modelbuf = Encoding.ASCII.GetBytes(model);
            byte[] pinBuf = Encoding.ASCII.GetBytes(pin);
            byte[] buf = new byte[2 + modelbuf.Length + 1 + pinBuf.Length];
            buf[i++] = 0x03;//0x03表示gome模组型号
            buf[i++] = (byte)modelbuf.Length;
            Array.Copy(modelbuf, 0, buf, i, modelbuf.Length);
            i += modelbuf.Length;
            buf[i++] = (byte)pinBuf.Length;
            Array.Copy(pinBuf, 0, buf, i, pinBuf.Length);
            i += pinBuf.Length;
            return GetSendingData(Msg.OtherConfig, buf);
        }

        public byte[] GetJD_UUIDData(string jduuid)
        {
            // OtherConfig content: a sub-type byte, a length byte, then the ASCII text.
            int i = 0;
            byte[] jduuidBuf = Encoding.ASCII.GetBytes(jduuid);
            byte[] buf = new byte[2 + jduuidBuf.Length];
            buf[i++] = 0x01;//0x01表示京东万物UUID
            buf[i++] = (byte)jduuidBuf.Length;
            Array.Copy(jduuidBuf, 0, buf, i, jduuidBuf.Length);
            i += jduuidBuf.Length;
            return GetSendingData(Msg.OtherConfig, buf);
        }

        public byte[] GetWechatData(string type)
        {
            // Same layout as GetJD_UUIDData, with sub-type 0x02.
            int i = 0;
            byte[] typeBuf = Encoding.ASCII.GetBytes(type);
            byte[] buf = new byte[2 + typeBuf.Length];
            buf[i++] = 0x02;
            buf[i++] = (byte)typeBuf.Length;
            Array.Copy(typeBuf, 0, buf, i, typeBuf.Length);
            i += typeBuf.Length;
            return GetSendingData(Msg.OtherConfig, buf);
        }

        public byte[] GetNetCfgData()
        {
            // A single byte 0x01 in a Netcfg frame; GetNetCfgQuitData sends the same type with
            // 0x00.
            byte[] content = new byte[] { 0x01 };
            return GetSendingData(Msg.Netcfg, content);
        }

        public byte[] GetNetCfgQuitData()
        {
            // new byte[0X01] is a one-element array holding 0, not the value 1.
            byte[] content = new byte[0X01];
            return GetSendingData(Msg.Netcfg, content);
        }

        public byte[] GetAtsPostData(int status, int step, int actId, int left)
        {
            // Ten content bytes: status and step keep only their low byte, then actId and left
            // follow as 4-byte big-endian values.
            byte[] content = new byte[1 + 1 + 4 + 4];
            content[0] = (byte)status;
            content[1] = (byte)step;
            ParseIntToBytes(actId, content, 2, 4);
            ParseIntToBytes(left, content, 6, 4);
            return GetSendingData(Msg.ActsPost, content);
        }

        public byte[] GetScanData(string ssid)
        {
            // The SSID is sent as raw ASCII with no length prefix, unlike the Scan results parsed
            // in HandleMsg.
            byte[] content = Encoding.ASCII.GetBytes(ssid);
            return GetSendingData(Msg.Scan, content);
        }
        public byte[] GetNetTimeData()
        {
            // Net time and Test requests carry no content.
            return GetSendingData(Msg.Nettime, null);
        }
        public byte[] GetResetData()
        {
            // Reset content is the three ASCII bytes of "YES".
            byte[] content = Encoding.ASCII.GetBytes("YES");
            return GetSendingData(Msg.Reset, content);
        }
        public byte[] GetTestData()
        {
            return GetSendingData(Msg.Test, null);
        }
        public byte[] GetSelfcheckData(string ssid)
        {
            // Sent as raw ASCII, the same way as GetScanData.
            byte[] content = Encoding.ASCII.GetBytes(ssid);
            return GetSendingData(Msg.Selfcheck, content);
        }

        public static int IntBytes(int n)
        {
            // Gives the smallest signed width among 1, 2 and 4 bytes that holds n, tested by
            // reparsing its decimal text: 100 gives 1, 200 gives 2, 70000 gives 4.
            sbyte i8;
            if (sbyte.TryParse(n.ToString(), out i8)) return 1;
            Int16 i16;
            if (Int16.TryParse(n.ToString(), out i16)) return 2;
            int i32;
            if (Int32.TryParse(n.ToString(), out i32)) return 4;
            return 8;

        }

        public byte[] GetPostStatusData(IEnumerable<DeviceProperty> properties)
        {
            // Encodes each property in the record format that HandleMsg parses for Control, and
            // sends them all in one PostStatus frame. Type 0, ID 5, Length 1 and Value 127 give
            // the record 00 01 00 05 7F.
            List<byte> alldata = new List<byte>();
            foreach (var d in properties)
            {
                var size = 4;
                size += d.Length;
                int i = 0;
                byte[] data = new byte[size];

                // The top 3 bits hold the type and the low 5 bits hold the high part of the 13-bit
                // length.
                data[i++] = (byte)(((byte)d.Type << 5) | ((d.Length >> 8) & 0X1F));
                data[i++] = (byte)(d.Length & 0XFF);

                ParseIntToBytes(d.ID, data, i, 2);
                i += 2;
                if (d.Type == 0)
                {
                    // Integers are written with ParseIntToBytes, so Length must be 1 to 4 here.
                    this.ParseIntToBytes(d.Value, data, i, d.Length);
                }
                else
                {
                    // Exactly Length ASCII bytes are copied, so Length must not exceed the string
                    // length.
                    Array.Copy(Encoding.ASCII.GetBytes(d.Value), 0, data, i, d.Length);
                }
                alldata.AddRange(data);
            }
            var all = alldata.ToArray();
            return GetSendingData(Msg.PostStatus, all);
        }

        public List<byte[]> GetReplyControlDataList(IEnumerable<DeviceProperty> properties, IEnumerable<DeviceProperty> deviceCurrentProperties, bool propertyNeedNotChanged = false)
        {
            // Builds one Control frame per requested property: a 2-byte ID and a result byte. The
            // byte is 1 only when the device's current value for that ID equals the requested
            // value and propertyNeedNotChanged is false. First throws InvalidOperationException if
            // no current property has the ID.
            List<byte[]> buflist = new List<byte[]>();
            foreach (var p in properties)
            {
                byte[] data = new byte[3];
                ParseIntToBytes(p.ID, data, 0, 2);
                // A dynamic value lets integer and string values both be compared with ==.
                dynamic val = deviceCurrentProperties.First(dp => dp.ID == p.ID).Value;
                data[2] = (byte)(val == p.Value && !propertyNeedNotChanged ? 1 : 0);
                buflist.Add(GetSendingData(Msg.Control, data));
            }
            return buflist;
        }
        /// <summary>
        /// 上报故障
        /// </summary>
        /// <param name="faults">故障数组，每个元素表示一条故障故障字符串，应为ASCII码，且首字节为字符串长度</param>
        public byte[] GetReportFaultData(byte[] faults)
        {
            return GetSendingData(Msg.Fault, faults);
        }
        /// <summary>
        /// 设备自检结果
        /// </summary>
        /// <param name="faults">与GetReportFaultData 使用相同的格式</param>
        public byte[] GetDeviceSelfcheckResultData(byte[] faults)
        {
            return GetSendingData(Msg.DeviceSelfcheckResult, faults);
        }

        public void Start()
        {
            // Restarts frame assembly and stops upgrade polling. The other upgrade fields keep
            // their values until the next info message.
            Clear();
            startUpgarade = false;
        }

        public void Handle()
        {
            // Must be called repeatedly, and it sends only while an upgrade is active. Before info
            // arrives it sends sub-command 0x02 at most once per second; afterwards it requests
            // data every 2 seconds from the current offset.
            if (startUpgarade)
            {
                if (!gotUpgradeInfo)
                {
                    if (Environment.TickCount - lastUpgradeRequestTime > 1000)
                    {
                        lastUpgradeRequestTime = Environment.TickCount;
                        byte[] buf = new byte[1];
                        buf[0] = 0x02;
                        OnSend(GetSendingData(Msg.Upgrade, buf));
                    }
                }
                else
                {
                    if (Environment.TickCount - lastUpgradeRequestTime > 2000)
                    {
                        lastUpgradeRequestTime = Environment.TickCount;
                        byte[] buf = new byte[7];
                        buf[0] = 0x03;
                        this.ParseIntToBytes(upgradeRecvDataLen, buf, 1, 4);
                        // At most 512 bytes are requested. With upgradeSize 1300 and 1024
                        // received, it asks for 276 bytes at offset 1024.
                        var readLen = upgradeSize - upgradeRecvDataLen;
                        readLen = readLen > 512 ? 512 : readLen;
                        this.ParseIntToBytes(readLen, buf, 5, 2);
                        OnSend(GetSendingData(Msg.Upgrade, buf));
                    }
                }
            }
        }
        /// <summary>
        /// 从串口读到一个字节的处理函数
        /// </summary>
        /// <param name="bt">从串口读到的一个字节</param>

        public void RecvByte(byte bt)
        {
            // A pause of more than 100 ms, or a full buffer, drops the partial frame, so this byte
            // starts a new one.
            if (Environment.TickCount - lastRecvTime > 100 || recvbufCnt >= recvBuffer.Length)
            {
                Clear();
            }
            lastRecvTime = Environment.TickCount;

            recvBuffer[recvbufCnt++] = bt;
            if (recvbufCnt == 1)
            {
                // The first byte must be PRECODE; otherwise it is dropped and the next byte is
                // tried as a start.
                if (bt != PRECODE)
                {
                    Clear();
                }
            }
            else if (recvbufCnt == 3)
            {
                // Bytes 1 and 2 form the big-endian content length, so a complete frame is
                // contentLen + 5 bytes, 5 for empty content.
                contentLen = (recvBuffer[1] << 8) | recvBuffer[2];
            }
            else if (recvbufCnt > 3 && recvbufCnt == (contentLen + 5))
            {
                // The frame is complete. For upgrade data frames (type Upgrade, sub-command 3) the
                // hex log stops after 17 bytes and ends with an ellipsis, which keeps chunk frames
                // short in the log.
                int hasTooLongContent = 0;
                if (recvBuffer != null && recvBuffer.Length > 10 && recvBuffer[3] == (byte)Msg.Upgrade && recvBuffer[4] == 3)
                {
                    hasTooLongContent = 15;
                }
                // Heartbeat frames are logged only when ShowHeartbeat is on; all other types are
                // always logged.
                if (WiFiModuleProtocolTester.Properties.Settings.Default.ShowHeartbeat || recvBuffer[3] != (byte)Msg.Heartbeat)
                {

                    string recvstr = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff]") + " recv:";
                    for (int i = 0; i < recvbufCnt; i++)
                    {
                        recvstr += string.Format("{0:x2} ", recvBuffer[i]);
                        if (hasTooLongContent > 0 && i > hasTooLongContent)
                        {
                            break;
                        }
                    }
                    recvstr = recvstr.TrimEnd(' ');
                    if (hasTooLongContent > 0)
                    {
                        recvstr += "......";
                    }
                    recvstr += "\r\n";
                    this.OnLog(recvstr);
                }
                // The checksum is checked only after logging, so corrupt frames still appear in
                // the log.
                var sum = CheckSum(recvBuffer, recvbufCnt - 1);
                if (recvBuffer[recvbufCnt - 1] == sum)
                {
                    byte[] content = new byte[contentLen];
                    Array.Copy(recvBuffer, 4, content, 0, contentLen);
                    Msg type = (Msg)recvBuffer[3];
                    // The Ack goes out before HandleMsg runs, so it precedes any frame that
                    // HandleMsg sends itself.
                    if (NeedAck(type))
                    {
                        OnSend(GetSendingData(Msg.Ack, null));
                    }
                    HandleMsg(type, content);
                    Clear();
                }
                else
                {
                    this.OnLog(new String(' ', 26) + "【校验错误】\r\n");
                    Clear();
                }
            }
        }
    }
}
