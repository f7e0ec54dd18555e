namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 属性类型。AddPropertyForm 显示名为 "p" + 成员名 的面板
    /// </summary>
    public enum PropertyType
    {
        Range,//取值范围
        Enum,//枚举
        Bool,//开关型
        Bit,//按位
        String,//字符串
        BytesGroup,//多字节分组
    }
}
