/*
 * Represents one property as an ID, a value whose type is known only at run time, and a length.
 */
using System;


namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 设备的属性
    /// </summary>
    public class DeviceProperty
    {
        public DeviceProperty()
        {
        }
        public DeviceProperty(int id )
        {
            ID= id;
        }

        public DeviceProperty(int id ,object value, int length)
        {
            ID = id;
            Value = value;
            Length = length;
        }

        public int ID { get; set; }
        /// <summary>
        /// Derived from the runtime type of Value: a string gives 1, and anything else, including
        /// null, gives 0; e.g. Value = "abc" gives 1, Value = 5 gives 0.
        /// </summary>
        public int Type
        {
            get 
            {
                int value = 0;
                if (Value is string)
                    value = 1;

                return value ;
            }
        }
        public dynamic Value { get; set; }
        public int Length { get; set; }
        public override string ToString()
        {
            // Formats as ID:Value,Length, e.g. 3:25,1.
            return string.Format("{0}:{1},{2}", ID, Value , Length);
        }
    }
}
