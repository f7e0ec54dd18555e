/*
 * Describes one property editor row: its ID, description and current value, whether it is
 * selected, and calls to set a value or clear the selection.
 */
using System;

namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 属性控件
    /// </summary>
    public interface IPropertyControl
    {
        int ID { get; }

        String Description { get; }

        Object Value { get; }

        Boolean IsSelected { get; }

        void SetValue(object value = null);

        void Unselect();
    }
}
