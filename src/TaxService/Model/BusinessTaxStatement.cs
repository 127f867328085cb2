/*
 * Holds one row with two integer keys, two text columns and sixteen nullable decimal amounts, each
 * property a plain pass-through to its private field. Nullable types let a caller keep a blank
 * cell (null) apart from an entered 0. No property computes or checks another, so every value,
 * totals included, is whatever the caller assigned.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Formatter-based serialization writes the private fields by name, so renaming _yssr or any
    /// other field changes the stored shape and breaks reading data written earlier.
    /// </summary>
    [Serializable]
    public class BusinessTaxStatement
    {
        #region Model
        private int _bxh;
        private int _lc;
        private string _lb;
        private string _xm;
        private decimal? _yssr;
        private decimal? _ysjce;
        private decimal? _ysyye;
        private decimal? _msr;
        private decimal? _sl;
        private decimal? _skxj;
        private decimal? _ynse;
        private decimal? _jmse;
        private decimal? _qcqjse;
        private decimal? _qqdjse;
        private decimal? _yjxj;
        private decimal? _yjse;
        private decimal? _yjqjse;
        private decimal? _ybxj;
        private decimal? _ybse;
        private decimal? _ybqjse;
        public BusinessTaxStatement()
        { }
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
        public string Category
        {
            set { _lb = value; }
            get { return _lb; }
        }
        public string ItemName
        {
            set { _xm = value; }
            get { return _xm; }
        }
        public decimal? TaxableRevenue
        {
            set { _yssr = value; }
            get { return _yssr; }
        }
        public decimal? TaxableBalance
        {
            set { _ysjce = value; }
            get { return _ysjce; }
        }
        public decimal? TaxableBalanceEnd
        {
            set { _ysyye = value; }
            get { return _ysyye; }
        }
        public decimal? ExemptRevenue
        {
            set { _msr = value; }
            get { return _msr; }
        }
        /// <summary>
        /// TaxRate is stored as given and nothing here fixes its scale, so 0.05 and 5 are both
        /// accepted; no code in this class multiplies it into TaxPayable.
        /// </summary>
        public decimal? TaxRate
        {
            set { _sl = value; }
            get { return _sl; }
        }
        /// <summary>
        /// TaxSubtotal, PrepaidSubtotal and ArrearsSubtotal are independent fields that setting
        /// other properties never updates. C# lifted arithmetic on an unset part yields null, e.g.
        /// null + 10 gives null.
        /// </summary>
        public decimal? TaxSubtotal
        {
            set { _skxj = value; }
            get { return _skxj; }
        }
        public decimal? TaxPayable
        {
            set { _ynse = value; }
            get { return _ynse; }
        }
        public decimal? ReducedTax
        {
            set { _jmse = value; }
            get { return _jmse; }
        }
        public decimal? OpeningUnpaidTax
        {
            set { _qcqjse = value; }
            get { return _qcqjse; }
        }
        public decimal? ClosingUnpaidTax
        {
            set { _qqdjse = value; }
            get { return _qqdjse; }
        }
        public decimal? PrepaidSubtotal
        {
            set { _yjxj = value; }
            get { return _yjxj; }
        }
        public decimal? PrepaidTax
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        public decimal? PrepaidUnpaidTax
        {
            set { _yjqjse = value; }
            get { return _yjqjse; }
        }
        public decimal? ArrearsSubtotal
        {
            set { _ybxj = value; }
            get { return _ybxj; }
        }
        public decimal? ArrearsTax
        {
            set { _ybse = value; }
            get { return _ybse; }
        }
        public decimal? ArrearsUnpaidTax
        {
            set { _ybqjse = value; }
            get { return _ybqjse; }
        }
        #endregion Model

    }
}
