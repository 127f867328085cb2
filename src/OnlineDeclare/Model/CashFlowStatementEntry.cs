/*
 * Carries one cell of a cash flow statement: a row number, a column number and two nullable
 * decimal amounts, so either amount can stay unset instead of defaulting to zero.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class CashFlowStatementEntry
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Both amount fields are decimal?, so a new entry returns null for them, unlike the annual
        /// amount entries, whose amounts start at 0.
        /// </summary>
        private decimal? _bqje;
        private decimal? _snje;
        public CashFlowStatementEntry()
        { }

        public int RowNumber
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int ColumnNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public decimal? CurrentPeriodAmount
        {
            get { return _bqje; }
            set { _bqje = value; }
        }
        /// <summary>
        /// SNJE follows the same nullable pattern as CurrentPeriodAmount and is stored in _snje.
        /// </summary>
        public decimal? SNJE
        {
            get { return _snje; }
            set { _snje = value; }
        }
    }
}
