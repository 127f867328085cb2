using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// One row of the input VAT deduction form, addressed by RowNumber and ColumnNumber.
    /// </summary>
    [Serializable]
    public class VatDeductionEntry
    {
        public VatDeductionEntry()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private decimal? _dqyxdkncpzzsjxse;
        private string _bz;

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
        /// Null means the cell was left blank, which is not the same as a deduction of zero.
        /// </summary>
        public decimal? DeductibleInputVatAmount
        {
            get { return _dqyxdkncpzzsjxse; }
            set { _dqyxdkncpzzsjxse = value; }
        }

        public string Remark
        {
            set { _bz = value; }
            get { return _bz; }
        }
        #endregion Model

    }
}
