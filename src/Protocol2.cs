/*
 * Builds and parses the frames of a serial protocol spoken with a WiFi module. Each frame is a
 * 0xFB start byte, a 2-byte big-endian content length, a sequence byte, a message id whose bit 7
 * asks for an ack, the content, and a one-byte additive checksum. RecvByte assembles incoming
 * bytes one at a time, verifies the checksum, passes the frame to HandleMsg and sends any
 * requested ack; HandleMsg logs each message, replies through OnSend and raises OnEvent. The
 * public Get*Data methods only build outbound frames for the caller to send. A firmware upgrade is
 * pulled in pieces: an upgrade notice arms Handle, which must be called repeatedly to request the
 * file info and then 512-byte chunks, which are checked by MD5 and CRC32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

namespace WiFiModuleProtocolTester {

    public class Protocol2 {
        /// <summary>
        /// Every frame starts with this byte; RecvByte discards the partial frame when the first
        /// byte differs.
        /// </summary>
        const byte PRECODE = 0xFB;
        const byte PROTOCOL_VER = 0x1;

        /// <summary>
        /// Values are the low 7 bits of frame byte 4, because bit 7 of that byte carries the
        /// need-ack flag, so ids must stay below 0x80.
        /// </summary>
        public enum Msg:int {
            Ack = 0,
            Test = 1,
            SetDeviceInfo = 2,
            Heartbeat = 3,
            Query = 4,

            PostStatus = 5,
            Control = 7,
            Netcfg = 8,
            Fault = 9,
            Upgrade = 10,
            Nettime = 11,
            Reset = 12,
            DeviceSelfcheck = 13,
            DeviceSelfcheckResult = 14,
            Selfcheck = 16,
            Scan = 6,      //通知模组搜索附近2.4GHz无线网络。共享，与协议1不同

            ActsSend = 32,
            ActsControl = 33,
            ActsPost = 34,

            OtherConfig = 0x40
        }
        /// <summary>
        /// OnSend, OnLog and OnEvent are invoked without null checks, so all three must be assigned
        /// before bytes are received or Handle runs.
        /// </summary>
        public Action<byte[]> OnSend;
        public Action<string> OnLog;
        public Action<ProtocolEvent, object> OnEvent;
        /// <summary>
        /// The length field is read as a signed 16-bit value and negatives are rejected, so a frame
        /// is at most 32767 + 6 bytes and always fits in this buffer.
        /// </summary>
        byte[] recvbuf = new byte[65535];

        /// <summary>
        /// Count of bytes of the frame being assembled; the length parsed from header bytes 1 and 2
        /// goes into contentLen once three bytes have arrived.
        /// </summary>
        private int recvbufCnt;
        private int contentLen;
        /// <summary>
        /// Environment.TickCount at the last received byte; a gap over 100 ms restarts framing.
        /// </summary>
        private int lastRecvTime;
        /// <summary>
        /// recvSn holds the sequence byte of the last handled frame, used to skip repeats; sendSn
        /// is the next sequence byte stamped on outgoing frames and wraps 255 to 0.
        /// </summary>
        private byte recvSn;
        private byte sendSn;
        /// <summary>
        /// startUpgarade is set by an upgrade notice and cleared when the last byte arrives;
        /// gotUpgradeInfo switches Handle from requesting file info to requesting data chunks.
        /// </summary>
        private bool startUpgarade;
        private bool gotUpgradeInfo;
        /// <summary>
        /// TickCount of the last upgrade request Handle sent, used to pace retries.
        /// </summary>
        private int lastUpgradeRequestTime;
        private byte[] upgradeMD5=new byte[16];
        private uint upgradeCrc32;
        private byte[] upgradeVersion=new byte[4];
        /// <summary>
        /// upgradeSize is the announced file size; upgradeRecvDataLen counts the contiguous bytes
        /// already stored in upgradebuf and is the offset of the next chunk requested.
        /// </summary>
        private int upgradeSize;
        private int upgradeRecvDataLen;
        private byte[] upgradebuf; 
        private bool selfcheckFlag = false;

        /// <summary>
        /// Only the count is reset; old bytes stay in recvbuf and are overwritten by the next
        /// frame.
        /// </summary>
        private void Clear() {
            recvbufCnt = 0;
        }

        /// <summary>
        /// Frames with these ids get bit 7 set in byte 4 by GetSendingData, asking the peer for an
        /// ack.
        /// </summary>
        private bool NeedAck(Msg msg) {
            Msg[] msgs = new Msg[] { Msg.SetDeviceInfo, 
                Msg.OtherConfig, Msg.Reset };
            return msgs.Contains(msg);
        }

        /// <summary>
        /// Reads a big-endian integer of 1, 2, 4 or 8 bytes and throws for any other length.
        /// Lengths 2, 4 and 8 come back signed, so 0x8000 read with len 2 gives -32768; a length of
        /// 1 yields an unsigned byte.
        /// </summary>
        private dynamic IntFromBytes(byte[] bytes, int index, int len) {
            if (len == 1)
                return bytes[index];
            else if (len == 2)
                return IPAddress.NetworkToHostOrder(BitConverter.ToInt16(bytes, index));
            else if (len == 4)
                return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytes, index));
            else if (len == 8)
                return IPAddress.NetworkToHostOrder(BitConverter.ToInt64(bytes, index));
            else
                throw new ArgumentException("只能为1、2、4、8", "len");
        }

        /// <summary>
        /// Writes the low len bytes of n in big-endian order. HostToNetworkOrder makes GetBytes
        /// produce the most significant byte first, and the copy starts 4 - len in. For n = 300 and
        /// len = 2 the bytes 00 00 01 2C give 01 2C.
        /// </summary>
        private void ParseIntToBytes(int n, byte[] bytes, int index, int len) {
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(n)), 
                4 - len, bytes, index, len);
        }


        //得到一个完整的待发送的包
        private byte[] GetSendingData(Msg msg, byte[] data,
            int sn = -1) {
            // A null payload becomes empty, giving a 6-byte frame.
            if (data == null)
                data = new byte[0];
            // Six bytes of overhead: start byte, 2 length bytes, sequence, message id and
            // checksum.
            byte[] result = new byte[6 + data.Length];
            result[0] = PRECODE;

            ParseIntToBytes(data.Length, result, 1, 2);
            // -1 takes the next value from sendSn and advances it; an ack passes the received
            // frame's sequence byte so the peer can match it.
            result[3] = (byte)(sn == -1 ? sendSn++ : sn);
            result[4] = (byte)(((byte)msg) | (NeedAck(msg) ? 0x80 : 0));
            Array.Copy(data, 0, result, 5, data.Length);
            // The checksum covers every byte before it, including the start byte.
            result[result.Length - 1] = CheckSum(result, result.Length - 1);
            return result;
        }

        /// <summary>
        /// Sums the first len bytes and keeps the low 8 bits, so bytes 10 F0 05 give 0x05.
        /// </summary>
        private byte CheckSum(byte[] bytes, int len) {
            return (byte)bytes.Take(len).Sum(b => b);
        }
        /// <summary>
        /// Same wrapping sum over len bytes starting at from; byte addition wraps modulo 256, so
        /// with from = 0 it equals the other overload.
        /// </summary>
        private byte CheckSum(byte[] bytes, int from, int len) {
            byte result = 0;
            for (int i = 0; i < len; i++) {
                result += bytes[from + i];
            }
            return result;
        }
        
        /// <summary>
        /// Acts on one checksum-verified frame; acking is left to RecvByte. Each log line is
        /// indented by 26 spaces, the width of the bracketed timestamp plus one space in RecvByte's
        /// hex dump, so decoded text lines up under it.
        /// </summary>
        private void HandleMsg(Msg msg, byte sn, bool needAck, byte[] content) {
            // A frame carrying the same sequence byte as the previous one counts as a repeat and
            // is skipped, yet RecvByte still acks it. Because Start sets recvSn to 100, a first
            // frame with sequence 100 is skipped too.
            if (sn == recvSn)
                return;
            recvSn = sn;
            if (msg == Msg.Test) {
                OnLog(new string(' ', 26) +
                    "【通信测试】OK\r\n");
            }else if (msg == Msg.Heartbeat) {
                if (Properties.Settings.Default.ShowHeartbeat) {
                    // Bit 0 is online state, bits 1-3 signal, bits 4-7 network config, and the low
                    // nibble of the second byte the connection state. For 0x35: dev 1, sig 2,
                    // netCfg 3.
                    int dev = content[0] & 0x1;
                    int sig = (content[0] >> 1) & 0x7;
                    int netCfg = content[0] >> 4;
                    int conn = content[1] & 0xF;

                    OnLog(new string(' ', 26) + string.Format("【心跳】在线:{0} 信号:{1} 配网:{2} 连接状态:{3}\r\n",
                        dev, sig, netCfg, conn));
                }
            }else if (msg == Msg.Query) {
                OnLog(new string(' ', 26) + "【查询】\r\n");
                // The reply to a query is an empty Query frame, sent before the event is raised.
                OnSend(GetSendingData(Msg.Query, null));
                OnEvent(ProtocolEvent.Query,null);
            }else if (msg == Msg.Control) {
                var properties = new List<DeviceProperty>();
                int i = 0;
                // Each property is a header byte with the type in its top 3 bits and the high 5
                // bits of a 13-bit length, then the low length byte, a 2-byte id and the value.
                // Bytes 00 02 00 05 00 64 decode as numeric type 0, length 2, id 5, value 100.
                while (i < content.Length) {
                    int vlen = content[i] & 0x1F;
                    int vtype = content[i] >> 5;
                    vlen <<= 8;
                    vlen |= content[++i]; i++;
                    var pid = (int)IntFromBytes(content, i, 2); i += 2;
                    string vs = "";
                    var property = new DeviceProperty(pid);
                    if (vtype == 0) {
                        // A numeric value whose length is not 1, 2, 4 or 8 makes IntFromBytes
                        // throw.
                        property.Value = (int)IntFromBytes(content, i, vlen);
                        vs = property.Value.ToString();
                    }else {
                        vs = Encoding.ASCII.GetString(content, i, vlen);
                        property.Value = vs;
                    }
                    i += vlen;
                    property.Length = vlen;
                    properties.Add(property);
                    OnLog(new string(' ', 26) +
                        string.Format("【控制】属性ID:{0} 类型:{1} 值:{2}\r\n", pid, vtype, vs));
                }
                // The parsed properties are echoed back as a PostStatus frame before subscribers
                // see them.
                OnSend(GetPostStatusData(properties));

                OnEvent(ProtocolEvent.Control, properties);
            } else if (msg == Msg.Nettime) {
                // Byte 0 is an hour offset, bytes 1-4 seconds since 1970, bytes 5-10 year minus
                // 2000, month, day, hour, minute and second. Both forms are built and must agree
                // to the second.
                int seconds = (int)IntFromBytes(content, 1, 4);
                try {
                    var time = new DateTime(1970, 1, 1, 0, 0, 0);
                    time = time.AddSeconds(seconds);
                    time = time.AddHours(content[0]);
                    var time1 = new DateTime(2000 + content[5], content[6],
                        content[7], content[8], content[9], content[10]);
                    if ((time1 - time).TotalSeconds != 0) {
                        OnLog(new string(' ', 26) + string.Format("【网络时间】秒值和计算值不等\r\n", time));
                    } else {
                        OnLog(new string(' ', 26) + string.Format("【网络时间】{0:yyyy-MM-dd HH:mm:ss}\r\n", time));
                    }
                } catch {
                    OnLog(new string(' ', 26) + string.Format("【网络时间】无网络时间\r\n"));

                }
            }else if (msg == Msg.Selfcheck) {
                OnLog(new string(' ', 26) + string.Format("【模组自检】{0}\r\n", content[0] == 1 ? "Success" : "Fail"));
            }else if (msg == Msg.ActsControl) {
                OnLog(new string(' ', 26) + string.Format("【云菜谱控制】{0}\r\n", content[0]));
            } else if (msg == Msg.ActsSend) {
                var cloudMenu = new CloudMenu();
                int i = 0;
                // Layout: 4-byte recipe id, step-count byte, then steps until the content ends,
                // each a 4-byte time, a pause byte, an option-count byte and that many property
                // entries in the Control format. The loop runs to the end of content, not by
                // stepCnt.
                cloudMenu.id = (int)IntFromBytes(content, 0, 4); i += 4;
                cloudMenu.stepCnt = content[i++];
                while (i < content.Length) {
                    var step = new Step();
                    cloudMenu.steps.Add(step);
                    step.time = (int)IntFromBytes(content, i, 4); i += 4;
                    step.pause = content[i++];
                    step.optCnt = content[i++];
                    for (int j = 0; j < step.optCnt; j++) {
                        var opt = new Opt();
                        int vlen = content[i] & 0x1F;
                        int vtype = content[i] >> 5;
                        vlen <<= 8;
                        vlen |= content[++i]; i++;
                        var pid = (int)IntFromBytes(content, i, 2); i += 2;
                        string vs = "";
                        if (vtype == 0) {
                            // Numeric option values are kept as text, so the log shows numbers and
                            // strings alike.
                            vs = IntFromBytes(content, i, vlen).ToString();
                            i += vlen;
                        }else {
                            vs = Encoding.ASCII.GetString(content, i, vlen);
                            i += vlen;
                        }
                        opt.id = pid;
                        opt.value = vs;
                        step.opts.Add(opt);
                    }
                }
                OnLog(new string(' ', 26) + string.Format("【云菜谱下发】菜谱ID:{0} 步骤数:{1}\r\n", cloudMenu.id,
                    cloudMenu.stepCnt));
                for (i = 0; i < cloudMenu.steps.Count; i++) {
                    OnLog(new string(' ', 26) + string.Format("步骤{0} 工作时间:{1} 操作:\r\n", i+1,
                        cloudMenu.steps[i].time));
                    for (int j = 0; j<cloudMenu.steps[i].opts.Count; j++) {
                        OnLog(new string(' ', 26) + string.Format("属性ID：{0} 值:{1}\r\n",
                            cloudMenu.steps[i].opts[j].id, cloudMenu.steps[i].opts[j].value));
                    }
                }
            }else if (msg == Msg.Scan) {  //通知APP搜索附近WiFi
                string ssids = "";
                int i = 0;
                // Content is a run of length-prefixed ASCII SSIDs joined with CRLF; 03 61 62 63 02
                // 78 79 logs "abc" and "xy" on two lines.
                while (i < content.Length) {
                    if (ssids.Length > 0) {
                        ssids += "\r\n";
                    }
                    int ssidLen = content[i++];
                    string ssid = Encoding.ASCII.GetString(content, i, ssidLen);
                    i += ssidLen;
                    ssids += ssid;
                }
                OnLog(new string(' ', 26) +
                    string.Format("【搜索结果】\r\n{0}\r\n", ssids));
            }else if (msg == Msg.Upgrade) {
                // Byte 0 selects the stage: 1 announces a version, 2 carries size and checksums, 3
                // carries a data chunk.
                byte sts = content[0];
                if (sts == 1) {
                    OnLog(new string(' ', 26) +
                        string.Format("【固件升级通知】version:{0}.{1}.{2}.{3}\r\n", content[1],
                        content[2], content[3], content[4]));
                    // Arms Handle, which now asks for the file info about once a second until a
                    // stage-2 frame arrives.
                    startUpgarade = true;
                    gotUpgradeInfo = false;
                    Array.Copy(content, 1, upgradeVersion, 0, 4);
                } else if (sts == 2) {
                    // Stage 2 needs 29 bytes: size at 5-8, MD5 at 9-24, CRC32 at 25-28. Receiving
                    // it restarts the transfer from offset 0 with a fresh buffer.
                    if (content.Length < 29)
                        return;
                    int size = (int)IntFromBytes(content, 5, 4);
                    if (size < 0)
                        return;
                    upgradeRecvDataLen = 0;
                    upgradeSize = size;
                    Array.Copy(content, 9, upgradeMD5, 0, 16);
                    upgradeCrc32 = (uint)IntFromBytes(content, 25, 4);
                    upgradebuf = new byte[upgradeSize];
                    gotUpgradeInfo = true;
                    OnLog(new string(' ', 26) + string.Format("【固件信息】size:{0}\r\n", upgradeSize));
                } else if (sts == 3) {
                    // Stage 3 carries a 4-byte offset, a 2-byte length and the data from byte 7;
                    // chunks claiming more data than the frame holds are ignored.
                    if (content.Length < 7)
                        return;
                    var offset = (int)IntFromBytes(content, 1, 4);
                    var dataLen = (int)IntFromBytes(content, 5, 2);
                    OnLog(new string(' ', 26) + string.Format("【固件读取】offset:{0} len:{1}\r\n", offset, dataLen));
                    if (upgradebuf == null || dataLen < 0 || dataLen > content.Length - 7)
                        return;
                    // Only the chunk at the expected offset that fits the buffer is stored; any
                    // other is dropped and Handle asks again for the same offset after 2000 ms.
                    if (offset == upgradeRecvDataLen && dataLen <= upgradebuf.Length - upgradeRecvDataLen) {
                        // Zeroing the request time lets the next Handle call ask for the next
                        // chunk at once, as long as Environment.TickCount is above 2000.
                        lastUpgradeRequestTime = 0;
                        Array.Copy(content, 7, upgradebuf, upgradeRecvDataLen, dataLen);
                        // When this chunk completes the file, polling stops and the buffer is
                        // checked against both the announced MD5 and CRC32.
                        if (dataLen + upgradeRecvDataLen == upgradeSize) {   //read all
                            startUpgarade = false;
                            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                            var md5retVal = md5.ComputeHash(upgradebuf);
                            bool md5flag = true;
                            for (int i=0;i<16;i++) {
                                if (md5retVal[i] != upgradeMD5[i]) {
                                    md5flag = false;
                                    break;
                                }
                            }
                            var crc32 = new CRC32();
                            crc32.Update(upgradebuf);
                            var crc32RetVal = crc32.Final();
                            if (!md5flag) {
                                OnLog(new string(' ', 26) + string.Format("【固件升级失败】MD5校验错误\r\n"));
                            } else if (crc32RetVal != upgradeCrc32) {
                                OnLog(new string(' ', 26) + string.Format("【固件升级失败】CRC32校验错误\r\n"));
                            } else {
                                OnLog(new string(' ', 26) + string.Format("【固件升级完成】version:{0}.{1}.{2}.{3}\r\n", upgradeVersion[0],
                                    upgradeVersion[1], upgradeVersion[2], upgradeVersion[3]));
                                // Success is reported back as stage 4 followed by the 4 version
                                // bytes from the notice.
                                byte[] bs = new byte[5];
                                bs[0] = 0x4;
                                Array.Copy(upgradeVersion, 0, bs, 1, 4);
                                OnSend(GetSendingData(Msg.Upgrade, bs));
                            }
                        } else {
                            upgradeRecvDataLen += dataLen;
                        }
                    }
                }
            } else if (msg == Msg.DeviceSelfcheck) {
                OnLog(new string(' ', 26) + "【设备自检】\r\n");
                OnEvent(ProtocolEvent.DeviceSelfcheck, null);
            }
        }

        public byte[] GetDeviceInfoData(string model, string pin, string version, int msgSN = -1) {
            byte[] vbytes;
            if (System.Text.RegularExpressions.Regex.IsMatch(version, @"^\d+(\.\d+){3}$") && version.Split('.').All(s => byte.TryParse(s, out _))) {
                var vnum = version.Split('.');
                vbytes = vnum.Select(s => byte.Parse(s)).ToArray();
            } else {
                vbytes = new byte[4];
            }
            int index = 0;
            byte[] modelBytes = Encoding.ASCII.GetBytes(model);
            byte[] pinBytes = Encoding.ASCII.GetBytes(pin);
            byte[] content = new byte[2 + modelBytes.Length + 1 + pinBytes.Length +
                vbytes.Length];
            content[index++] = 1;
            content[index++] = (byte)modelBytes.Length;
            Array.Copy(modelBytes, 0, content, index, modelBytes.Length);
            index += modelBytes.Length;
            content[index++] = (byte)pinBytes.Length;
            Array.Copy(pinBytes, 0, content, index, pinBytes.Length);
            index += pinBytes.Length;
            Array.Copy(vbytes, 0, content, index, vbytes.Length);
            return GetSendingData(Msg.SetDeviceInfo, content, msgSN);
        }

        /// <summary>
        /// OtherConfig with leading byte 3 and the same length-prefixed model and pin as
        /// GetDeviceInfoData, without version bytes.
        /// </summary>
        public byte[] GetGomeModelData(string model, string pin, int msgSN = -1) {
            int index = 0;
            byte[] modelBytes = Encoding.ASCII.GetBytes(model);
            byte[] pinBytes = Encoding.ASCII.GetBytes(pin);
            byte[] content = new byte[2 + modelBytes.Length + 1 + pinBytes.Length];
            content[index++] = 3;
            content[index++] = (byte)modelBytes.Length;
            Array.Copy(modelBytes, 0, content, index, modelBytes.Length);
            index += modelBytes.Length;
            content[index++] = (byte)pinBytes.Length;
            Array.Copy(pinBytes, 0, content, index, pinBytes.Length);
            index += pinBytes.Length;
            return GetSendingData(Msg.OtherConfig, content, msgSN);
        }

        /// <summary>
        /// OtherConfig with leading byte 1 followed by one length-prefixed ASCII string.
        /// </summary>
        public byte[] GetJD_UUIDData(string jduuid, int msgSN = -1) {
            int i = 0;
            byte[] jduuidBytes = Encoding.ASCII.GetBytes(jduuid);
            byte[] content = new byte[2 + jduuidBytes.Length];
            content[i++] = 1;
            content[i++] = (byte)jduuidBytes.Length;
            Array.Copy(jduuidBytes, 0, content, i, jduuidBytes.Length);
            i += jduuidBytes.Length;
            return GetSendingData(Msg.OtherConfig, content, msgSN);
        }

        /// <summary>
        /// OtherConfig with leading byte 2 followed by one length-prefixed ASCII string.
        /// </summary>
        public byte[] GetWechatData(string type, int msgSN = -1) {
            int i = 0;
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            byte[] content = new byte[2 + typeBytes.Length];
            content[i++] = 2;
            content[i++] = (byte)typeBytes.Length;
            Array.Copy(typeBytes, 0, content, i, typeBytes.Length);
            i += typeBytes.Length;
            return GetSendingData(Msg.OtherConfig, content, msgSN);
        }

        public byte[] GetNetCfgData(int msgSN = -1) {
            // Content 1 starts network configuration; GetNetCfgQuitData sends 0 to leave it.
            byte[] content = new byte[] { 0x01 };
            return GetSendingData(Msg.Netcfg, content, msgSN);
        }
        public byte[] GetNetCfgQuitData(int msgSN = -1) {
            byte[] content = new byte[] { 0x00 };
            return GetSendingData(Msg.Netcfg, content, msgSN);
        }
        /// <summary>
        /// Ten bytes: status, step, 4-byte big-endian actId, 4-byte big-endian left.
        /// </summary>
        public byte[] GetAtsPostData(int status, int step, int actId, int left, int msgSN = -1) {
            byte[] content = new byte[10];
            content[0] = (byte)status;
            content[1] = (byte)step;
            ParseIntToBytes(actId, content, 2, 4);
            ParseIntToBytes(left, content, 6, 4);
            return GetSendingData(Msg.ActsPost, content, msgSN);
        }
        public byte[] GetScanData(string ssid, int msgSN = -1) {
            byte[] ssidBytes = Encoding.ASCII.GetBytes(ssid);
            // The SSID goes out as raw ASCII with no length prefix, unlike the replies that
            // HandleMsg parses.
            return GetSendingData(Msg.Scan, ssidBytes, msgSN);
        }
        public byte[] GetNetTimeData(int msgSN = -1) {
            return GetSendingData(Msg.Nettime, null, msgSN);
        }
        public byte[] GetResetData(int msgSN = -1) {
            // Reset carries the ASCII text "YES" and sets the need-ack flag.
            byte[] ys = Encoding.ASCII.GetBytes("YES");
            return GetSendingData(Msg.Reset, ys, msgSN);
        }
        public byte[] GetTestData(int msgSN = -1) {
            return GetSendingData(Msg.Test, null, msgSN);
        }
        public byte[] GetSelfcheckData(string ssid, int msgSN = -1) {
            var bytes = Encoding.ASCII.GetBytes(ssid);
            return GetSendingData(Msg.Selfcheck, bytes, msgSN);
        }

        /// <summary>
        /// Picks the smallest width for a numeric property value: 0-255 takes 1 byte, other values
        /// in the short range such as -1 or 300 take 2, and every other int parses as int and takes
        /// 4.
        /// </summary>
        private int IntBytes(int n) {
            if (byte.TryParse(n.ToString(), out byte result))
                return 1;
            else if (short.TryParse(n.ToString(), out short result2))
                return 2;
            else if (int.TryParse(n.ToString(), out int result4))
                return 4;
            else
                return 8;
        }

        /// <summary>
        /// Encodes properties in the same layout HandleMsg parses for Control, concatenated into
        /// one PostStatus frame. A type-0 value of 300 with id 5 becomes 00 02 00 05 01 2C; string
        /// values are ASCII with their character count as length.
        /// </summary>
        public byte[] GetPostStatusData(IEnumerable<DeviceProperty> properties, int msgSN = -1) {
            List<byte> pp = new List<byte>();
            foreach (var p in properties) {
                int len = 4;
                int valLen;
                if (p.Type==0) {
                    valLen = IntBytes(p.Value);
                } else {
                    valLen = p.Value.Length;
                }
                len += valLen;
                int index = 0;
                byte[] content = new byte[len];
                content[index++] = (byte)((p.Type << 5) | (valLen >> 8 & 0x1F));
                content[index++] = (byte)(valLen & 0xFF);
                ParseIntToBytes(p.ID, content, index, 2);
                index += 2;
                if (p.Type == 0) {
                    ParseIntToBytes(p.Value, content, index, valLen);
                } else {
                    Array.Copy(Encoding.ASCII.GetBytes(p.Value), 0, content, index, valLen);
                }
                pp.AddRange(content);
            }
            var tmp = pp.ToArray();
            return GetSendingData(Msg.PostStatus, tmp, msgSN);
        }

        /// <summary>
        /// Throws on every call; here the reply to a Control frame is the PostStatus frame sent by
        /// HandleMsg.
        /// </summary>
        public List<byte[]> GetReplyControlDataList(IEnumerable<DeviceProperty> properties,
            IEnumerable<DeviceProperty> deviceCurrentProperties) {
            throw new Exception("协议2不实现！");
        }
        /// <summary>
        /// The fault bytes are sent unchanged as content; null gives an empty frame.
        /// </summary>
        public byte[] GetReportFaultData(byte[] faults, int msgSN = -1) {
            return GetSendingData(Msg.Fault, faults, msgSN);
        }

        public byte[] GetDeviceSelfcheckResultData(byte[] faults, int msgSN = -1) {
            return GetSendingData(Msg.DeviceSelfcheckResult, faults, msgSN);
        }

        /// <summary>
        /// Must run before receiving. It sets recvSn to 100 for the repeat check and restarts
        /// sendSn at 100 unless it currently holds 101, empties the frame buffer and stops any
        /// upgrade polling.
        /// </summary>
        public void Start() {
            recvSn = 100;
            if (sendSn != 101)
                sendSn = 100;
            Clear();
            startUpgarade = false;
        }

        /// <summary>
        /// Drives the upgrade transfer and has to be called repeatedly. Before file info arrives it
        /// sends stage 2 with no data every 1000 ms; afterwards it requests the chunk at
        /// upgradeRecvDataLen every 2000 ms.
        /// </summary>
        public void Handle() {
            if (startUpgarade) {
                if (!gotUpgradeInfo) {
                    if (Environment.TickCount-lastUpgradeRequestTime>1000) {
                        lastUpgradeRequestTime = Environment.TickCount;
                        byte[] bs = new byte[] { 2 };
                        OnSend(GetSendingData(Msg.Upgrade, bs));
                    }
                } else {
                    if (Environment.TickCount-lastUpgradeRequestTime>2000) {
                        lastUpgradeRequestTime = Environment.TickCount;
                        byte[] bs = new byte[7];
                        bs[0] = 3;
                        ParseIntToBytes(upgradeRecvDataLen, bs, 1, 4);
                        int len = upgradeSize - upgradeRecvDataLen;
                        // Chunks are at most 512 bytes: with size 1300 and 1024 received it asks
                        // for offset 1024, length 276.
                        len = len > 512 ? 512 : len;
                        ParseIntToBytes(len, bs, 5, 2);
                        OnSend(GetSendingData(Msg.Upgrade, bs));
                    }
                }
            }
        }

        /// <summary>
        /// Feeds one received byte into the frame assembler; a frame is complete once the count
        /// reaches contentLen + 6.
        /// </summary>
        public void RecvByte(byte bt) {
            if (Environment.TickCount - lastRecvTime > 100) {
                Clear();
            }
            lastRecvTime = Environment.TickCount;
            recvbuf[recvbufCnt++] = bt;
            if (recvbufCnt == 1) {
                if (bt != PRECODE) {
                    Clear();
                }
            } else if (recvbufCnt == 3) {
                // A length of 0x8000 or above reads as negative and restarts framing.
                contentLen = (int)IntFromBytes(recvbuf, 1, 2);
                if (contentLen < 0) {
                    Clear();
                }
            } else if (recvbufCnt > 3 && recvbufCnt == contentLen + 6) {
                int maxi = 0; //=0不显示数据
                // Upgrade data frames (id 10, stage 3) are logged only up to their first 17 bytes,
                // followed by dots.
                if (recvbuf != null && recvbuf.Length>10 && (recvbuf[4]&0x7F)==(int)Msg.Upgrade && recvbuf[5]==0x3) {
                    maxi = 15;
                }

                // Heartbeat frames are hex-dumped only when the ShowHeartbeat setting is on.
                if (Properties.Settings.Default.ShowHeartbeat ||
                    (recvbuf[4] & 0x7F) != (int)Msg.Heartbeat) {
                    var str = DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff]") + " recv:";
                    for (int i = 0; i < recvbufCnt; i++) {
                        str += string.Format("{0:x2} ", recvbuf[i]);
                        if (maxi>0 && i>maxi) {
                            break;
                        }
                    }
                    str = str.TrimEnd(new char[] { ' ' });
                    if (maxi > 0) {
                        str += "......";
                    }
                    str += "\r\n";
                    OnLog(str);
                }

                byte checkSum = CheckSum(recvbuf, recvbufCnt - 1);
                if (recvbuf[recvbufCnt - 1] == checkSum) {
                    byte[] content = new byte[contentLen];
                    Array.Copy(recvbuf, 5, content, 0, contentLen);
                    byte sn = recvbuf[3];
                    // Bit 7 is masked off for the id and read separately as the ack request.
                    Msg msg = (Msg)(recvbuf[4] & 0x7F);
                    bool needAck = (recvbuf[4] & 0x80) > 0;
                    HandleMsg(msg, sn, needAck, content);
                    if (needAck) {
                        // The ack carries the acknowledged message id as its only content and
                        // reuses the received sequence byte.
                        OnSend(GetSendingData(Msg.Ack, new byte[] { (byte)msg }, sn));
                    }
                    Clear();
                } else {
                    OnLog(new string(' ', 26) +
                        "【校验错误】\r\n");
                    Clear();
                }
            }
        }

        /// <summary>
        /// Holds one decoded cloud recipe for logging; steps holds every step parsed, whatever
        /// stepCnt says.
        /// </summary>
        private class CloudMenu {
            public int id = 0;
            public int stepCnt = 0;
            public List<Step> steps = new List<Step>();
        }
        /// <summary>
        /// One recipe step: working time, pause byte and its property operations.
        /// </summary>
        private class Step {
            public int time = 0;
            public int optCnt = 0;
            public int pause = 0;
            public List<Opt> opts = new List<Opt>();
        }
        /// <summary>
        /// One property operation; numeric and string values are both stored as text.
        /// </summary>
        private class Opt {
            public int id = 0;
            public string value = "";
        }
    }
}
