/*
 * Holds one flat, serializable row whose lowercase properties, bxh through djxh, each wrap a
 * private field of the same name with a leading underscore. Text fields are strings that start
 * null, most amounts are decimals that start at 0, and dzhs alone is a nullable int. No property
 * validates, converts or computes anything, so every relation between the amounts is left to
 * whatever code fills or reads the row.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// With runtime serialization the private fields, not the properties, form the stored data, so
    /// renaming or retyping a field changes that form.
    /// </summary>
    [Serializable]
    public class TS_WTDZMX_29902002
    {
        public TS_WTDZMX_29902002() { }

        /// <summary>
        /// bxh and lc are plain ints, so a row that never had them set reads 0 for both instead of
        /// being flagged as incomplete.
        /// </summary>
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

        private string _bdznsrsbh;
        public string bdznsrsbh
        {
            get { return _bdznsrsbh; }
            set { _bdznsrsbh = value; }
        }

        private string _bdznsrmc;
        public string bdznsrmc
        {
            get { return _bdznsrmc; }
            set { _bdznsrmc = value; }
        }

        private string _bdzcbmc;
        public string bdzcbmc
        {
            get { return _bdzcbmc; }
            set { _bdzcbmc = value; }
        }

        private string _bdzcbsbh;
        public string bdzcbsbh
        {
            get { return _bdzcbsbh; }
            set { _bdzcbsbh = value; }
        }

        private string _sshy;
        public string sshy
        {
            get { return _sshy; }
            set { _sshy = value; }
        }

        private string _zsxm;
        public string zsxm
        {
            get { return _zsxm; }
            set { _zsxm = value; }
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

        /// <summary>
        /// sqq and sqz are kept as raw strings, and no parsing, format check or ordering between
        /// the two happens here.
        /// </summary>
        private string _sqq;
        public string sqq
        {
            get { return _sqq; }
            set { _sqq = value; }
        }

        private string _sqz;
        public string sqz
        {
            get { return _sqz; }
            set { _sqz = value; }
        }

        /// <summary>
        /// The = 0 initialisers on this and the following decimal fields match the type's default,
        /// so an amount that was never set cannot be told apart from a real zero.
        /// </summary>
        private decimal _jsyj = 0;
        public decimal jsyj
        {
            get { return _jsyj; }
            set { _jsyj = value; }
        }

        private decimal _sl = 0;
        public decimal sl
        {
            get { return _sl; }
            set { _sl = value; }
        }

        private decimal _dwse = 0;
        public decimal dwse
        {
            get { return _dwse; }
            set { _dwse = value; }
        }

        private decimal _ynse = 0;
        public decimal ynse
        {
            get { return _ynse; }
            set { _ynse = value; }
        }

        private string _jmxzdm;
        public string jmxzdm
        {
            get { return _jmxzdm; }
            set { _jmxzdm = value; }
        }

        private string _jmxzmc;
        public string jmxzmc
        {
            get { return _jmxzmc; }
            set { _jmxzmc = value; }
        }

        private decimal _jmse = 0;
        public decimal jmse
        {
            get { return _jmse; }
            set { _jmse = value; }
        }

        private decimal _yjse = 0;
        public decimal yjse
        {
            get { return _yjse; }
            set { _yjse = value; }
        }

        private decimal _ydzse = 0;
        public decimal ydzse
        {
            get { return _ydzse; }
            set { _ydzse = value; }
        }

        private decimal _yidzse = 0;
        public decimal yidzse
        {
            get { return _yidzse; }
            set { _yidzse = value; }
        }

        /// <summary>
        /// Because dzhs is an Int32?, it can be null, which keeps "not given" apart from 0, unlike
        /// the decimal amounts above.
        /// </summary>
        private Int32? _dzhs;
        public Int32? dzhs
        {
            get { return _dzhs; }
            set { _dzhs = value; }
        }

        private string _sybz;
        public string sybz
        {
            get { return _sybz; }
            set { _sybz = value; }
        }

        private string _sybh;
        public string sybh
        {
            get { return _sybh; }
            set { _sybh = value; }
        }

        private string _syzl;
        public string syzl
        {
            get { return _syzl; }
            set { _syzl = value; }
        }

        /// <summary>
        /// djxh is stored as a string, so any leading zeros and the exact length of the value are
        /// kept just as assigned.
        /// </summary>
        private string _djxh;
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
    }
}
