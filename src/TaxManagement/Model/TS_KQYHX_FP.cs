using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 快速优化项发票
    /// </summary>
    [Serializable]
    public class TS_KQYHX_FP
    {
        /// <summary>
        /// 凭证字样
        /// </summary>
        private string _pzzl;
        /// <summary>
        /// 凭证种类代码
        /// </summary>
        private string _pzzl_dm;
        /// <summary>
        /// 凭证规格
        /// </summary>
        private string _pzzg;
        /// <summary>
        /// 凭证号码
        /// </summary>
        private string _pzhm;
        /// <summary>
        /// 商品混码
        /// </summary>
        private string _sphm;
        /// <summary>
        /// 征收项目
        /// </summary>
        private string _zsxm;
        /// <summary>
        /// 征收项目代码
        /// </summary>
        private string _zsxm_dm;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _zspm;
        /// <summary>
        /// 征收品目代码
        /// </summary>
        private string _zspm_dm;
        /// <summary>
        /// 税额
        /// </summary>
        private string _se;
        /// <summary>
        /// Every field is a string and the only constructor takes no arguments, so all members
        /// start as null until set; the serializer fills them through the public setters.
        /// </summary>
        public TS_KQYHX_FP() { }
        /// <summary>
        /// 凭证字样
        /// </summary>
        public string pzzl
        {
            // Property names are lowercase, matching the field names used in the exchanged
            // records; renaming one changes the serialized member it maps to.
            get { return _pzzl; }
            set { _pzzl = value; }
        }
        /// <summary>
        /// 凭证种类代码
        /// </summary>
        public string pzzl_dm
        {
            get { return _pzzl_dm; }
            set { _pzzl_dm = value; }
        }
        /// <summary>
        /// 凭证规格
        /// </summary>
        public string pzzg
        {
            get { return _pzzg; }
            set { _pzzg = value; }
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
        /// 商品混码
        /// </summary>
        public string sphm
        {
            get { return _sphm; }
            set { _sphm = value; }
        }
        /// <summary>
        /// 征收项目
        /// </summary>
        public string zsxm
        {
            get { return _zsxm; }
            set { _zsxm = value; }
        }
        /// <summary>
        /// 征收项目代码
        /// </summary>
        public string zsxm_dm
        {
            get { return _zsxm_dm; }
            set { _zsxm_dm = value; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string zspm
        {
            get { return _zspm; }
            set { _zspm = value; }
        }
        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string zspm_dm
        {
            get { return _zspm_dm; }
            set { _zspm_dm = value; }
        }
        /// <summary>
        /// 税额
        /// </summary>
        public string se
        {
            // The tax amount is kept as text with no parsing or rounding here, so the caller must
            // convert it before any sum and must handle null or an empty value.
            get { return _se; }
            set { _se = value; }
        }
    }
}
