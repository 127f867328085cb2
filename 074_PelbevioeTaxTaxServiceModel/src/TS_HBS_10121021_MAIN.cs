using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Unlike the line records above, this main record has no RowSerial or LineNo. Every field is a
    /// string, including the dates and yes/no flags, so formats and flag values are neither checked
    /// nor converted here.
    /// </summary>
    [Serializable]
    public class TS_HBS_10121021_MAIN
    {
        public TS_HBS_10121021_MAIN()
		{}
        #region Model
        /// <summary>
        /// MergerInfoUuid and RegistrationNo are plain strings. Nothing here generates them or
        /// checks that they are unique.
        /// </summary>
        private string _hbsjcxxuuid;
        private string _djxh;
        private string _hblxr;
        private string _lxdh;
        private string _zywrwlbsDm;
        /// <summary>
        /// The yes/no markers are strings, so the allowed values are fixed by whatever consumes
        /// them, not by this class.
        /// </summary>
        private string _sfcycycsfjsbz;
        private string _sfqdpwxkzbz;
        /// <summary>
        /// FilingDate and EntryDate are strings, so comparing them as text gives date order only if
        /// both use the same zero-padded format.
        /// </summary>
        private string _tbrq;
        private string _tbrxm;
        /// <summary>
        /// Authority, township, region and bureau codes are stored without any lookup, so a code
        /// that does not exist is kept as it is.
        /// </summary>
        private string _zgswjgDm;
        private string _jbr;
        private string _nsrsbh;
        private string _nsrmc;
        private string _lrrq;
        private string _sfscxwsjzclcs;
        private string _sfsshljjzclcs;
        private string _sfczhygc;
        private string _jdxzDm;
        private string _xzqhszDm;
        private string _zgswskfjDm;
        private string _gtfwsbbz;
        public string MergerInfoUuid
        {
            set { _hbsjcxxuuid = value; }
            get { return _hbsjcxxuuid; }
        }
        public string RegistrationNo
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        public string MergerContact
        {
            set { _hblxr = value; }
            get { return _hblxr; }
        }
        public string ContactPhone
        {
            set { _lxdh = value; }
            get { return _lxdh; }
        }
        public string MainBusinessCode
        {
            set { _zywrwlbsDm = value; }
            get { return _zywrwlbsDm; }
        }
        public string IsTransferredFlag
        {
            set { _sfcycycsfjsbz = value; }
            get { return _sfcycycsfjsbz; }
        }
        public string IsPermitFlag
        {
            set { _sfqdpwxkzbz = value; }
            get { return _sfqdpwxkzbz; }
        }
        public string FilingDate
        {
            set { _tbrq = value; }
            get { return _tbrq; }
        }
        public string FilerName
        {
            set { _tbrxm = value; }
            get { return _tbrxm; }
        }
        public string TaxAuthorityCode
        {
            set { _zgswjgDm = value; }
            get { return _zgswjgDm; }
        }
        public string Handler
        {
            set { _jbr = value; }
            get { return _jbr; }
        }
        public string TaxpayerId
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        public string TaxpayerName
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        public string EntryDate
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        public string IsOnlineSubmitFlag
        {
            set { _sfscxwsjzclcs = value; }
            get { return _sfscxwsjzclcs; }
        }
        public string IsOnlineAcceptFlag
        {
            set { _sfsshljjzclcs = value; }
            get { return _sfsshljjzclcs; }
        }
        public string IsStaffTransferFlag
        {
            set { _sfczhygc = value; }
            get { return _sfczhygc; }
        }
        public string TownshipCode
        {
            set { _jdxzDm = value; }
            get { return _jdxzDm; }
        }
        public string RegionCode
        {
            set { _xzqhszDm = value; }
            get { return _xzqhszDm; }
        }
        public string TaxBureauCode
        {
            set { _zgswskfjDm = value; }
            get { return _zgswskfjDm; }
        }
        public string IndividualBusinessFlag
        {
            set { _gtfwsbbz = value; }
            get { return _gtfwsbbz; }
        }
        #endregion Model

    }
}
