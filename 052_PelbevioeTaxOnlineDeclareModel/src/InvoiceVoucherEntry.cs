using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// One invoice or voucher row; every text field may be null, and the amount stays null until it
    /// is set.
    /// </summary>
    [Serializable]
    public class InvoiceVoucherEntry
    {
        private int _bxh;
        private int _lc;
        private string _kpfnsrsbh;
        private string _kpfdwmc;
        private string _fwxmmc;
        private string _pzzlmc;
        private string _pzzldm;
        private string _pzhm;
        private decimal? _je;
        public InvoiceVoucherEntry()
        { }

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

        /// <summary>
        /// Kept as a plain string; this class does not check its length or form.
        /// </summary>
        public string IssuerTaxpayerId
        {
            set { _kpfnsrsbh = value; }
            get { return _kpfnsrsbh; }
        }

        public string IssuerName
        {
            set { _kpfdwmc = value; }
            get { return _kpfdwmc; }
        }

        public string ServiceItemName
        {
            set { _fwxmmc = value; }
            get { return _fwxmmc; }
        }

        public string VoucherTypeName
        {
            set { _pzzlmc = value; }
            get { return _pzzlmc; }
        }

        /// <summary>
        /// Stored apart from VoucherTypeName, and nothing here keeps the two consistent.
        /// </summary>
        public string VoucherTypeCode
        {
            set { _pzzldm = value; }
            get { return _pzzldm; }
        }

        public string VoucherNumber
        {
            set { _pzhm = value; }
            get { return _pzhm; }
        }

        public decimal? Amount
        {
            get { return _je; }
            set { _je = value; }
        }
    }
}
