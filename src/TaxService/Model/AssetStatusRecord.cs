/*
 * Holds one row of a financial table: two integer row and line numbers plus a decimal amount, each
 * exposed through a plain get/set property that stores whatever it is given without checks.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 资产情况表
    /// </summary>
	[Serializable]
	public class AssetStatusRecord
	{
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Starts at zero, the same as an unset decimal, so a row whose amount was never assigned
        /// reads as 0 rather than as missing.
        /// </summary>
        private decimal _je= new decimal (0);
        /// <summary>
        /// 报告号
        /// </summary>
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount
        {
            set { _je = value; }
            get { return _je; }
        }
        #endregion Model
    }
}
