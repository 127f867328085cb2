/*
 * Holds one record of fifteen strings and four nullable decimals behind pass-through properties.
 * The class parses, formats and validates none of them. Every member of a new instance is
 * therefore null, and each keeps exactly the value assigned to it, independent of the others.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// [Serializable] formatters persist the private fields below by name. Renaming one changes the
    /// stored form even though the upper-case property names stay the same.
    /// </summary>
    [Serializable]
    public class TS_TDZZSXMXX
    {
        /// <summary>
        /// ZYSCB, DWYSCB, KFTDZMJ and KFJZZMJ start null. A quotient between two of them is null if
        /// either is null, but throws DivideByZeroException when the divisor holds 0m and the
        /// dividend has a value.
        /// </summary>
        private decimal? _dwyscb;
        private string _djxh;
        private string _fdczrhtmc;
        private decimal? _kfjzzmj;
        private decimal? _kftdzmj;
        private string _khyh;
        private string _jdxz_dm;
        private string _tdzzsxmbh;
        private string _tdzzsxmmc;
        /// <summary>
        /// TDZZSXMUUID holds text with no format check. == compares characters, so "AB" and "ab"
        /// are different values.
        /// </summary>
        private string _tdzzsxmuuid;
        private string _tdzzsxmzt_dm;
        private string _xmjszzsj;
        /// <summary>
        /// The class keeps no relation between XMJSQSSJ and XMJSZZSJ and parses neither, so any
        /// ordering or comparison between them is up to the caller.
        /// </summary>
        private string _xmjsqssj;
        private string _xmszddfswjg_dm;
        private string _xxdz;
        private string _xzqhsz_dm;
        /// <summary>
        /// KHYH and YHZH are free text: digits, spaces and leading zeros are stored exactly as
        /// given, and "0012" stays distinct from "12".
        /// </summary>
        private string _yhzh;
        private string _zgswskfj_dm;
        private decimal? _zyscb;

        public string TDZZSXMUUID
        {
            set
            {
                this._tdzzsxmuuid = value;
            }
            get
            {
                return this._tdzzsxmuuid;
            }
        }

        public string DJXH
        {
            set
            {
                this._djxh = value;
            }
            get
            {
                return this._djxh;
            }
        }

        public string TDZZSXMBH
        {
            set
            {
                this._tdzzsxmbh = value;
            }
            get
            {
                return this._tdzzsxmbh;
            }
        }

        public string TDZZSXMMC
        {
            set
            {
                this._tdzzsxmmc = value;
            }
            get
            {
                return this._tdzzsxmmc;
            }
        }

        public string XZQHSZ_DM
        {
            set
            {
                this._xzqhsz_dm = value;
            }
            get
            {
                return this._xzqhsz_dm;
            }
        }

        public string JDXZ_DM
        {
            set
            {
                this._jdxz_dm = value;
            }
            get
            {
                return this._jdxz_dm;
            }
        }

        public string XXDZ
        {
            set
            {
                this._xxdz = value;
            }
            get
            {
                return this._xxdz;
            }
        }

        public string KHYH
        {
            set
            {
                this._khyh = value;
            }
            get
            {
                return this._khyh;
            }
        }

        public string YHZH
        {
            set
            {
                this._yhzh = value;
            }
            get
            {
                return this._yhzh;
            }
        }

        public string XMJSQSSJ
        {
            set
            {
                this._xmjsqssj = value;
            }
            get
            {
                return this._xmjsqssj;
            }
        }

        public string XMJSZZSJ
        {
            set
            {
                this._xmjszzsj = value;
            }
            get
            {
                return this._xmjszzsj;
            }
        }

        public decimal? ZYSCB
        {
            set
            {
                this._zyscb = value;
            }
            get
            {
                return this._zyscb;
            }
        }

        public decimal? DWYSCB
        {
            set
            {
                this._dwyscb = value;
            }
            get
            {
                return this._dwyscb;
            }
        }

        public decimal? KFTDZMJ
        {
            set
            {
                this._kftdzmj = value;
            }
            get
            {
                return this._kftdzmj;
            }
        }

        public decimal? KFJZZMJ
        {
            set
            {
                this._kfjzzmj = value;
            }
            get
            {
                return this._kfjzzmj;
            }
        }

        public string FDCZRHTMC
        {
            set
            {
                this._fdczrhtmc = value;
            }
            get
            {
                return this._fdczrhtmc;
            }
        }

        public string XMSZDDFSWJG_DM
        {
            set
            {
                this._xmszddfswjg_dm = value;
            }
            get
            {
                return this._xmszddfswjg_dm;
            }
        }

        public string ZGSWSKFJ_DM
        {
            set
            {
                this._zgswskfj_dm = value;
            }
            get
            {
                return this._zgswskfj_dm;
            }
        }

        public string TDZZSXMZT_DM
        {
            set
            {
                this._tdzzsxmzt_dm = value;
            }
            get
            {
                return this._tdzzsxmzt_dm;
            }
        }
    }
}
