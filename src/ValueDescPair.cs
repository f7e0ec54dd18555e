/*
 * Holds a value together with its description. Both are set in the constructor and can be changed
 * afterwards.
 */
namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// 值和描述
    /// </summary>
    public class ValueDescPair<TValue, TDesc>
    {
        public ValueDescPair(TValue value, TDesc desc)
        {
            Value = value;
            Desc = desc;
        }

        public TValue Value { get; set; }

        public TDesc Desc { get; set; }
    }
}
