/*
 * Holds one row of an expense breakdown as three expense amounts (selling, administrative and
 * financial), each paired with a separate non-deductible amount, plus row and column numbers. The
 * six amounts are independent non-nullable decimals. Nothing checks that a non-deductible part
 * stays within its expense, so a value of 500 against an expense of 100 is accepted as is.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class ExpenseBreakdownEntry
    {

        private int _bxh;
        private int _lc;
        /// <summary>
        /// Every amount field is initialised to 0M, so an untouched entry reports zero for all six
        /// amounts instead of null.
        /// </summary>
        private decimal _xsfy = 0M;
        private decimal _xsjw = 0M;
        private decimal _glfy = 0M;
        private decimal _gljw = 0M;
        private decimal _cwfy = 0M;
        private decimal _cwjw = 0M;

        /// <summary>
        /// The empty constructor relies on the field initialisers, so RowNumber and ColumnNumber
        /// start at 0 and all amounts start at 0.
        /// </summary>
        public ExpenseBreakdownEntry()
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
        public decimal SellingExpense
        {
            set { _xsfy = value; }
            get { return _xsfy; }
        }
        public decimal SellingExpenseNonDeductible
        {
            set { _xsjw = value; }
            get { return _xsjw; }
        }
        public decimal AdminExpense
        {
            set { _glfy = value; }
            get { return _glfy; }
        }
        public decimal AdminExpenseNonDeductible
        {
            set { _gljw = value; }
            get { return _gljw; }
        }
        public decimal FinanceExpense
        {
            set { _cwfy = value; }
            get { return _cwfy; }
        }
        public decimal FinanceExpenseNonDeductible
        {
            set { _cwjw = value; }
            get { return _cwjw; }
        }

    }
}
