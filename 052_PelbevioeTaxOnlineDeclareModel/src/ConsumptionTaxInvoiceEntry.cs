using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// One invoice line on the consumption tax invoice list, addressed by RowNumber and
    /// ColumnNumber.
    /// </summary>
    [Serializable]
    public class ConsumptionTaxInvoiceEntry
    {
        public ConsumptionTaxInvoiceEntry()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _hm;
        /// <summary>
        /// The issue date is kept as a string, so neither its format nor its validity is checked
        /// here.
        /// </summary>
        private string _kprq;
        private decimal? _sl;
        private decimal? _dj;
        private decimal? _desl;
        private int? _bj;

        public int RowNumber
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int ColumnNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public string InvoiceNumber
        {
            get { return _hm; }
            set { _hm = value; }
        }

        public string IssueDate
        {
            get { return _kprq; }
            set { _kprq = value; }
        }

        public decimal? Quantity
        {
            get { return _sl; }
            set { _sl = value; }
        }

        public decimal? UnitPrice
        {
            get { return _dj; }
            set { _dj = value; }
        }

        public decimal? DESL
        {
            get { return _desl; }
            set { _desl = value; }
        }

        /// <summary>
        /// Nullable, so a row with no flag set can be told apart from one with a flag value.
        /// </summary>
        public int? StatusFlag
        {
            set { _bj = value; }
            get { return _bj; }
        }
        #endregion Model

    }
}
