/*
 * Serializable holder of three strings, lx, lx_dm and hm, each stored and returned unchanged and
 * null until assigned.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_ZXDJ_KJSKDJ_MX:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class SW_SX_ZXDJ_KJSKDJ_MX
    {
        public SW_SX_ZXDJ_KJSKDJ_MX()
        { }
        #region Model
        private string _lx;
        /// <summary>
        /// lx and lx_dm are separate fields, so setting one does not fill in the other.
        /// </summary>
        private string _lx_dm;
        private string _hm;
        public string lx
        {
            set { _lx = value; }
            get { return _lx; }
        }
        public string lx_dm
        {
            set { _lx_dm = value; }
            get { return _lx_dm; }
        }
        public string hm
        {
            set { _hm = value; }
            get { return _hm; }
        }
        #endregion Model
    }
}
