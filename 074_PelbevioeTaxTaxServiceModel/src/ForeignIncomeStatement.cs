using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// One foreign-currency income line, keyed by form serial and line number.
    /// </summary>
    [Serializable]
    public class ForeignIncomeStatement
    {
        #region Model
        private int _bxh;
        private int _lc;
        private string _sbh;
        private string _htqyrq;
        private string _jxqyrq;
        private string _hbmc;
        private decimal? _zhl;
        private decimal? _zjsryb;
        private decimal? _zjsrrmb;
        private decimal? _sjcbyb;
        private decimal? _sjcbrmb;
        private decimal? _lxsr;
        public ForeignIncomeStatement()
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
        public string DeclarationNo
        {
            set { _sbh = value; }
            get { return _sbh; }
        }
        /// <summary>
        /// Contract dates are held as strings, so no date parsing or format check happens here.
        /// </summary>
        public string ContractStartDate
        {
            set { _htqyrq = value; }
            get { return _htqyrq; }
        }
        public string ContractEndDate
        {
            set { _jxqyrq = value; }
            get { return _jxqyrq; }
        }
        public string CurrencyName
        {
            set { _hbmc = value; }
            get { return _hbmc; }
        }
        /// <summary>
        /// Amounts are nullable. Nothing here derives the RMB values from the foreign-currency
        /// values and the rate, so each figure is stored exactly as supplied.
        /// </summary>
        public decimal? ConversionRate
        {
            set { _zhl = value; }
            get { return _zhl; }
        }
        public decimal? ForeignIncomeForeignCurrency
        {
            set { _zjsryb = value; }
            get { return _zjsryb; }
        }
        public decimal? ForeignIncomeRmb
        {
            set { _zjsrrmb = value; }
            get { return _zjsrrmb; }
        }
        public decimal? ActualCostForeignCurrency
        {
            set { _sjcbyb = value; }
            get { return _sjcbyb; }
        }
        public decimal? ActualCostRmb
        {
            set { _sjcbrmb = value; }
            get { return _sjcbrmb; }
        }
        public decimal? InterestIncome
        {
            set { _lxsr = value; }
            get { return _lxsr; }
        }
        #endregion Model
    }
}
