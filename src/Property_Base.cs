/*
 * Defines the data-contract types that describe device properties by kind. Ranges carry bounds and
 * a unit, enums carry value/description lists, strings carry text, and byte groups carry named
 * From/To spans. ValueDescription supplies the value/description pairs for enum lists and for the
 * fault list in DeviceInfo. Most Description members are serialized under the key "desc";
 * BytesGroup keeps its member name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 描述数据类型
    /// </summary>
    [DataContract]
    public class ValueDescription
    {
        /// <summary>
        /// DataContractJsonSerializer does not run constructors, so this one serves only code that
        /// builds instances by hand.
        /// </summary>
        public ValueDescription()
        {

        }
        public ValueDescription(int value , string desc)
        {
            Value = value;
            Description = desc ;
        }

        [DataMember(Order=0)]
        public int Value { get; set; }
        /// <summary>
        /// The JSON key is "desc", so files must use that key and not "Description".
        /// </summary>
        [DataMember(Order=1,Name="desc")]
        public string Description { get; set; }
        public override string ToString()
        {
            // Formats as Value:Description, e.g. 1:On.
            return string.Format("{0}:{1}", Value, Description);
        }
    }

    /// <summary>
    /// 范围值类型
    /// </summary>
    [DataContract]
    public class Property_Range
    {
        [DataMember(Order=0)]
        /// <summary>
        /// 返回的ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Serialized under "desc", the same as in the other property types.
        /// </summary>
        [DataMember(Order=1,Name="desc")]
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 当期值
        /// </summary>
        [DataMember(Order=2)]
        public int Value { get; set; }
        /// <summary>
        /// 最小值
        /// </summary>
        [DataMember(Order=3)]
        public int From { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        [DataMember(Order=4)]
        public int To { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember(Order=5)]
        public string Unit { get; set; }
    }

        /// <summary>
    /// 枚举类型。 假定1个字节表示256种可能的值。如果需要超出1个字节的范围，应该换用Range类型
    /// </summary>
    [DataContract]
    public class Property_Enum
    {
        [DataMember(Order=0)]
        /// <summary>
        /// 返回的ID
        /// </summary>
        public int ID { get; set; }
        [DataMember(Order=1, Name="desc")]
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        [DataMember(Order=2)]
        /// <summary>
        /// 当期值
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// 枚举列表
        /// </summary>
        [DataMember(Order=3)]
        public List<ValueDescription> List { get; set; }
    }

    /// <summary>
    /// 字符串类型 。
    /// 1.ID  2.长度 3.字符串
    /// </summary>
    [DataContract]
    public class Property_String
    {
        [DataMember(Order=0)]
        /// <summary>
        /// 返回的ID
        /// </summary>
        public int ID { get; set; }
        [DataMember(Order=1, Name="desc")]
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        [DataMember(Order=2)]
        /// <summary>
        /// 当期值
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Bytes 类型
    /// </summary>
    [DataContract]
    public class Property_BytesGroup
    {
        [DataMember(Order = 0)]
        /// <summary>
        /// 返回的ID
        /// </summary>
        public int ID { get; set; }
        [DataMember(Order=1)]
        public int Value { get; set; }
        [DataMember(Order = 2)]
        public int BytesCount { get; set; }
        /// <summary>
        /// Each group is one named span inside this property, with its own From and To.
        /// </summary>
        [DataMember(Order=3)]
        public List<BytesGroup> Groups { get; set; }
    }
    /// <summary>
    /// One named span of a Property_BytesGroup, bounded by From and To. Its Description is
    /// serialized under its own name, not "desc".
    /// </summary>
    [DataContract]
    public class BytesGroup
    {
        [DataMember(Order=0)]
        public string Description { get; set; }
        [DataMember(Order=1)]
        public int From { get; set; }
        [DataMember(Order=2)]
        public int To { get; set; }
    }
}
