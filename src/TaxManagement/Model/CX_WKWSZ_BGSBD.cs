using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 外贸无纸化_报关申报单
    /// </summary>
    [Serializable]
    public class CX_WKWSZ_BGSBD
    {
        /// <summary>
        /// 报关申报单登记序号
        /// </summary>
        private string _djxh;
        /// <summary>
        /// 电子税票号码
        /// </summary>
        private string _dzsphm;
        /// <summary>
        /// 凭证种类_代码
        /// </summary>
        private string _pzzlDm;
        /// <summary>
        /// 凭证规格_代码
        /// </summary>
        private string _pzzgDm;
        /// <summary>
        /// 凭证号码
        /// </summary>
        private string _pzhm;
        /// <summary>
        /// 开票日期
        /// </summary>
        private string _tfrq;
        /// <summary>
        /// 开票机关_代码
        /// </summary>
        private string _kpjgDm;
        /// <summary>
        /// 缴款类型_代码
        /// </summary>
        private string _jklxDm;
        /// <summary>
        /// 上缴入库编号
        /// </summary>
        private string _sspkjbdbh;
        /// <summary>
        /// 录入人代码
        /// </summary>
        private string _lrrDm;
        /// <summary>
        /// 合计金额
        /// </summary>
        private string _hjje;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        private string _nsrsbh;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        private string _nsrmc;
        /// <summary>
        /// All members start as null; the total amount, the date and the codes are strings with no
        /// format or range checks.
        /// </summary>
        public CX_WKWSZ_BGSBD() { }
        /// <summary>
        /// 报关申报单登记序号
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 电子税票号码
        /// </summary>
        public string dzsphm
        {
            get { return _dzsphm; }
            set { _dzsphm = value; }
        }
        /// <summary>
        /// 凭证种类_代码
        /// </summary>
        public string pzzlDm
        {
            get { return _pzzlDm; }
            set { _pzzlDm = value; }
        }
        /// <summary>
        /// 凭证规格_代码
        /// </summary>
        public string pzzgDm
        {
            get { return _pzzgDm; }
            set { _pzzgDm = value; }
        }
        /// <summary>
        /// 凭证号码
        /// </summary>
        public string pzhm
        {
            get { return _pzhm; }
            set { _pzhm = value; }
        }
        /// <summary>
        /// 开票日期
        /// </summary>
        public string tfrq
        {
            // The property name tfrq does not match the meaning in its comment; keep the name
            // unchanged because it defines the serialized member.
            get { return _tfrq; }
            set { _tfrq = value; }
        }
        /// <summary>
        /// 开票机关_代码
        /// </summary>
        public string kpjgDm
        {
            get { return _kpjgDm; }
            set { _kpjgDm = value; }
        }
        /// <summary>
        /// 缴款类型_代码
        /// </summary>
        public string jklxDm
        {
            get { return _jklxDm; }
            set { _jklxDm = value; }
        }
        /// <summary>
        /// 上缴入库编号
        /// </summary>
        public string sspkjbdbh
        {
            get { return _sspkjbdbh; }
            set { _sspkjbdbh = value; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrrDm
        {
            get { return _lrrDm; }
            set { _lrrDm = value; }
        }
        /// <summary>
        /// 合计金额
        /// </summary>
        public string hjje
        {
            // The total is text, so it must be parsed before any sum or comparison, and an empty
            // value must be handled.
            get { return _hjje; }
            set { _hjje = value; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
    }
}
