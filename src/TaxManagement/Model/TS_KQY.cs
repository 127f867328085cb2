/*
 * Carries the fields of one report as strings behind pass-through properties, with no parsing or
 * checks. Many values come as a text and code pair, such as jyfs_name with jyfs_dm, djzclx with
 * djzclx_dm, zjlx with zjlx_dm, hy with hy_dm, xzqh with xzqh_dm and jdxz with jdxz_dm. Each half
 * is a separate field, so keeping a pair in step is left to the caller.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    ///<summary>
    /// 外出经营户_跨区域企业“落实跨区域涉税事项报告书”
    ///</summary>
    [Serializable]
    public class TS_KQY
    {
        /// <summary>
        /// Assigns nothing, so each property reads null until set.
        /// </summary>
        public TS_KQY()
        {
        }

        #region Private string Members
        
        /// <summary>
        /// Backing fields, one per property, read and written only through the matching accessor.
        /// </summary>
        private string _nsrmc;
        private string _nsrsbh;
        private string _wcjydz;
        private string _jyfs_dm;
        private string _jyfs_name;
        private string _djzclx;
        private string _djzclx_dm;
        private string _htje;
        private string _sqr;
        private string _sqrq;
        private string _fr;
        private string _zjlx;
        private string _zjlx_dm;
        private string _zjhm;
        private string _lxr;
        private string _lxdh;
        private string _lxdh_sj;
        private string _hy;
        private string _hy_dm;
        private string _xzqh;
        private string _xzqh_dm;
        private string _jdxz;
        private string _jdxz_dm;
        private string _htfqymc;
        private string _htfnsrsbh;
        private string _kqysssxbh;
        private string _jbr;
        private string _jbr_sj;
        private string _jbr_zj;
        private string _qysds;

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
        /// 外出经营地址
        /// </summary>
        public string wcjydz
        {
            get { return _wcjydz; }
            set { _wcjydz = value; }
        }
        /// <summary>
        /// 交易方式代码
        /// </summary>
        public string jyfs_dm
        {
            // Independent of jyfs_name; assigning a code does not look up or change the name, and
            // the reverse holds too.
            get { return _jyfs_dm; }
            set { _jyfs_dm = value; }
        }
        /// <summary>
        /// 交易方式名称
        /// </summary>
        public string jyfs_name
        {
            get { return _jyfs_name; }
            set { _jyfs_name = value; }
        }
        /// <summary>
        /// 登记注册类型
        /// </summary>
        public string djzclx
        {
            // Paired with djzclx_dm only by convention; the class stores both as given.
            get { return _djzclx; }
            set { _djzclx = value; }
        }
        /// <summary>
        /// 登记注册类型代码
        /// </summary>
        public string djzclx_dm
        {
            get { return _djzclx_dm; }
            set { _djzclx_dm = value; }
        }
        /// <summary>
        /// 合同金额
        /// </summary>
        public string htje
        {
            // An amount held as text, so no numeric format, precision or sign is enforced; any sum
            // or comparison needs parsing, which fails on empty or non-numeric input.
            get { return _htje; }
            set { _htje = value; }
        }
        /// <summary>
        /// 申请人
        /// </summary>
        public string sqr
        {
            get { return _sqr; }
            set { _sqr = value; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        public string sqrq
        {
            // A date as a string with no required format; it is never parsed here.
            get { return _sqrq; }
            set { _sqrq = value; }
        }
        /// <summary>
        /// 法人
        /// </summary>
        public string fr
        {
            get { return _fr; }
            set { _fr = value; }
        }
        /// <summary>
        /// 证件种类
        /// </summary>
        public string zjlx
        {
            get { return _zjlx; }
            set { _zjlx = value; }
        }
        /// <summary>
        /// 证件种类代码
        /// </summary>
        public string zjlx_dm
        {
            // The code and zjlx are separate fields, and zjhm is not checked against either.
            get { return _zjlx_dm; }
            set { _zjlx_dm = value; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string zjhm
        {
            get { return _zjhm; }
            set { _zjhm = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string lxr
        {
            get { return _lxr; }
            set { _lxr = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        /// <summary>
        /// 联系人手机号
        /// </summary>
        public string lxdh_sj
        {
            // A separate field from lxdh; one can be filled while the other stays null.
            get { return _lxdh_sj; }
            set { _lxdh_sj = value; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string hy
        {
            get { return _hy; }
            set { _hy = value; }
        }
        /// <summary>
        /// 行业代码
        /// </summary>
        public string hy_dm
        {
            // hy and hy_dm are independent strings with no lookup between them.
            get { return _hy_dm; }
            set { _hy_dm = value; }
        }
        /// <summary>
        /// 行政区划
        /// </summary>
        public string xzqh
        {
            get { return _xzqh; }
            set { _xzqh = value; }
        }
        /// <summary>
        /// 行政区划代码
        /// </summary>
        public string xzqh_dm
        {
            // Setting xzqh_dm does not update xzqh.
            get { return _xzqh_dm; }
            set { _xzqh_dm = value; }
        }
        /// <summary>
        /// 经济性质
        /// </summary>
        public string jdxz
        {
            get { return _jdxz; }
            set { _jdxz = value; }
        }
        /// <summary>
        /// 经济性质代码
        /// </summary>
        public string jdxz_dm
        {
            // jdxz and jdxz_dm are set separately; nothing keeps them consistent.
            get { return _jdxz_dm; }
            set { _jdxz_dm = value; }
        }
        /// <summary>
        /// 合同方企业名
        /// </summary>
        public string htfqymc
        {
            get { return _htfqymc; }
            set { _htfqymc = value; }
        }
        /// <summary>
        /// 合同方纳税人识别号
        /// </summary>
        public string htfnsrsbh
        {
            // Stored apart from htfqymc and not checked against it.
            get { return _htfnsrsbh; }
            set { _htfnsrsbh = value; }
        }
        /// <summary>
        /// 跨区域涉税事项报告书编号
        /// </summary>
        public string kqysssxbh
        {
            // Held as free text; no format or uniqueness is enforced by this class.
            get { return _kqysssxbh; }
            set { _kqysssxbh = value; }
        }

        /// <summary>
        /// 经办人
        /// </summary>
        public string jbr
        {
            get { return _jbr; }
            set { _jbr = value; }
        }

        /// <summary>
        /// 经办人手机号
        /// </summary>
        public string jbr_sj
        {
            // Kept apart from lxdh_sj; the two numbers are not compared or copied.
            get { return _jbr_sj; }
            set { _jbr_sj = value; }
        }

        /// <summary>
        /// 经办人证件
        /// </summary>
        public string jbr_zj
        {
            get { return _jbr_zj; }
            set { _jbr_zj = value; }
        }
        /// <summary>
        /// 企业所得税
        /// </summary>
        public string qysds
        {
            // Plain text, whatever is assigned; no numeric or flag values are required.
            get { return _qysds; }
            set { _qysds = value; }
        }
        #endregion
    }
}
