/*
 * Holds one name/value item for submission; setters are private, so values are fixed at
 * construction, and JTransmit's Post reads only Name and Value.
 */
namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 提交的一个命名数据项
    /// </summary>
    public class JDataBody
    {
        public JDataBody(EnumJDataType inType, string inName, string inValue)
        {
            DataType = inType;
            Name = inName;
            Value = inValue;
        }

        public EnumJDataType DataType { get; private set; }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }
}
