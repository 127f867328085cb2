/*
 * Holds one item row with a name and two nullable amounts, one for the current period and one for
 * the year to date; unset ints read 0 and unset strings and amounts read null.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class ReceivablesReport
    {
        #region 构造函数
        public ReceivablesReport()
        {
        }
        #endregion
        #region 模型
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// YearToDateTotal is never computed from CurrentPeriodAmount; both are stored exactly as
        /// assigned.
        /// </summary>
        private decimal? _bys;
        private decimal? _bnlj;
        public int RowNo { set { _bxh = value; } get { return _bxh; } }
        public int ColumnNo { set { _lc = value; } get { return _lc; } }
        public string ItemName { set { _xm = value; } get { return _xm; } }
        public decimal? CurrentPeriodAmount { set { _bys = value; } get { return _bys; } }
        public decimal? YearToDateTotal { set { _bnlj = value; } get { return _bnlj; } }
        #endregion

    }
}
