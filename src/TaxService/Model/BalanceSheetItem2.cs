/*
 * Holds one serializable row of values with no behaviour: two integers, a text item and two
 * optional amounts, each read and written through a plain property that stores whatever it is
 * given.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary> 
    /// BalanceSheetItem2。 
    /// </summary> 
    [Serializable]
    public class BalanceSheetItem2
    {
        public BalanceSheetItem2()
        { }

        #region Model

        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// Both balances are nullable and start as null, so a row can tell an amount never supplied
        /// from a stored zero; callers summing them have to handle null.
        /// </summary>
        private decimal? _ncs;
        private decimal? _qms;
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// LC
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// XM
        /// </summary>
        public string ItemName
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// NCS
        /// </summary>
        public decimal? OpeningBalance
        {
            set { _ncs = value; }
            get { return _ncs; }
        }
        /// <summary>
        /// QMS
        /// </summary>
        public decimal? ClosingBalance
        {
            set { _qms = value; }
            get { return _qms; }
        }
        #endregion Model

    }
}
