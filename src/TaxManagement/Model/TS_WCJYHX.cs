/*
 * Holds one record of taxpayer, certificate and request strings behind pass-through properties and
 * is marked serializable. Its members match TS_KQYHX name for name and type for type, but the two
 * classes share no base type or interface, so code written for one cannot take the other without
 * copying fields. Unset values read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    ///外出经营货物核销记录
    /// </summary>
    [Serializable]
    public class TS_WCJYHX
    {
        private string _nsrmc;
        /// <summary>
        ///nsrmc
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        private string _nsrsbh;
        /// <summary>
        ///nsrsbh
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        private string _wcjydswjg;
        /// <summary>
        ///wcjydswjg
        /// </summary>
        public string wcjydswjg
        {
            get { return _wcjydswjg; }
            set { _wcjydswjg = value; }
        }
        private string _wcjydbsry;
        /// <summary>
        ///wcjydbsry
        /// </summary>
        public string wcjydbsry
        {
            get { return _wcjydbsry; }
            set { _wcjydbsry = value; }
        }
        
        /// <summary>
        /// wcjyzmbh is stored as given; no format or existence check is made.
        /// </summary>
        private string _wcjyzmbh;
        /// <summary>
        ///wcjyzmbh
        /// </summary>
        public string wcjyzmbh
        {
            get { return _wcjyzmbh; }
            set { _wcjyzmbh = value; }
        }
        private string _sqsy;
        /// <summary>
        ///sqsy
        /// </summary>
        public string sqsy
        {
            get { return _sqsy; }
            set { _sqsy = value; }
        }
        /// <summary>
        /// uuid starts as null, and the class never generates one.
        /// </summary>
        private string _uuid;
        /// <summary>
        ///uuid
        /// </summary>
        public string uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

    }
}
