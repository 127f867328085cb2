/*
 * Serializable record that pairs two integer keys with text fields, three optional decimals and an
 * optional integer; properties only read and write their backing fields, with no checks or derived
 * values.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_XF_JJJJ_BQZYDJSEJSB
    {
        public OD_XF_JJJJ_BQZYDJSEJSB()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _hm;
        /// <summary>
        /// Stored as plain text; nothing here parses or validates it as a date.
        /// </summary>
        private string _kprq;
        /// <summary>
        /// These three decimals are nullable, so a missing entry stays null; any product such as SL
        /// * DJ is null when either side is null.
        /// </summary>
        private decimal? _sl;
        private decimal? _dj;
        private decimal? _desl;
        private int? _bj;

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

        public string HM
        {
            get { return _hm; }
            set { _hm = value; }
        }

        public string KPRQ
        {
            get { return _kprq; }
            set { _kprq = value; }
        }

        public decimal? SL
        {
            get { return _sl; }
            set { _sl = value; }
        }

        public decimal? DJ
        {
            get { return _dj; }
            set { _dj = value; }
        }

        public decimal? DESL
        {
            get { return _desl; }
            set { _desl = value; }
        }

        public int? BJ
        {
            set { _bj = value; }
            get { return _bj; }
        }
        #endregion Model

    }
}
