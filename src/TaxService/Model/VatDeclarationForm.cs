/*
 * Holds one declaration line entirely as text: codes, several tax amounts, a rate, relief codes,
 * paid and payable figures, a reference UUID and a flag. Each property is a pass-through to the
 * field declared just below it. No constructor is declared, so every field starts null. Because
 * the amounts are strings, any arithmetic or comparison needs the caller to parse them first.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// VatDeclarationForm:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_GZ_CJS_SBB
    {
        #region Model
        /// <summary>
        /// 征收项目代码
        /// </summary>
        public string zsxmDm
        {
            set { _zsxmDm = value; }
            get { return _zsxmDm; }
        }
        private string _zsxmDm;

        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string zspmDm
        {
            set { _zspmDm = value; }
            get { return _zspmDm; }
        }
        private string _zspmDm;

        /// <summary>
        /// 应补增值税额
        /// </summary>
        public string ybzzs
        {
            set { _ybzzs = value; }
            get { return _ybzzs; }
        }
        /// <summary>
        /// Amounts are kept as text, so "100" and "100.00" differ under string comparison though
        /// they are equal once parsed. Empty and null values are also possible.
        /// </summary>
        private string _ybzzs;

        /// <summary>
        /// 增值税免抵税额
        /// </summary>
        public string zzsmdse
        {
            set { _zzsmdse = value; }
            get { return _zzsmdse; }
        }
        private string _zzsmdse;

        /// <summary>
        /// 消费税
        /// </summary>
        public string xfs
        {
            set { _xfs = value; }
            get { return _xfs; }
        }
        private string _xfs;

        /// <summary>
        /// 营业税
        /// </summary>
        public string yys
        {
            set { _yys = value; }
            get { return _yys; }
        }
        private string _yys;

        /// <summary>
        /// 合计
        /// </summary>
        public string hj
        {
            // hj is not derived from ybzzs, zzsmdse, xfs and yys. It keeps whatever text was
            // assigned, even if that does not match their sum.
            set { _hj = value; }
            get { return _hj; }
        }
        private string _hj;

        /// <summary>
        /// 适用税率
        /// </summary>
        public string sl1
        {
            // The rate is text with no numeric check, so a malformed value only shows up when
            // something parses it.
            set { _sl1 = value; }
            get { return _sl1; }
        }
        private string _sl1;

        /// <summary>
        /// 本期应纳税额
        /// </summary>
        public string bqynsfe
        {
            set { _bqynsfe = value; }
            get { return _bqynsfe; }
        }
        private string _bqynsfe;

        /// <summary>
        /// 税收减免性质代码
        /// </summary>
        public string ssjmxzDm
        {
            set { _ssjmxzDm = value; }
            get { return _ssjmxzDm; }
        }
        private string _ssjmxzDm;

        /// <summary>
        /// 减免性质代码
        /// </summary>
        public string jmxzDm
        {
            set { _jmxzDm = value; }
            get { return _jmxzDm; }
        }
        private string _jmxzDm;

        /// <summary>
        /// 减免额
        /// </summary>
        public string jme
        {
            set { _jme = value; }
            get { return _jme; }
        }
        private string _jme;

        /// <summary>
        /// 本期已缴税额
        /// </summary>
        public string bqyjse
        {
            set { _bqyjse = value; }
            get { return _bqyjse; }
        }
        private string _bqyjse;

        /// <summary>
        /// 本期应补（退）税额
        /// </summary>
        public string bqybtse
        {
            // Stored as given rather than computed from bqynsfe, jme and bqyjse. With bqynsfe "50"
            // and bqyjse "20", it still reads null until it is set.
            set { _bqybtse = value; }
            get { return _bqybtse; }
        }
        private string _bqybtse;

        /// <summary>
        /// 凭证UUID
        /// </summary>
        public string rdpzuuid
        {
            set { _rdpzuuid = value; }
            get { return _rdpzuuid; }
        }
        private string _rdpzuuid;

        /// <summary>
        /// 零申报标志
        /// </summary>
        public string lsbbz
        {
            // The flag is free text with no allowed values enforced; null, an empty string and any
            // code are all accepted.
            set { _lsbbz = value; }
            get { return _lsbbz; }
        }
        private string _lsbbz;
        #endregion
    }
}
