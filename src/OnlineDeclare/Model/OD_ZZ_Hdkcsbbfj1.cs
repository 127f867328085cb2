/*
 * Holds one serializable row keyed by the BXH and LC integers, with one nullable decimal amount
 * and a free-text BZ string; no property validates or derives any value.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_ZZ_Hdkcsbbfj1
    {
        public OD_ZZ_Hdkcsbbfj1()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Nullable, so a row can leave this amount null rather than zero.
        /// </summary>
        private decimal? _dqyxdkncpzzsjxse;
        private string _bz;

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

        public decimal? DQYXDKNCPZZSJXSE
        {
            get { return _dqyxdkncpzzsjxse; }
            set { _dqyxdkncpzzsjxse = value; }
        }

        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        #endregion Model

    }
}
