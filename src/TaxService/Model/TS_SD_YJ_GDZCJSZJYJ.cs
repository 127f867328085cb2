/*
 * Holds one row of eleven nullable decimal amounts in FW, JQ and HJ groups, plus two ints BXH and
 * LC. Each is exposed by a property that only reads or writes its field. Nothing here computes the
 * HJ members from the FW and JQ ones, so if callers need them to agree they must set all of them.
 */
using System;
using System.Runtime.CompilerServices;
#pragma warning disable 1591
namespace Pelbevio.eTax.TaxService.Model
{

    /// <summary>
    /// CS1591, the missing-XML-comment warning, is disabled above for the rest of the file, so
    /// these undocumented public members build without it.
    /// </summary>
    [Serializable]
    public class TS_SD_YJ_GDZCJSZJYJ
    {
        private int _bxh;
        /// <summary>
        /// These decimal? fields have no initializer, unlike those in TS_SD_YJA_ZB_YJNSSBB. A new
        /// row therefore reads null for every amount rather than 0m.
        /// </summary>
        private decimal? _fwbqzje;
        private decimal? _fwljzje;
        private decimal? _fwyz;
        private decimal? _hjyz;
        private decimal? _hjbqzczje;
        private decimal? _hjbqjszje;
        private decimal? _hjljzczje;
        private decimal? _hjljjszje;
        /// <summary>
        /// LC, like BXH, is a plain int and reads 0 until set.
        /// </summary>
        private int _lc;
        private decimal? _jqyz;
        private decimal? _jqbqzje;
        private decimal? _jqljzje;

        public int BXH
        {
            set
            {
                _bxh = value;
            }
            get
            {
                return _bxh;
            }
        }

        public int LC
        {
            set
            {
                _lc = value;
            }
            get
            {
                return _lc;
            }
        }

        public decimal? FWYZ
        {
            set
            {
                _fwyz = value;
            }
            get
            {
                return _fwyz;
            }
        }

        public decimal? FWBQZJE
        {
            set
            {
                _fwbqzje = value;
            }
            get
            {
                return _fwbqzje;
            }
        }

        public decimal? FWLJZJE
        {
            set
            {
                _fwljzje = value;
            }
            get
            {
                return _fwljzje;
            }
        }


        public decimal? JQYZ
        {
            set
            {
                _jqyz = value;
            }
            get
            {
                return _jqyz;
            }
        }

        public decimal? JQBQZJE
        {
            set
            {
                _jqbqzje = value;
            }
            get
            {
                return _jqbqzje;
            }
        }

        public decimal? JQLJZJE
        {
            set
            {
                _jqljzje = value;
            }
            get
            {
                return _jqljzje;
            }
        }
        /// <summary>
        /// If a caller derives a value from the groups, say FWYZ 300m plus JQYZ 200m, it gets 500m.
        /// If JQYZ is still null, the same expression gives null. In either case HJYZ keeps
        /// whatever was last assigned to it.
        /// </summary>
        public decimal? HJYZ
        {
            set
            {
                _hjyz = value;
            }
            get
            {
                return _hjyz;
            }
        }
        public decimal? HJBQZCZJE
        {
            set
            {
                _hjbqzczje = value;
            }
            get
            {
                return _hjbqzczje;
            }
        }
        public decimal? HJBQJSZJE
        {
            set
            {
                _hjbqjszje = value;
            }
            get
            {
                return _hjbqjszje;
            }
        }
        public decimal? HJLJZCZJE
        {
            set
            {
                _hjljzczje = value;
            }
            get
            {
                return _hjljzczje;
            }
        }
        public decimal? HJLJJSZJE
        {
            set
            {
                _hjljjszje = value;
            }
            get
            {
                return _hjljjszje;
            }
        }
    }
}
