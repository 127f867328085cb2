/*
 * Holds one record of text values, each kept in a public string field and exposed again through a
 * property of the same name whose getter and setter only read or write that field. Data enters
 * through either the properties or the fields, and it leaves the same way or through serialisation
 * of the fields. No value is converted, checked or derived from another. The only state is per
 * instance, and no member needs another to be set first, so values can be assigned in any order.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// The backing fields here are public, so they can be written directly and bypass the
    /// properties. Both paths reach the same storage.
    /// </summary>
    [Serializable]
    public class DepositAccountInitialRecord
    {
        /// <summary>
        /// [Serializable] writes all 35 of these fields by name. A public field and its property
        /// share one value, so a change through either one shows up in both.
        /// </summary>
        public string _ckzhuuid;
        /// <summary>
        /// Every field is mutable and not readonly, so any code holding a reference to a record can
        /// change a value after it has been filled, and every other holder of that same instance
        /// sees the change.
        /// </summary>
        public string _djxh;
        public string _lcslid;
        public string _yhzhxzDm;
        public string _xzqhszDm;
        public string _zhmc;
        public string _yhhbDm;
        public string _yhzh;
        public string _hbszDm;
        public string _yhkhdjzh;
        public string _ffrq;
        public string _tszhbz;
        public string _khrq;
        public string _bgrq;
        public string _zxrq;
        public string _bz;
        public string _yxqq;
        public string _yxqz;
        public string _yhyywdDm;
        public string _sbjbjg;
        public string _sbbm;
        public string _sbfzhbz;
        public string _sbdjxh;
        public string _djkskzhbz;
        public string _sxjszhbz;
        public string _sxjfzhbz;
        public string _tfzhbz;
        public string _cktszhbz;
        public string _yxbz;
        public string _lrrDm;
        public string _lrrq;
        public string _xgrDm;
        public string _xgrq;
        public string _sjgsdq;
        public string _khyhhh;
        public string _qsyhhh;

        /// <summary>
        /// All the fields start out null.
        /// </summary>
        public DepositAccountInitialRecord() { }
        /// <summary>
        /// The property name is the field name without the leading underscore. Serialisers that use
        /// reflection and pick up public fields may therefore emit each value twice, once for the
        /// field and once for the property.
        /// </summary>
        public string ckzhuuid
        {
            // The getter hands back the stored reference as it is. An unset value comes back as
            // null, not as an empty string, so callers that format or compare it must handle null.
            get
            {
                return _ckzhuuid;
            }
            set
            {
                // The setter stores value unchanged, with no trimming, length limit or null guard.
                // Null, empty and whitespace strings are all kept and later returned exactly as
                // they were set.
                _ckzhuuid = value;
            }
        }
        public string djxh
        {
            get
            {
                return _djxh;
            }
            set
            {
                _djxh = value;
            }
        }
        public string lcslid
        {
            get
            {
                return _lcslid;
            }
            set
            {
                _lcslid = value;
            }
        }
        public string yhzhxzDm
        {
            get
            {
                return _yhzhxzDm;
            }
            set
            {
                _yhzhxzDm = value;
            }
        }
        public string xzqhszDm
        {
            get
            {
                return _xzqhszDm;
            }
            set
            {
                _xzqhszDm = value;
            }
        }
        public string zhmc
        {
            get
            {
                return _zhmc;
            }
            set
            {
                _zhmc = value;
            }
        }
        public string yhhbDm
        {
            get
            {
                return _yhhbDm;
            }
            set
            {
                _yhhbDm = value;
            }
        }
        public string yhzh
        {
            get
            {
                // For example, setting yhzh to " 0012 " returns " 0012 " with its spaces and
                // leading zeros, because nothing here converts it to a number.
                return _yhzh;
            }
            set
            {
                _yhzh = value;
            }
        }
        public string hbszDm
        {
            get
            {
                return _hbszDm;
            }
            set
            {
                _hbszDm = value;
            }
        }
        public string yhkhdjzh
        {
            get
            {
                return _yhkhdjzh;
            }
            set
            {
                _yhkhdjzh = value;
            }
        }
        /// <summary>
        /// The dates are all held as strings, so their format depends on whoever filled the record.
        /// </summary>
        public string ffrq
        {
            get
            {
                return _ffrq;
            }
            set
            {
                _ffrq = value;
            }
        }
        public string tszhbz
        {
            get
            {
                return _tszhbz;
            }
            set
            {
                _tszhbz = value;
            }
        }
        public string khrq
        {
            get
            {
                // Comparing such values as text goes character by character, not by numeric value,
                // so "9" orders after "10". Any ordering of these strings needs a parse or a fixed
                // width.
                return _khrq;
            }
            set
            {
                _khrq = value;
            }
        }
        public string bgrq
        {
            get
            {
                return _bgrq;
            }
            set
            {
                _bgrq = value;
            }
        }
        public string zxrq
        {
            get
            {
                return _zxrq;
            }
            set
            {
                _zxrq = value;
            }
        }
        public string bz
        {
            get
            {
                return _bz;
            }
            set
            {
                _bz = value;
            }
        }
        /// <summary>
        /// Nothing here enforces the order of the paired values yxqq and yxqz.
        /// </summary>
        public string yxqq
        {
            get
            {
                return _yxqq;
            }
            set
            {
                _yxqq = value;
            }
        }
        public string yxqz
        {
            get
            {
                return _yxqz;
            }
            set
            {
                _yxqz = value;
            }
        }
        public string yhyywdDm
        {
            get
            {
                return _yhyywdDm;
            }
            set
            {
                _yhyywdDm = value;
            }
        }
        public string sbjbjg
        {
            get
            {
                return _sbjbjg;
            }
            set
            {
                _sbjbjg = value;
            }
        }
        public string sbbm
        {
            get
            {
                return _sbbm;
            }
            set
            {
                _sbbm = value;
            }
        }
        public string sbfzhbz
        {
            get
            {
                return _sbfzhbz;
            }
            set
            {
                _sbfzhbz = value;
            }
        }
        /// <summary>
        /// Nothing in the class ties sbdjxh to djxh or to any other field, so setting one leaves
        /// the others as they were.
        /// </summary>
        public string sbdjxh
        {
            get
            {
                return _sbdjxh;
            }
            set
            {
                _sbdjxh = value;
            }
        }
        public string djkskzhbz
        {
            get
            {
                return _djkskzhbz;
            }
            set
            {
                _djkskzhbz = value;
            }
        }
        public string sxjszhbz
        {
            get
            {
                return _sxjszhbz;
            }
            set
            {
                _sxjszhbz = value;
            }
        }
        public string sxjfzhbz
        {
            get
            {
                return _sxjfzhbz;
            }
            set
            {
                _sxjfzhbz = value;
            }
        }
        public string tfzhbz
        {
            get
            {
                return _tfzhbz;
            }
            set
            {
                _tfzhbz = value;
            }
        }
        public string cktszhbz
        {
            get
            {
                return _cktszhbz;
            }
            set
            {
                _cktszhbz = value;
            }
        }
        /// <summary>
        /// Any flag value is accepted as text, and the class does not restrict it to a fixed set.
        /// </summary>
        public string yxbz
        {
            get
            {
                // Calling yxbz.Equals on a record where yxbz was never set throws
                // NullReferenceException. By contrast, yxbz == "x" or string.Equals(yxbz, "x")
                // simply returns false.
                return _yxbz;
            }
            set
            {
                _yxbz = value;
            }
        }
        public string lrrDm
        {
            get
            {
                return _lrrDm;
            }
            set
            {
                _lrrDm = value;
            }
        }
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
        /// <summary>
        /// Strings are immutable, so copying every property of one record into a new one gives two
        /// independent records. A later set on either record leaves the other unchanged.
        /// </summary>
        public string xgrDm
        {
            get
            {
                return _xgrDm;
            }
            set
            {
                _xgrDm = value;
            }
        }
        public string xgrq
        {
            get
            {
                return _xgrq;
            }
            set
            {
                _xgrq = value;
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
        public string khyhhh
        {
            get
            {
                return _khyhhh;
            }
            set
            {
                _khyhhh = value;
            }
        }
        /// <summary>
        /// The class overrides neither Equals nor GetHashCode, so two records with identical values
        /// are unequal under == and count as separate keys in a dictionary or set.
        /// </summary>
        public string qsyhhh
        {
            get
            {
                return _qsyhhh;
            }
            set
            {
                // Assignment has no side effects here: no event, no flag and no check of other
                // fields. The class itself therefore cannot tell a partly filled record from a
                // complete one.
                _qsyhhh = value;
            }
        }
    }
}
