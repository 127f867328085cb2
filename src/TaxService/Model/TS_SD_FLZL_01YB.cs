/*
 * Holds a single nullable amount JE beside two ints BXH and LC. A new instance reads BXH 0, LC 0
 * and JE null. Setting JE to 0m makes JE.HasValue true, so an entered zero stays distinguishable
 * from a missing amount.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    [Serializable]
    public class TS_SD_FLZL_01YB
    {
        private int _bxh;
        private int _lc;
        private decimal? _je;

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

        public decimal? JE
        {
            set
            {
                this._je = value;
            }
            get
            {
                return this._je;
            }
        }
    }
}
