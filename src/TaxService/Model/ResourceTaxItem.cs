/*
 * Holds one serializable row whose lowercase properties each wrap a private field of the same
 * name. Besides two int keys and four strings, every amount is a nullable decimal, so a value can
 * be absent instead of 0.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

    [Serializable]
    public class TS_ZYS_20702001
    {
        /// <summary>
        /// The empty constructor leaves bxh and lc at 0 and every string and decimal? field at
        /// null.
        /// </summary>
        public TS_ZYS_20702001() { }

        private int _bxh;
        public int bxh
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        private int _lc;
        public int lc
        {
            get { return _lc; }
            set { _lc = value; }
        }

        private string _zspm;
        public string zspm
        {
            get { return _zspm; }
            set { _zspm = value; }
        }

        private string _zszm;
        public string zszm
        {
            get { return _zszm; }
            set { _zszm = value; }
        }

        private string _jsdw;
        public string jsdw
        {
            get { return _jsdw; }
            set { _jsdw = value; }
        }

        /// <summary>
        /// Nullable decimals start as null, so code reading xsl or the later amounts must check
        /// HasValue first; reading .Value on a null one throws InvalidOperationException.
        /// </summary>
        private decimal? _xsl;
        public decimal? xsl
        {
            get { return _xsl; }
            set { _xsl = value; }
        }

        private decimal? _dwse;
        public decimal? dwse
        {
            get { return _dwse; }
            set { _dwse = value; }
        }

        /// <summary>
        /// bqynse, bqjmse, bqyjse and bqybse are separate stored values, and no property computes
        /// any one of them from the others.
        /// </summary>
        private decimal? _bqynse;
        public decimal? bqynse
        {
            get { return _bqynse; }
            set { _bqynse = value; }
        }

        private decimal? _bqjmxl;
        public decimal? bqjmxl
        {
            get { return _bqjmxl; }
            set { _bqjmxl = value; }
        }

        private decimal? _bqjmse;
        public decimal? bqjmse
        {
            get { return _bqjmse; }
            set { _bqjmse = value; }
        }

        private string _jmxzdm;
        public string jmxzdm
        {
            get { return _jmxzdm; }
            set { _jmxzdm = value; }
        }

        private decimal? _bqyjse;
        public decimal? bqyjse
        {
            get { return _bqyjse; }
            set { _bqyjse = value; }
        }

        private decimal? _bqybse;
        public decimal? bqybse
        {
            get { return _bqybse; }
            set { _bqybse = value; }
        }
    }
}
