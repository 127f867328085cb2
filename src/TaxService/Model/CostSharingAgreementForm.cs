/*
 * Holds one entry of an agreement table. The entry has an integer row serial and line number, text
 * name and type fields, an optional start and end date, and three groups of amounts. Each group
 * has a text flag, an optional amount and an optional converted amount, and three spare text slots
 * close the record. Every property simply stores and returns its field. Nullable types let a blank
 * amount or date stay null instead of becoming zero or DateTime.MinValue.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// CostSharingAgreementForm:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_GL_G110000_2
    {
        /// <summary>
        /// Empty. All nullable fields and strings start null, and the ints start at 0.
        /// </summary>
        public TS_GL_G110000_2()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _cbftxymc;
        private string _xygfcymc;
        private string _gj;
        private string _glgxlx;
        /// <summary>
        /// The two dates are not related in code. An end date earlier than the start is accepted,
        /// and either date may be null.
        /// </summary>
        private DateTime? _cyxyqsrq;
        private DateTime? _cyxyjzrq;
        /// <summary>
        /// Each group keeps its flag, amount and converted amount separately and nothing ties them
        /// together. Setting _bndsjftcbjeje to 100 leaves _bndsjftcbjermbje null until the
        /// converted value is assigned.
        /// </summary>
        private string _bndsjftcbjebz;
        /// <summary>
        /// These amounts are decimal?, so a caller who sums them with + gets null if any one is
        /// null: 100 + null yields null, not 100.
        /// </summary>
        private decimal? _bndsjftcbjeje;
        private decimal? _bndsjftcbjermbje;
        private string _bndjrzfjebz;
        private decimal? _bndjrzfjeje;
        /// <summary>
        /// The property that exposes this field is BNDJRZFJEEMBJE; code that maps by property name
        /// must use that exact spelling.
        /// </summary>
        private decimal? _bndjrzfjeembje;
        private string _bndtcbcjebz;
        private decimal? _bndtcbcjeje;
        private decimal? _bndtcbcjermbje;
        /// <summary>
        /// Spare text slots. Nothing inside this class reads or sets them, and they start null.
        /// </summary>
        private string _By1;
        private string _By2;
        private string _By3;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 成本分摊协议名称
        /// </summary>
        public string CBFTXYMC
        {
            set { _cbftxymc = value; }
            get { return _cbftxymc; }
        }
        /// <summary>
        /// 协议各方成员名称
        /// </summary>
        public string XYGFCYMC
        {
            set { _xygfcymc = value; }
            get { return _xygfcymc; }
        }
        /// <summary>
        /// 国家(地区)
        /// </summary>
        public string GJ
        {
            set { _gj = value; }
            get { return _gj; }
        }
        /// <summary>
        /// 关联关系类型
        /// </summary>
        public string GLGXLX
        {
            set { _glgxlx = value; }
            get { return _glgxlx; }
        }
        /// <summary>
        /// 参与协议起始日期
        /// </summary>
        public DateTime? CYXYQSRQ
        {
            // Stores the full DateTime, including any time part; nothing here truncates it to a
            // date.
            set { _cyxyqsrq = value; }
            get { return _cyxyqsrq; }
        }
        /// <summary>
        /// 参与协议截至日期
        /// </summary>
        public DateTime? CYXYJZRQ
        {
            set { _cyxyjzrq = value; }
            get { return _cyxyjzrq; }
        }
        /// <summary>
        /// 本年度实际分摊成本金额标志
        /// </summary>
        public string BNDSJFTCBJEBZ
        {
            set { _bndsjftcbjebz = value; }
            get { return _bndsjftcbjebz; }
        }
        /// <summary>
        /// 本年度实际分摊成本金额
        /// </summary>
        public decimal? BNDSJFTCBJEJE
        {
            set { _bndsjftcbjeje = value; }
            get { return _bndsjftcbjeje; }
        }
        /// <summary>
        /// 本年度实际分摊成本金额折合人民币金额
        /// </summary>
        public decimal? BNDSJFTCBJERMBJE
        {
            set { _bndsjftcbjermbje = value; }
            get { return _bndsjftcbjermbje; }
        }
        /// <summary>
        /// 本年度计入资产发生金额标志
        /// </summary>
        public string BNDJRZFJEBZ
        {
            set { _bndjrzfjebz = value; }
            get { return _bndjrzfjebz; }
        }
        /// <summary>
        /// 本年度计入资产发生金额
        /// </summary>
        public decimal? BNDJRZFJEJE
        {
            set { _bndjrzfjeje = value; }
            get { return _bndjrzfjeje; }
        }
        /// <summary>
        /// 本年度计入资产发生金额折合人民币金额
        /// </summary>
        public decimal? BNDJRZFJEEMBJE
        {
            set { _bndjrzfjeembje = value; }
            get { return _bndjrzfjeembje; }
        }
        /// <summary>
        /// 本年度调增应纳税所得额标志
        /// </summary>
        public string BNDTCBCJEBZ
        {
            set { _bndtcbcjebz = value; }
            get { return _bndtcbcjebz; }
        }
        /// <summary>
        /// 本年度调增应纳税所得额金额
        /// </summary>
        public decimal? BNDTCBCJEJE
        {
            set { _bndtcbcjeje = value; }
            get { return _bndtcbcjeje; }
        }
        /// <summary>
        /// 本年度调增应纳税所得额折合人民币金额
        /// </summary>
        public decimal? BNDTCBCJERMBJE
        {
            set { _bndtcbcjermbje = value; }
            get { return _bndtcbcjermbje; }
        }
        /// <summary>
        /// 预留字段1
        /// </summary>
        public string BY1
        {
            set { _By1 = value; }
            get { return _By1; }
        }
        /// <summary>
        /// 预留字段2
        /// </summary>
        public string BY2
        {
            set { _By2 = value; }
            get { return _By2; }
        }
        /// <summary>
        /// 预留字段3
        /// </summary>
        public string BY3
        {
            set { _By3 = value; }
            get { return _By3; }
        }
        #endregion
    }
}
