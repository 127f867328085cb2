/*
 * Holds one serializable row addressed by the BXH and LC integers, with two nullable decimal
 * amounts; there is no logic, so callers set and read each value directly.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_ZZ_GDZCB
    {
        public OD_ZZ_GDZCB()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Nullable, so an unset amount stays null instead of reading as zero.
        /// </summary>
        private decimal? _jxse;
        private decimal? _jxselj;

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

        public decimal? JXSE
        {
            get { return _jxse; }
            set { _jxse = value; }
        }

        public decimal? JXSELJ
        {
            get { return _jxselj; }
            set { _jxselj = value; }
        }
        #endregion Model

    }
}
