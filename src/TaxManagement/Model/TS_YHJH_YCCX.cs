/*
 * Holds one application record of strings behind pass-through properties and is marked
 * serializable; values are stored unchecked, and unset ones read as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    ///异常撤销
    /// </summary>
    [Serializable]
    public class TS_YHJH_YCCX
    {
        private string _nsrsbh;
        /// <summary>
        ///纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// dkedxx and dkedsx carry the same summary but are separate strings; nothing compares or
        /// orders them, and neither is parsed as a number.
        /// </summary>
        private string _dkedxx;
        /// <summary>
        ///贷款额度
        /// </summary>
        public string dkedxx
        {
            get { return _dkedxx; }
            set { _dkedxx = value; }
        }
        private string _dkedsx;
        /// <summary>
        ///贷款额度
        /// </summary>
        public string dkedsx
        {
            get { return _dkedsx; }
            set { _dkedsx = value; }
        }
        /// <summary>
        /// No list of allowed values for sqzt is defined here, so any string is accepted.
        /// </summary>
        private string _sqzt;
        /// <summary>
        ///申请状态
        /// </summary>
        public string sqzt
        {
            get { return _sqzt; }
            set { _sqzt = value; }
        }
        private string _ms;
        /// <summary>
        ///描述
        /// </summary>
        public string ms
        {
            get { return _ms; }
            set { _ms = value; }
        }
        private string _lxdh;
        /// <summary>
        ///联系电话
        /// </summary>
        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }

    }
}
