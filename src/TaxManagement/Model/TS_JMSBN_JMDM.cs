using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 减免税备案表_减免代码
    /// </summary>
    [Serializable]
    public class TS_JMSBN_JMDM
    {
        /// <summary>
        /// 代码
        /// </summary>
        private string _dm;
        /// <summary>
        /// 名称
        /// </summary>
        private string _mc;
        /// <summary>
        /// 有效期起
        /// </summary>
        private string _yxqq;
        /// <summary>
        /// 有效期止
        /// </summary>
        private string _yxqz;
        /// <summary>
        /// All four members start as null; nothing here checks that a code is present or that the
        /// validity start precedes its end.
        /// </summary>
        public TS_JMSBN_JMDM() { }
        /// <summary>
        /// 代码
        /// </summary>
        public string dm
        {
            get { return _dm; }
            set { _dm = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string mc
        {
            get { return _mc; }
            set { _mc = value; }
        }
        /// <summary>
        /// 有效期起
        /// </summary>
        public string yxqq
        {
            // Validity dates are held as unparsed strings, so comparing them as text only orders
            // correctly if both share one fixed date format.
            get { return _yxqq; }
            set { _yxqq = value; }
        }
        /// <summary>
        /// 有效期止
        /// </summary>
        public string yxqz
        {
            get { return _yxqz; }
            set { _yxqz = value; }
        }

    }
}
