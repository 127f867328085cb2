/*
 * Stores one line of a profit distribution table as row and line numbers with nullable this-year
 * and last-year amounts; there is no item text field, only the numbers.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 利润分配表
    /// </summary>
	[Serializable]
	public class TS_CW_FZ_Lrfpb
	{
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Null means no amount was entered, which stays distinct from an explicit zero.
        /// </summary>
        private decimal? _bnje;
        private decimal? _snje;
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
        /// 本年金额
        /// </summary>
        public decimal? BNJE
        {
            set { _bnje = value; }
            get { return _bnje; }
        }
        /// <summary>
        /// 上年金额
        /// </summary>
        public decimal? SNJE
        {
            set { _snje = value; }
            get { return _snje; }
        }
        #endregion Model
    }
}
