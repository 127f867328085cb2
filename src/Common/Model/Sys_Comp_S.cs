/*
 * Holds one taxpayer profile as a flat, serializable set of values: identity, tax-office codes,
 * filing-mode settings, attachment-table codes and annual-report figures. Each value lives in a
 * private field and is exposed by a public property whose getter and setter read and write only
 * that field. No property depends on another, so the order of assignment does not matter. The only
 * behaviour beyond storage is ToString, which yields the identification number. Defaults vary:
 * most ints start at 0, several start at 1 or 20, a few strings start with a fixed code, and the
 * other strings and nullable values start null.
 */
using System;

namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// 纳税主体信息模型
    /// </summary>
    [Serializable]
    public class Sys_Comp_S
    {
        #region 纳税主体基本信息
        /// <summary>
        /// The class is marked [Serializable], so the runtime's binary serializer stores private
        /// field names. Renaming, removing or retyping any field here stops previously serialized
        /// profiles from loading.
        /// </summary>
        private string _nsrsbh;
        /// <summary>
        /// The remaining identity fields have no initializer. The strings start null and _nsrlb, an
        /// int, starts at 0, so NSRLB reads 0 until a value is assigned. Nothing in this class
        /// checks that a value lies in any range.
        /// </summary>
        private string _nsrmc;
        private int _nsrlb;
        private string _nsrswjg;
        private string _zgswjg;
        private string _zgswry_dm;
        #endregion

        #region 征管栏
        /// <summary>
        /// The 征管栏 ints start at 0. Their setters accept any int, so a value such as 2 or -1 is
        /// stored as given. Any meaning beyond the number itself is decided by the code that reads
        /// them.
        /// </summary>
        private int _zz_ybywfw = 0;
        private int _zz_sfcpyqy = 0;
        private int _zz_qxsqld = 0;
        /// <summary>
        /// The literal 0.00M carries a scale of two. ZZ_YZLBL.ToString() therefore gives "0.00" on
        /// a new instance, not "0". Assigning a plain 0 would change that text.
        /// </summary>
        private decimal _zz_yzlbl = 0.00M;
        #endregion

        #region 销售栏
        /// <summary>
        /// XF_LB is a separate field from XF_YLLX and XF_SFPTJSCQY in 销售栏2. Setting one leaves the
        /// others unchanged.
        /// </summary>
        private int _xf_lb = 0;
        #endregion

        #region 财务栏
        /// <summary>
        /// On a new profile the 财务栏 group reads 0, 1, 0 across CW_LB, CW_YJNBZ and CW_SB_FS,
        /// because only the middle field has a non-zero initializer.
        /// </summary>
        private int _cw_lb = 0;
        /// <summary>
        /// This field starts at 1, while most other flags in this class start at 0. Code that
        /// treats 0 as "not set" will read this one as set on every new instance.
        /// </summary>
        private int _cw_yjnbz = 1;
        private int _cw_sb_fs = 0;
        #endregion

        #region 所得税栏(企业所得税)
        /// <summary>
        /// SFXFS and SFSDS start at 0, while the prepayment and annual fields that follow start at
        /// 1 or "A". A new profile therefore carries non-zero 所得税 settings even while SFSDS is 0.
        /// </summary>
        private int _sfxfs = 0;
        private int _sfsds = 0;

        /// <summary>
        /// QYSDSYJLB and QYSDSNLB are strings that default to "A", not null. Code that tests for
        /// null to detect a missing value never sees it on these two fields.
        /// </summary>
        private string _qysdsyjlb = "A";
        /// <summary>
        /// With the defaults around it, a new instance reads QYSDSYJLB "A", QYSDSYJBZ 1,
        /// QYSDSYJ_A_YJFS 1 and QYSDSYJ_B_YJFS 1 before anything is loaded.
        /// </summary>
        private int _qysdsyjbz = 1;
        /// <summary>
        /// Every field from here to _qysdsn_b_yjfs defaults to 1, not 0. A freshly created profile
        /// already carries these values before any data is loaded.
        /// </summary>
        private int _qysdsyj_a_yjfs = 1;
        private int _qysdsyj_b_yjfs = 1;

        private string _qysdsnlb = "A";
        private int _qysdsn_a_kjlx = 1;
        private int _qysdsn_b_yjfs = 1;
        /// <summary>
        /// This is a decimal with default 0 and no nullable form. A rate of zero and a rate never
        /// entered cannot be told apart.
        /// </summary>
        private decimal _qysds_b_sl = 0; //核定征收申报税率

        /// <summary>
        /// The four fields from SFFJMSDS to SD_SFFSDKDJYW start at 0 and are independent of the
        /// 1-valued fields above. No setter in this class updates a second field.
        /// </summary>
        private int _sffjmsds = 0;
        private int _sd_sffzjg = 0;
        private int _sd_sffgbfx = 0;
        private int _sd_sffsdkdjyw = 0;
        #endregion

        #region 附送卡所得税栏位
        /// <summary>
        /// This flag starts at 1, while its neighbour _sffdq_bz starts at 0.
        /// </summary>
        private int _fwsk_bz = 1;
        private int _sffdq_bz = 0;
        #endregion

        #region 基本信息
        /// <summary>
        /// FDQQ and FDQZ are nullable and default to null. Code that reads them has to handle
        /// HasValue == false, for example before comparing the two dates.
        /// </summary>
        private DateTime? _fdqq;
        private DateTime? _fdqz;
        /// <summary>
        /// The strings from FRXM to PB_ZJSBBZ start null. A caller that concatenates or trims them,
        /// for example when building an address line from ZCDZ and YB, has to handle null first.
        /// </summary>
        private string _frxm;
        private string _zcdz; //注册地址/住所
        private string _yydz; //经营地址
        private string _ssyh;
        private string _khyh;
        private string _khzh;
        private string _yb;
        private string _pb_zjsbbz;
        #endregion

        #region 行业代码
        /// <summary>
        /// HYDM and HYDMMX are stored separately. Setting HYDM neither clears nor checks HYDMMX, so
        /// the two can disagree after a partial update.
        /// </summary>
        private string _hydm;
        private string _hydmmx;
        #endregion

        /// <summary>
        /// _djlx is declared outside any region here, but its property DJLX appears in the 所得税栏
        /// region below. Both names refer to this one field.
        /// </summary>
        private string _djlx;

        /// <summary>
        /// _dhhm is exposed by DHHM, which sits in the 个人所得税栏位 region of the properties. Like the
        /// other plain strings it starts null.
        /// </summary>
        private string _dhhm;
        #region 外部接口栏位
        /// <summary>
        /// JKBZ and XY each start at 0 and each form a one-field region. Nothing ties them to the
        /// other flags.
        /// </summary>
        private int _jkbz = 0;
        #endregion

        #region 客户信任栏位
        private int _xy = 0;
        #endregion



        #region 销售栏2
        private int _xf_yllx = 0;
        private int _xf_sfptjscqy = 0;
        #endregion

        #region 其它栏位
        /// <summary>
        /// The ints in 其它栏位 start at 0. YHZCLX is a string that starts at "0", not null, so a new
        /// profile passes a text comparison with "0" and a null check on it is false.
        /// </summary>
        private int _sfhlwnsr = 0;

        private int _pb_qxbd = 0;
        private int _pb_tsqkqxbd = 0;
        private int _pb_xxlbd = 0;
        private int _sfwhqy = 0;

        private int _sfdqyhz = 0;
        private int _sffq = 0;
        /// <summary>
        /// 是否免税
        /// </summary>
        private int _sfms = 0;
        /// <summary>
        /// 优惠政策类型
        /// </summary>
        private string _yhzclx = "0";

        #endregion

        #region 个人所得税栏位
        /// <summary>
        /// 是否代开农产品
        /// </summary>
        private int _sfdkncp = 0;
        /// <summary>
        /// SFFZCH and SFZZSFP start at 0 like the documented fields around them. Any int is stored
        /// as given.
        /// </summary>
        private int _sffzch = 0;
        private int _sfzzsfp = 0;
        /// <summary>
        /// 是否机动车发票
        /// </summary>
        private int _sfjdcfp = 0;
        /// <summary>
        /// 临时企业类型
        /// </summary>
        private int _lsqylx = 0;
        /// <summary>
        /// YYBR_SFJY_YSFW and ZZ_SFGZLD start at 0. ZZ_SFGZLD is grouped here, away from the other
        /// ZZ_ fields in 征管栏, but it is an ordinary field with no link to them.
        /// </summary>
        private int _yybr_sfjy_ysfw = 0;
        private int _zz_sfgzld = 0;

        #endregion

        #region 校验参数
        /// <summary>
        /// ZZ_SFXGZSY starts at 0, so on a new profile the 校验参数 pair reads ZZ_SFXGZSY 0 and
        /// ZZ_XGMLX 20.
        /// </summary>
        private int _zz_sfxgzsy = 0;
        /// <summary>
        /// Unlike the flags around it, this field starts at 20, so a new profile already carries 20
        /// in ZZ_XGMLX.
        /// </summary>
        private int _zz_xgmlx = 20;
        #endregion
        /// <summary>
        /// 是否有工资1
        /// </summary>
        private int _sfygz1 = 0;

        /// <summary>
        /// 是否有工资2
        /// </summary>
        private int _sfygz2 = 0;
        /// <summary>
        /// 是否有工资3
        /// </summary>
        private int _sfygz3 = 0;
        /// <summary>
        /// 扣薪项目1
        /// </summary>
        private int _sfygz_kxxm1 = 0;
        /// <summary>
        /// 扣薪项目2
        /// </summary>
        private int _sfygz_kxxm2 = 0;
        /// <summary>
        /// 扣薪项目3
        /// </summary>
        private int _sfygz_kxxm3 = 0;

        /// <summary>
        /// 申报方式
        /// </summary>
        private int _od_sb_sbfs = 1;

        /// <summary>
        /// OD_SB_SFCA starts at 0. OD_SB_SBFS, OD_SB_ONLINTYPE, OD_SB_JMFS and OD_SFTQSQSJ around
        /// it start at 1, so the group does not share one default.
        /// </summary>
        private int _od_sb_sfca = 0;

        /// <summary>
        /// 在线的类型
        /// </summary>
        private int _od_sb_onlintype = 1;

        private int _od_sb_jmfs = 1;

        /// <summary>
        /// OD_SFTQSQSJ has no SB_ infix but sits with the OD_SB_ fields and likewise starts at 1.
        /// </summary>
        private int _od_sftqsqsj = 1;

        /// <summary>
        /// The OD_SB_ strings from OD_SB_KJZG to OD_SB_BZ, and OD_NSLX below, have no initializer
        /// and start null.
        /// </summary>
        private string _od_sb_kjzg;
        private string _od_sb_dlrmc;
        private string _od_sb_dlrdz;
        private string _od_sb_jbr;
        private string _od_sb_sqr;
        private string _od_sb_smr;
        private string _od_sb_dwfzr;
        private string _od_sb_ckfzr;
        private string _od_sb_fh;
        private string _od_sb_zb;
        private string _od_sb_dlsbzjjg;
        private string _od_sb_jbrzyzj;
        /// <summary>
        /// OD_SB_KHRQ is the only nullable date in the OD_SB_ group and starts null. HasValue tells
        /// a set date from an unset one, unlike the int fields here, where 0 cannot be told from
        /// unset.
        /// </summary>
        private DateTime? _od_sb_khrq;
        private string _od_sb_khr;
        private string _od_sb_bz;
        private string _od_nslx;

        /// <summary>
        /// CINTIAL and CIsDefault both start at 0, while QYDM between them starts at 1.
        /// </summary>
        private int _cintial = 0;

        /// <summary>
        /// QYDM starts at 1, not 0.
        /// </summary>
        private int _qydm = 1;

        private int _cisdefault = 0;

        /// <summary>
        /// This field is nullable but is initialized to 0, so OD_SB_SDSXWBZ is null only when a
        /// caller assigns null.
        /// </summary>
        private int? _od_sb_sdsxwbz = 0;
        #region 附加信息
        /// <summary>
        /// Every field in 附加信息 is a string except FxDjrq. Codes such as FxGdslxDm therefore keep
        /// leading zeros and any text exactly as assigned, and no numeric check applies.
        /// </summary>
        private string _fxdjxh;

        private string _fxgdslxdm;

        private string _fxswdjlxdm;

        private string _fxdjzclxdm;

        private string _fxscjydz;

        private string _fxnsrztdm;

        private string _fxzcdzxzqhszdm;

        private string _fxjdxzdm;

        private string _fxdwlsgxdm;

        private string _fxgdghlxdm;

        private string _fxzgswjdm;

        /// <summary>
        /// _fxzgswjmc and _fxzgswjdm are separate strings. The class does not keep a name and a
        /// code consistent with each other.
        /// </summary>
        private string _fxzgswjmc;

        private string _fxzgswskfjdm;

        private string _fxssglydm;

        /// <summary>
        /// The only field in the 附加信息 group with an initializer. It starts as "0", and the rest of
        /// the group starts as null.
        /// </summary>
        private string _fxgltjdm = "0";

        private string _fxdkdjbz;

        private string _fxwtdzbz;

        private string _fxlrrdm;

        private string _fxzzjgdm;

        private string _fxfddbrhfzrhyzxm;

        private string _fxfddbrhfzrhyzsfzjzldm;

        private string _fxfddbrhfzrhyzsfzjhm;

        private string _fxsjgsdq;

        /// <summary>
        /// FxDjrq is held as DateTime?, while the similar G3_djrq is a plain string. Values copied
        /// between the two need an explicit conversion.
        /// </summary>
        private DateTime? _fxdjrq;

        private string _fxzzsqylxdm;

        private string _fxzcdyzbm;

        private string _fxscjydlxdh;

        private string _fxhsfsdm;

        /// <summary>
        /// FxCyrs and FxZczb are strings, while the related G3_cyrs is an int and G3_zczb is a
        /// decimal. Moving a value from one to the other means parsing, which can fail on empty or
        /// non-numeric text.
        /// </summary>
        private string _fxcyrs;

        private string _fxzzjglxdm;

        private string _fxzczb;

        private string _fxssdabh;
        #endregion

        #region 增值税附加
        /// <summary>
        /// G3_gdslxDm and G3_gdghlxDm are ints that default to 0, while the matching Fx codes are
        /// strings that default to null.
        /// </summary>
        private int _g3_gdslxdm = 0;

        /// <summary>
        /// This string defaults to "1", not null.
        /// </summary>
        private string _g3_zcdz = "1";

        /// <summary>
        /// The 增值税附加 strings other than _g3_zcdz have no initializer and start null.
        /// </summary>
        private string _g3_fddbrsfzjlxdm;

        /// <summary>
        /// _g3_kqccsztdjbz is a different field from _kqccsztdjbz further down. G3_kqccsztdjbz and
        /// kqccsztdjbz read and write separately, so any copying between them is left to callers.
        /// </summary>
        private string _g3_kqccsztdjbz;

        private string _g3_zgswjdm;

        private string _g3_scjydz;

        private string _g3_zcdzxzqhszdm;

        private string _g3_jdxzdm;

        /// <summary>
        /// An int cannot hold a leading zero. Text such as "01" parsed into this field becomes 1,
        /// and only the string Fx counterpart keeps the original form.
        /// </summary>
        private int _g3_gdghlxdm = 0;

        private string _g3_ssglydm;
        private string _g3_nsrztdm;
        /// <summary>
        /// _g3_djxh is a string, matching the type of _fxdjxh, so a value can be copied between
        /// them without conversion.
        /// </summary>
        private string _g3_djxh;
        /// <summary>
        /// This field is a string, so no date validation or format is enforced here.
        /// </summary>
        private string _g3_djrq;
        private string _g3_zzjgdm;
        #endregion

        #region 企业所得税低王栏底
        /// <summary>
        /// The 企业所得税低王栏底 fields all start null. _g3_lrrq, like _g3_djrq, holds text, so no date
        /// format is enforced on it.
        /// </summary>
        private string _g3_scjydzxzqhszdm;
        private string _g3_djjgdm;
        private string _g3_fddbrxm;
        private string _g3_dwlsgxdm;
        private string _g3_lrrdm;
        private string _g3_swdjblbz;
        private string _g3_kzztdjlxdm;
        private string _g3_djzclxdm;
        private string _g3_fddbrsfzjhm;
        private string _g3_sjgsdq;
        private string _g3_zgswskfjdm;
        private string _g3_fjmqybz;
        private string _g3_ssdabh;
        private string _g3_lrrq;
        #endregion

        #region 年报
        /// <summary>
        /// The decimal and int fields in this group default to 0. A value of zero cannot be told
        /// apart from one that was never filled in.
        /// </summary>
        private int _g3_hhrs = 0;
        /// <summary>
        /// _g3_hhrs and _g3_ggrs are ints, so no fractional value can be stored. The ratio fields
        /// _g3_gytzbl, _g3_zrrtzbl and _g3_wztzbl are decimals with no range limit, so 0.3 and 30
        /// are both accepted as they are.
        /// </summary>
        private int _g3_ggrs = 0;
        private decimal _g3_gytzbl = 0;

        private decimal _g3_zczbbzyje = 0;

        /// <summary>
        /// _g3_jyfw is the only string in the first part of 年报 and starts null.
        /// </summary>
        private string _g3_jyfw;

        private decimal _g3_zczbbzsje = 0;
        private string _g3_gjhdqszdm;
        /// <summary>
        /// These fields have no initializer but, as value types, still start at 0.
        /// </summary>
        private int _g3_zfjglxdm;


        /// <summary>
        /// The strings in this run, such as _g3_cwfzrsfzjzldm and _g3_cwfzrxm, start null. Until
        /// data is loaded, a profile therefore mixes null text with zero numbers.
        /// </summary>
        private string _g3_cwfzrsfzjzldm;
        private int _g3_wjcyrs;
        private string _g3_cwfzrxm;
        private string _g3_bsrxm;
        private decimal _g3_zczbbzeje;
        private decimal _g3_tzzebzyje;
        private string _g3_scjydyzbm;
        private int _g3_cyrs;
        private int _g3_gdgrs;
        private string _g3_cwfzrsfzjhm;
        private decimal _g3_zrrtzbl;
        private string _g3_ygznsrlxdm;
        private string _g3_zcdyzbm;
        private decimal _g3_zczb;
        private decimal _g3_tzze;
        private string _g3_scjydlxdh;
        private decimal _g3_wztzbl;
        private string _g3_cwfzryddh;
        private decimal _g3_tzzebzeje;
        private decimal _g3_tzzebzsje;
        /// <summary>
        /// _g3_kyslrq is text, like _g3_djrq and _g3_lrrq, so ordering or comparing it as a date
        /// needs parsing first.
        /// </summary>
        private string _g3_kyslrq;
        /// <summary>
        /// 增值税类型
        /// </summary>
        private string _g3_zzslx;
        /// <summary>
        /// 所得税类型
        /// </summary>
        private string _g3_sdslx;
        /// <summary>
        /// 消费税类型
        /// </summary>
        private int _g3_xfslx = 1;
        /// <summary>
        /// 报表类型
        /// </summary>
        private int _g3_cwbblx = 1;
        /// <summary>
        /// _g3_sdsndlx starts null, while _g3_xfslx and _g3_cwbblx above it start at 1.
        /// </summary>
        private string _g3_sdsndlx;
        /// <summary>
        /// 所得税年报
        /// 是否申报
        /// </summary>
        private int _sfsdsnb = 0;
        /// <summary>
        /// _kqccsztdjbz sits in the 年报 field region, yet the property that exposes it, kqccsztdjbz,
        /// is declared outside that region.
        /// </summary>
        private string _kqccsztdjbz;
        #endregion

        /// <summary>
        /// lpdtdm and lpdtmc start null and are stored independently. Assigning one does not fill
        /// the other.
        /// </summary>
        private string _lpdtdm;

        private string _lpdtmc;
        /// <summary>
        /// _sfzdsy, _sfglywwlb and _sfwtdz start at 0.
        /// </summary>
        private int _sfzdsy = 0;

        /// <summary>
        /// 是否关联业务往来企业
        /// </summary>
        private int _sfglywwlb = 0;

        /// <summary>
        /// 是否委托代征税款
        /// </summary>
        private int _sfwtdz = 0;

        /// <summary>
        /// _cwfzrxm and _bsrxm are separate from _g3_cwfzrxm and _g3_bsrxm. cwfzrxm and G3_cwfzrxm
        /// can hold different names at the same time.
        /// </summary>
        private string _cwfzrxm;

        private string _bsrxm;

        /// <summary>
        /// _iskh is a string with no initializer, so IsKH starts null rather than at a number.
        /// </summary>
        private string _iskh;

        #region  纳税主体基本信息

        /// <summary>
        /// 纳税人识别号 
        /// </summary>
		public string NSRSBH
        {
            // Returns whatever was last assigned, including null or an empty string. ToString is
            // the only member here that substitutes a value for null.
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }

        /// <summary>
        /// 纳税人类别 
        /// </summary>
        public int NSRLB
        {
            get { return _nsrlb; }
            set { _nsrlb = value; }
        }

        /// <summary>
        /// 纳税人所在税务机关 
        /// </summary>
        public string NSRSWJG
        {
            get { return _nsrswjg; }
            set { _nsrswjg = value; }
        }

        /// <summary>
        /// 主管税务机关 
        /// </summary>
        public string ZGSWJG
        {
            get { return _zgswjg; }
            set { _zgswjg = value; }
        }

        /// <summary>
        /// 主管税务员代码 
        /// </summary>
        public string ZGSWRY_DM
        {
            get { return _zgswry_dm; }
            set { _zgswry_dm = value; }
        }

        #endregion

        #region 征管栏
		/// <summary>
		/// The 征管栏 properties read and write their fields directly. Unlike ZZ_YZLBL, these ints
		/// carry no decimal scale, so the stored value and its text form match.
		/// </summary>
		public int ZZ_YBYWFW
        {
            get { return _zz_ybywfw; }
            set { _zz_ybywfw = value; }
        }

        public int ZZ_SFCPYQY
        {
            get { return _zz_sfcpyqy; }
            set { _zz_sfcpyqy = value; }
        }

		public int ZZ_QXSQLD
        {
            get { return _zz_qxsqld; }
            set { _zz_qxsqld = value; }
        }

		public decimal ZZ_YZLBL
        {
            // Assigning replaces the scale along with the value. After ZZ_YZLBL = 1.5M, ToString
            // gives "1.5"; after 1.50M it gives "1.50", although the two compare equal.
            get { return _zz_yzlbl; }
            set { _zz_yzlbl = value; }
        }

        #endregion

        #region 销售栏
		public int XF_LB
        {
            get { return _xf_lb; }
            set { _xf_lb = value; }
        }

        #endregion

        #region 财务栏
        /// <summary>
        /// 财务类别 
        /// </summary>
		public int CW_LB
        {
            get { return _cw_lb; }
            set { _cw_lb = value; }
        }

		public int CW_YJNBZ
        {
            get { return _cw_yjnbz; }
            set { _cw_yjnbz = value; }
        }

        /// <summary>
        /// 财务申报方式 
        /// </summary>
		public int CW_SB_FS
        {
            get { return _cw_sb_fs; }
            set { _cw_sb_fs = value; }
        }

        #endregion

        #region 行业

        /// <summary>
        /// 行业代码 
        /// </summary>
        public string HYDM
        {
            get { return _hydm; }
            set { _hydm = value; }
        }

        /// <summary>
        /// 行业代码明细
        /// </summary>
        public string HYDMMX
        {
            get { return _hydmmx; }
            set { _hydmmx = value; }
        }
        #endregion

        #region 所得税栏(企业所得税)

        /// <summary>
        /// DJLX is listed in 所得税栏 but its field is declared outside that group. The setter stores
        /// any string, including null.
        /// </summary>
        public string DJLX
        {
            get { return _djlx; }
            set { _djlx = value; }
        }

        public int SFXFS
        {
            get { return _sfxfs; }
            set { _sfxfs = value; }
        }

        public int SFSDS
        {
            get { return _sfsds; }
            set { _sfsds = value; }
        }

        public string QYSDSYJLB
        {
            get { return _qysdsyjlb; }
            // Assigning null replaces the "A" default, after which this getter returns null.
            // Nothing in the class restores "A".
            set { _qysdsyjlb = value; }
        }

        public int QYSDSYJBZ
        {
            get { return _qysdsyjbz; }
            set { _qysdsyjbz = value; }
        }

        public int QYSDSYJ_A_YJFS
        {
            get { return _qysdsyj_a_yjfs; }
            set { _qysdsyj_a_yjfs = value; }
        }

        public int QYSDSYJ_B_YJFS
        {
            get { return _qysdsyj_b_yjfs; }
            set { _qysdsyj_b_yjfs = value; }
        }

        public string QYSDSNLB
        {
            get { return _qysdsnlb; }
            set { _qysdsnlb = value; }
        }

        public int QYSDSN_A_KJLX
        {
            get { return _qysdsn_a_kjlx; }
            set { _qysdsn_a_kjlx = value; }
        }

        public int QYSDSN_B_YJFS
        {
            get { return _qysdsn_b_yjfs; }
            set { _qysdsn_b_yjfs = value; }
        }

        public decimal QYSDS_B_SL
        {
            get { return _qysds_b_sl; }
            // Any decimal is stored, including negative values or values above 1. The given scale
            // is kept, so 0.03M and 0.030M print differently.
            set { _qysds_b_sl = value; }
        }

        public int SFFJMSDS
        {
            get { return _sffjmsds; }
            set { _sffjmsds = value; }
        }

        public int SD_SFFZJG
        {
            get { return _sd_sffzjg; }
            set { _sd_sffzjg = value; }
        }

        public int SD_SFFGBFX
        {
            get { return _sd_sffgbfx; }
            set { _sd_sffgbfx = value; }
        }

        public int SD_SFFSDKDJYW
        {
            get { return _sd_sffsdkdjyw; }
            set { _sd_sffsdkdjyw = value; }
        }

        public int FWSK_BZ
        {
            get { return _fwsk_bz; }
            set { _fwsk_bz = value; }
        }

        public int SFFDQ_BZ
        {
            get { return _sffdq_bz; }
            set { _sffdq_bz = value; }
        }

        #endregion

        #region 登录信息

        public DateTime? FDQQ
        {
            // FDQQ and FDQZ are independent. Setting one neither checks nor changes the other, so
            // an end earlier than the start is stored as given.
            get { return _fdqq; }
            set { _fdqq = value; }
        }

        public DateTime? FDQZ
        {
            get { return _fdqz; }
            set { _fdqz = value; }
        }

        /// <summary>
        /// 法人姓名
        /// </summary>
        public string FRXM
        {
            get { return _frxm; }
            set { _frxm = value; }
        }

        /// <summary>
        /// 注册地址
        /// </summary>
        public string ZCDZ
        {
            get { return _zcdz; }
            set { _zcdz = value; }
        }

        /// <summary>
        /// 经营地址
        /// </summary>
        public string YYDZ
        {
            get { return _yydz; }
            set { _yydz = value; }
        }

        public string SSYH
        {
            get { return _ssyh; }
            set { _ssyh = value; }
        }

        /// <summary>
        /// 开户银行
        /// </summary>
        public string KHYH
        {
            get { return _khyh; }
            set { _khyh = value; }
        }

        /// <summary>
        /// 开户账号
        /// </summary>
        public string KHZH
        {
            get { return _khzh; }
            set { _khzh = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string YB
        {
            get { return _yb; }
            set { _yb = value; }
        }
        #endregion

        #region 外部接口栏位

        public int JKBZ
        {
            get { return _jkbz; }
            set { _jkbz = value; }
        }

        #endregion

        #region 客户信任栏位
        public int XY
        {
            get { return _xy; }
            set { _xy = value; }
        }
        #endregion

        #region 销售栏2
        public int XF_YLLX
        {
            get { return _xf_yllx; }
            set { _xf_yllx = value; }
        }

        public int XF_SFPTJSCQY
        {
            get { return _xf_sfptjscqy; }
            set { _xf_sfptjscqy = value; }
        }
        #endregion

        #region 其它栏位

        public int SFHLWNSR
        {
            get { return _sfhlwnsr; }
            set { _sfhlwnsr = value; }
        }

        public int PB_QXBD
        {
            get { return _pb_qxbd; }
            set { _pb_qxbd = value; }
        }

        public int PB_TSQKQXBD
        {
            get { return _pb_tsqkqxbd; }
            set { _pb_tsqkqxbd = value; }
        }

        public int PB_XXLBD
        {
            get { return _pb_xxlbd; }
            set { _pb_xxlbd = value; }
        }

        public string PB_ZJSBBZ
        {
            get { return _pb_zjsbbz; }
            set { _pb_zjsbbz = value; }
        }

        public int SFWHQY
        {
            get { return _sfwhqy; }
            set { _sfwhqy = value; }
        }

        public int SFDQYHZ
        {
            get { return _sfdqyhz; }
            set { _sfdqyhz = value; }
        }

        public int SFFQ
        {
            get { return _sffq; }
            set { _sffq = value; }
        }

        public int SFMS
        {
            get { return _sfms; }
            set { _sfms = value; }
        }

        public string YHZCLX
        {
            get { return _yhzclx; }
            set { _yhzclx = value; }
        }
        #endregion

        #region 个人所得税栏位
        public int SFDKNCP
        {
            get { return _sfdkncp; }
            set { _sfdkncp = value; }
        }

        public int SFFZCH
        {
            get { return _sffzch; }
            set { _sffzch = value; }
        }


        public int SFZZSFP
        {
            get { return _sfzzsfp; }
            set { _sfzzsfp = value; }
        }


        public int SFJDCFP
        {
            get { return _sfjdcfp; }

            set { _sfjdcfp = value; }
        }

        /// <summary>
        /// 临时企业类型
        /// </summary>
        public int LSQYLX
        {
            get { return _lsqylx; }
            set { _lsqylx = value; }
        }

        public string DHHM
        {
            get { return _dhhm; }
            set { _dhhm = value; }
        }

        /// <summary>
        /// 营改增后是否含有运输服务
        /// </summary>
        public int YYBR_SFJY_YSFW
        {
            get { return _yybr_sfjy_ysfw; }
            set { _yybr_sfjy_ysfw = value; }
        }


        public int ZZ_SFGZLD
        {
            get { return _zz_sfgzld; }
            set { _zz_sfgzld = value; }
        }

        #endregion

        #region 校验参数
        public int ZZ_SFXGZSY
        {
            get { return _zz_sfxgzsy; }
            set { _zz_sfxgzsy = value; }
        }

        public int ZZ_XGMLX
        {
            // The setter replaces the default 20 with any int, including 0.
            get { return _zz_xgmlx; }
            set { _zz_xgmlx = value; }
        }
        #endregion
        public int SFYGZ1
        {
            get { return _sfygz1; }
            set { _sfygz1 = value; }
        }

        public int SFYGZ2
        {
            get { return _sfygz2; }
            set { _sfygz2 = value; }
        }

        public int SFYGZ3
        {
            get { return _sfygz3; }
            set { _sfygz3 = value; }
        }

        public int SFYGZ_KXXM1
        {
            get { return _sfygz_kxxm1; }
            set { _sfygz_kxxm1 = value; }
        }

        public int SFYGZ_KXXM2
        {
            get { return _sfygz_kxxm2; }
            set { _sfygz_kxxm2 = value; }
        }

        public int SFYGZ_KXXM3
        {
            get { return _sfygz_kxxm3; }
            set { _sfygz_kxxm3 = value; }
        }

        public int OD_SB_SBFS
        {
            // Returns 1 on a new profile, so code reading OD_SB_SBFS sees 0 only after 0 is
            // assigned.
            get { return _od_sb_sbfs; }
            set { _od_sb_sbfs = value; }
        }

        public int OD_SB_SFCA
        {
            get { return _od_sb_sfca; }
            set { _od_sb_sfca = value; }
        }

        public int OD_SB_ONLINTYPE
        {
            get { return _od_sb_onlintype; }
            set { _od_sb_onlintype = value; }
        }

        public int OD_SB_JMFS
        {
            get { return _od_sb_jmfs; }
            set { _od_sb_jmfs = value; }
        }

        public int OD_SFTQSQSJ
        {
            get { return _od_sftqsqsj; }
            set { _od_sftqsqsj = value; }
        }

        public string OD_SB_KJZG
        {
            get { return _od_sb_kjzg; }
            set { _od_sb_kjzg = value; }
        }

        public string OD_SB_DLRMC
        {
            get { return _od_sb_dlrmc; }
            set { _od_sb_dlrmc = value; }
        }

        public string OD_SB_DLRDZ
        {
            get { return _od_sb_dlrdz; }
            set { _od_sb_dlrdz = value; }
        }

        public string OD_SB_JBR
        {
            get { return _od_sb_jbr; }
            set { _od_sb_jbr = value; }
        }

        public string OD_SB_SQR
        {
            get { return _od_sb_sqr; }
            set { _od_sb_sqr = value; }
        }

        public string OD_SB_SMR
        {
            get { return _od_sb_smr; }
            set { _od_sb_smr = value; }
        }

        public string OD_SB_DWFZR
        {
            get { return _od_sb_dwfzr; }
            set { _od_sb_dwfzr = value; }
        }

        public string OD_SB_CKFZR
        {
            get { return _od_sb_ckfzr; }
            set { _od_sb_ckfzr = value; }
        }

        public string OD_SB_FH
        {
            get { return _od_sb_fh; }
            set { _od_sb_fh = value; }
        }

        public string OD_SB_ZB
        {
            get { return _od_sb_zb; }
            set { _od_sb_zb = value; }
        }

        public string OD_SB_DLSBZJJG
        {
            get { return _od_sb_dlsbzjjg; }
            set { _od_sb_dlsbzjjg = value; }
        }

        public string OD_SB_JBRZYZJ
        {
            get { return _od_sb_jbrzyzj; }
            set { _od_sb_jbrzyzj = value; }
        }

        public DateTime? OD_SB_KHRQ
        {
            // Returns null until assigned. Reading .Value while it is null throws
            // InvalidOperationException, so callers check HasValue first.
            get { return _od_sb_khrq; }
            set { _od_sb_khrq = value; }
        }

        public string OD_SB_KHR
        {
            get { return _od_sb_khr; }
            set { _od_sb_khr = value; }
        }

        public string OD_SB_BZ
        {
            get { return _od_sb_bz; }
            set { _od_sb_bz = value; }
        }

        public int CINTIAL
        {
            get { return _cintial; }
            set { _cintial = value; }
        }

        /// <summary>
        /// A new profile holds 1 here, which equals neither QYDM.QYDMMode.YQ_Agriculture (22) nor
        /// YQ_Shipping (23). A comparison against either constant is false until a value is
        /// assigned, and the setter accepts any int.
        /// </summary>
        public int QYDM
        {
            get { return _qydm; }
            set { _qydm = value; }
        }

        public int CIsDefault
        {
            get { return _cisdefault; }
            set { _cisdefault = value; }
        }


        public string OD_NSLX
        {
            get { return _od_nslx; }
            set { _od_nslx = value; }
        }

        /// <summary>
        /// The nullable return lets callers see null, but only after null has been assigned. The
        /// initial value is 0.
        /// </summary>
        public int? OD_SB_SDSXWBZ
        {
            get { return _od_sb_sdsxwbz; }
            set { _od_sb_sdsxwbz = value; }
        }

        #region 附加信息
        /// <summary>
        /// 附表登记序号
        /// </summary>
        public string FxDjxh
        {
            get { return _fxdjxh; }
            set { _fxdjxh = value; }
        }
        public string FxGdslxDm
        {
            get { return _fxgdslxdm; }
            set { _fxgdslxdm = value; }
        }
        /// <summary>
        /// 附表税务登记类型
        /// </summary>
        public string FxSwdjlxDm
        {
            get { return _fxswdjlxdm; }
            set { _fxswdjlxdm = value; }
        }
        public string FxDjzclxDm
        {
            get { return _fxdjzclxdm; }
            set { _fxdjzclxdm = value; }
        }
        public string FxScjydz
        {
            get { return _fxscjydz; }
            set { _fxscjydz = value; }
        }
        public string FxNsrztDm
        {
            get { return _fxnsrztdm; }
            set { _fxnsrztdm = value; }
        }
        public string FxZcdzxzqhszDm
        {
            get { return _fxzcdzxzqhszdm; }
            set { _fxzcdzxzqhszdm = value; }
        }
        public string FxJdxzDm
        {
            get { return _fxjdxzdm; }
            set { _fxjdxzdm = value; }
        }
        public string FxDwlsgxDm
        {
            get { return _fxdwlsgxdm; }
            set { _fxdwlsgxdm = value; }
        }
        public string FxGdghlxDm
        {
            get { return _fxgdghlxdm; }
            set { _fxgdghlxdm = value; }
        }
        public string FxZgswjDm
        {
            get { return _fxzgswjdm; }
            set { _fxzgswjdm = value; }
        }
        public string FxZgswjMc
        {
            get { return _fxzgswjmc; }
            set { _fxzgswjmc = value; }
        }
        public string FxZgswskfjDm
        {
            get { return _fxzgswskfjdm; }
            set { _fxzgswskfjdm = value; }
        }
        public string FxSsglyDm
        {
            get { return _fxssglydm; }
            set { _fxssglydm = value; }
        }
        /// <summary>
        /// FxgltjDm has a lower-case g after Fx, unlike its neighbours, so name-based mapping must
        /// use this exact spelling. It returns "0" on a new instance.
        /// </summary>
        public string FxgltjDm
        {
            get { return _fxgltjdm; }
            set { _fxgltjdm = value; }
        }

        public string FxDkdjbz
        {
            get { return _fxdkdjbz; }
            set { _fxdkdjbz = value; }
        }
        public string FxWtdzbz
        {
            get { return _fxwtdzbz; }
            set { _fxwtdzbz = value; }
        }
        public string FxLrrDm
        {
            get { return _fxlrrdm; }
            set { _fxlrrdm = value; }
        }
        public string FxZzjgDm
        {
            get { return _fxzzjgdm; }
            set { _fxzzjgdm = value; }
        }
        public string FxFddbrhfzrhyzxm
        {
            get { return _fxfddbrhfzrhyzxm; }
            set { _fxfddbrhfzrhyzxm = value; }
        }
        public string FxFddbrhfzrhyzsfzjzlDm
        {
            get { return _fxfddbrhfzrhyzsfzjzldm; }
            set { _fxfddbrhfzrhyzsfzjzldm = value; }
        }
        public string FxFddbrhfzrhyzsfzjhm
        {
            get { return _fxfddbrhfzrhyzsfzjhm; }
            set { _fxfddbrhfzrhyzsfzjhm = value; }
        }
        public string FxSjgsdq
        {
            get { return _fxsjgsdq; }
            set { _fxsjgsdq = value; }
        }
        public DateTime? FxDjrq
        {
            // Null until assigned. Copying this date into G3_djrq means choosing a text format,
            // and whoever later reads G3_djrq must parse with that same format.
            get { return _fxdjrq; }
            set { _fxdjrq = value; }
        }
        public string FxZzsqylxDm
        {
            get { return _fxzzsqylxdm; }
            set { _fxzzsqylxdm = value; }
        }
        public string FxZcdyzbm
        {
            get { return _fxzcdyzbm; }
            set { _fxzcdyzbm = value; }
        }
        public string FxScjydlxdh
        {
            get { return _fxscjydlxdh; }
            set { _fxscjydlxdh = value; }
        }
        public string FxHsfsDm
        {
            get { return _fxhsfsdm; }
            set { _fxhsfsdm = value; }
        }
        /// <summary>
        /// 附表从业人数
        /// </summary>
        public string FxCyrs
        {
            get { return _fxcyrs; }
            set { _fxcyrs = value; }
        }
        public string FxZzjglxDm
        {
            get { return _fxzzjglxdm; }
            set { _fxzzjglxdm = value; }
        }
        /// <summary>
        /// 附表注册资本
        /// </summary>
        public string FxZczb
        {
            get { return _fxzczb; }
            set { _fxzczb = value; }
        }
        public string FxSsdabh
        {
            get { return _fxssdabh; }
            set { _fxssdabh = value; }
        }
        #endregion

        #region 增值税附加
        /// <summary>
        /// Every property below is a direct pass-through to its field, with no validation, trimming
        /// or range check. Any value, including null or a negative number, is stored as given.
        /// </summary>
        public int G3_gdslxDm { get { return _g3_gdslxdm; } set { _g3_gdslxdm = value; } }
        /// <summary>
        /// G3_Zcdz has an upper-case Z after the prefix, unlike the lower-case letter that starts
        /// the rest of most G3_ names. It returns "1" on a new instance.
        /// </summary>
        public string G3_Zcdz { get { return _g3_zcdz; } set { _g3_zcdz = value; } }
        public string G3_fddbrsfzjlxDm { get { return _g3_fddbrsfzjlxdm; } set { _g3_fddbrsfzjlxdm = value; } }
        public string G3_kqccsztdjbz { get { return _g3_kqccsztdjbz; } set { _g3_kqccsztdjbz = value; } }
        public string G3_zgswjDm { get { return _g3_zgswjdm; } set { _g3_zgswjdm = value; } }
        public string G3_scjydz { get { return _g3_scjydz; } set { _g3_scjydz = value; } }
        public string G3_zcdzxzqhszDm { get { return _g3_zcdzxzqhszdm; } set { _g3_zcdzxzqhszdm = value; } }
        public string G3_jdxzDm { get { return _g3_jdxzdm; } set { _g3_jdxzdm = value; } }
        /// <summary>
        /// Stored as an int. Text such as "01" coming from FxGdghlxDm loses its leading zero when
        /// parsed into this property.
        /// </summary>
        public int G3_gdghlxDm { get { return _g3_gdghlxdm; } set { _g3_gdghlxdm = value; } }
        public string G3_ssglyDm { get { return _g3_ssglydm; } set { _g3_ssglydm = value; } }
        public string G3_nsrztDm { get { return _g3_nsrztdm; } set { _g3_nsrztdm = value; } }
        public string G3_djxh { get { return _g3_djxh; } set { _g3_djxh = value; } }
        /// <summary>
        /// Because the value is text, any caller may store any format here. Readers must parse it
        /// with the format it was written in.
        /// </summary>
        public string G3_djrq { get { return _g3_djrq; } set { _g3_djrq = value; } }
        public string G3_zzjgDm { get { return _g3_zzjgdm; } set { _g3_zzjgdm = value; } }
        public string G3_scjydzxzqhszDm { get { return _g3_scjydzxzqhszdm; } set { _g3_scjydzxzqhszdm = value; } }

        #endregion

        #region 企业所得税低王栏底
        public string G3_djjgDm { get { return _g3_djjgdm; } set { _g3_djjgdm = value; } }
        public string G3_fddbrxm { get { return _g3_fddbrxm; } set { _g3_fddbrxm = value; } }
        public string G3_dwlsgxDm { get { return _g3_dwlsgxdm; } set { _g3_dwlsgxdm = value; } }
        public string G3_lrrDm { get { return _g3_lrrdm; } set { _g3_lrrdm = value; } }
        public string G3_swdjblbz { get { return _g3_swdjblbz; } set { _g3_swdjblbz = value; } }
        public string G3_kzztdjlxDm { get { return _g3_kzztdjlxdm; } set { _g3_kzztdjlxdm = value; } }
        public string G3_djzclxDm { get { return _g3_djzclxdm; } set { _g3_djzclxdm = value; } }
        public string G3_fddbrsfzjhm { get { return _g3_fddbrsfzjhm; } set { _g3_fddbrsfzjhm = value; } }
        public string G3_sjgsdq { get { return _g3_sjgsdq; } set { _g3_sjgsdq = value; } }
        public string G3_zgswskfjDm { get { return _g3_zgswskfjdm; } set { _g3_zgswskfjdm = value; } }
        public string G3_fjmqybz { get { return _g3_fjmqybz; } set { _g3_fjmqybz = value; } }
        public string G3_ssdabh { get { return _g3_ssdabh; } set { _g3_ssdabh = value; } }
        public string G3_lrrq { get { return _g3_lrrq; } set { _g3_lrrq = value; } }
        #endregion

        #region 年报
        /// <summary>
        /// The 年报 properties below store ints and decimals directly. A negative count or ratio is
        /// accepted unchanged.
        /// </summary>
        public int G3_hhrs { get { return _g3_hhrs; } set { _g3_hhrs = value; } }
        public int G3_ggrs { get { return _g3_ggrs; } set { _g3_ggrs = value; } }
        public decimal G3_gytzbl { get { return _g3_gytzbl; } set { _g3_gytzbl = value; } }

        public decimal G3_zczbbzyje { get { return _g3_zczbbzyje; } set { _g3_zczbbzyje = value; } }

        public string G3_jyfw { get { return _g3_jyfw; } set { _g3_jyfw = value; } }

        public decimal G3_zczbbzsje { get { return _g3_zczbbzsje; } set { _g3_zczbbzsje = value; } }

        public string G3_gjhdqszDm { get { return _g3_gjhdqszdm; } set { _g3_gjhdqszdm = value; } }

        public int G3_zfjglxDm { get { return _g3_zfjglxdm; } set { _g3_zfjglxdm = value; } }

        public string G3_cwfzrsfzjzlDm { get { return _g3_cwfzrsfzjzldm; } set { _g3_cwfzrsfzjzldm = value; } }

        public int G3_wjcyrs { get { return _g3_wjcyrs; } set { _g3_wjcyrs = value; } }

        public string G3_cwfzrxm { get { return _g3_cwfzrxm; } set { _g3_cwfzrxm = value; } }

        public string G3_bsrxm { get { return _g3_bsrxm; } set { _g3_bsrxm = value; } }

        public decimal G3_zczbbzeje { get { return _g3_zczbbzeje; } set { _g3_zczbbzeje = value; } }

        public decimal G3_tzzebzyje { get { return _g3_tzzebzyje; } set { _g3_tzzebzyje = value; } }

        public string G3_scjydyzbm { get { return _g3_scjydyzbm; } set { _g3_scjydyzbm = value; } }

        public int G3_cyrs { get { return _g3_cyrs; } set { _g3_cyrs = value; } }

        public int G3_gdgrs { get { return _g3_gdgrs; } set { _g3_gdgrs = value; } }

        public string G3_cwfzrsfzjhm { get { return _g3_cwfzrsfzjhm; } set { _g3_cwfzrsfzjhm = value; } }

        public decimal G3_zrrtzbl { get { return _g3_zrrtzbl; } set { _g3_zrrtzbl = value; } }

        public string G3_ygznsrlxDm { get { return _g3_ygznsrlxdm; } set { _g3_ygznsrlxdm = value; } }

        public string G3_zcdyzbm { get { return _g3_zcdyzbm; } set { _g3_zcdyzbm = value; } }

        /// <summary>
        /// Decimal scale passes through this property: 100M and 100.00M compare equal but format as
        /// "100" and "100.00".
        /// </summary>
        public decimal G3_zczb { get { return _g3_zczb; } set { _g3_zczb = value; } }

        public decimal G3_tzze { get { return _g3_tzze; } set { _g3_tzze = value; } }

        public string G3_scjydlxdh { get { return _g3_scjydlxdh; } set { _g3_scjydlxdh = value; } }

        public decimal G3_wztzbl { get { return _g3_wztzbl; } set { _g3_wztzbl = value; } }

        public string G3_cwfzryddh { get { return _g3_cwfzryddh; } set { _g3_cwfzryddh = value; } }

        public decimal G3_tzzebzeje { get { return _g3_tzzebzeje; } set { _g3_tzzebzeje = value; } }

        public decimal G3_tzzebzsje { get { return _g3_tzzebzsje; } set { _g3_tzzebzsje = value; } }

        public string G3_kyslrq { get { return _g3_kyslrq; } set { _g3_kyslrq = value; } }
        /// <summary>
        /// 增值税类型
        /// </summary>
        public string G3_zzslx { get { return _g3_zzslx; } set { _g3_zzslx = value; } }
        /// <summary>
        /// 所得税类型
        /// </summary>
        public string G3_sdslx { get { return _g3_sdslx; } set { _g3_sdslx = value; } }
        /// <summary>
        /// 消费税类型
        /// </summary>
        public int G3_xfslx { get { return _g3_xfslx; } set { _g3_xfslx = value; } }
        /// <summary>
        /// 报表类型
        /// </summary>
        public int G3_cwbblx { get { return _g3_cwbblx; } set { _g3_cwbblx = value; } }
        /// <summary>
        /// Returns null on a new instance, unlike G3_xfslx and G3_cwbblx just above, which return
        /// 1.
        /// </summary>
        public string G3_sdsndlx { get { return _g3_sdsndlx; } set { _g3_sdsndlx = value; } }
        /// <summary>
        /// 所得税年报是否申报
        /// </summary>
        public int SFSDSNB { get { return _sfsdsnb; } set { _sfsdsnb = value; } }
        #endregion

        /// <summary>
        /// These members use lower-case names as they stand. Reflection-based or name-based mapping
        /// must match this exact casing.
        /// </summary>
        public string kqccsztdjbz { get { return _kqccsztdjbz; } set { _kqccsztdjbz = value; } }

        /// <summary>
        /// lpdtdm and lpdtmc use lower-case names, so reflection or column mapping by name must
        /// match that casing.
        /// </summary>
        public string lpdtdm { get { return _lpdtdm; } set { _lpdtdm = value; } }

        public string lpdtmc { get { return _lpdtmc; } set { _lpdtmc = value; } }

        public int SFGLYWWLB { get { return _sfglywwlb; } set { _sfglywwlb = value; } }

        public string cwfzrxm { get { return _cwfzrxm; } set { _cwfzrxm = value; } }

        public string bsrxm { get { return _bsrxm; } set { _bsrxm = value; } }

        /// <summary>
        /// IsKH returns the raw string, null on a new instance. It is not a bool, so callers
        /// compare text.
        /// </summary>
        public string IsKH { get { return _iskh; } set { _iskh = value; } }

        /// <summary>
        /// SFZDSY starts at 0, as does SFWTDZ below. Both setters store any int.
        /// </summary>
        public int SFZDSY { get { return _sfzdsy; } set { _sfzdsy = value; } }

        /// <summary>
        /// 是否委托代征
        /// </summary>
        public int SFWTDZ { get { return _sfwtdz; } set { _sfwtdz = value; } }

		/// <summary>
		/// Returns NSRSBH unchanged, so the taxpayer's identification number is how a profile
		/// appears in lists and logs. NSRSBH has no default and is never set by this class, so an
		/// empty string is returned until it is assigned.
		/// </summary>
		public override string ToString()
		{
			// The ?? operator replaces only null. An assigned empty or whitespace number comes
			// back as it is, so two profiles that both lack a number print the same text.
			return NSRSBH ?? string.Empty;
		}
    }
}
