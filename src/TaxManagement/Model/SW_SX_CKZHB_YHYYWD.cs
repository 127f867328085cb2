/*
 * Serializable record of four independent string values, exposed as the upper-case properties
 * YHHB_DM, YHYYWD_DM, YHYYWDMC and XZQHSZDM over lower-case private fields; each setter stores the
 * value exactly as given, null included.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_CKZHB_YHYYWD:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class BankOutletRecord
    {
        public BankOutletRecord()
        { }
        #region Model
        /// <summary>
        /// All four fields start null, and nothing requires any of them to be set.
        /// </summary>
        private string _yhhb_dm;
        private string _yhyywd_dm;
        private string _yhyywdmc;
        private string _xzqhszdm;
        public string YHHB_DM
        {
            set { _yhhb_dm = value; }
            get { return _yhhb_dm; }
        }
        public string YHYYWD_DM
        {
            set { _yhyywd_dm = value; }
            get { return _yhyywd_dm; }
        }
        public string YHYYWDMC
        {
            set { _yhyywdmc = value; }
            get { return _yhyywdmc; }
        }
        public string XZQHSZDM
        {
            set { _xzqhszdm = value; }
            get { return _xzqhszdm; }
        }
        #endregion Model
    }
}
