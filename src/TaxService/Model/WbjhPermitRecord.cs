/*
 * Holds one record of string values with no logic. Each property wraps a private field with the
 * same name plus a leading underscore, the empty constructor leaves everything null, and callers
 * fill the record through the setters. Nothing parses, validates or links the values, so every
 * value is free text that callers must interpret themselves.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Because the field and property names match, field-based serializers (through [Serializable])
    /// and name-based serializers see the same names, so renaming either side changes the stored or
    /// transmitted shape.
    /// </summary>
    [Serializable]
    public class WbjhPermitRecord
    {
        public WbjhPermitRecord()
        {
        }
        /// <summary>
        /// syuuid, hbsjcxxuuid and wbjhpfkuuid are three independent strings, and nothing here
        /// creates them or checks their format or uniqueness.
        /// </summary>
        private string _syuuid;
        public string syuuid
        {
            get { return _syuuid; }
            set { _syuuid = value; }
        }

        private string _hbsjcxxuuid;
        public string hbsjcxxuuid
        {
            get { return _hbsjcxxuuid; }
            set { _hbsjcxxuuid = value; }
        }

        private string _pwxkzbh;
        public string pwxkzbh
        {
            get { return _pwxkzbh; }
            set { _pwxkzbh = value; }
        }

        private string _scjydz;
        public string scjydz
        {
            get { return _scjydz; }
            set { _scjydz = value; }
        }

        /// <summary>
        /// yxqq/yxqz and syyxqq/syyxqz are two separate pairs of strings. Setting one pair leaves
        /// the other untouched, and no code compares the values within a pair.
        /// </summary>
        private string _yxqq;
        public string yxqq
        {
            get { return _yxqq; }
            set { _yxqq = value; }
        }

        private string _yxqz;
        public string yxqz
        {
            get { return _yxqz; }
            set { _yxqz = value; }
        }

        /// <summary>
        /// zywrwlbDm and zywrwlbsDm, further down, differ by one letter but are separate fields.
        /// Binding by name must use the exact spelling, because a typo in one name silently targets
        /// the other property.
        /// </summary>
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

        /// <summary>
        /// pfkbh and pfkmc reuse names found in TS_HBS_10121001_dqs_jm, where the first is upper
        /// case PFKBH. The two types are not linked, so copying by name must allow for that case
        /// difference.
        /// </summary>
        private string _pfkbh;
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

        private string _jdxzDm;
        public string jdxzDm
        {
            get { return _jdxzDm; }
            set { _jdxzDm = value; }
        }

        private string _pfkwz;
        public string pfkwz
        {
            get { return _pfkwz; }
            set { _pfkwz = value; }
        }

        /// <summary>
        /// jd2 and wd are strings, not numbers, so a caller doing arithmetic with them must parse
        /// them and handle null or empty text.
        /// </summary>
        private string _jd2;
        public string jd2
        {
            get { return _jd2; }
            set { _jd2 = value; }
        }

        private string _wd;
        public string wd
        {
            get { return _wd; }
            set { _wd = value; }
        }

        private string _pffsDm;
        public string pffsDm
        {
            get { return _pffsDm; }
            set { _pffsDm = value; }
        }

        private string _wspfqxDm;
        public string wspfqxDm
        {
            get { return _wspfqxDm; }
            set { _wspfqxDm = value; }
        }

        private string _pfklxDm;
        public string pfklxDm
        {
            get { return _pfklxDm; }
            set { _pfklxDm = value; }
        }

        private string _dqwrwpfklbDm;
        public string dqwrwpfklbDm
        {
            get { return _dqwrwpfklbDm; }
            set { _dqwrwpfklbDm = value; }
        }

        private string _zgswskfjDm;
        public string zgswskfjDm
        {
            get { return _zgswskfjDm; }
            set { _zgswskfjDm = value; }
        }

        private string _gjbhjgDm;
        public string gjbhjgDm
        {
            get { return _gjbhjgDm; }
            set { _gjbhjgDm = value; }
        }

        private string _syyxqq;
        public string syyxqq
        {
            get { return _syyxqq; }
            set { _syyxqq = value; }
        }

        private string _syyxqz;
        public string syyxqz
        {
            get { return _syyxqz; }
            set { _syyxqz = value; }
        }

        private string _xzqhszDm;
        public string xzqhszDm
        {
            get { return _xzqhszDm; }
            set { _xzqhszDm = value; }
        }

        /// <summary>
        /// yxbz and sbbz are strings rather than booleans, so the set of accepted values is up to
        /// the caller, and an empty string and null are different states here.
        /// </summary>
        private string _yxbz;
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }

        private string _pfkwybm;
        public string pfkwybm
        {
            get { return _pfkwybm; }
            set { _pfkwybm = value; }
        }

        private string _sbbz;
        public string sbbz
        {
            get { return _sbbz; }
            set { _sbbz = value; }
        }

        private string _xkzfbwybm;
        public string xkzfbwybm
        {
            get { return _xkzfbwybm; }
            set { _xkzfbwybm = value; }
        }

        /// <summary>
        /// clrq and tcrq are plain strings with no format enforced, so ordinal string comparison
        /// orders them only by their characters.
        /// </summary>
        private string _clrq;
        public string clrq
        {
            get { return _clrq; }
            set { _clrq = value; }
        }

        private string _wbjhpfkuuid;
        public string wbjhpfkuuid
        {
            get { return _wbjhpfkuuid; }
            set { _wbjhpfkuuid = value; }
        }

        private string _sqlx;
        public string sqlx
        {
            get { return _sqlx; }
            set { _sqlx = value; }
        }

        private string _dwmc;
        public string dwmc
        {
            get { return _dwmc; }
            set { _dwmc = value; }
        }

        private string _hbssjlybz;
        public string hbssjlybz
        {
            get { return _hbssjlybz; }
            set { _hbssjlybz = value; }
        }

        private string _hylb;
        public string hylb
        {
            get { return _hylb; }
            set { _hylb = value; }
        }

        private string _tcrq;
        public string tcrq
        {
            get { return _tcrq; }
            set { _tcrq = value; }
        }

        private string _sfsyzdqy;
        public string sfsyzdqy
        {
            get { return _sfsyzdqy; }
            set { _sfsyzdqy = value; }
        }

        private string _hfrq1;
        public string hfrq1
        {
            get { return _hfrq1; }
            set { _hfrq1 = value; }
        }

        private string _hfhbjgmc;
        public string hfhbjgmc
        {
            get { return _hfhbjgmc; }
            set { _hfhbjgmc = value; }
        }

        /// <summary>
        /// zywrwlbsDm is the field easily confused with zywrwlbDm, and the two are set
        /// independently.
        /// </summary>
        private string _zywrwlbsDm;
        public string zywrwlbsDm
        {
            get { return _zywrwlbsDm; }
            set { _zywrwlbsDm = value; }
        }
    }
}
