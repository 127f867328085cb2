/*
 * Holds one detail row in which every value, including those named as amounts, rates and periods,
 * is kept as a string with no parsing or checks. The empty constructor leaves all properties null
 * until they are set, and nothing ties one property to another.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// With [Serializable], field-based formatters write the private names such as _bqybtsfe rather
    /// than the English property names. Renaming a property is therefore harmless to that form
    /// while renaming a field is not, and name-based serializers behave the other way round.
    /// </summary>
    [Serializable]
    public class TaxPaymentDetail
    {
        public TaxPaymentDetail()
        {
        }
        /// <summary>
        /// Amounts such as CurrentPeriodPayable are text, so "10" and "10.00" compare unequal as
        /// strings. Parse them before comparing or adding.
        /// </summary>
        private string _bqybtsfe;
        public string CurrentPeriodPayable
        {
            get { return _bqybtsfe; }
            set { _bqybtsfe = value; }
        }

        private string _zsbl;
        public string LevyBase
        {
            get { return _zsbl; }
            set { _zsbl = value; }
        }

        private string _yjfjs;
        public string PriorPeriodPaid
        {
            get { return _yjfjs; }
            set { _yjfjs = value; }
        }

        private string _zsxmDm;
        public string LevyItemCode
        {
            get { return _zsxmDm; }
            set { _zsxmDm = value; }
        }

        /// <summary>
        /// TaxPeriodStart and TaxPeriodEnd are unparsed strings, and nothing checks their format or
        /// compares one with the other.
        /// </summary>
        private string _sksqq;
        public string TaxPeriodStart
        {
            get { return _sksqq; }
            set { _sksqq = value; }
        }

        private string _sksqz;
        public string TaxPeriodEnd
        {
            get { return _sksqz; }
            set { _sksqz = value; }
        }

        private string _bqyjsfe;
        public string CurrentPeriodDue
        {
            get { return _bqyjsfe; }
            set { _bqyjsfe = value; }
        }

        private string _sskcs;
        /// <summary>
        /// TaxRate wraps _sskcs and LevyRate wraps _sfl, and the two are independent strings.
        /// </summary>
        public string TaxRate
        {
            get { return _sskcs; }
            set { _sskcs = value; }
        }

        private string _ssjmxzDm;
        public string ReliefItemCode
        {
            get { return _ssjmxzDm; }
            set { _ssjmxzDm = value; }
        }

        private string _sfl;
        public string LevyRate
        {
            get { return _sfl; }
            set { _sfl = value; }
        }

        private string _jfyj;
        public string LevyPenalty
        {
            get { return _jfyj; }
            set { _jfyj = value; }
        }

        private string _sbuuid;
        public string RecordUuid
        {
            get { return _sbuuid; }
            set { _sbuuid = value; }
        }

        private string _jmsfe;
        public string ReliefAmount
        {
            get { return _jmsfe; }
            set { _jmsfe = value; }
        }

        private string _bqynsfe;
        public string PriorPeriodDue
        {
            get { return _bqynsfe; }
            set { _bqynsfe = value; }
        }

        private string _zspmDm;
        public string ItemCode
        {
            get { return _zspmDm; }
            set { _zspmDm = value; }
        }

        private string _pzxh;
        public string VoucherNo
        {
            get { return _pzxh; }
            set { _pzxh = value; }
        }

        private string _lrrDm;
        public string RegistrarCode
        {
            get { return _lrrDm; }
            set { _lrrDm = value; }
        }

        /// <summary>
        /// EntryUuid and RecordUuid are separate strings, and nothing here generates them or checks
        /// that they differ or are well formed.
        /// </summary>
        private string _uuid;
        public string EntryUuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        private string _sjgsdq;
        public string DeclareRegion
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }

        private string _jcx;
        public string TaxCenter
        {
            get { return _jcx; }
            set { _jcx = value; }
        }
    }
}
