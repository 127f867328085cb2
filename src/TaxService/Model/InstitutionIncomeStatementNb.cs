/*
 * Models one line of an income and expenditure table: row and line numbers, an item label, and two
 * optional decimals for the current and prior year, each stored directly by its property.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 收入支出表
    /// </summary>
	[Serializable]
	public class InstitutionIncomeStatementNb
	{
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// Null means no figure was supplied; C# arithmetic on these returns null if either side is
        /// null.
        /// </summary>
        private decimal? _bns;
        private decimal? _sns;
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
        /// 本年数
        /// </summary>
        public decimal? CurrentYearBalance
        {
            set { _bns = value; }
            get { return _bns; }
        }
        /// <summary>
        /// 上年数
        /// </summary>
        public decimal? PriorYearBalance
        {
            set { _sns = value; }
            get { return _sns; }
        }
        #endregion Model
    }
}
