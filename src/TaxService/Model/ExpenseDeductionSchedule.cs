/*
 * Holds one row of expense data: two integer keys, one text item name and eighteen decimal
 * amounts, each exposed through a plain get/set property. Every amount is a non-nullable decimal
 * initialized to 0, so an unfilled cell and an entered zero look the same, unlike the nullable
 * amounts of BusinessTaxStatement. No property derives its value from another; subtotal-style
 * values are stored, not computed.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public partial class ExpenseDeductionSchedule
	{
        private int _bxh;
        private int _lc;
        /// <summary>
        /// ExpenseItemName has no initializer, so it stays null until set, while all amount fields
        /// start at 0.
        /// </summary>
        private string _yfxm;
        private decimal _yfhdzjxf = 0;
        private decimal _zjcsyfhd = 0;
        private decimal _zmyyyfhd = 0;
        private decimal _zmyyyftxf = 0;
        private decimal _zjsy = 0;
        private decimal _yfcglz = 0;
        private decimal _ktkfjs = 0;
        private decimal _sjzdzl = 0;
        private decimal _ndyffy = 0;
        private decimal _jzwbzs = 0;
        private decimal _kjjkc = 0;
        private decimal _jrbnsy = 0;
        private decimal _jrbnyfkc = 0;
        private decimal _bnwxzcje = 0;
        private decimal _bnjjtxe = 0;
        private decimal _yqbnjjtxe = 0;
        private decimal _wxzcbn = 0;
        private decimal _bnhj = 0;
        /// <summary>
        /// The empty constructor relies on the field initializers; fields without one keep C#
        /// defaults, which is 0 for the two ints and null for the string.
        /// </summary>
        public ExpenseDeductionSchedule()
		{}
		#region Model

        public int FormSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string ExpenseItemName
        {
            set { _yfxm = value; }
            get { return _yfxm; }
        }
        public decimal PayableDepreciation
        {
            set { _yfhdzjxf = value; }
            get { return _yfhdzjxf; }
        }
        public decimal DirectPrepaidAmount
        {
            set { _zjcsyfhd = value; }
            get { return _zjcsyfhd; }
        }
        public decimal FullyOperatingPrepaid
        {
            set { _zmyyyfhd = value; }
            get { return _zmyyyfhd; }
        }
        public decimal FullyOperatingPrepaidTax
        {
            set { _zmyyyftxf = value; }
            get { return _zmyyyftxf; }
        }
        public decimal DirectIncome
        {
            set { _zjsy = value; }
            get { return _zjsy; }
        }
        /// <summary>
        /// PrepaidCollectionRate is an ordinary decimal like the amounts beside it; no scale or
        /// range is enforced, so both 0.8 and 80 are accepted as given.
        /// </summary>
        public decimal PrepaidCollectionRate
        {
            set { _yfcglz = value; }
            get { return _yfcglz; }
        }
        public decimal OpeningDevelopmentCost
        {
            set { _ktkfjs = value; }
            get { return _ktkfjs; }
        }
        public decimal ActualDepreciation
        {
            set { _sjzdzl = value; }
            get { return _sjzdzl; }
        }
        public decimal AnnualPrepaidExpense
        {
            set { _ndyffy = value; }
            get { return _ndyffy; }
        }
        public decimal BuildingDepreciation
        {
            set { _jzwbzs = value; }
            get { return _jzwbzs; }
        }
        public decimal DeferredCredit
        {
            set { _kjjkc = value; }
            get { return _kjjkc; }
        }
        public decimal CurrentYearIncome
        {
            set { _jrbnsy = value; }
            get { return _jrbnsy; }
        }
        public decimal CurrentYearPrepaidDeduction
        {
            set { _jrbnyfkc = value; }
            get { return _jrbnyfkc; }
        }
        public decimal CurrentYearIntangibleAmount
        {
            set { _bnwxzcje = value; }
            get { return _bnwxzcje; }
        }
        public decimal CurrentYearCarryoverAmount
        {
            set { _bnjjtxe = value; }
            get { return _bnjjtxe; }
        }
        public decimal PriorYearCarryoverAmount
        {
            set { _yqbnjjtxe = value; }
            get { return _yqbnjjtxe; }
        }
        public decimal IntangibleAssetCurrent
        {
            set { _wxzcbn = value; }
            get { return _wxzcbn; }
        }
        /// <summary>
        /// CurrentYearSubtotal is plain storage: assigning 100 to CurrentYearIncome leaves it at 0
        /// until a value is set here directly.
        /// </summary>
        public decimal CurrentYearSubtotal
        {
            set { _bnhj = value; }
            get { return _bnhj; }
        }
		#endregion Model

	}
}
