/*
 * Carries a result as two read-write properties: Flag, false until set, and Value, an empty string
 * until set.
 */
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 命中结果
    /// </summary>
    public class HitResult
    {
        private bool _flag = false;
        /// <summary>
        /// 命中
        /// </summary>
        public bool Flag { get { return _flag; } set { _flag = value; } }

        private string _value = string.Empty;
        /// <summary>
        /// 返回值
        /// </summary>
        public string Value { get { return _value; } set { _value = value; } }      
    }
}
