/*
 * Holds the details of one withholding deduction: taxpayer id, electronic invoice number, tax
 * amount, deduction code and information, voucher serial number, tax item and sub-item codes, and
 * the tax period bounds. All values except TaxAmount are strings, so no format, date parsing or
 * ordering check is applied. TaxAmount is a non-nullable decimal that starts at zero. Two string
 * fields carry a "0" initializer and the rest start null, so their unset values differ.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// 扣款信息实体类
    /// </summary>
    [Serializable]
    public class WithholdingDeductionInfo
    {
        public WithholdingDeductionInfo()
        { }
        #region Model
        private string _nsrsbh;
        /// <summary>
        /// VoucherSerialNo returns "0" until assigned, not null, so a check for a missing serial
        /// must test for that string as well.
        /// </summary>
        private string _yzpzxh = "0";
        private string _dzsphm;
        /// <summary>
        /// TaxPeriodStart has no initializer and starts null, while TaxPeriodEnd starts as "0";
        /// both are free text, so nothing compares start against end.
        /// </summary>
        private string _sssqq;
        private string _sssqz = "0";
        /// <summary>
        /// TaxAmount defaults to 0M, so an unset amount cannot be told apart from an actual zero
        /// tax.
        /// </summary>
        private decimal _se = 0M;
        private string _kkfhdm;
        private string _kkfhxx;
        private string _zspmdm;
        private string _zsxmdm;

        public string TaxpayerId
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        public string ElectronicInvoiceNumber
        {
            set { _dzsphm = value; }
            get { return _dzsphm; }
        }
        public decimal TaxAmount
        {
            set { _se = value; }
            get { return _se; }
        }
        public string DeductionCode
        {
            set { _kkfhdm = value; }
            get { return _kkfhdm; }
        }
        public string DeductionInfo
        {
            set { _kkfhxx = value; }
            get { return _kkfhxx; }
        }
        public string VoucherSerialNo
        {
            set { _yzpzxh = value; }
            get { return _yzpzxh; }
        }
        public string TaxItemCode
        {
            set { _zspmdm = value; }
            get { return _zspmdm; }
        }
        public string TaxSubItemCode
        {
            set { _zsxmdm = value; }
            get { return _zsxmdm; }
        }
        /// <summary>
        /// The period bounds are kept as raw strings, so any date format a caller supplies is
        /// stored unchanged.
        /// </summary>
        public string TaxPeriodStart
        {
            set { _sssqq = value; }
            get { return _sssqq; }
        }
        public string TaxPeriodEnd
        {
            set { _sssqz = value; }
            get { return _sssqz; }
        }
        #endregion Model

    }
}
