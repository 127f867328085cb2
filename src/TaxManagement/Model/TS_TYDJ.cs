/*
 * Stores sixteen string values with no behaviour beyond plain get and set on private fields.
 * Nothing is validated, defaulted or computed, and properties with related names are kept
 * independent, so every consistency rule belongs to the callers. A new instance has every property
 * null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_TYDJ
    {
        #region Private Variables
        private string _nsrmc;
        private string _nsrsbh;
        private string _bgrq;
        private string _sjq;
        /// <summary>
        /// _sjq and _sjz are separate strings, and nothing compares them, so any rule between them
        /// must be checked elsewhere.
        /// </summary>
        private string _sjz;
        private string _swdjzl;
        /// <summary>
        /// _swdjzl_dm sits beside _swdjzl but is set separately, so changing one leaves the other
        /// unchanged unless the caller updates both.
        /// </summary>
        private string _swdjzl_dm;
        private string _swzjhm;
        private string _qtzlmc;
        /// <summary>
        /// _sl and _sl2 are distinct fields, so writing sl never touches sl2 or the reverse.
        /// </summary>
        private string _sl;
        private string _fpzl;
        private string _dw;
        private string _fpdm;
        /// <summary>
        /// _fpqsh and _fpzzh hold text, so leading zeros are kept: "0001" stays "0001", where
        /// parsing to a number would turn it into 1.
        /// </summary>
        private string _fpqsh;
        private string _fpzzh;
        private string _sl2;
        #endregion 
 
        #region Constructors
        public TS_TYDJ()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        public string bgrq
        {
            get { return _bgrq; }
            set { _bgrq = value; }
        }
        public string sjq
        {
            get { return _sjq; }
            set { _sjq = value; }
        }
        public string sjz
        {
            get { return _sjz; }
            set { _sjz = value; }
        }
        public string swdjzl
        {
            get { return _swdjzl; }
            set { _swdjzl = value; }
        }
        public string swdjzl_dm
        {
            get { return _swdjzl_dm; }
            set { _swdjzl_dm = value; }
        }
        public string swzjhm
        {
            get { return _swzjhm; }
            set { _swzjhm = value; }
        }
        public string qtzlmc
        {
            get { return _qtzlmc; }
            set { _qtzlmc = value; }
        }
        public string sl
        {
            get { return _sl; }
            set { _sl = value; }
        }
        public string fpzl
        {
            get { return _fpzl; }
            set { _fpzl = value; }
        }
        public string dw
        {
            get { return _dw; }
            set { _dw = value; }
        }
        public string fpdm
        {
            get { return _fpdm; }
            set { _fpdm = value; }
        }
        public string fpqsh
        {
            get { return _fpqsh; }
            set { _fpqsh = value; }
        }
        public string fpzzh
        {
            get { return _fpzzh; }
            set { _fpzzh = value; }
        }
        public string sl2
        {
            get { return _sl2; }
            set { _sl2 = value; }
        }
        #endregion 
    }
}
