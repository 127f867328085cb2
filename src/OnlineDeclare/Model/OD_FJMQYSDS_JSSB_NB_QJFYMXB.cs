using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_FJMQYSDS_JSSB_NB_QJFYMXB:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_FJMQYSDS_JSSB_NB_QJFYMXB
    {
        /// <summary>
        /// Expense detail row record. Nothing is set on construction, so BXH and LC
        /// are 0 and every other field is null.
        /// </summary>
        public OD_FJMQYSDS_JSSB_NB_QJFYMXB()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// HC is a string while LC is an int, so the form's row code is kept as text
        /// exactly as supplied.
        /// </summary>
        private string _hc;
        private string _xm;
        /// <summary>
        /// Each expense comes with a separate "of which paid abroad" amount, per the property
        /// comments. Both are independent nullable fields, and nothing checks that the part stays
        /// within the total.
        /// </summary>
        private decimal? _xsfy;
        private decimal? _xsfy_qzjezf;
        private decimal? _glfy;
        private decimal? _glfy_qzjezf;
        private decimal? _cwfy;
        private decimal? _cwfy_qzjezf;
        /// <summary>
        /// The five reserved strings are only carried through. This class never reads them.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 行次
        ///</summary>
        public string HC
        {
            set { _hc = value; }
            get { return _hc; }
        }
        /// <summary>
        /// 项目
        ///</summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 销售费用
        ///</summary>
        public decimal? XSFY
        {
            set { _xsfy = value; }
            get { return _xsfy; }
        }
        /// <summary>
        /// 销售费用（其中：境外支付）
        ///</summary>
        public decimal? XSFY_QZJEZF
        {
            set { _xsfy_qzjezf = value; }
            get { return _xsfy_qzjezf; }
        }
        /// <summary>
        /// 管理费用
        ///</summary>
        public decimal? GLFY
        {
            set { _glfy = value; }
            get { return _glfy; }
        }
        /// <summary>
        /// 管理费用（其中：境外支付）
        ///</summary>
        public decimal? GLFY_QZJEZF
        {
            set { _glfy_qzjezf = value; }
            get { return _glfy_qzjezf; }
        }
        /// <summary>
        /// 财务费用
        ///</summary>
        public decimal? CWFY
        {
            set { _cwfy = value; }
            get { return _cwfy; }
        }
        /// <summary>
        /// 财务费用（其中：境外支付）
        ///</summary>
        public decimal? CWFY_QZJEZF
        {
            set { _cwfy_qzjezf = value; }
            get { return _cwfy_qzjezf; }
        }
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }
        public string BY5
        {
            set { _by5 = value; }
            get { return _by5; }
        }
        #endregion Model

    }
}
