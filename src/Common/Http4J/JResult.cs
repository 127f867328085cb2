/*
 * Carries a transfer outcome as a flag plus one text value whose meaning depends on the flag.
 */
namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 传输结果
    /// </summary>
    public class JResult
    {
        /// <summary>
        /// Defaulting to Error means a result whose flag is never set reads as a failure, not a
        /// success.
        /// </summary>
        private EnumJFlag _flag = EnumJFlag.Error;
        /// <summary>
        /// 标志，未设置时为错误
        /// </summary>
        public EnumJFlag Flag
        {
            set { _flag = value; }
            get { return _flag; }
        }

        private string _value = string.Empty;
        /// <summary>
        /// 值：返回的报文、保存的文件路径或错误信息
        /// </summary>
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }
    }
}
