/*
 * Holds one record of plain values through pass-through properties with no logic. Three amounts
 * are nullable, while BLSL and DESL are non-nullable decimals.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_XF_YL_NSSB
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// A null here means the value was never assigned, and nothing in this type turns it into
        /// zero. With lifted decimal arithmetic, adding null to a number yields null, so callers
        /// summing these must handle null themselves.
        /// </summary>
        private decimal? _xssl;
        private decimal? _xse;
        private decimal? _ynse;
        /// <summary>
        /// BLSL and DESL start at 0M. A decimal field gets that value by default anyway, so an
        /// unset instance reports zero for these two but null for XSSL, XSE and YNSE.
        /// </summary>
        private decimal _blsl = 0M;
        private decimal _desl = 0M;
        private string _pmdm;
        private string _xmmc;

        public OD_XF_YL_NSSB()
        { }

        public int BXH
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LC
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public decimal? XSSL
        {
            get { return _xssl; }
            set { _xssl = value; }
        }

        public decimal? XSE
        {
            get { return _xse; }
            set { _xse = value; }
        }

        public decimal? YNSE
        {
            get { return _ynse; }
            set { _ynse = value; }
        }

        public decimal BLSL
        {
            get { return _blsl; }
            set { _blsl = value; }
        }

        public decimal DESL
        {
            get { return _desl; }
            set { _desl = value; }
        }

        public string PMDM
        {
            get { return _pmdm; }
            set { _pmdm = value; }
        }

        public string XMMC
        {
            get { return _xmmc; }
            set { _xmmc = value; }
        }
    }
}
