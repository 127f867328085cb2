/*
 * Describes one row of twelve values: one nullable decimal and eleven strings, each behind a
 * property that passes the value straight through. Nothing is parsed, validated or defaulted, so
 * every member of a new instance is null until a caller sets it, and each setter is independent of
 * the others.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// Formatters that honour [Serializable] write the private fields below by name. Renaming a
    /// field breaks reading of data written before the rename, even if the property keeps its name.
    /// </summary>
    [Serializable]
    public class TS_SB_CXZF
    {
        /// <summary>
        /// xh is nullable, so a missing value stays null rather than 0. Comparisons are lifted:
        /// with xh null, both xh == 1m and xh &lt; 1m are false, and reading xh.Value throws
        /// InvalidOperationException.
        /// </summary>
        private decimal? _xh;
        /// <summary>
        /// kkje holds text, not a number, so any sum or comparison needs parsing by the caller. As
        /// strings, "10" and "10.00" are unequal, and "9" sorts after "10".
        /// </summary>
        private string _kkje;
        private string _pzxh;
        private string _pzzldm;
        private string _pzzlmc;
        private string _sbfsdm;
        private string _sbrq;
        private string _sbuuid;
        private string _sfxz;
        private string _sqq;
        private string _sqz;
        private string _zsxmdm;

        /// <summary>
        /// The setter stores the value as given, so assigning null clears an earlier xh. No
        /// rounding or sign check is applied.
        /// </summary>
        public decimal? xh
        {
            set
            {
                this._xh = value;
            }
            get
            {
                return this._xh;
            }
        }

        public string sfxz
        {
            set
            {
                this._sfxz = value;
            }
            get
            {
                return this._sfxz;
            }
        }

        public string zsxmdm
        {
            set
            {
                this._zsxmdm = value;
            }
            get
            {
                return this._zsxmdm;
            }
        }

        public string pzzldm
        {
            set
            {
                this._pzzldm = value;
            }
            get
            {
                return this._pzzldm;
            }
        }

        public string pzzlmc
        {
            set
            {
                this._pzzlmc = value;
            }
            get
            {
                return this._pzzlmc;
            }
        }

        public string sbrq
        {
            set
            {
                this._sbrq = value;
            }
            get
            {
                return this._sbrq;
            }
        }

        public string sbfsdm
        {
            set
            {
                this._sbfsdm = value;
            }
            get
            {
                return this._sbfsdm;
            }
        }

        public string sqq
        {
            set
            {
                this._sqq = value;
            }
            get
            {
                return this._sqq;
            }
        }

        public string sbuuid
        {
            set
            {
                this._sbuuid = value;
            }
            get
            {
                return this._sbuuid;
            }
        }

        public string sqz
        {
            set
            {
                this._sqz = value;
            }
            get
            {
                return this._sqz;
            }
        }

        public string pzxh
        {
            set
            {
                this._pzxh = value;
            }
            get
            {
                return this._pzxh;
            }
        }

        public string kkje
        {
            set
            {
                this._kkje = value;
            }
            get
            {
                return this._kkje;
            }
        }
    }
}
