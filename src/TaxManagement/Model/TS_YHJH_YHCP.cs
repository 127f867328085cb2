/*
 * Pairs two strings, cpmc and cpbh, in a serializable holder. Both start null and are stored
 * exactly as assigned, with no check that either is present.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_YHJH_YHCP
    {
        #region Private Variables
        private string _cpmc;
        private string _cpbh;
        #endregion 
 
        #region Constructors
        public TS_YHJH_YHCP()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        public string cpmc
        {
            get { return _cpmc; }
            set { _cpmc = value; }
        }
        public string cpbh
        {
            get { return _cpbh; }
            set { _cpbh = value; }
        }
        #endregion 
    }
}
