/*
 * Models one outbound business certificate record as 64 string fields, each declared directly
 * above a lowercase property that reads and writes it with no checks. Besides identifiers, the
 * business place and the tax offices, it carries several parallel groups: current and original
 * certificate numbers, business method codes and names, tax office codes and names, sign-off names
 * and dates, and three separate flow-instance ids. The class name OutboundCertificateInfo differs
 * from the file name. Nothing ties related fields together, so a caller updating one member of a
 * group must set the others itself.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// 外部经营活动备案登记实体
    /// </summary>
    [Serializable]
    public class OutboundCertificateInfo
    {
        /// <summary>
        ///外出经营登记信息UUId
        /// </summary>
        private string _wcjyzmuuid;
        /// <summary>
        /// No identifier is generated here. The same property name on SW_SX_KQYBYDJ_LWXX lets
        /// callers pair records by equal strings, and a null value on either side leaves them
        /// unmatched.
        /// </summary>
        public string wcjyzmuuid { get { return _wcjyzmuuid; } set { _wcjyzmuuid = value; } }

       

        /// <summary>
        ///登记序号
        /// </summary>
        private string _djxh;
        /// <summary>
        /// djxh is also a property of MergerArrearsInfo and SW_SX_KQYBYDJ_LWXX. The value is kept
        /// as text, so formatting differences such as leading zeros make equal numbers compare
        /// unequal as strings.
        /// </summary>
        public string djxh { get { return _djxh; } set { _djxh = value; } }

       

        /// <summary>
        ///lcslid
        /// </summary>
        private string _lcslid;
        /// <summary>
        /// lcslid, bylcslid and hxlcslid are three unrelated slots, and assigning one leaves the
        /// other two untouched.
        /// </summary>
        public string lcslid { get { return _lcslid; } set { _lcslid = value; } }

       

        /// <summary>
        ///外出经营地域行政区划
        /// </summary>
        private string _wcjydxzqhszdm;
        public string wcjydxzqhszdm { get { return _wcjydxzqhszdm; } set { _wcjydxzqhszdm = value; } }

       

        /// <summary>
        ///外出经营地
        /// </summary>
        private string _wcjyd;
        public string wcjyd { get { return _wcjyd; } set { _wcjyd = value; } }

       

        /// <summary>
        ///主管税务机关
        /// </summary>
        private string _swjgjg;
        public string swjgjg { get { return _swjgjg; } set { _swjgjg = value; } }

       

        /// <summary>
        /// _zg, _nh and _wh carry no summary. Each is an unchecked string exposed through the
        /// property of the same name.
        /// </summary>
        private string _zg;
        public string zg { get { return _zg; } set { _zg = value; } }

       

        private string _nh;
        public string nh { get { return _nh; } set { _nh = value; } }

       

        private string _wh;
        public string wh { get { return _wh; } set { _wh = value; } }

       

        private string _bylcslid;
        public string bylcslid { get { return _bylcslid; } set { _bylcslid = value; } }

       

        /// <summary>
        ///外出经营活动税收管理证明编号
        /// </summary>
        private string _wcjyhdssglzmbh;
        /// <summary>
        /// wcjyhdssglzmbh and ywcjyhdssglzmbh are separate. Storing a new number does not move the
        /// previous one into the y-prefixed field, so the caller must set both.
        /// </summary>
        public string wcjyhdssglzmbh { get { return _wcjyhdssglzmbh; } set { _wcjyhdssglzmbh = value; } }

       

        /// <summary>
        ///税务登记地
        /// </summary>
        private string _swdjd;
        public string swdjd { get { return _swdjd; } set { _swdjd = value; } }

       

        /// <summary>
        ///税务登记地税务机关意见
        /// </summary>
        private string _swdjdswjgyj;
        public string swdjdswjgyj { get { return _swdjdswjgyj; } set { _swdjdswjgyj = value; } }

       

        /// <summary>
        ///原外出经营活动税收管理证明编号
        /// </summary>
        private string _ywcjyhdssglzmbh;
        public string ywcjyhdssglzmbh { get { return _ywcjyhdssglzmbh; } set { _ywcjyhdssglzmbh = value; } }

       

        /// <summary>
        ///经营方式代码
        /// </summary>
        private string _jyfsdmjh;
        /// <summary>
        /// jyfsdmjh holds codes and jyfsdmjhmc, further down, holds their names. Neither is derived
        /// from the other.
        /// </summary>
        public string jyfsdmjh { get { return _jyfsdmjh; } set { _jyfsdmjh = value; } }

       

        /// <summary>
        ///街道乡镇代码
        /// </summary>
        private string _jdxzdm;
        public string jdxzdm { get { return _jdxzdm; } set { _jdxzdm = value; } }

       

        /// <summary>
        ///税务机关经办人姓名
        /// </summary>
        private string _swjgjbrxm;
        public string swjgjbrxm { get { return _swjgjbrxm; } set { _swjgjbrxm = value; } }

       

        /// <summary>
        ///税务机关经办人签收日期
        /// </summary>
        private string _swjgjbrqzrq;
        /// <summary>
        /// The sign-off dates are strings with no format check, so whatever format a caller chooses
        /// is stored unchanged, and later comparisons are textual unless the values are parsed.
        /// </summary>
        public string swjgjbrqzrq { get { return _swjgjbrqzrq; } set { _swjgjbrqzrq = value; } }

       

        /// <summary>
        ///税务机关负责人姓名
        /// </summary>
        private string _swjgfzrxm;
        public string swjgfzrxm { get { return _swjgfzrxm; } set { _swjgfzrxm = value; } }

       

        /// <summary>
        ///税务机关负责人签章日期
        /// </summary>
        private string _swjgfzrqzrq;
        public string swjgfzrqzrq { get { return _swjgfzrqzrq; } set { _swjgfzrqzrq = value; } }

       

        /// <summary>
        ///完税证日期
        /// </summary>
        private string _wszzrq;
        public string wszzrq { get { return _wszzrq; } set { _wszzrq = value; } }

       

        /// <summary>
        ///证明开始年月
        /// </summary>
        private string _zmyxqxq;
        /// <summary>
        /// zmyxqxq and zmyxqxz are labelled as a start and an end year-month, but both are free
        /// text, and no check keeps the start before the end.
        /// </summary>
        public string zmyxqxq { get { return _zmyxqxq; } set { _zmyxqxq = value; } }

       

        /// <summary>
        ///证明结束年月
        /// </summary>
        private string _zmyxqxz;
        public string zmyxqxz { get { return _zmyxqxz; } set { _zmyxqxz = value; } }

       

        /// <summary>
        ///外出经营合同金额
        /// </summary>
        private string _wcjyhtzje;
        /// <summary>
        /// Stored as text exactly as given, so any sum or comparison requires the caller to parse
        /// it first.
        /// </summary>
        public string wcjyhtzje { get { return _wcjyhtzje; } set { _wcjyhtzje = value; } }

       

        /// <summary>
        ///核销申请日期
        /// </summary>
        private string _hxrq;
        public string hxrq { get { return _hxrq; } set { _hxrq = value; } }

       

        /// <summary>
        /// hxlcslid is a separate string from hxrq, and recording one does not set the other.
        /// </summary>
        private string _hxlcslid;
        public string hxlcslid { get { return _hxlcslid; } set { _hxlcslid = value; } }

       

        /// <summary>
        ///变更日期
        /// </summary>
        private string _byrq;
        public string byrq { get { return _byrq; } set { _byrq = value; } }

       

        /// <summary>
        ///ywpzUuid
        /// </summary>
        private string _ywpzuuid;
        public string ywpzuuid { get { return _ywpzuuid; } set { _ywpzuuid = value; } }

       

        /// <summary>
        ///zfbz1
        /// </summary>
        private string _zfbz1;
        /// <summary>
        /// zfbz1, zfrdm and zfrq1 are independent setters with no rule linking their values.
        /// </summary>
        public string zfbz1 { get { return _zfbz1; } set { _zfbz1 = value; } }

       

        /// <summary>
        ///zfrdm
        /// </summary>
        private string _zfrdm;
        public string zfrdm { get { return _zfrdm; } set { _zfrdm = value; } }

       

        /// <summary>
        ///zfrq1
        /// </summary>
        private string _zfrq1;
        public string zfrq1 { get { return _zfrq1; } set { _zfrq1 = value; } }

       

        /// <summary>
        ///lrrdm
        /// </summary>
        private string _lrrdm;
        /// <summary>
        /// lrrdm through sjgsdq repeat the names used on SW_SX_KQYBYDJ_LWXX, so values can be
        /// copied between the two types property by property, though nothing here does so.
        /// </summary>
        public string lrrdm { get { return _lrrdm; } set { _lrrdm = value; } }

       

        /// <summary>
        ///lrrq
        /// </summary>
        private string _lrrq;
        public string lrrq { get { return _lrrq; } set { _lrrq = value; } }

       

        /// <summary>
        ///xgrdm
        /// </summary>
        private string _xgrdm;
        public string xgrdm { get { return _xgrdm; } set { _xgrdm = value; } }

       

        /// <summary>
        ///xgrq
        /// </summary>
        private string _xgrq;
        public string xgrq { get { return _xgrq; } set { _xgrq = value; } }

       

        /// <summary>
        ///sjgsdq
        /// </summary>
        private string _sjgsdq;
        public string sjgsdq { get { return _sjgsdq; } set { _sjgsdq = value; } }

       

        /// <summary>
        ///dzwgzbz
        /// </summary>
        private string _dzwgzbz;
        public string dzwgzbz { get { return _dzwgzbz; } set { _dzwgzbz = value; } }

       

        /// <summary>
        ///jydswjgdm
        /// </summary>
        private string _jydswjgdm;
        /// <summary>
        /// jydswjgdm and jydswjgmc form a code and name pair kept apart, so changing one leaves the
        /// other as it was.
        /// </summary>
        public string jydswjgdm { get { return _jydswjgdm; } set { _jydswjgdm = value; } }

       

        /// <summary>
        ///jydswjgmc
        /// </summary>
        private string _jydswjgmc;
        public string jydswjgmc { get { return _jydswjgmc; } set { _jydswjgmc = value; } }

       

        /// <summary>
        ///wcjyhdssglzmffdw
        /// </summary>
        private string _wcjyhdssglzmffdw;
        public string wcjyhdssglzmffdw { get { return _wcjyhdssglzmffdw; } set { _wcjyhdssglzmffdw = value; } }

       

        /// <summary>
        ///yxbz
        /// </summary>
        private string _yxbz;
        /// <summary>
        /// yxbz keeps whatever text is assigned, and no set of allowed values is enforced.
        /// </summary>
        public string yxbz { get { return _yxbz; } set { _yxbz = value; } }

       

        /// <summary>
        ///jyfsdmjhmc
        /// </summary>
        private string _jyfsdmjhmc;
        public string jyfsdmjhmc { get { return _jyfsdmjhmc; } set { _jyfsdmjhmc = value; } }

       

        /// <summary>
        ///sqr
        /// </summary>
        private string _sqr;
        public string sqr { get { return _sqr; } set { _sqr = value; } }

       

        /// <summary>
        /// _wszzgzdm and _sfyjbybz have no summary. Each stores the assigned text unchanged, null
        /// included.
        /// </summary>
        private string _wszzgzdm;
        public string wszzgzdm { get { return _wszzgzdm; } set { _wszzgzdm = value; } }

       

        private string _sfyjbybz;
        public string sfyjbybz { get { return _sfyjbybz; } set { _sfyjbybz = value; } }

       

        /// <summary>
        ///税务机关名称
        /// </summary>
        private string _swjgmc;
        /// <summary>
        /// swjgmc sits apart from swjgjg and from the dszgswj pair, and the class does not derive
        /// any of them from the others.
        /// </summary>
        public string swjgmc { get { return _swjgmc; } set { _swjgmc = value; } }

       

        /// <summary>
        ///lxr
        /// </summary>
        private string _lxr;
        public string lxr { get { return _lxr; } set { _lxr = value; } }

       

        /// <summary>
        ///lxdh
        /// </summary>
        private string _lxdh;
        /// <summary>
        /// lxdh, swjglxdh and ls_lxdh are three independent strings, so filling one does not fill
        /// the others.
        /// </summary>
        public string lxdh { get { return _lxdh; } set { _lxdh = value; } }

        /// <summary>
        ///外出经营行业代码
        /// </summary>
        private string _wcjyzhydm;

        public string wcjyzhydm { get { return _wcjyzhydm; } set { _wcjyzhydm = value; } }


        /// <summary>
        ///主管税务机关联系电话
        /// </summary>
        private string _swjglxdh;

        public string swjglxdh { get { return _swjglxdh; } set { _swjglxdh = value; } }


        /// <summary>
        /// htdfnsrsbh
        /// </summary>
        private string _htdfnsrsbh;

        /// <summary>
        /// htdfnsrsbh, htdfnsrdjxh and htdfnsrmc are set one by one, with no check of consistency
        /// between them.
        /// </summary>
        public string htdfnsrsbh { get { return _htdfnsrsbh; } set { _htdfnsrsbh = value; } }


        /// <summary>
        /// htdfnsrdjxh
        /// </summary>
        private string _htdfnsrdjxh;

        public string htdfnsrdjxh { get { return _htdfnsrdjxh; } set { _htdfnsrdjxh = value; } }


        /// <summary>
        /// htdfnsrmc
        /// </summary>
        private string _htdfnsrmc;

        public string htdfnsrmc { get { return _htdfnsrmc; } set { _htdfnsrmc = value; } }


        /// <summary>
        /// dszgswj
        /// </summary>
        private string _dszgswj;

        /// <summary>
        /// dszgswj and dszgsws each have a _dm twin. Setting the name never sets the code, so both
        /// must be assigned.
        /// </summary>
        public string dszgswj { get { return _dszgswj; } set { _dszgswj = value; } }


        /// <summary>
        /// dszgswj_dm
        /// </summary>
        private string _dszgswj_dm;

        public string dszgswj_dm { get { return _dszgswj_dm; } set { _dszgswj_dm = value; } }


        /// <summary>
        /// dszgsws
        /// </summary>
        private string _dszgsws;

        public string dszgsws { get { return _dszgsws; } set { _dszgsws = value; } }


        /// <summary>
        /// dszgsws_dm
        /// </summary>
        private string _dszgsws_dm;

        public string dszgsws_dm { get { return _dszgsws_dm; } set { _dszgsws_dm = value; } }


        /// <summary>
        /// wcjydswjg
        /// </summary>
        private string _wcjydswjg;

        public string wcjydswjg { get { return _wcjydswjg; } set { _wcjydswjg = value; } }


        /// <summary>
        /// bsrxm
        /// </summary>
        private string _bsrxm;

        /// <summary>
        /// bsrxm shares its name with a property on GeneralTaxpayerRegistration, but the two
        /// objects hold separate values.
        /// </summary>
        public string bsrxm { get { return _bsrxm; } set { _bsrxm = value; } }


        /// <summary>
        /// ls_lxdh
        /// </summary>
        private string _ls_lxdh;

        public string ls_lxdh { get { return _ls_lxdh; } set { _ls_lxdh = value; } }


        /// <summary>
        /// sqrq
        /// </summary>
        private string _sqrq;

        /// <summary>
        /// sqrq shares its name with properties on SW_SX_WBBYDJ_JBXX and
        /// GeneralTaxpayerRegistration, and values carry over only if a caller copies them.
        /// </summary>
        public string sqrq { get { return _sqrq; } set { _sqrq = value; } }


        /// <summary>
        /// wcjydswjgyj
        /// </summary>
        private string _wcjydswjgyj;

        public string wcjydswjgyj { get { return _wcjydswjgyj; } set { _wcjydswjgyj = value; } }


        /// <summary>
        /// lsgx
        /// </summary>
        private string _lsgx;

        public string lsgx { get { return _lsgx; } set { _lsgx = value; } }


        /// <summary>
        /// lsgx_dm
        /// </summary>
        private string _lsgx_dm;

        /// <summary>
        /// lsgx and lsgx_dm are a name and a code kept separately, like the other _dm pairs in this
        /// class.
        /// </summary>
        public string lsgx_dm { get { return _lsgx_dm; } set { _lsgx_dm = value; } }

    }


}
