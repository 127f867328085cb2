/*
 * Represents a single row-and-column amount cell of an annual table, with all three values exposed
 * through unchecked get and set properties.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class AnnualAmountEntry107013
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The 0M initializer means Amount is 0 until set, never null, so callers cannot tell "not
        /// entered" from zero.
        /// </summary>
        private decimal _je = 0M;
        public AnnualAmountEntry107013()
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
        public decimal Amount
        {
            set { _je = value; }
            get { return _je; }
        }
    }
}
