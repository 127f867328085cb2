/*
 * Holds one row of values as a serializable entity; each property reads and writes only its own
 * private field, with no checks, conversions or links between properties, so any value set is
 * returned unchanged.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// 实体类ExemptEnterpriseBranchOpeningDetail 。
    /// </summary>
    [Serializable]
    public class OD_JMQYQSSDS_FZQCSYMXB
    {
        /// <summary>
        /// The empty constructor leaves the int fields at zero and the strings, nullable dates and
        /// nullable decimals at null until set.
        /// </summary>
        public OD_JMQYQSSDS_FZQCSYMXB()
        { }
        #region Model
        /// <summary>
        /// Because the class is marked Serializable, the runtime serializer copies these private
        /// fields, not the properties.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _sksssq;
        private DateTime? _tbsj1;
        private string _tbsj2;
        private string _hc;
        private string _xm;
        private decimal? _zmjz;
        private decimal? _jsjc;
        private decimal? _qcje;
        private decimal? _fzqcsy;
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
        public string SKSSSQ
        {
            set { _sksssq = value; }
            get { return _sksssq; }
        }
        /// <summary>
        /// TBSJ1 is a nullable DateTime while TBSJ2 is a plain string, and nothing here converts
        /// one into the other.
        /// </summary>
        public DateTime? TBSJ1
        {
            set { _tbsj1 = value; }
            get { return _tbsj1; }
        }
        public string TBSJ2
        {
            set { _tbsj2 = value; }
            get { return _tbsj2; }
        }
        public string HC
        {
            set { _hc = value; }
            get { return _hc; }
        }
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// Nullable decimals let an unset value stay null instead of reading as zero.
        /// </summary>
        public decimal? ZMJZ
        {
            set { _zmjz = value; }
            get { return _zmjz; }
        }
        public decimal? JSJC
        {
            set { _jsjc = value; }
            get { return _jsjc; }
        }
        public decimal? QCJE
        {
            set { _qcje = value; }
            get { return _qcje; }
        }
        public decimal? FZQCSY
        {
            set { _fzqcsy = value; }
            get { return _fzqcsy; }
        }
        /// <summary>
        /// BY1 to BY3 accept any string; no format is enforced.
        /// </summary>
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
