/*
 * Carries one serializable record of three strings and one integer in private fields, each exposed
 * by a get/set property that passes values through without validation.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_BB_DM_Yzpzzl
    {
        public OD_BB_DM_Yzpzzl()
        { }
        #region Model
        private string _zsxmdm;
        private string _yzpzzldm;
        private string _yzpzzlmc;
        /// <summary>
        /// Reads 0 until it is assigned, while the three string fields read null.
        /// </summary>
        private int _isload;
        public string ZSXMDM
        {
            set { _zsxmdm = value; }
            get { return _zsxmdm; }
        }
        public string yzpzzlDm
        {
            set { _yzpzzldm = value; }
            get { return _yzpzzldm; }
        }
        public string yzpzzlMc
        {
            set { _yzpzzlmc = value; }
            get { return _yzpzzlmc; }
        }
        public int IsLoad
        {
            set { _isload = value; }
            get { return _isload; }
        }
        #endregion Model

    }

    
}
