/*
 * Holds one record of taxpayer and certificate strings behind pass-through get/set properties and
 * is marked serializable. It has the same property names and types as TS_WCJYHX, but the two are
 * unrelated types, so moving data between them means copying each property. Values are stored
 * unchecked, and unset ones read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_KQYHX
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
        /// The class never generates a uuid; a new instance has a null uuid until a caller sets it.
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
