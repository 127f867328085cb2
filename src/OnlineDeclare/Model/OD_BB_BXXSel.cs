/*
 * Carries one serializable record of two strings and three integers, each kept in a private field
 * behind a get/set property that stores and returns the value unchanged, with no checks.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_BB_BXXSel
    {
        private string _nsrsbh;
        private int _uiszdm;
        private int _bdh;
        private string _sssq;
        /// <summary>
        /// Set to 0 explicitly, which equals the int default; the string fields stay null until
        /// assigned.
        /// </summary>
        private int _orderno = 0;
        public OD_BB_BXXSel()
        { }
        #region Model

        public string NSRSBH
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        public int UISZDM
        {
            set { _uiszdm = value; }
            get { return _uiszdm; }
        }
        public int BDH
        {
            set { _bdh = value; }
            get { return _bdh; }
        }
        public string SSSQ
        {
            set { _sssq = value; }
            get { return _sssq; }
        }
        public int OrderNo
        {
            set { _orderno = value; }
            get { return _orderno; }
        }
        #endregion Model

    }
}
