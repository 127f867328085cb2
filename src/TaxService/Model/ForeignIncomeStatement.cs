/*
 * Holds one row of twelve values: two integer keys, four strings and six nullable decimals. Unlike
 * the neighbouring rows, the properties reuse the lowercase field names without the leading
 * underscore (bxh, lc, sbh and so on). Any reflection or serializer that goes by property name
 * therefore sees these names rather than FormSerial or LineNumber.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class TS_YYS_20302004
    {
        #region Model
        private int _bxh;
        private int _lc;
        private string _sbh;
        private string _htqyrq;
        private string _jxqyrq;
        private string _hbmc;
        private decimal? _zhl;
        private decimal? _zjsryb;
        private decimal? _zjsrrmb;
        private decimal? _sjcbyb;
        private decimal? _sjcbrmb;
        private decimal? _lxsr;
        public TS_YYS_20302004()
        { }
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string sbh
        {
            set { _sbh = value; }
            get { return _sbh; }
        }
        /// <summary>
        /// htqyrq and jxqyrq are stored as strings with no parsing or format check, so any text, or
        /// null, is kept as given.
        /// </summary>
        public string htqyrq
        {
            set { _htqyrq = value; }
            get { return _htqyrq; }
        }
        public string jxqyrq
        {
            set { _jxqyrq = value; }
            get { return _jxqyrq; }
        }
        public string hbmc
        {
            set { _hbmc = value; }
            get { return _hbmc; }
        }
        /// <summary>
        /// zhl is plain storage: setting it changes neither zjsrrmb nor sjcbrmb, which have to be
        /// assigned themselves.
        /// </summary>
        public decimal? zhl
        {
            set { _zhl = value; }
            get { return _zhl; }
        }
        public decimal? zjsryb
        {
            set { _zjsryb = value; }
            get { return _zjsryb; }
        }
        public decimal? zjsrrmb
        {
            set { _zjsrrmb = value; }
            get { return _zjsrrmb; }
        }
        public decimal? sjcbyb
        {
            set { _sjcbyb = value; }
            get { return _sjcbyb; }
        }
        public decimal? sjcbrmb
        {
            set { _sjcbrmb = value; }
            get { return _sjcbrmb; }
        }
        public decimal? lxsr
        {
            set { _lxsr = value; }
            get { return _lxsr; }
        }
        #endregion Model
    }
}
