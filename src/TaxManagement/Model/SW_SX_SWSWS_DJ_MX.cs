/*
 * Holds one detail row of strings behind pass-through properties, marked serializable so runtime
 * formatters persist the private fields. Values are stored exactly as given with no checks, and
 * unset ones read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_SWSWS_DJ_MX
    {
        
        private string _xm;
        /// <summary>
        ///xm
        /// </summary>
        public string xm
        {
            get { return _xm; }
            set { _xm = value; }
        }
        /// <summary>
        /// sfzhm is kept as text, so leading zeros and letters survive; no length or format check
        /// is made.
        /// </summary>
        private string _sfzhm;
        /// <summary>
        ///sfzhm
        /// </summary>
        public string sfzhm
        {
            get { return _sfzhm; }
            set { _sfzhm = value; }
        }
        private string _zyzgzs;
        /// <summary>
        ///zyzgzs
        /// </summary>
        public string zyzgzs
        {
            get { return _zyzgzs; }
            set { _zyzgzs = value; }
        }
        private string _zyzgzssj;
        /// <summary>
        ///zyzgzssj
        /// </summary>
        public string zyzgzssj
        {
            get { return _zyzgzssj; }
            set { _zyzgzssj = value; }
        }
        private string _zyzbh;
        /// <summary>
        ///zyzbh
        /// </summary>
        public string zyzbh
        {
            get { return _zyzbh; }
            set { _zyzbh = value; }
        }
        private string _hybh;
        /// <summary>
        ///hybh
        /// </summary>
        public string hybh
        {
            get { return _hybh; }
            set { _hybh = value; }
        }
    }
}
