namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 协议解析后交给界面处理的事件
    /// </summary>
    public enum ProtocolEvent
    {
        Query,//查询
        Control,//控制
        PowerOn,//上电
        DeviceSelfcheck,//设备自检
    }
}
