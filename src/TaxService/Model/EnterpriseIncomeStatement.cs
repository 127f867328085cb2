/*
 * Represents one line of an income statement: row and line numbers, a text item label, and two
 * optional decimals for the month's figure and the year-to-date figure, each stored through a
 * plain property.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 保险企业会计制度 利润表
    /// </summary>
	[Serializable]
	public class EnterpriseIncomeStatement
	{
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// Nullable so that an empty cell stays null instead of collapsing to zero; C# arithmetic
        /// on these yields null when either operand is null.
        /// </summary>
        private decimal? _bys;
        private decimal? _bnlj;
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
        /// 项目
        /// </summary>
        public string ItemName
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 本月数
        /// </summary>
        public decimal? CurrentMonthAmount
        {
            set { _bys = value; }
            get { return _bys; }
        }
        /// <summary>
        /// 本年累计数
        /// </summary>
        public decimal? CurrentYearToDate
        {
            set { _bnlj = value; }
            get { return _bnlj; }
        }
        #endregion Model
    }
}
