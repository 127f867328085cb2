/*
 * Lists the data-item type; every member equals JString, so any spelling compares equal and
 * behaves identically.
 */
namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 提交数据项的类型。提交时各项都以文本字段发送，调用方的几种写法是同一类型的别名。
    /// </summary>
    public enum EnumJDataType
    {
        JString = 0,
        String = JString, Str = JString, Text = JString, Normal = JString, DataTypeString = JString, ParamString = JString, PLAIN = JString
    }
}
