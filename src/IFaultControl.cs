/*
 * Describes one fault-code row by its numeric code, its description and whether it is selected.
 */
using System;

namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 故障码控件
    /// </summary>
    public interface IFaultControl
    {
        int Value { get; }

        String Description { get; }

        Boolean IsSelected { get; }
    }
}
