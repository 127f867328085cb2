/*
 * Holds one service call's outcome: FxSoap sets Flag true with the reply or false with a message.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 网上税务局服务调用结果
    /// </summary>
    public class FxResult
    {
        /// <summary>
        /// A fresh instance reads as a failure with empty Value until it is set.
        /// </summary>
        private bool _flag = false;
        /// <summary>
        /// 标志
        /// </summary>
        public bool Flag
        {
            set { _flag = value; }
            get { return _flag; }
        }

        private string _value = string.Empty;
        /// <summary>
        /// 值：成功时为业务报文，失败时为提示信息
        /// </summary>
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }
    }
}
