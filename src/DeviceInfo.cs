/*
 * Holds a device's model data and its property definitions as one data contract, so the whole
 * object can be written to or read from JSON in a single step. The DataMember Order values fix the
 * order of members in the serialized form. The list members group property definitions by kind:
 * faults, ranges, enums, strings and byte groups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace WiFiModuleProtocolTester
{
    [DataContract]
    public class DeviceInfo
    {
        /// <summary>
        /// 型号 类型
        /// </summary>
        [DataMember(Order = 0)]
        public string ModelType {get;set;}

        /// <summary>
        /// 型号 产品识别码
        /// </summary>
        [DataMember(Order = 1)]
        public string ModelPin { get; set; }

        /// <summary>
        /// 型号 版本
        /// </summary>
        [DataMember(Order = 2)]
        public byte[] Version { get; set; }

        [DataMember(Order = 3)]
        public string GomeType { get; set; }

        [DataMember(Order = 4)]
        public string GomePin { get; set; }

        [DataMember(Order = 5)]
        public string Wechat { get; set; }

        [DataMember(Order = 6)]
        public string JD_UUID { get; set; }

        /// <summary>
        /// Fault entries are value/description pairs; each description is serialized under the key
        /// "desc", as set on ValueDescription.
        /// </summary>
        [DataMember(Order=7)]
        public List<ValueDescription> Faults {get;set;}

        [DataMember(Order=8)]
        public List<Property_Range> Ranges { get; set; }

        [DataMember(Order=9)]
        public List<Property_Enum> Enums { get; set; }

        [DataMember(Order=10)]
        public List<Property_String> Strings { get; set; }

        [DataMember(Order=11)]
        public List<Property_BytesGroup> BytesGroups { get; set; }

        /// <summary>
        /// 透过平台类型。 0 所有平台 1 OneNET 2 新大陆 3 中国移动 10 一般智能设备 20 海尔三翼鸟 21 GMET
        /// </summary>
        [DataMember(Order=12)]
        public int Platform { get; set; }
    }
}
