/*
 * Plays the device end of a framed serial protocol. Bytes fed one at a time to RecvByte are
 * assembled into frames, checked with crc8 and dispatched to handleMsg, which logs through OnLog
 * and answers through sendMsg; sendMsg frames each payload and passes it to OnSend. The public
 * methods build outgoing payloads for property sync, notices, faults, recipes and extension info.
 * Firmware upgrade is state shared with the periodic Handle call: an Upgrade notice sets
 * startUpgrade, Handle then requests the file info and then each 128-byte part by index, and
 * handleMsg stores parts until a short last part triggers an MD5 check. SetRequestDeviceInfoParam
 * should run before traffic, because its text property list decides how property values are parsed
 * and built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WiFiModuleProtocolTester
{
    public class Protocol1
    {
        /// <summary>
        /// Receives each complete outgoing frame as built by sendMsg: header, length, CRC, type and
        /// payload.
        /// </summary>
        public delegate void SendDelegate(byte[] bytes);
        public delegate void LogDelegate(string text);

        #region 变量

        // 云菜谱结构定义
        class Opt
        {
            /// <summary>
            /// One action within a recipe step. The ActsSend parser fills it with the key byte and
            /// with the value as a four-byte little-endian integer, or leaves the value empty when
            /// fewer than four bytes remain.
            /// </summary>
            public int id = 0;
            public string value = "";
        }

        /// <summary>
        /// A recipe step as parsed from ActsSend: a four-byte duration, a pause byte, the declared
        /// action count and the actions actually read. opts can hold fewer entries than optCnt when
        /// the payload ends early.
        /// </summary>
        class Step
        {
            public int time = 0;
            public int optCnt = 0;
            public int pause = 0;
            public List<Opt> opts = new List<Opt>();
        }

        /// <summary>
        /// Parsed ActsSend recipe. stepCnt is the header's declared count, while steps holds
        /// however many complete step headers the payload really contains, so the two can differ.
        /// </summary>
        class CloudMenu
        {
            public int id = 0;
            public int stepCnt = 0;
            public List<Step> steps = new List<Step>();
        }

        // 模组厂家
        private string model = "";

        // 产品PIN
        private string modelpin = "";

        // JD UUID
        private string jduuid = "";

        // WeChat Type
        private string wechat = "";

        // 产品配置
        private int propertyCount = 0;
        /// <summary>
        /// Property IDs whose values travel as ASCII text rather than as a four-byte integer. It is
        /// consulted when parsing Opt and OptExt and when building SyncProperty and Notice
        /// payloads, so it must not be null.
        /// </summary>
        private byte[] textPropertys = new byte[0];
        /// <summary>
        /// Up to four version bytes are copied into the device info reply; a shorter array sends
        /// fewer bytes.
        /// </summary>
        private byte[] version = new byte[4];

        // 接收模块当前收到的消息buffer
        private byte[] databuf = new byte[1024];
        /// <summary>
        /// Count of bytes of the frame being assembled in databuf; resetting it to zero is all that
        /// clear does. A frame is at most 257 bytes (length byte 255 plus two), which fits in the
        /// 1024-byte buffer.
        /// </summary>
        private int databufCnt = 0;

        // 最后一次接收到数据的毫秒数
        private int lastRecvTime = 0;

        // 用于固件升级结束时，清空固件升级时间用的
        private int lastRequestBinTime = 0;
        
        /// <summary>
        /// When true, SyncProperty sends a two-byte little-endian property ID under
        /// Msg.SyncPropertyExt. Incoming OptExt frames are parsed with two-byte IDs whatever this
        /// flag is.
        /// </summary>
        private bool enableExtPropertyid = false;

        // 是否支持发升级结束
        private bool enableEndUpgradeEnd = false;

        // 自检消息
        private bool selfcheckFlag = false;

        // 固件升级状态
        private bool startUpgrade;
        /// <summary>
        /// Upgrade state shared by handleMsg and Handle. gotBinInfo switches Handle from requesting
        /// the file info to requesting parts, binPart is the index of the next 128-byte part
        /// expected and requested, and binBuffer holds the whole image of binSize bytes for the
        /// final MD5 check against binMd5.
        /// </summary>
        private bool gotBinInfo;
        private byte[] binMd5;
        private byte[] binBuffer;
        private byte[] binVersion;
        private int binSize;
        private int binPart;

        #endregion

        #region 公共部分

        // 会用到的消息类型
        public enum Msg
        {
            /// <summary>
            /// Each value is cast to the frame's type byte. RequestDeviceInfo is answered with the
            /// model, property and version data stored by SetRequestDeviceInfoParam.
            /// </summary>
            RequestDeviceInfo = 0,
            Heartbeat         = 1, // 心跳（通知模组是否在线）
            Ack               = 2, // 用于需要应答的消息直接的确认
            Opt               = 3, // 操作（样品发送命令控制模组下的产品）
            SyncProperty      = 4, // 用于模组向云端发送产品属性
            Notice            = 5, // 用于模组想云端发送通知消息
            NetCfg            = 6, // 模组配网
            Upgrade           = 9, // 模组固件升级

            NetTime           = 10, // 网络时间矫正

            EnterTest         = 11, // 进入测试模式

            FaultReport       = 14, // 故障上报

            Reset             = 18, // 恢复出厂设置
            SyncPropertyExt = 19,  // 上送属性扩展id
            OptExt = 20, // 下发设置扩展id
            Scan = 21,    // 扫描模式
            DeviceSelfcheck = 22, // 设备自检
            DeviceSelfcheckResult = 23, // 设备自检情况上报

            ActsSend          = 0x20, // 下发菜单
            ActsOpt           = 0x21, // 菜谱控制
            ActsPost          = 0x22, // 上报菜谱状态

            ExtensionInfo     = 0x40, // 模组配置数据扩展
        }

        /// <summary>
        /// Both delegates are invoked without a null check, so they must be assigned before any
        /// frame is sent or received.
        /// </summary>
        public SendDelegate OnSend;
        public LogDelegate OnLog;

        #endregion 

        #region 内部实现

        // 截取数组
        private byte[] subBytes(byte[] bytes, int from, int length)
        {
            // Throws if from+length runs past the source; sendMsg and the device info reply
            // request only ranges they have just filled.
            byte[] ret = new byte[length];
            Array.Copy(bytes, from, ret, 0, length);
            return ret;
        }

        // 清空buf
        private void clear()
        {
            // Stale bytes stay in databuf, but the next frame overwrites them, and reads are
            // bounded by the frame's own length byte.
            databufCnt = 0;
        }

        /// <summary>
        /// 8-bit CRC over every byte of ptr, taking bits least significant first. For each bit the
        /// register shifts right, and 0x8C is XORed in when the register's old low bit and the data
        /// bit differ; when both are set, the two XORs cancel. An empty array yields 0. Both
        /// directions apply it to the type byte plus the payload.
        /// </summary>
        private byte crc8(byte[] ptr)
        {
            int len = ptr.Length;
            int byteI;
            int n = 0;
            int crc = 0;
            while (len != 0)
            {
                --len;
                for (byteI = 1; byteI < 0x100; byteI <<= 1)
                {
                    if ((crc & 1) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0x8C;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                    if ((ptr[n] & byteI) != 0)
                    {
                        crc ^= 0x8C;
                    }
                }
                ++n;
            }
            return (byte)crc;
        }

        private bool needAck(Msg msg)
        {
            // After handleMsg processes these five types, it follows them with an empty Ack frame.
            Msg[] msgs = new Msg[] { Msg.Opt, Msg.SyncProperty, Msg.ActsOpt, Msg.ActsSend, Msg.OptExt };
            if (msgs.Contains(msg))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads four bytes at i as a little-endian int, the inverse of parseIntFillBytes. For
        /// example, 10 27 00 00 gives 0x2710 = 10000. The caller must keep i+3 inside data, and a
        /// top byte of 0x80 or more gives a negative value.
        /// </summary>
        private int intFromBytes(byte[] data, int i)
        {
            int result = 0;
            result |= data[i + 3];
            result <<= 8;
            result |= data[i + 2];
            result <<= 8;
            result |= data[i + 1];
            result <<= 8;
            result |= data[i + 0];
            return result;
        }

        /// <summary>
        /// 处理513模块，收到消息
        /// </summary>
        /// <param name="msg">消息类型</param>
        /// <param name="data">消息负载内容</param>
        private void handleMsg(Msg msg, byte[] data)
        {
            // A frame with no payload arrives from RecvByte as null; replacing it lets every
            // branch test data.Length.
            if (data == null)
            {
                data = new byte[0];
            }

            if (msg == Msg.RequestDeviceInfo)
            {
                // Reply layout: the model in ASCII, padded with zeros or cut to 12 bytes, then the
                // numeric property count, the text property count, the text property IDs, up to
                // four version bytes, and an optional length-prefixed JD UUID and product PIN. For
                // example, model "AB", count 3, text IDs {5}, four version bytes and no UUID or
                // PIN give 12+1+1+1+4 = 19 bytes.
                int idx = 0;
                byte[] reqDevInfo = new byte[1024];
                byte[] name = System.Text.Encoding.ASCII.GetBytes(model);
                for (int i = 0; i < 12; ++i)
                {
                    if (i < model.Length)
                    {
                        reqDevInfo[idx++] = name[i];
                    }
                    else {
                        reqDevInfo[idx++] = 0;
                    }
                }
                reqDevInfo[idx++] = (byte)propertyCount;
                reqDevInfo[idx++] = (byte)textPropertys.Length;
                for (int i = 0; i < textPropertys.Length; ++i)
                {
                    reqDevInfo[idx++] = textPropertys[i];
                }
                for (int i = 0; i < 4 && i < version.Length; ++i)
                {
                    reqDevInfo[idx++] = version[i];
                }
                byte[] jd = System.Text.Encoding.ASCII.GetBytes(jduuid);
                byte[] mpin = System.Text.Encoding.ASCII.GetBytes(modelpin);
   
                // With no UUID but a PIN, a zero length byte holds the UUID's place so that the
                // PIN stays the second length-prefixed field. With neither, both fields are
                // omitted.
                if (jd.Length > 0)
                {
                    reqDevInfo[idx++] = (byte)jd.Length;
                    for (int i = 0; i < jd.Length; ++i)
                    {
                        reqDevInfo[idx++] = jd[i];
                    }
                }
                else
                {
                    if (mpin.Length > 0)
                    {
                        reqDevInfo[idx++] = 0; // JDUUID固定长度02
                    }
                }
              
                if (mpin.Length > 0)
                {
                    reqDevInfo[idx++] = (byte)mpin.Length;
                    for (int i = 0; i < mpin.Length; ++i)
                    {
                        reqDevInfo[idx++] = mpin[i];
                    }
                }

                sendMsg(Msg.RequestDeviceInfo, subBytes(reqDevInfo, 0, idx));
            }
            else if (msg == Msg.Opt)
            {
                // A property ID plus a value is a set command. A lone ID byte or an empty payload
                // is logged as a query and answered only by the Ack from needAck.
                if (data.Length > 1)
                {
                    string strvalue = "";
                    // IDs listed in textPropertys carry ASCII text after the ID. Others carry a
                    // little-endian int in bytes 1..4, and a numeric payload shorter than five
                    // bytes logs an empty value.
                    if (textPropertys.Contains(data[0]))
                    {
                        strvalue = Encoding.ASCII.GetString(data, 1, data.Length-1);
                    }
                    else if (data.Length >= 5)
                    {
                        strvalue = intFromBytes(data, 1).ToString();
                    }
                    
                    OnLog("【操作】属性ID:" + data[0] + "，属性值" +  strvalue + "\r\n");

                    // 应答
                    byte[] ack = new byte[data.Length + 2];
                    ack[0] = 1; // 应答是否成功
                    ack[1] = 0;
                    // The reply echoes the received ID and value after a status byte and a zero
                    // byte. For example, received 05 01 00 00 00 is answered with 01 00 05 01 00
                    // 00 00, and the Ack frame follows it.
                    Array.ConstrainedCopy(data, 0, ack, 2, data.Length);
                    sendMsg(Msg.Opt, ack);
                }
                else
                {
                    OnLog("【查询】\r\n");
                }
            }
            else if (msg == Msg.OptExt)
            {
                // OptExt carries a two-byte little-endian property ID, so 02 01 means ID 0x0102 =
                // 258; the text-property lookup compares only its low byte. Unlike Opt, no echo
                // reply is sent, only the Ack.
                if (data.Length > 2)
                {
                    string strvalue = "";
                    int propertyid = data[1];
                    propertyid <<= 8;
                    propertyid |= data[0];

                    if (textPropertys.Contains((byte)propertyid))
                    {
                        strvalue = Encoding.ASCII.GetString(data, 2, data.Length - 2);
                    }
                    else if (data.Length >= 6)
                    {
                        strvalue = intFromBytes(data, 2).ToString();
                    }

                    OnLog("【操作】属性ID:" + propertyid + "，属性值" + strvalue + "\r\n");
                }
                else
                {
                    OnLog("【查询】\r\n");
                }
            }
            else if (msg == Msg.ActsSend)
            {
                CloudMenu menu = new CloudMenu();
                int i = 0;
                // Header: a four-byte recipe ID and one step-count byte. A payload under five
                // bytes parses as no steps, and steps are then read for as long as six header
                // bytes remain, not stepCnt times.
                if (data.Length >= 5)
                {
                    menu.id = intFromBytes(data, 0);
                    i += 4;
                    menu.stepCnt = data[i++];
                }
                else
                {
                    i = data.Length;
                }
                // Each step is a four-byte time, a pause byte and an action count, then actions of
                // key byte, length byte and value bytes. For example, after the header, 3C 00 00
                // 00 00 01 07 04 0A 00 00 00 gives one step of time 60 with action key 7 and value
                // 10.
                while (i + 6 <= data.Length)
                {
                    Step step = new Step();
                    menu.steps.Add(step);
                    step.time = intFromBytes(data, i);
                    i += 4;
                    step.pause = data[i++];
                    step.optCnt = data[i++];
                    for (int j = 0; j < step.optCnt; ++j)
                    {
                        if (i + 2 > data.Length)
                        {
                            break;
                        }
                        Opt opt = new Opt();
                        int key = data[i++];
                        int len = data[i++];
                        // The value is read as a four-byte int when four bytes remain, but the
                        // cursor then advances by the declared length, so the next action starts
                        // len bytes later.
                        string strvalue = i + 4 <= data.Length ? intFromBytes(data, i).ToString() : "";
                        i+=len;
                        opt.id = key;
                        opt.value = strvalue;
                        step.opts.Add(opt);
                    }
                }

                OnLog(string.Format("【云菜谱下发】菜谱ID:{0} 步骤数:{1}\r\n", menu.id, menu.stepCnt));
                for(int j=0;j<menu.steps.Count;++j)
                {
                    OnLog(string.Format("步骤{0} 工作时间:{1} 操作:\r\n", j + 1, menu.steps[j].time));
                    for(int k=0;k<menu.steps[j].opts.Count;++k)
                    {
                        OnLog(string.Format("属性ID：{0} 值:{1}\r\n", menu.steps[j].opts[k].id, menu.steps[j].opts[k].value));
                    }
                }
            }
            else if (msg == Msg.ActsOpt && data.Length >= 1)
            {
                OnLog(string.Format("【云菜谱控制】{0}\r\n", data[0]));
            }
            else if (msg == Msg.NetTime && data.Length >= 5)
            {
                // Byte 0 is an hour offset and bytes 1..4 are a little-endian count of seconds
                // added to the DateTime built next. The offset is applied afterwards, so byte 0 =
                // 8 shows the time eight hours ahead of base plus seconds.
                int seconds = intFromBytes(data, 1);
                DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
                dt = dt.AddSeconds(seconds);
                DateTime dtloc = dt.AddHours(data[0]);
                OnLog(string.Format("【网络时间】{0:yyyy-MM-dd HH:mm:ss}\r\n", dtloc));
            }
            else if (msg == Msg.Heartbeat && data.Length >= 3)
            {
                // 0:未连接，1：已连接

                int online = data[0] & 0x1;
                // Status byte bits: bit 0 online, bit 1 network configuration in progress, bit 2
                // connected to the router, bits 3..7 configuration mode. For example, 0x0D =
                // 00001101b gives online 1, configuring 0, router 1, mode 1.
                int net_cfg = (data[0] >> 1) & 0x1;
                int net_ok = (data[0] >> 2) & 0x1;
                int net_mode = data[0] >> 3;

                // Bytes 1 and 2 are logged as raw numbers with no scaling.
                int strength = data[1];
                int connstate = data[2];

                OnLog("【心跳】\r\n");
                OnLog("在线:" + online + "\t\t");
                OnLog("配网中:" + net_cfg + "\t");
                OnLog("已连接路由器:" + net_ok + "\r\n");
                OnLog("配网模式:" + net_mode + "\t");
                OnLog("信号强度:" + strength + "\t");
                OnLog("连接状态:" + connstate + "\r\n");
            }
            else if (msg == Msg.Scan)
            {
                string apstring = "";

                // The payload is a run of length-prefixed ASCII SSIDs joined with CRLF, so 02 41
                // 42 01 43 gives AB and C on two lines. An entry whose length runs past the end
                // stops parsing.
                int i = 0;
                while (i < data.Length)
                {
                    if (apstring.Length > 0) 
                    {
                        apstring += "\r\n";
                    }

                    int len = data[i++];
                    if (i + len > data.Length)
                    {
                        break;
                    }
                    string ssid = System.Text.Encoding.ASCII.GetString(data, i, len);
                    i += len;

                    apstring += ssid;
                }
                OnLog(string.Format("【搜索结果】\r\n{0}\r\n", apstring));
                }
            else if (msg == Msg.Upgrade && data.Length > 0)
            {
                // Subtype 1 announces new firmware. The version bytes are logged, and startUpgrade
                // makes Handle start asking for the file info (subtype 2) once per second.
                if (data[0] == 1 && data.Length >= 5)
                {
                    OnLog(string.Format("【固件升级通知】{0}.{1}.{2}.{3}\r\n", data[1], data[2], data[3], data[4]));

                    startUpgrade = true;
                    gotBinInfo = false;
                }
                else if (data[0] == 2 && data.Length >= 25)
                {
                    // Subtype 2 layout: bytes 1..4 version, bytes 5..8 little-endian size, bytes
                    // 9..24 MD5. A negative size, or one above 0x10000 * 128 = 8,388,608 bytes,
                    // aborts the upgrade; otherwise the buffer is allocated and part counting
                    // restarts at 0.
                    int size = intFromBytes(data, 5);
                    if (size < 0 || size > 0x10000 * 128)
                    {
                        OnLog(string.Format("【固件升级失败】size:{0}\r\n", size));
                        startUpgrade = false;
                    }
                    else
                    {
                        gotBinInfo = true;

                        binSize = size;
                        binMd5 = new byte[16];
                        binBuffer = new byte[binSize];
                        binVersion = new byte[4];

                        binPart = 0;

                        Array.Copy(data, 1, binVersion, 0, 4);
                        Array.Copy(data, 9, binMd5, 0, 16);

                        OnLog(string.Format("【固件信息】size:{0}\r\n", binSize));
                    }
                }
                else if (data[0] == 3 && data.Length >= 3)
                {
                    // Subtype 3 carries the part index in bytes 1..2 (little-endian) and the part
                    // data from byte 3. The expected length is binSize minus the bytes already
                    // stored, capped at 128. A part is accepted only when its index equals
                    // binPart, so duplicate and out-of-order parts are dropped and Handle keeps
                    // asking for the same index.
                    int part = 0;
                    part |= data[1];
                    part |= data[2] * 256;
                    OnLog(string.Format("【固件数据】index:{0}\r\n", part));
                    int byteLen = binSize - binPart * 128;
                    byteLen = byteLen > 128 ? 128 : byteLen;
                    if (binPart == part && binBuffer != null && byteLen >= 0 && data.Length >= 3 + byteLen)
                    {
                        Array.Copy(data, 3, binBuffer, 128 * binPart, byteLen);
                        binPart += 1;
                        // Zeroing the timestamp makes Handle's 500 ms check pass on its next call
                        // (as long as the tick count exceeds 500), so the next part is requested
                        // at once.
                        lastRequestBinTime = 0; // 传输更快

                        // A part shorter than 128 bytes is the last. With binSize 300, parts 0 and
                        // 1 carry 128 bytes and part 2 carries 44 and ends the transfer. With
                        // binSize 256, part 2's expected length is 0, so a part with no data bytes
                        // ends it.
                        if (byteLen < 128)
                        {
                            // 检查MD5
                            System.Security.Cryptography.MD5 check = new System.Security.Cryptography.MD5CryptoServiceProvider();
                            // The hash covers the whole buffer, so every part must have been
                            // stored; it is compared byte by byte with the 16 bytes from subtype
                            // 2.
                            byte[] newMd5 = check.ComputeHash(binBuffer);

                            bool sucess = true;
                            for (int i = 0; i < 16; ++i)
                            {
                                if (newMd5[i] != binMd5[i])
                                {
                                    sucess = false;
                                    break;
                                }
                            }
                            if (sucess)
                            {
                                OnLog(string.Format("【固件升级完成】{0}.{1}.{2}.{3}\r\n", binVersion[0], binVersion[1], binVersion[2], binVersion[3]));
                                // 发送升级完成
                                byte[] upgradeEnd = new byte[5];
                                // The completion report (subtype 4 plus the four version bytes)
                                // goes out only when EnableSendUpgradeEnd turned it on; otherwise
                                // the upgrade ends without a message.
                                if (enableEndUpgradeEnd)
                                {
                                    upgradeEnd[0] = 4;
                                    Array.Copy(binVersion, 0, upgradeEnd, 1, 4);
                                    sendMsg(Msg.Upgrade, upgradeEnd);
                                }
                            }
                            else {
                                OnLog(string.Format("【固件升级失败】MD5校验错误\r\n"));
                            }

                            // On success or failure, clearing startUpgrade stops Handle's
                            // requests.
                            startUpgrade = false;
                        }
                    }
                }

            }
            else if (msg == Msg.DeviceSelfcheck)
            {
                OnLog(string.Format("【设备自检】\r\n"));

                // Each DeviceSelfcheck toggles the flag, so replies alternate between the payload
                // 01 02 and an empty DeviceSelfcheckResult, starting with 01 02.
                selfcheckFlag = !selfcheckFlag;

                if (selfcheckFlag) 
                {
                    sendMsg(Msg.DeviceSelfcheckResult, new byte[]{1, 2});
                }
                else 
                {
                    sendMsg(Msg.DeviceSelfcheckResult, null);
                }
            }

            // 某些消息需要立即收到应答
            if (needAck(msg))
            {
                // This is sent after any reply the branch above made, so for Opt the echo goes out
                // before the Ack.
                sendMsg(Msg.Ack, null);
            }
        }

        /// <param name="msg">消息类型</param>
        /// <param name="data">消息负载内容</param>
        private void sendMsg(Msg msg, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            // Frame layout: 0xFA, a length byte equal to the total minus 2, the CRC, the type and
            // the payload. The CRC covers the type and payload (length minus 1 bytes), so a 1-byte
            // payload gives FA 03 crc type p with the CRC over 2 bytes. Payloads of up to 253
            // bytes fit the single length byte.
            byte[] msgData = new byte[data.Length + 4];
            msgData[0] = 0xfa;
            msgData[1] = (byte)(msgData.Length-2);
            msgData[3] = (byte)msg;
            Array.Copy(data, 0, msgData, 4, data.Length);
            msgData[2] = (byte)crc8(subBytes(msgData, 3, msgData[1] - 1));

            OnSend(msgData);
        }

        #endregion

        //--------------------------------------
        #region 需要调用的方法

        /// <summary>
        /// 当串口接收收到数据时调用
        /// </summary>
        /// <param name="bt"></param>
        public void RecvByte(byte bt)
        {
            // A gap of more than 200 ms since the previous byte discards any partial frame, so the
            // bytes of one frame must arrive closer together than that.
            if (Environment.TickCount - lastRecvTime > 200)
            {
                clear();
            }
            lastRecvTime = Environment.TickCount;

            databuf[databufCnt++] = bt;

            // Byte 0 must be the 0xFA header; anything else is dropped one byte at a time until a
            // header appears.
            if (databufCnt == 1)
            {
                // 找包头
                if (bt != 0xfa)
                {
                    clear();
                }
            }
            else if (databufCnt == 2 && databuf[1] < 2)
            {
                // 长度不足以包含校验和消息类型
                clear();
            }
            else if (databufCnt == databuf[1] + 2)
            {
                // 找包尾
                // crcCheck
                int crc8Len = databuf[1] - 1;
                // The length byte counts the CRC, type and payload, so a frame is complete at
                // length+2 bytes and its CRC spans length-1 bytes from index 3. For example, FA 03
                // c 04 07 is complete at 5 bytes, with the CRC over 04 07 and payload 07.
                byte[] crc8Data = new byte[crc8Len];
                Array.Copy(databuf, 3, crc8Data, 0, crc8Len);

                byte crc8 = this.crc8(crc8Data);
                // On a CRC mismatch the frame is dropped with no handling and no reply.
                if (crc8 != databuf[2])
                {
                    Log.Write("crc error.");
                }
                else
                {
                    // extract data
                    int dataLen = databuf[1] - 2;
                    // A length byte of 2 means a type only, so data stays null and handleMsg sees
                    // an empty payload.
                    byte[] data = null;
                    if (dataLen > 0)
                    {
                        data = new byte[dataLen];
                        Array.Copy(databuf, 4, data, 0, dataLen);
                    }

                    // handle
                    {
                        // For Upgrade data parts (type 9, subtype 3), the hex log stops after byte
                        // index 11 and ends with an ellipsis; other frames are logged in full.
                        int cutPoint = 0;
                        if (databuf != null && databuf.Length > 5 && databuf[3] == (byte)Msg.Upgrade && databuf[4] == 3)
                        {
                            cutPoint = 10;
                        }
                        string rec = "recv:";
                        for (int i = 0; i < databufCnt; ++i)
                        {
                            rec += string.Format("{0:x2} ", databuf[i]);
                            if (cutPoint > 0 && i > cutPoint)
                            {
                                break;
                            }
                        }
                        if (cutPoint > 0)
                        {
                            rec += "......";
                        }
                        rec += "\r\n";
                        OnLog(rec);
                        
                        // Any type byte is cast to Msg. Values with no branch in handleMsg are
                        // only logged, with no reply and no Ack.
                        handleMsg((Msg)databuf[3], data);
                    }
                }

                // The buffer is reset after every complete frame, whether its CRC matched or not.
                clear();
            }
        }

        /// <summary>
        /// 当模块初始化时使用
        /// </summary>
        public void Start()
        {
            // Drops any partial frame and stops an upgrade in progress; buffered firmware state is
            // left untouched.
            clear();
            startUpgrade = false;
        }

        /// <summary>
        /// 定期调用（200ms），如有升级时推送升级数据
        /// </summary>
        public void Handle()
        {
            // Before the file info arrives, this sends Upgrade subtype 2 at most once per second.
            // Afterwards it sends subtype 3 with binPart as a little-endian 16-bit index at most
            // every 500 ms, asking again for the same part until it is stored.
            if (startUpgrade)
            {
                // 检查固件下载超时
                if (!gotBinInfo)
                {
                    if (Environment.TickCount - lastRequestBinTime > 1000)
                    {
                        lastRequestBinTime = Environment.TickCount;
                        sendMsg(Msg.Upgrade, new byte[] { 2 });
                    }
                }
                else
                {
                    if (Environment.TickCount - lastRequestBinTime > 500)
                    {
                        lastRequestBinTime = Environment.TickCount;

                        byte[] data = new byte[3];
                        data[0] = 3;
                        data[1] = (byte)(binPart & 0xff);
                        data[2] = (byte)((binPart >> 8) & 0xff);

                        sendMsg(Msg.Upgrade, data);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes n little-endian into bytes[i..i+3], the inverse of intFromBytes; for example, 258
        /// becomes 02 01 00 00.
        /// </summary>
        private void parseIntFillBytes(int n, byte[] bytes, int i)
        {
            bytes[i+0] = (byte)(n & 0xff);
            bytes[i+1] = (byte)((n >> 8) & 0xff);
            bytes[i+2] = (byte)((n >> 16) & 0xff);
            bytes[i+3] = (byte)((n >> 24) & 0xff);
        }

        /// <summary>
        /// 模组初始化（注意，当其他设置有更改时，都需要再次调用SetRequestDeviceInfoParam方法）
        /// </summary>
        /// <param name="model">模块厂家</param>
        /// <param name="numPropertyCount">产品属性数量</param>
        /// <param name="textPropertys">文本类型属性ID</param>
        /// <param name="version">版本号</param>
        /// <param name="jduuid">JDUUID</param>
        /// <param name="modelpin">产品pin</param>
        /// <param name="wechattype">Wechat type 字符串</param>
        public void SetRequestDeviceInfoParam(string model, string modelpin, int numPropertyCount, byte[] textPropertys, byte[] version, string jduuid, string wechattype)
        {
            // Values are only stored here; the device info reply is rebuilt from them each time a
            // RequestDeviceInfo arrives.
            this.model = model;
            this.modelpin = modelpin;
            this.propertyCount = numPropertyCount;
            this.textPropertys = textPropertys;
            this.version = version;
            this.jduuid = jduuid;
            this.wechat = wechattype;
        }

        /// <summary>
        /// 手动配网，目前不支持，因为配网大多不由product控制。。
        /// </summary>
        /// <param name="type"></param>
        public void NetCfg(int type)
        {
            // Only the low 8 bits of type are sent.
            byte[] data = new byte[1];
            data[0] = (byte)type;
            sendMsg(Msg.NetCfg, data);
        }

        /// <summary>
        /// 模块上报当前值
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void SyncProperty(int id, int value, string text)
        {
            // Payload: the property ID (one byte, or two little-endian bytes in extended mode),
            // then ASCII text for text properties or a four-byte little-endian value otherwise.
            // For example, extended mode with ID 0x0102 and value 5 gives 02 01 05 00 00 00 under
            // SyncPropertyExt.
            int extendLength = enableExtPropertyid ? 2 : 1;
            byte[] data = null;
            // Only the low byte of id is looked up. text is ignored for numeric properties, and
            // value is ignored for text ones.
            if (textPropertys.Contains((byte)id))
            {
                byte[] text2 = System.Text.Encoding.ASCII.GetBytes(text);
                data = new byte[extendLength + text2.Length];
                if (extendLength == 1)
                {
                    data[0] = (byte)id;
                }
                else {
                    data[0] = (byte)id;
                    data[1] = (byte)(id >> 8);
                }
                Array.Copy(text2, 0, data, extendLength, text2.Length);
            }
            else {
                data = new byte[extendLength + 4];
                
                if (extendLength == 1)
                {
                    data[0] = (byte)id;
                }
                else
                {
                    data[0] = (byte)id;
                    data[1] = (byte)(id >> 8);
                }
                parseIntFillBytes(value, data, extendLength);
            }
            sendMsg(enableExtPropertyid ? Msg.SyncPropertyExt : Msg.SyncProperty, data);
        }

        /// <summary>
        /// 模块向上报告自己的异常信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void Notice(int id, int value,string text,  int level)
        {
            // The level byte comes first, then the ID byte, then text or a four-byte little-endian
            // value, chosen by the same textPropertys lookup as SyncProperty.
            byte[] data = null;
            if (textPropertys.Contains((byte)id))
            {
                byte[] text2 = System.Text.Encoding.ASCII.GetBytes(text);
                data = new byte[2 + text2.Length];
                data[0] = (byte)level;
                data[1] = (byte)id;
                Array.Copy(text2, 0, data, 2, text2.Length);
            }
            else
            {
                data = new byte[6];
                data[0] = (byte)level;
                data[1] = (byte)id;
                parseIntFillBytes(value, data, 2);
            }
            sendMsg(Msg.Notice, data);
        }

        /// <summary>
        /// 样品发生故障时，模块向云端上报故障
        /// </summary>
        /// <param name="fauts"></param>
        public void Fault(byte[] fauts)
        {
            // The fault bytes are sent unchanged as the payload; sendMsg turns null into an empty
            // payload.
            sendMsg(Msg.FaultReport, fauts);
        }

        /// <summary>
        /// 向云端请求时间
        /// 时间的接受通过收到Msg.NetTime
        /// </summary>
        public void RequestNettime()
        {
            // Sent with an empty payload; the answer arrives as a NetTime frame handled in
            // handleMsg.
            sendMsg(Msg.NetTime, null);
        }

        /// <summary>
        /// 样品进入工厂测试模式
        /// </summary>
        public void EnterTest()
        {
            sendMsg(Msg.EnterTest, null);
        }

        /// <summary>
        /// 样品发送出发认证请求，执行成功后，应取消认证，进行二次配网
        /// </summary>
        public void ResetCloud()
        {
            // A fixed three-byte payload under the Reset type.
            byte[] data = new byte[3];
            data[0] = 0x59;
            data[1] = 0x45;
            data[2] = 0x53;
            sendMsg(Msg.Reset, data);
        }

        /// <summary>
        /// 云菜谱上报当前状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="step"></param>
        /// <param name="actid"></param>
        /// <param name="left"></param>
        public void ActsPost(int status, int step, int actid, int left)
        {
            // Layout: status, step, four-byte little-endian recipe ID, four-byte little-endian
            // remaining value. Status and step keep only their low 8 bits.
            byte[] data = new byte[10];
            data[0] = (byte)status;
            data[1] = (byte)step;
            parseIntFillBytes(actid, data, 2);
            parseIntFillBytes(left, data, 6);
            sendMsg(Msg.ActsPost, data);
        }

        /// <summary>
        /// 当收到升级数据完成时，发送的响应消息
        /// 该消息为可选消息
        /// </summary>
        /// <param name="enable"></param>
        public void EnableSendUpgradeEnd(bool enable)
        {
            // This flag is read only when an upgrade finishes with a matching MD5.
            enableEndUpgradeEnd = enable;
        }

        /// <summary>
        /// 设置WechatType和UID
        /// </summary>
        public void SetWechatType(string wechatType)
        {
            // ExtensionInfo subtype 1: a length byte followed by the type string in ASCII.
            byte[] data = new byte[2 + wechatType.Length];
            data[0] = 1;
            data[1] = (byte)wechatType.Length;

            Array.Copy(System.Text.Encoding.ASCII.GetBytes(wechatType), 0, data, 2, wechatType.Length);
            sendMsg(Msg.ExtensionInfo, data); 
        }

        public void SetLorletiaModel(string model, string pin)
        {
            // ExtensionInfo subtype 2: model length and ASCII model, then PIN length and ASCII
            // PIN. For example, "M1" and "P" give 02 02 4D 31 01 50.
            byte[] m = Encoding.ASCII.GetBytes(model);
            byte[] p = Encoding.ASCII.GetBytes(pin);
            int k = 0;
            byte[] data = new byte[2 + m.Length + 1 + p.Length];
            data[k++] = 2;
            data[k++] = (byte)m.Length;
            Array.Copy(m, 0, data, k, m.Length);
            k += m.Length;
            data[k++] = (byte)p.Length;
            Array.Copy(p, 0, data, k, p.Length);
            k += p.Length;
            sendMsg(Msg.ExtensionInfo, data);
        }

        /// <summary>
        /// 发送未定义的消息类型用于测试
        /// </summary>
        /// <param name="data"></param>
        public void SendData(byte[] data)
        {
            // The first byte is taken as the message type and the rest as the payload, so 15 41
            // sends type 21 (Scan) with payload 41. An empty array sends nothing.
            if (data.Length == 0)
                return;
            byte[] data2 = new byte[data.Length - 1];
            Array.Copy(data, 1, data2, 0, data2.Length);
            sendMsg((Msg)data[0], data2);
        }

        public void SetExtPropertyidEnable(bool enable) {
            enableExtPropertyid = enable;
        }


        /// <summary>
        /// The SSID is sent as raw ASCII with no length prefix, and the reply is parsed in the Scan
        /// branch of handleMsg.
        /// </summary>
        public void Scan(string ssid)
        {
            // 扫描ssid名称
            byte[] buf = Encoding.ASCII.GetBytes(ssid);
            byte[] data = new byte[buf.Length];
            Array.Copy(buf, 0, data, 0, buf.Length);

            sendMsg(Msg.Scan, data);
        }


        #endregion
    }

}
