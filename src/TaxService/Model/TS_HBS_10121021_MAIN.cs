/*
 * Holds one header record as twenty-one string properties, each reading and writing a private
 * field of the same name with a leading underscore. Every value, including those whose names end
 * in Dm, is kept as raw text that is never parsed, trimmed or checked. There is no int or decimal
 * field, so a new instance has every value null.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Runtime serialization writes the private fields by name, so renaming a field changes the
    /// stored form, while renaming only a property does not.
    /// </summary>
    [Serializable]
    public class TS_HBS_10121021_MAIN
    {
        /// <summary>
        /// The constructor does no work. Callers may fill the record through the setters in any
        /// order, since no property depends on another.
        /// </summary>
        public TS_HBS_10121021_MAIN()
		{}
        #region Model
        /// <summary>
        /// Every field is a string, so any numeric or date value must be formatted before
        /// assignment and parsed after reading; this class does neither.
        /// </summary>
        private string _hbsjcxxuuid;
        private string _djxh;
        private string _hblxr;
        private string _lxdh;
        /// <summary>
        /// The names ending in Dm are the only property and field names with an upper-case letter,
        /// so lookups by name must match that casing exactly.
        /// </summary>
        private string _zywrwlbsDm;
        private string _sfcycycsfjsbz;
        private string _sfqdpwxkzbz;
        private string _tbrq;
        private string _tbrxm;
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
        /// <summary>
        /// Each property is a direct pass-through: null or an empty string is stored as given and
        /// read back unchanged.
        /// </summary>
        public string hbsjcxxuuid
        {
            set { _hbsjcxxuuid = value; }
            get { return _hbsjcxxuuid; }
        }
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        public string hblxr
        {
            set { _hblxr = value; }
            get { return _hblxr; }
        }
        public string lxdh
        {
            set { _lxdh = value; }
            get { return _lxdh; }
        }
        public string zywrwlbsDm
        {
            set { _zywrwlbsDm = value; }
            get { return _zywrwlbsDm; }
        }
        public string sfcycycsfjsbz
        {
            set { _sfcycycsfjsbz = value; }
            get { return _sfcycycsfjsbz; }
        }
        public string sfqdpwxkzbz
        {
            set { _sfqdpwxkzbz = value; }
            get { return _sfqdpwxkzbz; }
        }
        public string tbrq
        {
            set { _tbrq = value; }
            get { return _tbrq; }
        }
        public string tbrxm
        {
            set { _tbrxm = value; }
            get { return _tbrxm; }
        }
        public string zgswjgDm
        {
            set { _zgswjgDm = value; }
            get { return _zgswjgDm; }
        }
        public string jbr
        {
            set { _jbr = value; }
            get { return _jbr; }
        }
        public string nsrsbh
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        public string nsrmc
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        public string lrrq
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        public string sfscxwsjzclcs
        {
            set { _sfscxwsjzclcs = value; }
            get { return _sfscxwsjzclcs; }
        }
        public string sfsshljjzclcs
        {
            set { _sfsshljjzclcs = value; }
            get { return _sfsshljjzclcs; }
        }
        public string sfczhygc
        {
            set { _sfczhygc = value; }
            get { return _sfczhygc; }
        }
        public string jdxzDm
        {
            set { _jdxzDm = value; }
            get { return _jdxzDm; }
        }
        public string xzqhszDm
        {
            set { _xzqhszDm = value; }
            get { return _xzqhszDm; }
        }
        public string zgswskfjDm
        {
            set { _zgswskfjDm = value; }
            get { return _zgswskfjDm; }
        }
        public string gtfwsbbz
        {
            set { _gtfwsbbz = value; }
            get { return _gtfwsbbz; }
        }
        #endregion Model

    }
}
