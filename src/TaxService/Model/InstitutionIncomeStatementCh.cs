/*
 * Holds one row of an income and expenditure statement laid out in three side-by-side sections:
 * income, expenditure and surplus. Each section has its own item text, its own integer line number
 * and one or two nullable amounts, in addition to the row-level report number, line and item. A
 * single object therefore carries three groups of table cells at once. The properties store values
 * directly, with no cross-checks between sections.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 事业单位会计制度 收入支出表
    /// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_CH_Srzcb
	{
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        private string _srxm;
        /// <summary>
        /// Section line numbers are plain ints defaulting to 0 and separate from the row's own line
        /// number, so an unused section shows 0 here, not null.
        /// </summary>
        private int _sr_lc;
        /// <summary>
        /// Nullable amounts let an empty cell in one section stay null while the other sections
        /// hold values.
        /// </summary>
        private decimal? _sr_qmljs;
        private string _zcxm;
        private int _zc_lc;
        private decimal? _zc_qmljs;
        private string _jyxm;
        private int _jy_lc;
        /// <summary>
        /// Only the surplus section has a second, monthly amount alongside its period amount.
        /// </summary>
        private decimal? _jy_bys;
        private decimal? _jy_qmljs;
        /// <summary>
        /// 报告号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 项目
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 收入项目
        /// </summary>
        public string SRXM
        {
            set { _srxm = value; }
            get { return _srxm; }
        }
        /// <summary>
        /// 收入行次
        /// </summary>
        public int SR_LC
        {
            set { _sr_lc = value; }
            get { return _sr_lc; }
        }
        /// <summary>
        /// 收入当期数
        /// </summary>
        public decimal? SR_QMLJS
        {
            set { _sr_qmljs = value; }
            get { return _sr_qmljs; }
        }
        /// <summary>
        /// 支出项目
        /// </summary>
        public string ZCXM
        {
            set { _zcxm = value; }
            get { return _zcxm; }
        }
        /// <summary>
        /// 支出行次
        /// </summary>
        public int ZC_LC
        {
            set { _zc_lc = value; }
            get { return _zc_lc; }
        }
        /// <summary>
        /// 支出当期数
        /// </summary>
        public decimal? ZC_QMLJS
        {
            set { _zc_qmljs = value; }
            get { return _zc_qmljs; }
        }
        /// <summary>
        /// 结余及分配项目
        /// </summary>
        public string JYXM
        {
            set { _jyxm = value; }
            get { return _jyxm; }
        }
        /// <summary>
        /// 结余行次
        /// </summary>
        public int JY_LC
        {
            set { _jy_lc = value; }
            get { return _jy_lc; }
        }
        /// <summary>
        /// 结余本月数
        /// </summary>
        public decimal? JY_BYS
        {
            set { _jy_bys = value; }
            get { return _jy_bys; }
        }
        /// <summary>
        /// 结余当期数
        /// </summary>
        public decimal? JY_QMLJS
        {
            set { _jy_qmljs = value; }
            get { return _jy_qmljs; }
        }
        #endregion Model
    }
}
