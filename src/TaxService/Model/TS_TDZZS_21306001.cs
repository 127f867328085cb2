using System;
using System.Runtime.CompilerServices;
namespace Pelbevio.eTax.TaxService.Model
{

    // Serializable row of three amounts and a total.
    [Serializable]
#pragma warning disable 1591
    public class TS_TDZZS_21306001
    {
        private int _bxh;
        private int _lc;
        private decimal? _ptje;
        private decimal? _fptje;
        private decimal? _qtje;
        /// <summary>
        /// Stored, not computed: hj is never derived from ptje, fptje and qtje here, so it can
        /// disagree with their sum unless the caller sets it.
        /// </summary>
        private decimal? _hj;

        /// <summary>
        /// Non-nullable index, so 0 when unset.
        /// </summary>
        public int bxh
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        public int lc
        {
            get { return _lc; }
            set { _lc = value; }
        }
        public decimal? ptje
        {
            get { return _ptje; }
            set { _ptje = value; }
        }
        public decimal? fptje
        {
            get { return _fptje; }
            set { _fptje = value; }
        }
        public decimal? qtje
        {
            get { return _qtje; }
            set { _qtje = value; }
        }
        public decimal? hj
        {
            get { return _hj; }
            set { _hj = value; }
        }
    }
}
