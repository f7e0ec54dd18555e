namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 协议解析窗口可以生成的消息类型
    /// </summary>
    public enum MsgType
    {
        ModelInfo,//设备信息
        Gome,
        Wechat,
        JD,
        PostStatus,//上报状态
        ReportFault,//上报故障
        Acts,//云菜谱上报
        SSID,//搜索SSID
        Cfgnet,//开始配网
        QuitCfgnet,//退出配网
        NetTime,//网络时间
        Reset,//恢复出厂设置
        Test,//通讯测试
    }
}
