using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 外部办验-纳税人登记信息
    /// </summary>
    [Serializable]
    public class TaxpayerRegistrationInfo
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        private string _nsrsbh;
        /// <summary>
        /// 纳税人名称
        /// </summary>
        private string _nsrmc;
        /// <summary>
        /// 登记注册类型代码
        /// </summary>
        private string _djzclxdm;
        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        private string _fddbrxm;
        /// <summary>
        /// 法定代表人身份证件类型代码
        /// </summary>
        private string _fddbrsfzjlxDm;
        /// <summary>
        /// 法定代表人身份证件号码
        /// </summary>
        private string _fddbrsfzjhm;
        /// <summary>
        /// 纳税人状态代码
        /// </summary>
        private string _nsrztDm;
        /// <summary>
        /// 行业代码
        /// </summary>
        private string _hyDm;
        /// <summary>
        /// 单位隶属关系代码
        /// </summary>
        private string _dwlsgxDm;
        /// <summary>
        /// 登记日期
        /// </summary>
        private string _djrq;
        /// <summary>
        /// 主管税务机关代码
        /// </summary>
        private string _zgswjDm;
        /// <summary>
        /// 主管税务机关名称
        /// </summary>
        private string _zgswjmc;
        /// <summary>
        /// 主管税务分局（所）代码
        /// </summary>
        private string _zgswskfjDm;
        /// <summary>
        /// 主管税务分局（所）名称
        /// </summary>
        private string _zgswskfjmc;
        /// <summary>
        /// 生产经营地址行政区划（市级）代码
        /// </summary>
        private string _scjydzxzqhszDm;
        /// <summary>
        /// 街道乡镇代码
        /// </summary>
        private string _jdxzDm;
        /// <summary>
        /// 税收管理员代码
        /// </summary>
        private string _ssglyDm;
        /// <summary>
        /// 社会信用代码
        /// </summary>
        private string _shxydm;
        private string _gdslxdm;
        private string _dsssdabh;
        /// <summary>
        /// All members start as null; this record holds the legal representative's name and ID
        /// number as plain strings with no validation.
        /// </summary>
        public TaxpayerRegistrationInfo() { }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// 登记注册类型代码
        /// </summary>
        public string djzclxdm
        {
            get { return _djzclxdm; }
            set { _djzclxdm = value; }
        }
        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        public string fddbrxm
        {
            get { return _fddbrxm; }
            set { _fddbrxm = value; }
        }
        /// <summary>
        /// 法定代表人身份证件类型代码
        /// </summary>
        public string fddbrsfzjlxDm
        {
            get { return _fddbrsfzjlxDm; }
            set { _fddbrsfzjlxDm = value; }
        }
        /// <summary>
        /// 法定代表人身份证件号码
        /// </summary>
        public string fddbrsfzjhm
        {
            // The ID number is not checked against its type code.
            get { return _fddbrsfzjhm; }
            set { _fddbrsfzjhm = value; }
        }
        /// <summary>
        /// 纳税人状态代码
        /// </summary>
        public string nsrztDm
        {
            get { return _nsrztDm; }
            set { _nsrztDm = value; }
        }
        /// <summary>
        /// 行业代码
        /// </summary>
        public string hyDm
        {
            get { return _hyDm; }
            set { _hyDm = value; }
        }
        /// <summary>
        /// 单位隶属关系代码
        /// </summary>
        public string dwlsgxDm
        {
            get { return _dwlsgxDm; }
            set { _dwlsgxDm = value; }
        }
        /// <summary>
        /// 登记日期
        /// </summary>
        public string djrq
        {
            // The registration date is unparsed text.
            get { return _djrq; }
            set { _djrq = value; }
        }
        /// <summary>
        /// 主管税务机关代码
        /// </summary>
        public string zgswjDm
        {
            get { return _zgswjDm; }
            set { _zgswjDm = value; }
        }
        /// <summary>
        /// 主管税务机关名称
        /// </summary>
        public string zgswjmc
        {
            get { return _zgswjmc; }
            set { _zgswjmc = value; }
        }
        /// <summary>
        /// 主管税务分局（所）代码
        /// </summary>
        public string zgswskfjDm
        {
            get { return _zgswskfjDm; }
            set { _zgswskfjDm = value; }
        }
        /// <summary>
        /// 主管税务分局（所）名称
        /// </summary>
        public string zgswskfjmc
        {
            get { return _zgswskfjmc; }
            set { _zgswskfjmc = value; }
        }
        /// <summary>
        /// 生产经营地址行政区划（市级）代码
        /// </summary>
        public string scjydzxzqhszDm
        {
            get { return _scjydzxzqhszDm; }
            set { _scjydzxzqhszDm = value; }
        }
        /// <summary>
        /// 街道乡镇代码
        /// </summary>
        public string jdxzDm
        {
            get { return _jdxzDm; }
            set { _jdxzDm = value; }
        }
        /// <summary>
        /// 税收管理员代码
        /// </summary>
        public string ssglyDm
        {
            get { return _ssglyDm; }
            set { _ssglyDm = value; }
        }
        /// <summary>
        /// 社会信用代码
        /// </summary>
        public string shxydm
        {
            // The credit code and the taxpayer ID are separate strings; this class does not check
            // that they are consistent with each other.
            get { return _shxydm; }
            set { _shxydm = value; }
        }
        /// <summary>
        /// This property and the one below have no documented meaning; they are passed through
        /// unchanged.
        /// </summary>
        public string gdslxdm { 
            get { return _gdslxdm; }
            set { _gdslxdm = value; }
        }
        public string dsssdabh
        {
            get { return _dsssdabh; }
            set { _dsssdabh = value; }
        }
    }
}
