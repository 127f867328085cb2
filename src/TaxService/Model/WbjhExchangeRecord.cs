/*
 * Holds one record as a flat set of string properties, each reading and writing its own private
 * field with no logic in between. No property is linked to another and none is computed, so
 * callers set the values they need and read them back unchanged.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Serializable marks the type for the runtime serializers; its fields are all strings with no
    /// defaults, so every unset field is null.
    /// </summary>
    [Serializable]
    public class WbjhExchangeRecord
    {
        /// <summary>
        /// An explicit public parameterless constructor, so a record can be created empty and then
        /// filled one property at a time.
        /// </summary>
        public WbjhExchangeRecord()
        {
        }
        /// <summary>
        /// The several uuid fields are plain strings; nothing checks their format or that they are
        /// unique.
        /// </summary>
        private string _dqswrwjcxxuuid;

        /// <summary>
        /// Getters return the stored reference as it is, with no trimming, defaulting or
        /// null-to-empty conversion, so readers must handle null themselves.
        /// </summary>
        public string dqswrwjcxxuuid
        {
            get { return _dqswrwjcxxuuid; }
            set { _dqswrwjcxxuuid = value; } 
        }

        private string _syuuid;

        public string syuuid
        {
            get { return _syuuid; }
            set { _syuuid = value; }
        }

        private string _zspmDm;

        /// <summary>
        /// Names ending in Dm keep that casing, as zspmDm does on UnifiedFundPayment, so code that
        /// matches properties by name must use the same case.
        /// </summary>
        public string zspmDm
        {
            get { return _zspmDm; }
            set { _zspmDm = value; }
        }

        /// <summary>
        /// Flag and year fields such as xkpfndxz, zxbz1, yxbz and sbbz are stored as raw strings
        /// with no allowed values enforced.
        /// </summary>
        private string _xkpfndxz;

        public string xkpfndxz
        {
            get { return _xkpfndxz; }
            set { _xkpfndxz = value; }
        }

        private string _zxbz1;

        public string zxbz1
        {
            get { return _zxbz1; }
            set { _zxbz1 = value; }
        }

        private string _bzndz;

        public string bzndz
        {
            get { return _bzndz; }
            set { _bzndz = value; }
        }

        private string _wrwpfljsffDm;

        public string wrwpfljsffDm
        {
            get { return _wrwpfljsffDm; }
            set { _wrwpfljsffDm = value; }
        }

        private string _yxbz;

        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }

        private string _zywrwlbDm;

        public string zywrwlbDm
        {
            get { return _zywrwlbDm; }
            set { _zywrwlbDm = value; }
        }

        private string _hgbhssybh;

        public string hgbhssybh
        {
            get { return _hgbhssybh; }
            set { _hgbhssybh = value; }
        }

        private string _pfkbh;

        /// <summary>
        /// pfkbh, pfkmc and pwxkzbh also appear on TaxSourceRecord but in uppercase there, while
        /// syuuid, wbjhpfkuuid, pfkwybm, sbbz and yxbz are lowercase on both types.
        /// </summary>
        public string pfkbh
        {
            get { return _pfkbh; }
            set { _pfkbh = value; }
        }

        private string _pfkmc;

        public string pfkmc
        {
            get { return _pfkmc; }
            set { _pfkmc = value; }
        }

        private string _sbbz;

        public string sbbz
        {
            get { return _sbbz; }
            set { _sbbz = value; }
        }

        private string _zszmDm;

        public string zszmDm
        {
            get { return _zszmDm; }
            set { _zszmDm = value; }
        }

        private string _pfkwybm;

        public string pfkwybm
        {
            get { return _pfkwybm; }
            set { _pfkwybm = value; }
        }

        private string _pwxkzbh;

        public string pwxkzbh
        {
            get { return _pwxkzbh; }
            set { _pwxkzbh = value; }
        }

        private string _xkxzuuid;

        public string xkxzuuid
        {
            get { return _xkxzuuid; }
            set { _xkxzuuid = value; }
        }

        private string _sqlx;

        public string sqlx
        {
            get { return _sqlx; }
            set { _sqlx = value; }
        }

        /// <summary>
        /// This value is held only by this instance; setting it changes no TaxSourceRecord with the
        /// same property name.
        /// </summary>
        private string _wbjhpfkuuid;

        public string wbjhpfkuuid
        {
            get { return _wbjhpfkuuid; }
            set { _wbjhpfkuuid = value; }
        }

    }
}
