/*
 * Holds one line item of a two-year comparison: row and column position, item name, and nullable
 * amounts for the current and prior year, each property simply reading or writing its own field.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class YearlyAmountRecord
    {
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// Both amounts are nullable, so a year without a figure stays null; a difference such as
        /// current minus prior is null if either side is null.
        /// </summary>
        private decimal? _bns;
        private decimal? _sns;
        public YearlyAmountRecord()
        { }

        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int ColumnNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string ItemName
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 本年数
        /// </summary>
        public decimal? CurrentYearAmount
        {
            set { _bns = value; }
            get { return _bns; }
        }
        /// <summary>
        /// 上年数
        /// </summary>
        public decimal? PriorYearAmount
        {
            set { _sns = value; }
            get { return _sns; }
        }

        #endregion Model

    }
}
