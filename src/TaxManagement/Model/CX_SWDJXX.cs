/*
 * Holds one taxpayer registration record as a flat set of string values. Each private field is
 * read and written only through the uppercase property of the same name, with no validation,
 * conversion or defaulting, so a new instance returns null from every property until it is
 * assigned. Codes, flags, names and dates are all text here, so parsing and any code-to-name
 * lookup fall to whoever fills or reads the object. Because the class is marked Serializable,
 * runtime serialization captures the private fields by name, so renaming a field changes the
 * serialized shape.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// CX_SWDJXX类
    /// </summary>

    [Serializable]
    public class CX_SWDJXX
    {
        /// <summary>
        ///序号
        /// </summary>
        private string _xh;

        /// <summary>
        ///纳税人名称
        /// </summary>
        private string _nsrmc;

        /// <summary>
        ///法定代表人姓名
        /// </summary>
        private string _fddbrxm;

        /// <summary>
        ///财务负责人姓名
        /// </summary>
        private string _cwfzrxm;

        /// <summary>
        ///法定代表人证件类别
        /// </summary>
        private string _fddbrsfzjlx_dm;

        /// <summary>
        ///法定代表人证件号码
        /// </summary>
        private string _fddbrsfzjhm;

        /// <summary>
        ///生产经营地址
        /// </summary>
        private string _scjydz;

        /// <summary>
        ///注册地址
        /// </summary>
        private string _zcdz;

        /// <summary>
        ///电话号码
        /// </summary>
        private string _dhhm;

        /// <summary>
        ///行业
        /// </summary>
        private string _hy;

        /// <summary>
        ///登记注册类型代码
        /// </summary>
        private string _djzclx_dm;

        /// <summary>
        /// Declared without a summary. Like the fields around it, it is plain text exposed through
        /// SWHZDJRQ, and nothing in the class constrains its format.
        /// </summary>
        private string _swhzdjrq;

        private string _qykjzd;

        /// <summary>
        ///税务登记表类型
        /// </summary>
        private string _swdjblx;

        /// <summary>
        ///纳税人状态
        /// </summary>
        private string _nsrzt_dm;

        /// <summary>
        ///纳税人信用等级
        /// </summary>
        private string _nsrxydjmc;


        /// <summary>
        ///企业规模
        /// </summary>
        private string _qygm;

        /// <summary>
        /// No summary is given for this field. It is exposed as ZJGBS and, like every other field,
        /// accepts any string, including null or empty.
        /// </summary>
        private string _zjgbs;

        /// <summary>
        ///管理税务机关
        /// </summary>
        private string _swjg;

        /// <summary>
        /// The two undocumented fields below back SFXGM and SFSDH. Their values are stored exactly
        /// as assigned, so callers decide what text they carry.
        /// </summary>
        private string _sfxgm;

        private string _sfsdh;

        /// <summary>
        ///是否一般纳税人
        /// </summary>
        private string _sfybnsr;
        /// <summary>
        /// Each property below passes straight through to its field. Setting XH to "001" stores
        /// "001" unchanged, and no property trims, parses or rejects input.
        /// </summary>
        public string XH { get { return _xh; } set { _xh = value; } }
        public string NSRMC { get { return _nsrmc; } set { _nsrmc = value; } }
        public string FDDBRXM { get { return _fddbrxm; } set { _fddbrxm = value; } }
        public string CWFZRXM { get { return _cwfzrxm; } set { _cwfzrxm = value; } }
        /// <summary>
        /// The _DM properties hold codes rather than display text. The class keeps no lookup, so a
        /// code and any matching name kept elsewhere are not kept in step.
        /// </summary>
        public string FDDBRSFZJLX_DM { get { return _fddbrsfzjlx_dm; } set { _fddbrsfzjlx_dm = value; } }
        public string FDDBRSFZJHM { get { return _fddbrsfzjhm; } set { _fddbrsfzjhm = value; } }
        public string SCJYDZ { get { return _scjydz; } set { _scjydz = value; } }
        public string ZCDZ { get { return _zcdz; } set { _zcdz = value; } }
        public string DHHM { get { return _dhhm; } set { _dhhm = value; } }
        public string HY { get { return _hy; } set { _hy = value; } }
        public string DJZCLX_DM { get { return _djzclx_dm; } set { _djzclx_dm = value; } }
        public string SWHZDJRQ { get { return _swhzdjrq; } set { _swhzdjrq = value; } }
        public string QYKJZD { get { return _qykjzd; } set { _qykjzd = value; } }
        public string SWDJBLX { get { return _swdjblx; } set { _swdjblx = value; } }
        public string NSRZT_DM { get { return _nsrzt_dm; } set { _nsrzt_dm = value; } }
        public string NSRXYDJMC { get { return _nsrxydjmc; } set { _nsrxydjmc = value; } }
        public string QYGM { get { return _qygm; } set { _qygm = value; } }
        public string ZJGBS { get { return _zjgbs; } set { _zjgbs = value; } }
        public string SWJG { get { return _swjg; } set { _swjg = value; } }
        public string SFXGM { get { return _sfxgm; } set { _sfxgm = value; } }
        public string SFSDH { get { return _sfsdh; } set { _sfsdh = value; } }
        public string SFYBNSR { get { return _sfybnsr; } set { _sfybnsr = value; } }
    }
}
