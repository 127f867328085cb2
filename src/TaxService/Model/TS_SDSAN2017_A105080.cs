/*
 * Models one row made of two ints (BXH and LC), a text XMMC, nine nullable decimal amounts and
 * fourteen text properties BY1 to BY14. Every property is a direct pass-through to its private
 * field with no computation. Any arithmetic link between the amounts is therefore not enforced
 * here and must be kept by whoever fills the row. A new row reads 0 for the two ints and null for
 * everything else.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// [Serializable] formatters persist the private fields listed below by field name, not the
    /// upper-case property names. Renaming a field changes the stored form even if no property
    /// changes.
    /// </summary>
    [Serializable]
    public class TS_SDSAN2017_A105080
    {
        /// <summary>
        /// BXH and LC are non-nullable ints, so a fresh row reads 0 for both. A caller that treats
        /// 0 as unset cannot tell it from a real 0.
        /// </summary>
        private int _bxh;
        /// <summary>
        /// BY1 to BY14 are independent strings. The class puts no length or content rule on them
        /// and keeps null distinct from empty.
        /// </summary>
        private string _by1;
        private string _by10;
        private string _by11;
        private string _by12;
        private string _by13;
        private string _by14;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _by6;
        private string _by7;
        private string _by8;
        private string _by9;
        /// <summary>
        /// These amounts are decimal?, so null means not supplied. decimal keeps base-10 digits
        /// exactly (0.1m + 0.2m is exactly 0.3m) and keeps its scale (1.50m prints as "1.50").
        /// </summary>
        private decimal? _bnzjtxe;
        private int _lc;
        private decimal? _jszjtje;
        private decimal? _nstzje;
        private decimal? _ssjeljzjtxe;
        private decimal? _sszje;
        private decimal? _xsjszjzczjsdjetxe;
        private string _xmmc;
        private decimal? _zcjsjc;
        private decimal? _zcyz;
        private decimal? _zzjeljzjtxe;

        public int BXH
        {
            set
            {
                this._bxh = value;
            }
            get
            {
                return this._bxh;
            }
        }

        public int LC
        {
            set
            {
                this._lc = value;
            }
            get
            {
                return this._lc;
            }
        }

        public string XMMC
        {
            set
            {
                this._xmmc = value;
            }
            get
            {
                return this._xmmc;
            }
        }

        /// <summary>
        /// Arithmetic on these nullable amounts is lifted. If ZCYZ is null and BNZJTXE is 100m,
        /// then ZCYZ + BNZJTXE is null, not 100m. Use GetValueOrDefault() or ?? 0m where a missing
        /// amount should count as zero.
        /// </summary>
        public decimal? ZCYZ
        {
            set
            {
                this._zcyz = value;
            }
            get
            {
                return this._zcyz;
            }
        }

        public decimal? BNZJTXE
        {
            set
            {
                this._bnzjtxe = value;
            }
            get
            {
                return this._bnzjtxe;
            }
        }

        public decimal? ZZJELJZJTXE
        {
            set
            {
                this._zzjeljzjtxe = value;
            }
            get
            {
                return this._zzjeljzjtxe;
            }
        }

        public decimal? ZCJSJC
        {
            set
            {
                this._zcjsjc = value;
            }
            get
            {
                return this._zcjsjc;
            }
        }

        public decimal? SSZJE
        {
            set
            {
                this._sszje = value;
            }
            get
            {
                return this._sszje;
            }
        }

        /// <summary>
        /// No rounding is applied on set. Assigning 12.345m keeps three decimal places, so any
        /// rounding to a fixed number of places has to happen before the value is stored or after
        /// it is read.
        /// </summary>
        public decimal? XSJSZJZCZJSDJETXE
        {
            set
            {
                this._xsjszjzczjsdjetxe = value;
            }
            get
            {
                return this._xsjszjzczjsdjetxe;
            }
        }

        public decimal? JSZJTJE
        {
            set
            {
                this._jszjtje = value;
            }
            get
            {
                return this._jszjtje;
            }
        }

        public decimal? SSJELJZJTXE
        {
            set
            {
                this._ssjeljzjtxe = value;
            }
            get
            {
                return this._ssjeljzjtxe;
            }
        }

        public decimal? NSTZJE
        {
            set
            {
                this._nstzje = value;
            }
            get
            {
                return this._nstzje;
            }
        }

        /// <summary>
        /// An empty string and null are stored differently. BY1 == "" is false when BY1 is null, so
        /// callers testing for no value may need string.IsNullOrEmpty.
        /// </summary>
        public string BY1
        {
            set
            {
                this._by1 = value;
            }
            get
            {
                return this._by1;
            }
        }

        public string BY2
        {
            set
            {
                this._by2 = value;
            }
            get
            {
                return this._by2;
            }
        }

        public string BY3
        {
            set
            {
                this._by3 = value;
            }
            get
            {
                return this._by3;
            }
        }

        public string BY4
        {
            set
            {
                this._by4 = value;
            }
            get
            {
                return this._by4;
            }
        }

        public string BY5
        {
            set
            {
                this._by5 = value;
            }
            get
            {
                return this._by5;
            }
        }

        public string BY6
        {
            set
            {
                this._by6 = value;
            }
            get
            {
                return this._by6;
            }
        }

        public string BY7
        {
            set
            {
                this._by7 = value;
            }
            get
            {
                return this._by7;
            }
        }

        public string BY8
        {
            set
            {
                this._by8 = value;
            }
            get
            {
                return this._by8;
            }
        }

        public string BY9
        {
            set
            {
                this._by9 = value;
            }
            get
            {
                return this._by9;
            }
        }

        public string BY10
        {
            set
            {
                this._by10 = value;
            }
            get
            {
                return this._by10;
            }
        }

        public string BY11
        {
            set
            {
                this._by11 = value;
            }
            get
            {
                return this._by11;
            }
        }

        public string BY12
        {
            set
            {
                this._by12 = value;
            }
            get
            {
                return this._by12;
            }
        }

        public string BY13
        {
            set
            {
                this._by13 = value;
            }
            get
            {
                return this._by13;
            }
        }

        public string BY14
        {
            set
            {
                this._by14 = value;
            }
            get
            {
                return this._by14;
            }
        }
    }
}
