using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// 实体类RelatedPartyLoanReport 。
    /// </summary>
    [Serializable]
    public class RelatedPartyLoanReport
    {
        /// <summary>
        /// One row of the related-party payment report, holding two nullable amounts.
        /// </summary>
        public RelatedPartyLoanReport()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Null marks an empty cell; callers summing rows must decide whether null counts as zero.
        /// </summary>
        private decimal? _bndxjwzfkxje;
        private decimal? _qzbndxjwglfzfkxje;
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
        public decimal? CurrentYearForeignPaymentAmount
        {
            set { _bndxjwzfkxje = value; }
            get { return _bndxjwzfkxje; }
        }
        public decimal? PriorYearRelatedPartyPaymentAmount
        {
            set { _qzbndxjwglfzfkxje = value; }
            get { return _qzbndxjwglfzfkxje; }
        }
        #endregion Model

    }
}
