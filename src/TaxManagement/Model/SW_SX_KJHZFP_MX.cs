/*
 * Holds one line item as six string properties over private fields. Each value is kept exactly as
 * set and is null until then, and [Serializable] lets field-based formatters copy the object.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 会计红字发票_明细
    /// </summary>
    [Serializable]
    public class SW_SX_KJHZFP_MX
    {
        private string _mc;
        /// <summary>
        /// sl, dj, je, sll and se are independent text. Setting sl to "2" and dj to "3.5" leaves je
        /// null, so a caller must work out "7" and set it; the same holds for se, which is never
        /// derived from je and sll.
        /// </summary>
        private string _sl;
        private string _dj;
        private string _je;
        private string _sll;
        private string _se;
        public SW_SX_KJHZFP_MX() { }

        /// <summary>
        /// 货物或应税劳务名称
        /// </summary>
        public string mc
        {
            get { return _mc; }
            set { _mc = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public string sl
        {
            get { return _sl; }
            set { _sl = value; }
        }

        /// <summary>
        /// 单价
        /// </summary>
        public string dj
        {
            get { return _dj; }
            set { _dj = value; }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public string je
        {
            get { return _je; }
            set { _je = value; }
        }

        /// <summary>
        /// 税率
        /// </summary>
        public string sll
        {
            get { return _sll; }
            set { _sll = value; }
        }

        /// <summary>
        /// 税额
        /// </summary>
        public string se
        {
            get { return _se; }
            set { _se = value; }
        }
    }
}
