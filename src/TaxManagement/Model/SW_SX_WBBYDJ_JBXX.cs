/*
 * Gathers one taxpayer's registration details, including an outside business place and the tax
 * offices involved, as 25 string fields behind lowercase pass-through properties. Several values
 * come in pairs of a display name and a code: sfzjlx/sfzjlx_dm, djzclx/djzclx_dm,
 * wcjydzgswj/wcjydzgswj_dm and zgsws/zgsws_dm. The class keeps no link between the two halves of a
 * pair, so whoever fills the object must set both. A new instance returns null from every
 * property.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_WBBYDJ_JBXX类
    /// </summary>

    [Serializable]
    public class SW_SX_WBBYDJ_JBXX
    {
        /// <summary>
        ///纳税人名称
        /// </summary>
        private string _nsrmc;

        /// <summary>
        ///纳税人识别号（统一社会信用代码）
        /// </summary>
        private string _nsrsbh;

        /// <summary>
        ///身份证件类型
        /// </summary>
        private string _sfzjlx;

        /// <summary>
        ///身份证件类型代码
        /// </summary>
        private string _sfzjlx_dm;

        /// <summary>
        ///身份证件号码
        /// </summary>
        private string _sfzhm;

        /// <summary>
        ///法定代表人姓名
        /// </summary>
        private string _fddbrxm;

        /// <summary>
        ///登记注册类型
        /// </summary>
        private string _djzclx;

        /// <summary>
        ///登记注册类型代码
        /// </summary>
        private string _djzclx_dm;


        /// <summary>
        /// Undocumented, this field backs xxjydz and, like the rest, keeps whatever text is
        /// assigned.
        /// </summary>
        private string _xxjydz;

        /// <summary>
        ///经营方式
        /// </summary>
        private string _jyfs;

        /// <summary>
        ///外出经营地点
        /// </summary>
        private string _wcjydz;


        /// <summary>
        ///合同总金额
        /// </summary>
        private string _htzje;

        /// <summary>
        ///税务登记地
        /// </summary>
        private string _swdjdyj;

        /// <summary>
        ///行政区划
        /// </summary>
        private string _xzqh;

        /// <summary>
        ///街道乡镇
        /// </summary>
        private string _jdxz;

        /// <summary>
        ///外出经营地主管税务局
        /// </summary>
        private string _wcjydzgswj;

        /// <summary>
        ///外出经营地主管税务局代码
        /// </summary>
        private string _wcjydzgswj_dm;

        /// <summary>
        ///主管税务所（科、分局）
        /// </summary>
        private string _zgsws;

        /// <summary>
        ///主管税务所（科、分局）代码
        /// </summary>
        private string _zgsws_dm;

        /// <summary>
        ///有效期起
        /// </summary>
        private string _yxqq;

        /// <summary>
        ///有效期止
        /// </summary>
        private string _yxqz;

        /// <summary>
        ///发证日期
        /// </summary>
        private string _qfrq;

        /// <summary>
        ///申请日期
        /// </summary>
        private string _sqrq;

        /// <summary>
        ///办税人
        /// </summary>
        private string _bsr;

        /// <summary>
        ///联系电话
        /// </summary>
        private string _lxdh;
        /// <summary>
        /// Every property here reads or writes its field directly, so assigning null, empty or
        /// untrimmed text stores it unchanged.
        /// </summary>
        public string nsrmc { get { return _nsrmc; } set { _nsrmc = value; } }
        public string nsrsbh { get { return _nsrsbh; } set { _nsrsbh = value; } }
        public string sfzjlx { get { return _sfzjlx; } set { _sfzjlx = value; } }
        /// <summary>
        /// Setting sfzjlx_dm does not change sfzjlx, and setting sfzjlx does not change sfzjlx_dm,
        /// so a code of one kind and a name of another can coexist.
        /// </summary>
        public string sfzjlx_dm { get { return _sfzjlx_dm; } set { _sfzjlx_dm = value; } }
        public string sfzhm { get { return _sfzhm; } set { _sfzhm = value; } }
        public string fddbrxm { get { return _fddbrxm; } set { _fddbrxm = value; } }
        /// <summary>
        /// djzclx_dm here and DJZCLX_DM on CX_SWDJXX differ in case, so copying between the two
        /// types needs an explicit assignment.
        /// </summary>
        public string djzclx { get { return _djzclx; } set { _djzclx = value; } }
        public string djzclx_dm { get { return _djzclx_dm; } set { _djzclx_dm = value; } }
        public string xxjydz { get { return _xxjydz; } set { _xxjydz = value; } }
        public string jyfs { get { return _jyfs; } set { _jyfs = value; } }
        public string wcjydz { get { return _wcjydz; } set { _wcjydz = value; } }
        /// <summary>
        /// htzje is text, so a value like "12000.00" keeps its format, and sums need parsing first.
        /// </summary>
        public string htzje { get { return _htzje; } set { _htzje = value; } }
        public string swdjdyj { get { return _swdjdyj; } set { _swdjdyj = value; } }
        public string xzqh { get { return _xzqh; } set { _xzqh = value; } }
        public string jdxz { get { return _jdxz; } set { _jdxz = value; } }
        public string wcjydzgswj { get { return _wcjydzgswj; } set { _wcjydzgswj = value; } }
        /// <summary>
        /// The tax office names and their _dm codes are stored separately, so a caller that changes
        /// an office should update both properties.
        /// </summary>
        public string wcjydzgswj_dm { get { return _wcjydzgswj_dm; } set { _wcjydzgswj_dm = value; } }
        public string zgsws { get { return _zgsws; } set { _zgsws = value; } }
        public string zgsws_dm { get { return _zgsws_dm; } set { _zgsws_dm = value; } }
        /// <summary>
        /// yxqq and yxqz are separate strings, and no check keeps the start on or before the end.
        /// </summary>
        public string yxqq { get { return _yxqq; } set { _yxqq = value; } }
        public string yxqz { get { return _yxqz; } set { _yxqz = value; } }
        public string qfrq { get { return _qfrq; } set { _qfrq = value; } }
        public string sqrq { get { return _sqrq; } set { _sqrq = value; } }
        /// <summary>
        /// bsr and lxdh are free text with no format rule.
        /// </summary>
        public string bsr { get { return _bsr; } set { _bsr = value; } }
        public string lxdh { get { return _lxdh; } set { _lxdh = value; } }

    }
}
