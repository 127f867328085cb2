/*
 * Pairs a code with its name as two serializable strings behind pass-through properties; nothing
 * checks that the two match.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    ///<summary>
    ///行业代码
    ///</summary>
     [Serializable]
    public class TS_BB_DM_HYDMMX
    {
        private string _dm;
        ///<summary>
        ///代码
        ///</summary>
        public string DM
        {
            get { return _dm; }
            set { _dm = value; }
        }
        private string _mc;
        ///<summary>
        ///名称
        ///</summary>
        public string MC
        {
            get { return _mc; }
            set { _mc = value; }
        }
    }
}
