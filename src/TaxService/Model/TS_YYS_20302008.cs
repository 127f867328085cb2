/*
 * Holds one row of two ints (bxh and lc), four strings and fourteen nullable decimals. Many of the
 * decimals come in pairs whose names end in yb and rmb, alongside zhl. Every property is a
 * pass-through to its field. Nothing links the members, so setting one never fills or changes
 * another, and a new row reads 0 for the ints and null for the rest.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// [Serializable] formatters persist the private fields below by name, so renaming one changes
    /// the stored form.
    /// </summary>
    [Serializable]
    public class TS_YYS_20302008
    {
        /// <summary>
        /// bxh and lc are non-nullable ints that read 0 until set, so an unset row and a row set to
        /// 0 look the same.
        /// </summary>
        private int _bxh;
        private string _bz;
        private decimal? _dkrmb;
        private decimal? _dkyb;
        private int _lc;
        private string _hbmc;
        /// <summary>
        /// zhl is stored as given, with no range check. If a caller derives a value such as dkyb *
        /// zhl, then with dkyb 100m and zhl 6.5m it gets 650.0m: the product keeps one decimal
        /// place, the sum of the operands' scales.
        /// </summary>
        private decimal? _zhl;
        private decimal? _bjlxrmb;
        private decimal? _bjlxyb;
        private decimal? _bwlxrmb;
        private decimal? _bwlxyb;
        private decimal? _cjlxrmb;
        private decimal? _cjlxyb;
        /// <summary>
        /// yl1 and yl2 are nullable decimals like the amounts, not text, so only numeric values
        /// fit. null means not set, not zero.
        /// </summary>
        private decimal? _yl2;
        private decimal? _yl1;
        private decimal? _yslx;
        private decimal? _zdlxrmb;
        private decimal? _zdlxyb;
        /// <summary>
        /// qyrq and sbh are plain strings with no format check; the class never parses or compares
        /// them.
        /// </summary>
        private string _qyrq;
        private string _sbh;

        public int bxh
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

        public int lc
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

        public string sbh
        {
            set
            {
                this._sbh = value;
            }
            get
            {
                return this._sbh;
            }
        }

        public string qyrq
        {
            set
            {
                this._qyrq = value;
            }
            get
            {
                return this._qyrq;
            }
        }

        public string hbmc
        {
            set
            {
                this._hbmc = value;
            }
            get
            {
                return this._hbmc;
            }
        }

        public decimal? zhl
        {
            set
            {
                this._zhl = value;
            }
            get
            {
                return this._zhl;
            }
        }

        public decimal? dkyb
        {
            set
            {
                this._dkyb = value;
            }
            get
            {
                return this._dkyb;
            }
        }

        /// <summary>
        /// dkrmb is independent of dkyb and zhl and stays null until a caller assigns it, even when
        /// both of those hold values.
        /// </summary>
        public decimal? dkrmb
        {
            set
            {
                this._dkrmb = value;
            }
            get
            {
                return this._dkrmb;
            }
        }

        public decimal? yl1
        {
            set
            {
                this._yl1 = value;
            }
            get
            {
                return this._yl1;
            }
        }

        public decimal? bjlxyb
        {
            set
            {
                this._bjlxyb = value;
            }
            get
            {
                return this._bjlxyb;
            }
        }

        public decimal? bjlxrmb
        {
            set
            {
                this._bjlxrmb = value;
            }
            get
            {
                return this._bjlxrmb;
            }
        }

        public decimal? bwlxyb
        {
            set
            {
                this._bwlxyb = value;
            }
            get
            {
                return this._bwlxyb;
            }
        }

        public decimal? bwlxrmb
        {
            set
            {
                this._bwlxrmb = value;
            }
            get
            {
                return this._bwlxrmb;
            }
        }

        public decimal? yl2
        {
            set
            {
                this._yl2 = value;
            }
            get
            {
                return this._yl2;
            }
        }

        public decimal? zdlxyb
        {
            set
            {
                this._zdlxyb = value;
            }
            get
            {
                return this._zdlxyb;
            }
        }

        public decimal? zdlxrmb
        {
            set
            {
                this._zdlxrmb = value;
            }
            get
            {
                return this._zdlxrmb;
            }
        }

        public decimal? cjlxyb
        {
            set
            {
                this._cjlxyb = value;
            }
            get
            {
                return this._cjlxyb;
            }
        }

        public decimal? cjlxrmb
        {
            set
            {
                this._cjlxrmb = value;
            }
            get
            {
                return this._cjlxrmb;
            }
        }

        public decimal? yslx
        {
            set
            {
                this._yslx = value;
            }
            get
            {
                return this._yslx;
            }
        }

        public string bz
        {
            set
            {
                this._bz = value;
            }
            get
            {
                return this._bz;
            }
        }
    }
}
