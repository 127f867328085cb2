/*
 * Holds one supporting document entry as five strings behind pass-through properties, with no
 * checks, so callers set and read values exactly as given. qtzlmc and qtzldm are stored separately
 * and are not kept in step with each other.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    ///<summary>
    /// 外出经营户_其他资料
    ///</summary>
    [Serializable]
    public class TS_TYDJ_qt
    {
        public TS_TYDJ_qt()
        {
        }

        #region Private string Members

        private string _nsrmc;
        private string _nsrsbh;
        private string _qtzlmc;
        private string _qtzldm;
        private string _sl;
        #endregion

        #region Public string Properties

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 企业其他资料名称
        /// </summary>
        public string qtzlmc
        {
            get { return _qtzlmc; }
            set { _qtzlmc = value; }
        }
        /// <summary>
        /// 企业其他资料代码
        /// </summary>
        public string qtzldm
        {
            get { return _qtzldm; }
            set { _qtzldm = value; }
        }
        /// <summary>
        /// 份数
        /// </summary>
        public string sl
        {
            // A count kept as text: empty, negative or non-numeric values are accepted, so code
            // that sums or checks it must parse it and handle failure.
            get { return _sl; }
            set { _sl = value; }
        }
        #endregion
    }
}
