/*
 * Holds one row of related-party figures as a serializable object: private fields behind
 * pass-through properties, with no checks or derived values.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary> 
    /// RelatedPartyTransactions。 
    /// </summary> 
    [Serializable]
    public class RelatedPartyTransactions
    {
        public RelatedPartyTransactions()
        { }
        #region Model
        /// <summary>
        /// Field names differ from property names, with _bxh behind RowNumber and _lc behind
        /// LineNumber; runtime serialization driven by [Serializable] records the private field
        /// names, while property-based code sees the English ones.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _glfmc;
        private string _gljynr;
        /// <summary>
        /// All five amounts are nullable and start as null, and none is computed from another; for
        /// example, ForeignRelatedTransactionAmount 100 and DomesticRelatedTransactionAmount 50 do
        /// not fill JDJE with 150.
        /// </summary>
        private decimal? _jdje;
        /// <summary>
        /// Days are held as a nullable decimal, so fractional or negative values are stored as
        /// given.
        /// </summary>
        private decimal? _bnsjzyts;
        private decimal? _jwgljyje;
        private decimal? _jngljyje;
        private decimal? _ndpjgnzqtzje;
        /// <summary>
        /// BXH
        /// </summary>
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
        /// GLFMC
        /// </summary>
        public string RelatedPartyName
        {
            // RelatedPartyName and RelatedTransactionContent are free text with no length or null
            // check.
            set { _glfmc = value; }
            get { return _glfmc; }
        }
        /// <summary>
        /// GLJYNR
        /// </summary>
        public string RelatedTransactionContent
        {
            set { _gljynr = value; }
            get { return _gljynr; }
        }
        /// <summary>
        /// JDJE
        /// </summary>
        public decimal? JDJE
        {
            set { _jdje = value; }
            get { return _jdje; }
        }
        /// <summary>
        /// BNSJZYTS
        /// </summary>
        public decimal? CurrentYearOperatingDays
        {
            set { _bnsjzyts = value; }
            get { return _bnsjzyts; }
        }
        /// <summary>
        /// JWGLJYJE
        /// </summary>
        public decimal? ForeignRelatedTransactionAmount
        {
            set { _jwgljyje = value; }
            get { return _jwgljyje; }
        }
        /// <summary>
        /// JNGLJYJE
        /// </summary>
        public decimal? DomesticRelatedTransactionAmount
        {
            set { _jngljyje = value; }
            get { return _jngljyje; }
        }
        /// <summary>
        /// NDPJGNZQTZJE
        /// </summary>
        public decimal? AnnualFairValueInvestmentAmount
        {
            set { _ndpjgnzqtzje = value; }
            get { return _ndpjgnzqtzje; }
        }
        #endregion Model

    }
}
