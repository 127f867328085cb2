/*
 * Carries 21 string values for one record as a flat mutable object. Each property forwards to its
 * own private field with no validation, trimming or conversion. Null and empty strings are stored
 * and returned as given, and anything never set reads as null. Values that share a stem, such as
 * zzxsdm and zzxsmc, sit in separate fields with no rule linking them, so the code that fills the
 * object decides whether they agree.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// [Serializable] lets runtime serialization write the private fields. Their names differ from
    /// the properties only by the leading underscore, so renaming a field changes the serialized
    /// form.
    /// </summary>
    [Serializable]
    public class SW_SX_SWSWSBG
    {
        string _swswsmc;
        string _zfsbs;
        string _xzdjpzwh;
        string _jycs;
        string _zzxsdm;
        string _zzxsmc;
        string _frxm;
        string _ywfw;
        string _sfyzszrd;
        string _zgswjgdm;
        string _zgswksdm;
        string _swdjxh;
        string _sjgsdq;
        string _zfbz;
        string _djztdm;
        string _zzyy;
        string _fsdjqk;
        string _gdqm;
        string _lxr;
        string _lxdh;
        string _lrrq;

        /// <summary>
        /// The parameterless constructor sets nothing, so a new instance has all 21 fields null.
        /// Callers assign properties afterwards in any order, as none reads another.
        /// </summary>
        public SW_SX_SWSWSBG()
        { }

        public string swswsmc
        {
            get
            {
                return _swswsmc;
            }
            set
            {
                _swswsmc = value;
            }
        }
        public string zfsbs
        {
            get
            {
                return _zfsbs;
            }
            set
            {
                _zfsbs = value;
            }
        }
        public string xzdjpzwh
        {
            get
            {
                return _xzdjpzwh;
            }
            set
            {
                _xzdjpzwh = value;
            }
        }
        public string jycs
        {
            get
            {
                return _jycs;
            }
            set
            {
                _jycs = value;
            }
        }
        public string zzxsdm
        {
            get
            {
                return _zzxsdm;
            }
            set
            {
                _zzxsdm = value;
            }
        }
        public string zzxsmc
        {
            get
            {
                return _zzxsmc;
            }
            set
            {
                _zzxsmc = value;
            }
        }
        public string frxm
        {
            get
            {
                return _frxm;
            }
            set
            {
                _frxm = value;
            }
        }
        public string ywfw
        {
            get
            {
                return _ywfw;
            }
            set
            {
                _ywfw = value;
            }
        }
        public string sfyzszrd
        {
            get
            {
                return _sfyzszrd;
            }
            set
            {
                _sfyzszrd = value;
            }
        }
        /// <summary>
        /// zgswjgdm and zgswksdm are stored independently. Nothing here checks that one value
        /// belongs with the other.
        /// </summary>
        public string zgswjgdm
        {
            get
            {
                return _zgswjgdm;
            }
            set
            {
                _zgswjgdm = value;
            }
        }
        public string zgswksdm
        {
            get
            {
                return _zgswksdm;
            }
            set
            {
                _zgswksdm = value;
            }
        }
        public string swdjxh
        {
            get
            {
                return _swdjxh;
            }
            set
            {
                _swdjxh = value;
            }
        }
        public string sjgsdq
        {
            get
            {
                return _sjgsdq;
            }
            set
            {
                _sjgsdq = value;
            }
        }
        public string zfbz
        {
            get
            {
                return _zfbz;
            }
            set
            {
                _zfbz = value;
            }
        }
        /// <summary>
        /// djztdm holds text only. No set of allowed values is enforced, so an unexpected value is
        /// stored without error.
        /// </summary>
        public string djztdm
        {
            get
            {
                return _djztdm;
            }
            set
            {
                _djztdm = value;
            }
        }
        public string zzyy
        {
            get
            {
                return _zzyy;
            }
            set
            {
                _zzyy = value;
            }
        }
        public string fsdjqk
        {
            get
            {
                return _fsdjqk;
            }
            set
            {
                _fsdjqk = value;
            }
        }
        public string gdqm
        {
            get
            {
                return _gdqm;
            }
            set
            {
                _gdqm = value;
            }
        }
        public string lxr
        {
            get
            {
                return _lxr;
            }
            set
            {
                _lxr = value;
            }
        }
        public string lxdh
        {
            get
            {
                return _lxdh;
            }
            set
            {
                _lxdh = value;
            }
        }
        /// <summary>
        /// lrrq is the last value. Like the others it is kept as raw text, so any parsing or format
        /// check lies with the caller.
        /// </summary>
        public string lrrq
        {
            get
            {
                return _lrrq;
            }
            set
            {
                _lrrq = value;
            }
        }
    }
}
