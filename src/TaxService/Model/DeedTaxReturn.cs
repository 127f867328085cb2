/*
 * Carries one filled-in return as a flat serializable object of type TS_QS_21901001, whose name
 * differs from both the file and its summary. Each member is a private field behind a pass-through
 * property: setters store the value unchanged and getters return it, with no validation,
 * conversion or cross-field logic. Text fields start as null and decimal fields start at zero, and
 * dates and codes are kept as strings exactly as supplied. Any computed figure, such as jzse or
 * ynse, has to be worked out by the caller before it is set, since nothing here derives one value
 * from another.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary> 
    /// 实体类DeedTaxReturn 。(属性说明自动提取数据库字段的描述信息) 
    /// </summary> 
    [Serializable]
    public class TS_QS_21901001
    {
        /// <summary>
        /// The empty public parameterless constructor lets serializers and object initialisers
        /// create an instance, and every field then holds its declared default.
        /// </summary>
        public TS_QS_21901001()
        { }

        #region Model

        /// <summary>
        /// Property names mix lower case (bxh, lc, nsrsbh) and upper case (BDH, GLBM, NSRMC), so
        /// anything that binds keys to these properties by name has to match this exact spelling.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// BDH is an int, so it cannot hold an empty value or leading zeros, and an instance that
        /// was never set reports 0.
        /// </summary>
        private int _bdh;
        private string _glbm;
        /// <summary>
        /// nsrsbh and the other identifiers are strings, which keeps leading zeros and letters
        /// intact; nothing checks their length or format.
        /// </summary>
        private string _nsrsbh;
        private string _nsrmc;
        private string _xmdm;
        private string _xmmc;
        /// <summary>
        /// sqq, sqz, tbrq, htqdrq and SLRQ are date-like values kept as text, so no parsing happens
        /// here and any ordering check, such as sqq not falling after sqz, has to be done by the
        /// caller after parsing.
        /// </summary>
        private string _sqq;
        private string _sqz;
        private string _tbrq;
        /// <summary>
        /// The csf_ and zrf_ blocks are independent sets of fields and are not symmetric: only the
        /// zrf_ side has an identifier (zrf_sbh), and only the csf_ side has a contact person
        /// (csf_lxr).
        /// </summary>
        private string _csf_mc;
        private string _csf_nsrlb;
        private string _csf_zclx;
        private string _csf_hy;
        private string _csf_sfzjlx;
        private string _csf_sfzjmc;
        private string _csf_sfzjhm;
        private string _csf_lxr;
        private string _csf_lxfs;
        private string _zrf_mc;
        private string _zrf_nsrlb;
        private string _zrf_sbh;
        private string _zrf_zclx;
        private string _zrf_hy;
        private string _zrf_sfzjlx;
        private string _zrf_sfzjmc;
        private string _zrf_sfzjhm;
        private string _zrf_lxfs;
        private string _htqdrq;
        private string _fwdz;
        private string _qszydx;
        private string _qszyfs;
        private string _yt;
        /// <summary>
        /// wyzf is a string, unlike the amount fields below, so it takes part in no decimal
        /// arithmetic and may hold any text.
        /// </summary>
        private string _wyzf;
        /// <summary>
        /// The decimal fields are non-nullable and explicitly start at 0, which matches the
        /// language default; zero therefore stands both for a value that was never supplied and for
        /// a real zero amount.
        /// </summary>
        private decimal _qszymj = 0;
        private decimal _cjjg = 0;
        private decimal _cjdj = 0;
        private decimal _pgjg = 0;
        /// <summary>
        /// jsjg is not derived from cjjg, cjdj, qszymj or pgjg here; for example, setting qszymj to
        /// 100 and cjdj to 5000 leaves both cjjg and jsjg at 0 until they are assigned.
        /// </summary>
        private decimal _jsjg = 0;
        private decimal _sl = 0;
        /// <summary>
        /// jzse is never computed from jsjg and sl either: with jsjg 300000 and sl 0.03, the object
        /// still reports jzse 0 unless the caller stores 9000 itself.
        /// </summary>
        private decimal _jzse = 0;
        private string _jmxzdm;
        /// <summary>
        /// jmse and ynse are stored independently of jzse; no member subtracts them or checks that
        /// they stay within it.
        /// </summary>
        private decimal _jmse = 0;
        private decimal _ynse = 0;
        private string _dlr;
        private string _dlrsfzh;
        private string _slr;
        private string _slrq;
        private string _sljg;
        /// <summary>
        /// 补录号
        /// </summary>
        public int bxh
        {
            // Setters assign without checks, so negative numbers, nulls and empty strings are all
            // kept as given.
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 流程
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 保单号
        /// </summary>
        public int BDH
        {
            set { _bdh = value; }
            get { return _bdh; }
        }
        /// <summary>
        /// 管理部门
        /// </summary>
        public string GLBM
        {
            set { _glbm = value; }
            get { return _glbm; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            // nsrsbh here and zrf_sbh further down are separate fields, and setting one never
            // fills the other.
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        /// <summary>
        /// 产权证编号
        /// </summary>
        public string XMDM
        {
            set { _xmdm = value; }
            get { return _xmdm; }
        }
        /// <summary>
        /// 产权证书名称
        /// </summary>
        public string XMMC
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string sqq
        {
            set { _sqq = value; }
            get { return _sqq; }
        }
        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string sqz
        {
            set { _sqz = value; }
            get { return _sqz; }
        }
        /// <summary>
        /// 填表日期
        /// </summary>
        public string tbrq
        {
            set { _tbrq = value; }
            get { return _tbrq; }
        }
        /// <summary>
        /// 出售方名称
        /// </summary>
        public string csf_mc
        {
            set { _csf_mc = value; }
            get { return _csf_mc; }
        }
        /// <summary>
        /// 出售方纳税人类别
        /// </summary>
        public string csf_nsrlb
        {
            set { _csf_nsrlb = value; }
            get { return _csf_nsrlb; }
        }
        /// <summary>
        /// 出售方登记注册类型
        /// </summary>
        public string csf_zclx
        {
            set { _csf_zclx = value; }
            get { return _csf_zclx; }
        }
        /// <summary>
        /// 出售方行业
        /// </summary>
        public string csf_hy
        {
            set { _csf_hy = value; }
            get { return _csf_hy; }
        }
        /// <summary>
        /// 出售方身份证件类型
        /// </summary>
        public string csf_sfzjlx
        {
            set { _csf_sfzjlx = value; }
            get { return _csf_sfzjlx; }
        }
        /// <summary>
        /// 出售方身份证件名称
        /// </summary>
        public string csf_sfzjmc
        {
            set { _csf_sfzjmc = value; }
            get { return _csf_sfzjmc; }
        }
        /// <summary>
        /// 出售方身份证件号码
        /// </summary>
        public string csf_sfzjhm
        {
            set { _csf_sfzjhm = value; }
            get { return _csf_sfzjhm; }
        }
        /// <summary>
        /// 出售方联系人
        /// </summary>
        public string csf_lxr
        {
            set { _csf_lxr = value; }
            get { return _csf_lxr; }
        }
        /// <summary>
        /// 出售方联系方式
        /// </summary>
        public string csf_lxfs
        {
            set { _csf_lxfs = value; }
            get { return _csf_lxfs; }
        }
        /// <summary>
        /// 受让方名称
        /// </summary>
        public string zrf_mc
        {
            set { _zrf_mc = value; }
            get { return _zrf_mc; }
        }
        /// <summary>
        /// 受让方纳税人类别
        /// </summary>
        public string zrf_nsrlb
        {
            set { _zrf_nsrlb = value; }
            get { return _zrf_nsrlb; }
        }
        /// <summary>
        /// 受让方识别号
        /// </summary>
        public string zrf_sbh
        {
            set { _zrf_sbh = value; }
            get { return _zrf_sbh; }
        }
        /// <summary>
        /// 受让方登记注册类型
        /// </summary>
        public string zrf_zclx
        {
            set { _zrf_zclx = value; }
            get { return _zrf_zclx; }
        }
        /// <summary>
        /// 受让方行业
        /// </summary>
        public string zrf_hy
        {
            set { _zrf_hy = value; }
            get { return _zrf_hy; }
        }
        /// <summary>
        /// 受让方身份证件类型
        /// </summary>
        public string zrf_sfzjlx
        {
            set { _zrf_sfzjlx = value; }
            get { return _zrf_sfzjlx; }
        }
        /// <summary>
        /// 受让方身份证件名称
        /// </summary>
        public string zrf_sfzjmc
        {
            set { _zrf_sfzjmc = value; }
            get { return _zrf_sfzjmc; }
        }
        /// <summary>
        /// 受让方身份证件号码
        /// </summary>
        public string zrf_sfzjhm
        {
            set { _zrf_sfzjhm = value; }
            get { return _zrf_sfzjhm; }
        }
        /// <summary>
        /// 受让方联系方式
        /// </summary>
        public string zrf_lxfs
        {
            set { _zrf_lxfs = value; }
            get { return _zrf_lxfs; }
        }
        /// <summary>
        /// 合同签订日期
        /// </summary>
        public string htqdrq
        {
            set { _htqdrq = value; }
            get { return _htqdrq; }
        }
        /// <summary>
        /// 房屋坐落地
        /// </summary>
        public string fwdz
        {
            set { _fwdz = value; }
            get { return _fwdz; }
        }
        /// <summary>
        /// 权属转移对象
        /// </summary>
        public string qszydx
        {
            set { _qszydx = value; }
            get { return _qszydx; }
        }
        /// <summary>
        /// 权属转移方式
        /// </summary>
        public string qszyfs
        {
            set { _qszyfs = value; }
            get { return _qszyfs; }
        }
        /// <summary>
        /// 用途
        /// </summary>
        public string yt
        {
            set { _yt = value; }
            get { return _yt; }
        }
        /// <summary>
        /// 物业总费
        /// </summary>
        public string wyzf
        {
            set { _wyzf = value; }
            get { return _wyzf; }
        }
        /// <summary>
        /// 权属转移面积
        /// </summary>
        public decimal qszymj
        {
            // Any area is stored, including zero or a negative value; a caller that derives cjdj
            // by dividing cjjg by qszymj has to handle qszymj being 0 itself.
            set { _qszymj = value; }
            get { return _qszymj; }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        public decimal cjjg
        {
            set { _cjjg = value; }
            get { return _cjjg; }
        }
        /// <summary>
        /// 成交单价
        /// </summary>
        public decimal cjdj
        {
            set { _cjdj = value; }
            get { return _cjdj; }
        }
        /// <summary>
        /// 评估价格
        /// </summary>
        public decimal pgjg
        {
            set { _pgjg = value; }
            get { return _pgjg; }
        }
        /// <summary>
        /// 计算价格
        /// </summary>
        public decimal jsjg
        {
            set { _jsjg = value; }
            get { return _jsjg; }
        }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal sl
        {
            // sl is stored as given, so whether the same rate is held as 0.03 or as 3 is a
            // convention among the callers and is not enforced here.
            set { _sl = value; }
            get { return _sl; }
        }
        /// <summary>
        /// 计征税额
        /// </summary>
        public decimal jzse
        {
            set { _jzse = value; }
            get { return _jzse; }
        }
        /// <summary>
        /// 减免性质代码
        /// </summary>
        public string jmxzdm
        {
            // jmxzdm is a code kept as text, and a null code can sit alongside a non-zero jmse
            // because nothing links the two.
            set { _jmxzdm = value; }
            get { return _jmxzdm; }
        }
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal jmse
        {
            set { _jmse = value; }
            get { return _jmse; }
        }
        /// <summary>
        /// 已纳税额
        /// </summary>
        public decimal ynse
        {
            set { _ynse = value; }
            get { return _ynse; }
        }

        /// <summary>
        /// 代理人
        /// </summary>
        public string DLR
        {
            // DLR, DLRSFZH, SLR and SLJG are plain text with no link to each other, so an agent ID
            // number can be set without an agent name.
            set { _dlr = value; }
            get { return _dlr; }
        }
        /// <summary>
        /// 代理人身份证号
        /// </summary>
        public string DLRSFZH
        {
            set { _dlrsfzh = value; }
            get { return _dlrsfzh; }
        }
        /// <summary>
        /// 受理人
        /// </summary>
        public string SLR
        {
            set { _slr = value; }
            get { return _slr; }
        }
        /// <summary>
        /// 受理日期
        /// </summary>
        public string SLRQ
        {
            set { _slrq = value; }
            get { return _slrq; }
        }
        /// <summary>
        /// 受理单位代码编码
        /// </summary>
        public string SLJG
        {
            set { _sljg = value; }
            get { return _sljg; }
        }
        #endregion Model
    }
}
