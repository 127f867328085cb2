/*
 * Seven string properties, each backed by a private field and read or written unchanged. The class
 * adds no validation, defaults or computed values, and a new instance has all seven null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_YHJH_SLCX
    {
        #region Private Variables
        /// <summary>
        /// _nsrsbh_dk carries a suffix that the nsrsbh fields of neighbouring model classes lack,
        /// so mapping by exact name will not match them.
        /// </summary>
        private string _nsrsbh_dk;
        private string _cpmc;
        /// <summary>
        /// _dkje and _dkqx are text, so numeric use needs parsing. Compared as strings, "900" ranks
        /// above "1000".
        /// </summary>
        private string _dkje;
        private string _dkqx;
        private string _mss;
        private string _yywd;
        private string _lxdh;
        #endregion 
 
        #region Constructors
        public TS_YHJH_SLCX()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        public string nsrsbh_dk
        {
            get { return _nsrsbh_dk; }
            set { _nsrsbh_dk = value; }
        }
        public string cpmc
        {
            get { return _cpmc; }
            set { _cpmc = value; }
        }
        public string dkje
        {
            get { return _dkje; }
            set { _dkje = value; }
        }
        public string dkqx
        {
            get { return _dkqx; }
            set { _dkqx = value; }
        }
        public string mss
        {
            get { return _mss; }
            set { _mss = value; }
        }
        public string yywd
        {
            get { return _yywd; }
            set { _yywd = value; }
        }
        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        #endregion 
    }
}
