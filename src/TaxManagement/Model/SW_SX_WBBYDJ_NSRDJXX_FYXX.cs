/*
 * Holds ten string values in one class whose properties pass straight through to private fields,
 * with no checks, defaults or derived values. A new instance has all ten properties null until
 * set.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TaxpayerIndustryInfo
    {
        #region Private Variables
        private string _fyhyuuid;
        private string _djxh;
        /// <summary>
        /// _xh is text like the rest, so ordering instances by xh as strings puts "10" before "2".
        /// Parse it first if numeric order is wanted.
        /// </summary>
        private string _xh;
        private string _hyDm;
        private string _yxbz;
        private string _lrrDm;
        private string _lrrq;
        private string _xgrDm;
        private string _xgrq;
        /// <summary>
        /// _sjgsdq, like _yxbz, takes any string including null or empty, since no allowed-value
        /// list exists here.
        /// </summary>
        private string _sjgsdq;
        #endregion 
 
        #region Constructors
        /// <summary>
        /// Does nothing, so the class relies on setters or object initializers to fill it.
        /// </summary>
        public TaxpayerIndustryInfo()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        public string fyhyuuid
        {
            get { return _fyhyuuid; }
            set { _fyhyuuid = value; }
        }
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        public string xh
        {
            get { return _xh; }
            set { _xh = value; }
        }
        public string hyDm
        {
            get { return _hyDm; }
            set { _hyDm = value; }
        }
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        public string lrrDm
        {
            get { return _lrrDm; }
            set { _lrrDm = value; }
        }
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        public string xgrDm
        {
            get { return _xgrDm; }
            set { _xgrDm = value; }
        }
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
        #endregion 
    }
}
