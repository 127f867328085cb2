/*
 * Holds one row of taxpayer name, identifier, registration number, tax kind, amount, and a start
 * and an end, as seven string fields with pass-through lowercase properties. The type is named
 * MergerArrearsInfo even though the file and the summary use another name, so references must use
 * MergerArrearsInfo.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_NSRHBFL_QSXX类
    /// </summary>

    [Serializable]
    public class MergerArrearsInfo
    {
        /// <summary>
        ///纳税人名称
        /// </summary>
        private string _nsrmc;

        /// <summary>
        ///纳税人识别号（统一社会信用代码）
        /// </summary>
        private string _nsrsbh;

        /// <summary>
        ///登记序号
        /// </summary>
        private string _djxh;

        /// <summary>
        ///税种
        /// </summary>
        private string _sz;

        /// <summary>
        ///税额
        /// </summary>
        private string _se;

        /// <summary>
        ///申请期
        /// </summary>
        private string _sqq;

        /// <summary>
        ///申请止
        /// </summary>
        private string _sqz;
        public string nsrmc { get { return _nsrmc; } set { _nsrmc = value; } }
        public string nsrsbh { get { return _nsrsbh; } set { _nsrsbh = value; } }
        public string djxh { get { return _djxh; } set { _djxh = value; } }
        public string sz { get { return _sz; } set { _sz = value; } }
        /// <summary>
        /// se and the sqq/sqz pair are text. Nothing here parses them or checks that sqq precedes
        /// sqz, so an empty or reversed pair is stored as given.
        /// </summary>
        public string se { get { return _se; } set { _se = value; } }
        public string sqq { get { return _sqq; } set { _sqq = value; } }
        public string sqz { get { return _sqz; } set { _sqz = value; } }

    }
}
