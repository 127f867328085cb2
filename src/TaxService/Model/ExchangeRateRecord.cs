/*
 * Carries one row of a currency exchange table: a row and line position, a currency code and name,
 * and seven nullable rate or difference amounts stored exactly as assigned.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// Marked serializable, so runtime serializers that copy fields by name depend on the private
	/// field names; renaming one can break reading data serialized earlier.
	/// </summary>
	[Serializable]
    public class ExchangeRateRecord
    {
        #region Model
        private int _bxh;
        private int _lc;
        private string _dm;
        private string _hbmc;
        /// <summary>
        /// Every rate and amount is nullable and starts as null, so callers can tell an unfilled
        /// cell from a zero. Nothing here computes ExchangeDifference or DifferenceBalance from the
        /// rates.
        /// </summary>
        private decimal? _zhl;
        private decimal? _zmcj;
        private decimal? _zmrj;
        private decimal? _jc;
        private decimal? _zrmbjc;
        private decimal? _sqzrfc;
        private decimal? _jcye;
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string CurrencyCode
        {
            set { _dm = value; }
            get { return _dm; }
        }
        public string CurrencyName
        {
            set { _hbmc = value; }
            get { return _hbmc; }
        }
        public decimal? ExchangeRate
        {
            set { _zhl = value; }
            get { return _zhl; }
        }
        public decimal? SpotRate
        {
            set { _zmcj = value; }
            get { return _zmcj; }
        }
        public decimal? BuyRate
        {
            set { _zmrj = value; }
            get { return _zmrj; }
        }
        public decimal? ExchangeDifference
        {
            set { _jc = value; }
            get { return _jc; }
        }
        public decimal? BookValueDifference
        {
            set { _zrmbjc = value; }
            get { return _zrmbjc; }
        }
        public decimal? CumulativeAdjustment
        {
            set { _sqzrfc = value; }
            get { return _sqzrfc; }
        }
        public decimal? DifferenceBalance
        {
            set { _jcye = value; }
            get { return _jcye; }
        }
        #endregion
	}
}
