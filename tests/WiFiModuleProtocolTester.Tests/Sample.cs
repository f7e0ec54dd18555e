/*
 * Builds in memory one DeviceInfo whose properties cover each kind: a range, enums, a string and a
 * byte-groups value, plus two faults. Property IDs run from 1 to 6. ID 4 appears as eight enums,
 * one per bit, which is how ControlSetsPropertiesAndReplies reads bit values back from their
 * controls.
 */
using System.Collections.Generic;
using System.Linq;

namespace WiFiModuleProtocolTester.Tests
{
    /// <summary>
    /// A device-information file with a property of each kind.
    /// </summary>
    static class Sample
    {
        public static DeviceInfo Info()
        {
            // Byte group 6 splits its one byte by bit ranges, so 0x5a gives 0xa (10) for bits 0 to
            // 3 and 5 for bits 4 to 7.
            return new DeviceInfo
            {
                Platform = 0,
                ModelType = "M100",
                ModelPin = "PIN9",
                Version = new byte[] { 1, 2, 3, 4 },
                GomeType = "",
                GomePin = "",
                Wechat = "",
                JD_UUID = "",
                Faults = new List<ValueDescription> { new ValueDescription(3, "过热"), new ValueDescription(1, "缺水") },
                Ranges = new List<Property_Range> { new Property_Range { ID = 1, Description = "温度", Value = 20, From = 0, To = 300, Unit = "℃" } },
                Enums = new List<Property_Enum>
                {
                    new Property_Enum { ID = 2, Description = "模式", Value = 1, List = Values("待机", "加热", "保温") },
                    new Property_Enum { ID = 3, Description = "电源", Value = 0, List = Values("关", "开") },
                }.Concat(Enumerable.Range(0, 8).Select(i =>
                    new Property_Enum { ID = 4, Description = "[" + i + "]灯", Value = 0, List = new List<ValueDescription> { new ValueDescription(1, "亮"), new ValueDescription(0, "灭") } })).ToList(),
                Strings = new List<Property_String> { new Property_String { ID = 5, Description = "名称", Value = "abc" } },
                BytesGroups = new List<Property_BytesGroup>
                {
                    new Property_BytesGroup { ID = 6, Value = 0x5a, BytesCount = 1, Groups = new List<BytesGroup> { new BytesGroup { Description = "低", From = 0, To = 3 }, new BytesGroup { Description = "高", From = 4, To = 7 } } }
                },
            };
        }

        /// <summary>
        /// Numbers the descriptions from 0 in the order given, so Values("关", "开") maps 0 to the
        /// first and 1 to the second.
        /// </summary>
        static List<ValueDescription> Values(params string[] descs)
        {
            return descs.Select((d, i) => new ValueDescription(i, d)).ToList();
        }
    }
}
