using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 实名认证采集信息
    /// </summary>
    [Serializable]
    public class SMRZ_CJXX
    {
        /// <summary>
        /// 实名类型代码
        /// </summary>
        private string _sflxdm;
        /// <summary>
        /// 实名类型名称
        /// </summary>
        private string _sflxmc;
        /// <summary>
        /// 姓名
        /// </summary>
        private string _xm;
        /// <summary>
        /// 证件类型
        /// </summary>
        private string _zjlx;
        /// <summary>
        /// 证件号码
        /// </summary>
        private string _zjhm;
        /// <summary>
        /// 联系电话
        /// </summary>
        private string _lxdh;
        /// <summary>
        /// 有效标志
        /// </summary>
        private string _yxbz;
        /// <summary>
        /// This record holds personal identity data, namely the name, document number and phone, as
        /// plain strings with no masking or validation.
        /// </summary>
        public SMRZ_CJXX() { }
        /// <summary>
        /// 实名类型代码
        /// </summary>
        public string SFLXDM
        {
            get { return _sflxdm; }
            set { _sflxdm = value; }
        }
        /// <summary>
        /// 实名类型名称
        /// </summary>
        public string SFLXMC
        {
            get { return _sflxmc; }
            set { _sflxmc = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string XM
        {
            get { return _xm; }
            set { _xm = value; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string ZJLX
        {
            get { return _zjlx; }
            set { _zjlx = value; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string ZJHM
        {
            // The document number is not checked against the document type; any string is
            // accepted, including null.
            get { return _zjhm; }
            set { _zjhm = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string LXDH
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string YXBZ
        {
            // The validity flag is a free string; this class does not limit it to any fixed set of
            // values.
            get { return _yxbz; }
            set { _yxbz = value; }
        }
    }
}
