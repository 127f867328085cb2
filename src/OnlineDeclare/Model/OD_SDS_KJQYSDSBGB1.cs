/*
 * Holds one record as eighteen plain serializable properties: two integers (BXH, LC), three
 * nullable dates and thirteen strings. Each public property reads and writes only its own private
 * field, with no validation, conversion or link between properties. Callers may therefore set
 * values in any order, and the object never derives one value from another. The [Serializable]
 * attribute lets runtime serializers copy the private fields exactly as they stand.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// 实体类AccountingEnterpriseIncomeTaxReport 。
    /// </summary>
    [Serializable]
    public class OD_SDS_KJQYSDSBGB1
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: 0 for BXH and LC, and null for
        /// every string and date. An unset object therefore can't be told apart from one whose
        /// integers were set to 0 on purpose.
        /// </summary>
        public OD_SDS_KJQYSDSBGB1()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _dkdjywrsbh;
        private string _kjywrmc;
        /// <summary>
        /// The dates are nullable, so a missing value stays null instead of becoming
        /// DateTime.MinValue. Nothing here checks that SKSSQQ comes no later than SKSSQZ.
        /// </summary>
        private DateTime? _skssqq;
        private DateTime? _skssqz;
        private DateTime? _sbrq;
        private string _sblx;
        private string _kjywrlxmc;
        /// <summary>
        /// Name and code pairs such as KJYWRLXMC/KJYWRLXDM, DJZCLXMC/DJZCLXDM and HYMC/HYDM are
        /// stored separately. Setting one never changes its partner, so keeping a pair consistent
        /// is left to callers.
        /// </summary>
        private string _kjywrlxdm;
        private string _sbfs;
        private string _djzclxmc;
        private string _djzclxdm;
        private string _hymc;
        private string _hydm;
        private string _by1;
        private string _by2;
        private string _by3;
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string DKDJYWRSBH
        {
            set { _dkdjywrsbh = value; }
            get { return _dkdjywrsbh; }
        }
        public string KJYWRMC
        {
            set { _kjywrmc = value; }
            get { return _kjywrmc; }
        }
        public DateTime? SKSSQQ
        {
            set { _skssqq = value; }
            get { return _skssqq; }
        }
        public DateTime? SKSSQZ
        {
            set { _skssqz = value; }
            get { return _skssqz; }
        }
        public DateTime? SBRQ
        {
            set { _sbrq = value; }
            get { return _sbrq; }
        }
        public string SBLX
        {
            set { _sblx = value; }
            get { return _sblx; }
        }
        public string KJYWRLXMC
        {
            set { _kjywrlxmc = value; }
            get { return _kjywrlxmc; }
        }
        public string KJYWRLXDM
        {
            set { _kjywrlxdm = value; }
            get { return _kjywrlxdm; }
        }
        public string SBFS
        {
            set { _sbfs = value; }
            get { return _sbfs; }
        }
        public string DJZCLXMC
        {
            set { _djzclxmc = value; }
            get { return _djzclxmc; }
        }
        public string DJZCLXDM
        {
            set { _djzclxdm = value; }
            get { return _djzclxdm; }
        }
        public string HYMC
        {
            set { _hymc = value; }
            get { return _hymc; }
        }
        public string HYDM
        {
            set { _hydm = value; }
            get { return _hydm; }
        }
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        #endregion Model

    }
}
