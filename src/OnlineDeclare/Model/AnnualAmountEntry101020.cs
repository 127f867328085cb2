/*
 * Holds one cell of an annual amount table as a row number, a column number and a decimal amount,
 * each read and written through plain properties with no range checks.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class AnnualAmountEntry101020
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Amount starts at 0 instead of null because the field is a non-nullable decimal with an
        /// explicit 0M initializer.
        /// </summary>
        private decimal _je = 0M;
        public AnnualAmountEntry101020()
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
