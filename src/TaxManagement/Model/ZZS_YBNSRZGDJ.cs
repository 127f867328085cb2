/*
 * Holds one taxpayer's registration as 22 string fields. They are grouped as identity first, then
 * the legal representative, finance officer and tax filer (each with a name, ID type code, ID
 * number and phone), then addresses, category and dates. Every property passes straight through to
 * its field, so a new instance is all null, and nothing validates IDs, phones or dates.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// ZZS_YBNSRZGDJ类
    /// </summary>

    [Serializable]
    public class GeneralTaxpayerRegistration
    {
        /// <summary>
        ///纳税人识别号（统一社会信用代码）
        /// </summary>
        private string _nsrsbh;
        /// <summary>
        /// nsrsbh also appears on MergerArrearsInfo and SW_SX_WBBYDJ_JBXX. Matching across types is
        /// by string equality, so differences in case or padding break a match.
        /// </summary>
        public string nsrsbh { get { return _nsrsbh; } set { _nsrsbh = value; } }



        /// <summary>
        ///纳税人名称
        /// </summary>
        private string _nsrmc;
        public string nsrmc { get { return _nsrmc; } set { _nsrmc = value; } }



        /// <summary>
        ///法人姓名
        /// </summary>
        private string _fddbrxm;
        public string fddbrxm { get { return _fddbrxm; } set { _fddbrxm = value; } }



        /// <summary>
        ///法人身份证件种类代码
        /// </summary>
        private string _fddbrsfzjlxDm;
        /// <summary>
        /// fddbrsfzjlxDm is spelled with lx, while the finance officer and filer codes below use
        /// zl. Code that maps these fields by pattern must follow each name as it stands.
        /// </summary>
        public string fddbrsfzjlxDm { get { return _fddbrsfzjlxDm; } set { _fddbrsfzjlxDm = value; } }



        /// <summary>
        ///法人身份证件号码
        /// </summary>
        private string _fddbrsfzjhm;
        /// <summary>
        /// ID numbers are kept as text, so leading zeros and letters survive, and no length or
        /// checksum check applies.
        /// </summary>
        public string fddbrsfzjhm { get { return _fddbrsfzjhm; } set { _fddbrsfzjhm = value; } }



        /// <summary>
        ///法人联系电话
        /// </summary>
        private string _fddbryddh;
        /// <summary>
        /// The representative and finance officer phones end in yddh, while the filer's below is
        /// bsrgddh. Each is a separate string with no format rule.
        /// </summary>
        public string fddbryddh { get { return _fddbryddh; } set { _fddbryddh = value; } }



        /// <summary>
        ///财务负责人姓名
        /// </summary>
        private string _cwfzrxm;
        public string cwfzrxm { get { return _cwfzrxm; } set { _cwfzrxm = value; } }



        /// <summary>
        ///财务负责人身份证件类型
        /// </summary>
        private string _cwfzrsfzjzlDm;
        public string cwfzrsfzjzlDm { get { return _cwfzrsfzjzlDm; } set { _cwfzrsfzjzlDm = value; } }



        /// <summary>
        ///财务负责人身份证件号码
        /// </summary>
        private string _cwfzrsfzjhm;
        public string cwfzrsfzjhm { get { return _cwfzrsfzjhm; } set { _cwfzrsfzjhm = value; } }



        /// <summary>
        ///财务负责人联系电话
        /// </summary>
        private string _cwfzryddh;
        public string cwfzryddh { get { return _cwfzryddh; } set { _cwfzryddh = value; } }



        /// <summary>
        ///办税人姓名
        /// </summary>
        private string _bsrxm;
        public string bsrxm { get { return _bsrxm; } set { _bsrxm = value; } }



        /// <summary>
        ///办税人身份证件种类代码
        /// </summary>
        private string _bsrsfzjzlDm;
        public string bsrsfzjzlDm { get { return _bsrsfzjzlDm; } set { _bsrsfzjzlDm = value; } }



        /// <summary>
        ///办税人身份证件号码
        /// </summary>
        private string _bsrsfzjhm;
        public string bsrsfzjhm { get { return _bsrsfzjhm; } set { _bsrsfzjhm = value; } }



        /// <summary>
        ///办税人固定电话
        /// </summary>
        private string _bsrgddh;
        public string bsrgddh { get { return _bsrgddh; } set { _bsrgddh = value; } }



        /// <summary>
        ///登记日期
        /// </summary>
        private string _djrq;
        /// <summary>
        /// djrq, sqrq and sxzr are independent date strings, and nothing checks their order or
        /// format.
        /// </summary>
        public string djrq { get { return _djrq; } set { _djrq = value; } }



        /// <summary>
        ///生产经营地址
        /// </summary>
        private string _scjydz;
        public string scjydz { get { return _scjydz; } set { _scjydz = value; } }



        /// <summary>
        /// _hsdz carries no summary. It is a plain string beside scjydz, and setting one does not
        /// affect the other.
        /// </summary>
        private string _hsdz;
        public string hsdz { get { return _hsdz; } set { _hsdz = value; } }



        /// <summary>
        ///纳税人类别
        /// </summary>
        private string _nsrlb;
        public string nsrlb { get { return _nsrlb; } set { _nsrlb = value; } }



        /// <summary>
        ///从事何种专业
        /// </summary>
        private string _nsrzy;
        public string nsrzy { get { return _nsrzy; } set { _nsrzy = value; } }



        /// <summary>
        ///申请日期
        /// </summary>
        private string _sqrq;
        public string sqrq { get { return _sqrq; } set { _sqrq = value; } }



        /// <summary>
        /// _kjhsjq has no summary. Like the rest, it stores any assigned text, null included.
        /// </summary>
        private string _kjhsjq;
        public string kjhsjq { get { return _kjhsjq; } set { _kjhsjq = value; } }



        /// <summary>
        ///生效日期
        /// </summary>
        private string _sxzr;
        public string sxzr { get { return _sxzr; } set { _sxzr = value; } }

    }
}
