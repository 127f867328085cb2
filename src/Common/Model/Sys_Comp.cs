/*
 * Holds one taxpayer record as a mutable, serializable set of fields. Each public property reads
 * or writes exactly one private field, with no checks, conversion or side effects. Values go in
 * through the setters and come out through the getters, so an instance holds only what its caller
 * filled in. String fields without an initializer start as null, nullable dates start as null, and
 * numeric fields start at their declared initializers. No property reads another, so they may be
 * set in any order, and ToString reports only the NSRSBH value.
 */
using System;

namespace Pelbevio.eTax.Common.Model {
    /// <summary>
    /// 表 金税三期纳税人信息表，存储所有企业的基本档案信息
    /// 对应表: T_SYS_COMP
    /// 主键(1): NSRSBH(可以为NULL)
    /// 所有者: SYSDBA
    /// </summary>
    [Serializable]
    public class Sys_Comp {
        #region 私有变量

        /// <summary>
        /// Backing field for NSRSBH, the one value ToString returns. It has no initializer, so a
        /// fresh instance holds null here and ToString then yields an empty string. The class is
        /// marked [Serializable], and field-based serializers such as BinaryFormatter write private
        /// fields by name. Renaming this or any other private field in the block therefore changes
        /// the serialized shape and can break reading data written before the rename.
        /// </summary>
        private string _nsrsbh;
        private string _nsrmc;
        /// <summary>
        /// Stored as an int, so the two-digit codes in the NSRLB summary lose their leading zero. A
        /// caller assigning 03 gets 3, and a comparison with the text "03" needs the number
        /// formatted back to two digits first. Left unset it stays 0, which none of the listed
        /// codes uses.
        /// </summary>
        private int _nsrlb;
        private string _nsrswjg;
        private string _zgswjg;
        private string _zgswry_dm;
        /// <summary>
        /// The three flags from here down use -1 for yes and 0 for no, according to their property
        /// summaries. All three start at 0, so a record whose flags were never filled reads as no
        /// rather than as unknown.
        /// </summary>
        private int _zz_ybywfw = 0;
        private int _zz_sfcpyqy = 0;
        private int _zz_qxsqld = 0;
        /// <summary>
        /// Convert.ToDecimal parses this text with the current culture. Under a culture that uses
        /// '.' as the decimal point, the result is zero with a scale of two, so ToString shows
        /// "0.00" rather than the "0" of the other decimal fields. The numeric value is zero either
        /// way, so arithmetic and comparisons are unaffected.
        /// </summary>
        private decimal _zz_yzlbl = Convert.ToDecimal("0.00");
        private int _xf_lb = 0;
        private int _cw_lb = 0;
        /// <summary>
        /// Starts at 1 rather than 0, so a new instance reports this value as 1 until a caller
        /// overwrites it. Several later fields also start at 1, so a default record is not all
        /// zeros.
        /// </summary>
        private int _cw_yjnbz = 1;
        private int _cw_sb_fs = 0;
        private string _hydm;
        private string _hydmmx;
        private string _djlx;
        private int _sfxfs = 0;
        private int _sfsds = 0;
        /// <summary>
        /// Defaults to "A", the first option in the QYSDSYJLB summary. The annual counterpart
        /// _qysdsnlb starts at "A" as well. Both are plain strings, so "a" or " A" would not match
        /// "A" in an ordinal comparison.
        /// </summary>
        private string _qysdsyjlb = "A";
        private int _qysdsyjbz = 1;
        /// <summary>
        /// Both quarterly fields start at 1. That code appears both in the 1–3 list in the A
        /// summary and in the 0–4 collected list in the B summary, so the default falls in either
        /// range.
        /// </summary>
        private int _qysdsyj_a_yjfs = 1;
        private int _qysdsyj_b_yjfs = 1;
        private string _qysdsnlb = "A";
        private int _qysdsn_a_kjlx = 1;
        private int _qysdsn_b_yjfs = 1;
        /// <summary>
        /// Parsed from "0", so this is zero with a scale of zero. It prints as "0", unlike the
        /// "0.00" of _zz_yzlbl. The setter accepts any decimal, including negative values.
        /// </summary>
        private decimal _qysds_b_sl = Convert.ToDecimal("0");
        private int _sffjmsds = 0;
        private int _sd_sffzjg = 0;
        private int _sd_sffgbfx = 0;
        private int _sd_sffsdkdjyw = 0;
        /// <summary>
        /// Starts at 1, which the FWSK_BZ summary gives as yes. A new instance therefore counts as
        /// meeting that condition until a caller sets another value.
        /// </summary>
        private int _fwsk_bz = 1;
        private int _sffdq_bz = 0;
        /// <summary>
        /// _fdqq and _fdqz have no initializer, so both are null on a fresh instance. Reading
        /// .Value on either while it is null throws InvalidOperationException, so check HasValue
        /// first.
        /// </summary>
        private DateTime? _fdqq;
        private DateTime? _fdqz;
        private string _frxm;
        private string _zcdz;
        private string _yydz;
        private string _ssyh;
        private string _khyh;
        private string _khzh;
        private string _yb;
        /// <summary>
        /// The flag fields from here through _pb_xxlbd all start at 0, which their summaries give
        /// as no.
        /// </summary>
        private int _jkbz = 0;
        private int _xy = 0;
        private int _xf_yllx = 0;
        private int _xf_sfptjscqy = 0;
        private int _sfhlwnsr = 0;
        private int _pb_qxbd = 0;
        private int _pb_tsqkqxbd = 0;
        private int _pb_xxlbd = 0;
        /// <summary>
        /// Held as a string although the PB_ZJSBBZ summary lists -1 and 0. A check must compare
        /// with the text "-1", not the number, and the field starts as null rather than either
        /// code.
        /// </summary>
        private string _pb_zjsbbz;
        private string _dhhm;
        private int _sfwhqy = 0;
        private int _sfdqyhz = 0;
        private int _sffq = 0;
        private int _sfms = 0;
        /// <summary>
        /// A string, not an int, so the account-type codes in the YHZCLX summary are compared as
        /// text. The default "0" is the first listed type. In that summary the list position (1、,
        /// 2、…) differs from the stored code written after it: position 3 stores "4".
        /// </summary>
        private string _yhzclx = "0";
        private int _sfdkncp = 0;
        private int _sffzch = 0;
        private int _sfzzsfp = 0;
        private int _sfjdcfp = 0;
        private int _lsqylx = 0;
        private int _yybr_sfjy_ysfw = 0;
        private int _zz_sfgzld = 0;
        private int _zz_sfxgzsy = 0;
        /// <summary>
        /// Defaults to 20, the last entry in the ZZ_XGMLX list, rather than 0, which that list does
        /// not name.
        /// </summary>
        private int _zz_xgmlx = 20;
        private int _sfygz1 = 0;
        private int _sfygz2 = 0;
        private int _sfygz3 = 0;
        private int _sfygz_kxxm1 = 0;
        private int _sfygz_kxxm2 = 0;
        private int _sfygz_kxxm3 = 0;
        /// <summary>
        /// Four OD_ settings start at 1: filing mode, list type, payment route and early
        /// application. By their summaries that means client-side filing, the older vbs list,
        /// treasury payment and allowed. Only _od_sb_sfca starts at 0.
        /// </summary>
        private int _od_sb_sbfs = 1;
        private int _od_sb_sfca = 0;
        private int _od_sb_onlintype = 1;
        private int _od_sb_jmfs = 1;
        private int _od_sftqsqsj = 1;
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
        /// No initializer, so this date is null until a caller sets it.
        /// </summary>
        private DateTime? _od_sb_khrq;
        private string _od_sb_khr;
        private string _od_sb_bz;
        /// <summary>
        /// Starts at 0. The CINTIAL comment says only -1 locks, so a new record is unlocked, and
        /// any other value such as 1 also counts as unlocked.
        /// </summary>
        private int _cintial = 0;
        /// <summary>
        /// Starts at 1, not 0, so a record that was never filled still carries 1 here.
        /// </summary>
        private int _qydm = 1;
        /// <summary>
        /// Starts at 0. Under the CIsDefault comment only -1 marks the default state, so every
        /// other value, 0 included, means not default.
        /// </summary>
        private int _cisdefault = 0;
        private string _od_nslx;
        /// <summary>
        /// Nullable but initialized to 0, so it is null only when a caller assigns null on purpose.
        /// Code that treats null as "not loaded" will not see null on a fresh instance.
        /// </summary>
        private int? _od_sb_sdsxwbz = 0;
        private string _fxdjxh;
        private string _fxgdslxdm;
        /// <summary>
        /// The only Fx-prefixed field with an initializer ("0"). Every other Fx string starts as
        /// null.
        /// </summary>
        private string _fxgltjdm = "0";
        private string _fxswdjlxdm;
        private string _fxdjzclxdm;
        private string _fxscjydz;
        private string _fxnsrztdm;
        private string _fxzcdzxzqhszdm;
        private string _fxjdxzdm;
        private string _fxdwlsgxdm;
        private string _fxgdghlxdm;
        private string _fxzgswjdm;
        private string _fxzgswjmc;
        private string _fxzgswskfjdm;
        private string _fxssglydm;
        private string _fxdkdjbz;
        private string _fxwtdzbz;
        private string _fxlrrdm;
        private string _fxzzjgdm;
        private string _fxfddbrhfzrhyzxm;
        private string _fxfddbrhfzrhyzsfzjzldm;
        private string _fxfddbrhfzrhyzsfzjhm;
        private string _fxsjgsdq;
        /// <summary>
        /// No initializer, so FxDjrq is null on a fresh instance and its .Value throws until set.
        /// </summary>
        private DateTime? _fxdjrq;
        private string _fxzzsqylxdm;
        private string _fxzcdyzbm;
        private string _fxscjydlxdh;
        private string _fxhsfsdm;
        /// <summary>
        /// A string, whereas _g3_cyrs further down is an int. Copying one into the other needs
        /// explicit parsing or formatting, and parsing fails on empty or non-numeric text.
        /// </summary>
        private string _fxcyrs;
        private string _fxzzjglxdm;
        /// <summary>
        /// A string, whereas _g3_zczb is a decimal. Moving a value between them needs an explicit
        /// parse or format, and parsing is culture-sensitive for the decimal separator.
        /// </summary>
        private string _fxzczb;
        private string _fxssdabh;
        /// <summary>
        /// An int, whereas the similarly named _fxgdslxdm is a string, so a "0" code there and 0
        /// here are different types.
        /// </summary>
        private int _g3_gdslxdm = 0;
        /// <summary>
        /// Starts as "1" rather than null, so a new instance already has a non-empty G3_Zcdz.
        /// </summary>
        private string _g3_zcdz = "1";
        private string _g3_fddbrsfzjlxdm;
        private string _g3_kqccsztdjbz;
        private string _g3_zgswjdm;
        private string _g3_scjydz;
        private string _g3_zcdzxzqhszdm;
        private string _g3_jdxzdm;
        /// <summary>
        /// An int starting at 0, whereas _fxgdghlxdm is a string starting as null.
        /// </summary>
        private int _g3_gdghlxdm = 0;
        private string _g3_ssglydm;
        private string _g3_nsrztdm;
        private string _g3_djxh;
        /// <summary>
        /// A string, unlike the DateTime? _fxdjrq. Whatever text the caller supplies is stored and
        /// returned unchanged, with no parsing or culture handling. The same applies to _g3_lrrq
        /// and _g3_kyslrq.
        /// </summary>
        private string _g3_djrq;
        private string _g3_zzjgdm;
        private string _g3_scjydzxzqhszdm;
        private string _g3_djjgdm;
        private string _g3_fddbrxm;
        private int _g3_hhrs = 0;
        private int _g3_ggrs = 0;
        /// <summary>
        /// The G3 decimal fields all start at zero with a scale of zero. Their setters accept any
        /// decimal, including negatives and values above 100, with no rounding.
        /// </summary>
        private decimal _g3_gytzbl = Convert.ToDecimal("0");
        private decimal _g3_zczbbzyje = Convert.ToDecimal("0");
        private string _g3_jyfw;
        private decimal _g3_zczbbzsje = Convert.ToDecimal("0");
        private string _g3_gjhdqszdm;
        private int _g3_zfjglxdm = 0;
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
        private string _g3_cwfzrsfzjzldm;
        /// <summary>
        /// The G3 int counts such as _g3_hhrs, _g3_ggrs, _g3_wjcyrs, _g3_cyrs and _g3_gdgrs all
        /// start at 0. No setter checks for negative values.
        /// </summary>
        private int _g3_wjcyrs = 0;
        private string _g3_cwfzrxm;
        private string _g3_bsrxm;
        private decimal _g3_zczbbzeje = Convert.ToDecimal("0");
        private decimal _g3_tzzebzyje = Convert.ToDecimal("0");
        private string _g3_scjydyzbm;
        private int _g3_cyrs = 0;
        private int _g3_gdgrs = 0;
        private string _g3_cwfzrsfzjhm;
        private decimal _g3_zrrtzbl = Convert.ToDecimal("0");
        private string _g3_ygznsrlxdm;
        private string _g3_zcdyzbm;
        private decimal _g3_zczb = Convert.ToDecimal("0");
        private decimal _g3_tzze = Convert.ToDecimal("0");
        private string _g3_scjydlxdh;
        private decimal _g3_wztzbl = Convert.ToDecimal("0");
        private string _g3_cwfzryddh;
        private decimal _g3_tzzebzeje = Convert.ToDecimal("0");
        private decimal _g3_tzzebzsje = Convert.ToDecimal("0");
        private string _g3_kyslrq;
        private string _g3_zzslx;
        private string _g3_sdslx;
        /// <summary>
        /// These two G3 fields start at 1, not 0, unlike the other G3 int fields.
        /// </summary>
        private int _g3_xfslx = 1;
        private int _g3_cwbblx = 1;
        private string _g3_sdsndlx;
        private int _sfsdsnb = 0;
        /// <summary>
        /// A separate field from _g3_kqccsztdjbz. Setting kqccsztdjbz leaves G3_kqccsztdjbz
        /// unchanged, and the reverse also holds.
        /// </summary>
        private string _kqccsztdjbz;
        private string _lpdtdm;
        private string _lpdtmc;
        private int _sfglywwlb = 0;
        /// <summary>
        /// _cwfzrxm and _bsrxm are separate from _g3_cwfzrxm and _g3_bsrxm. Each pair can hold
        /// different values, and nothing here keeps them in step.
        /// </summary>
        private string _cwfzrxm;
        private string _bsrxm;

        #endregion

        #region Constructor

        /// <summary>
        /// The body is empty, so every field takes the initializer from its own declaration, and a
        /// new instance is the default record those initializers describe. The public parameterless
        /// form lets object mappers and serializers such as XmlSerializer create an instance and
        /// then fill it through the setters.
        /// </summary>
        public Sys_Comp() { }

        #endregion

        #region Public Properties

        #region T_SYS_COMP

        /// <summary>
        /// 统一社会信用代码，EtaxID.(主键)
        /// 当NSRLB=9时为纳税人识别号，其余情况为统一社会信用代码
        /// </summary>
        public string NSRSBH {
            // A plain pass-through with no trimming, case change or length check. Two records that
            // differ only in case or trailing spaces therefore have different NSRSBH values and
            // different ToString output. The summary ties the meaning to NSRLB, but the getter
            // returns the stored text whatever NSRLB holds.
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }

        /// <summary>
        /// 纳税人类别;
        /// 91：主、主登企业；
        /// 92：分支机构；
        /// 93：总机构下非独立核算分支机构；
        /// 94：总机构（使用企业）。
        /// 03：单位、02:个体户
        /// </summary>
        public int NSRLB {
            get { return _nsrlb; }
            set { _nsrlb = value; }
        }

        /// <summary>
        /// 国地税使用的6位行政机关编码,将由361赋值，electax不赋值；
        /// 可以为空，地方税务机关代码.
        /// </summary>
        public string NSRSWJG {
            get { return _nsrswjg; }
            set { _nsrswjg = value; }
        }

        /// <summary>
        /// 如果纳税人类别是总机构关联企业，这个才有效
        /// 总机构的直属税务机关代码
        /// </summary>
        public string ZGSWJG {
            // The summary limits this value, and ZGSWRY_DM below, to one NSRLB category. The
            // getter still returns whatever was stored whatever NSRLB holds, so readers must check
            // NSRLB themselves.
            get { return _zgswjg; }
            set { _zgswjg = value; }
        }

        /// <summary>
        /// 如果纳税人类别是总机构关联企业，这个才有效
        /// 总机构主管税务人员代码
        /// </summary>
        public string ZGSWRY_DM {
            get { return _zgswry_dm; }
            set { _zgswry_dm = value; }
        }

        /// <summary>
        /// 纳税缴费人是否有一般缴纳互联网发票业务
        /// CUST::-1：是,0：0:不是
        /// </summary>
        public int ZZ_YBYWFW {
            get { return _zz_ybywfw; }
            set { _zz_ybywfw = value; }
        }

        /// <summary>
        /// 是否是出口退税企业
        /// CUST::-1/0  （-1是、0不是）
        /// </summary>
        public int ZZ_SFCPYQY {
            get { return _zz_sfcpyqy; }
            set { _zz_sfcpyqy = value; }
        }

        /// <summary>
        /// 纳税缴费人是否有延期申报业务
        /// CUST:-1/0  （-1是、0不是）
        /// </summary>
        public int ZZ_QXSQLD {
            get { return _zz_qxsqld; }
            set { _zz_qxsqld = value; }
        }

        /// <summary>
        /// 纳税缴费人是否有预征率调整业务
        /// CUST
        /// </summary>
        public decimal ZZ_YZLBL {
            get { return _zz_yzlbl; }
            set { _zz_yzlbl = value; }
        }

        /// <summary>
        /// 消费类别
        /// 采集的数据：0:成品油生产企业、盐生产企业、白酒生产企业；1：卷烟生产企业
        /// </summary>
        public int XF_LB {
            get { return _xf_lb; }
            set { _xf_lb = value; }
        }

        /// <summary>
        /// 财务类别
        /// 企业核算单位类别
        /// </summary>
        public int CW_LB {
            get { return _cw_lb; }
            set { _cw_lb = value; }
        }

        /// <summary>
        /// 是否已经纳账
        /// </summary>
        public int CW_YJNBZ {
            get { return _cw_yjnbz; }
            set { _cw_yjnbz = value; }
        }

        /// <summary>
        /// 财务类别
        /// </summary>
        public int CW_SB_FS {
            get { return _cw_sb_fs; }
            set { _cw_sb_fs = value; }
        }

        /// <summary>
        /// 行业代码
        /// </summary>
        public string HYDM {
            get { return _hydm; }
            set { _hydm = value; }
        }

        /// <summary>
        /// 行业代码明细
        /// </summary>
        public string HYDMMX {
            get { return _hydmmx; }
            set { _hydmmx = value; }
        }

        /// <summary>
        /// 登记类型
        /// 区分个体户，还是企业
        /// 企业：110
        /// 个体户：210
        /// </summary>
        public string DJLX {
            // Compared as text, so "110" and "0110" or "110 " are different values. Nothing here
            // rejects codes outside the two listed.
            get { return _djlx; }
            set { _djlx = value; }
        }

        /// <summary>
        /// 是否小微企业
        /// </summary>
        public int SFXFS {
            get { return _sfxfs; }
            set { _sfxfs = value; }
        }

        /// <summary>
        /// 是否企业所得税
        /// </summary>
        public int SFSDS {
            get { return _sfsds; }
            set { _sfsds = value; }
        }

        /// <summary>
        /// 预缴申报缴纳方式
        /// A：按照月度预缴HSOFTE10A
        /// B：按照季度预缴HSOFTE10B
        /// </summary>
        public string QYSDSYJLB {
            // Any string is accepted, so values other than "A" and "B" can be stored and read back
            // unchanged.
            get { return _qysdsyjlb; }
            set { _qysdsyjlb = value; }
        }

        /// <summary>
        /// 是否按月(季)预缴企业所得税
        /// -1:是 0:不是
        /// </summary>
        public int QYSDSYJBZ {
            get { return _qysdsyjbz; }
            set { _qysdsyjbz = value; }
        }

        /// <summary>
        /// 季度预缴方式(按照收入比例？按照实际利润？核定应纳所得税额的方式？)
        /// 1：据实办理纳税申报（按实际利润额预缴）
        /// 2：按照一定的比例（收入比例或成本环比）和企业所得税税率计算预缴
        /// 3：经当地税务机关认可的其他方式
        /// 采集的数据：HSOFTE10A冇，一直未应用上
        /// </summary>
        public int QYSDSYJ_A_YJFS {
            get { return _qysdsyj_a_yjfs; }
            set { _qysdsyj_a_yjfs = value; }
        }

        /// <summary>
        /// 季度预缴方式(按照收入比例？按照实际利润？核定应纳所得税额的方式？)
        /// 1：据实办理纳税申报（按实际利润额预缴）
        /// 2：按照一定的比例（收入比例或成本环比）和企业所得税税率计算预缴
        /// 3：经当地税务机关认可的其他方式
        /// 采集的数据：0:季度据实合并;1:季度按月据实合并;2:季度按比例分主体;3:季度按月据实分主体，4，季度按照比例合并
        /// </summary>
        public int QYSDSYJ_B_YJFS {
            get { return _qysdsyj_b_yjfs; }
            set { _qysdsyj_b_yjfs = value; }
        }

        /// <summary>
        /// 所得税年报缴纳方式
        /// A：按照实际利润依法汇算清缴
        /// B：按照小型微利企业令计算申报
        /// </summary>
        public string QYSDSNLB {
            get { return _qysdsnlb; }
            set { _qysdsnlb = value; }
        }

        /// <summary>
        /// 核定应纳所得税额的方式
        /// 1：采用元素额定征收方式，2：采用超额累进方法
        /// </summary>
        public int QYSDSN_A_KJLX {
            get { return _qysdsn_a_kjlx; }
            set { _qysdsn_a_kjlx = value; }
        }

        /// <summary>
        /// 预缴方式为按照一定的比例缴纳，且为收入比例方式的，上级所属企业分回的股息
        /// 红利，计税时，不入收入总额，但应从其收入总额中扣除。在计算企业所得税预缴
        /// 额时，应按照该企业年度收入总额（税法规定该部分应免征收入）占年度收入总
        /// 额的比重，减少预缴额度。暂时不用此栏
        /// </summary>
        public int QYSDSN_B_YJFS {
            get { return _qysdsn_b_yjfs; }
            set { _qysdsn_b_yjfs = value; }
        }

        /// <summary>
        /// 核定方式下的核定利润率
        /// 使用行业不止一个的企业使用，比如营改增的频繁用。
        /// </summary>
        public decimal QYSDS_B_SL {
            get { return _qysds_b_sl; }
            set { _qysds_b_sl = value; }
        }

        /// <summary>
        /// 是否法定减免企业所得税
        /// -1:是 0:不是
        /// </summary>
        public int SFFJMSDS {
            get { return _sffjmsds; }
            set { _sffjmsds = value; }
        }

        /// <summary>
        /// 控股母公司是否是依法在中国境内成立，或者实际管理机构在中国的居民企业。 0不是,1是
        /// </summary>
        public int SD_SFFZJG {
            get { return _sd_sffzjg; }
            set { _sd_sffzjg = value; }
        }

        /// <summary>
        /// 我国控制的境外企业是否实际已经分配了利润，且该项利润属于控股母公司的股息、红利等权益性投资收益0不是,1是
        /// </summary>
        public int SD_SFFGBFX {
            get { return _sd_sffgbfx; }
            set { _sd_sffgbfx = value; }
        }

        /// <summary>
        /// 如果影响当期利润，是否已经核实纳入当期的免税收入，且会计核算上是否已按照权益法确认相关投资收益0不是。1是
        /// </summary>
        public int SD_SFFSDKDJYW {
            get { return _sd_sffsdkdjyw; }
            set { _sd_sffsdkdjyw = value; }
        }

        /// <summary>
        /// 符合《财政部　国家税务总局关于促进残疾人就业税收优惠政策的通知》（财税〔2007〕92号）规定条件，
        /// 招收一定比例的残疾人（1：是)
        /// </summary>
        public int FWSK_BZ {
            get { return _fwsk_bz; }
            set { _fwsk_bz = value; }
        }

        /// <summary>
        /// 是否符合非营利组织免税资格条件；（1：是)
        /// </summary>
        public int SFFDQ_BZ {
            get { return _sffdq_bz; }
            set { _sffdq_bz = value; }
        }

        /// <summary>
        /// CUST::非督导期起始时间
        /// 抗疫性免税非督导期开始时间
        /// </summary>
        public DateTime? FDQQ {
            // FDQQ and FDQZ are set independently. Nothing here requires FDQQ to be on or before
            // FDQZ, and either may be null while the other has a value.
            get { return _fdqq; }
            set { _fdqq = value; }
        }

        /// <summary>
        /// CUST::非督导期截止时间，这个一定要带日期
        /// 抗疫性免税非督导期结束时间
        /// </summary>
        public DateTime? FDQZ {
            // The summary says this must carry a date, but the setter accepts null like any other
            // DateTime?. Readers should test HasValue before using .Value.
            get { return _fdqz; }
            set { _fdqz = value; }
        }

        /// <summary>
        /// 法人姓名
        /// </summary>
        public string FRXM {
            get { return _frxm; }
            set { _frxm = value; }
        }

        /// <summary>
        /// 纳税人注册地址
        /// </summary>
        public string ZCDZ {
            get { return _zcdz; }
            set { _zcdz = value; }
        }

        /// <summary>
        /// 纳税人生产经营地址
        /// </summary>
        public string YYDZ {
            get { return _yydz; }
            set { _yydz = value; }
        }

        /// <summary>
        /// 开户银行统一社会信用代码(原银行网点名称)
        /// </summary>
        public string SSYH {
            get { return _ssyh; }
            set { _ssyh = value; }
        }

        /// <summary>
        /// 开户银行
        /// </summary>
        public string KHYH {
            get { return _khyh; }
            set { _khyh = value; }
        }

        /// <summary>
        /// 开户账号
        /// </summary>
        public string KHZH {
            get { return _khzh; }
            set { _khzh = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string YB {
            get { return _yb; }
            set { _yb = value; }
        }

        /// <summary>
        /// 即开标志(是否接入金税卡)
        /// </summary>
        public int JKBZ {
            get { return _jkbz; }
            set { _jkbz = value; }
        }

        /// <summary>
        /// 是否由相关(提示)
        /// </summary>
        public int XY {
            get { return _xy; }
            set { _xy = value; }
        }

        /// <summary>
        /// 是否有延长税款申报缴纳期限的特殊情况。
        /// 0：否
        /// 1：有
        /// </summary>
        public int XF_YLLX {
            get { return _xf_yllx; }
            set { _xf_yllx = value; }
        }

        /// <summary>
        /// 消费品生产企业标志字段，在消费品CM标志中使用
        /// 从 C3 A22 中采集来的
        /// 是否电煤
        /// </summary>
        public int XF_SFPTJSCQY {
            get { return _xf_sfptjscqy; }
            set { _xf_sfptjscqy = value; }
        }

        /// <summary>
        /// 是否互联网企业纳税人（9）（0：否， 1：是）
        /// </summary>
        public int SFHLWNSR {
            get { return _sfhlwnsr; }
            set { _sfhlwnsr = value; }
        }

        /// <summary>
        /// 是否取消报单系统
        /// -1:是
        /// 0：否
        /// </summary>
        public int PB_QXBD {
            get { return _pb_qxbd; }
            set { _pb_qxbd = value; }
        }

        /// <summary>
        /// 是否采集提示取消报单的功能
        /// -1:是
        /// 0：否
        /// </summary>
        public int PB_TSQKQXBD {
            get { return _pb_tsqkqxbd; }
            set { _pb_tsqkqxbd = value; }
        }

        /// <summary>
        /// 行业类别是否调整
        /// -1:是
        /// 0：否
        /// </summary>
        public int PB_XXLBD {
            get { return _pb_xxlbd; }
            set { _pb_xxlbd = value; }
        }

        /// <summary>
        /// 证件上报标志
        /// -1:是
        /// 0：否
        /// </summary>
        public string PB_ZJSBBZ {
            get { return _pb_zjsbbz; }
            set { _pb_zjsbbz = value; }
        }

        /// <summary>
        /// 是否启用缓征
        /// -1:是
        /// 0：否
        /// </summary>
        public int SFWHQY {
            get { return _sfwhqy; }
            set { _sfwhqy = value; }
        }

        /// <summary>
        /// 是否对接待系统
        /// -1:是
        /// 0：否
        /// </summary>
        public int SFDQYHZ {
            get { return _sfdqyhz; }
            set { _sfdqyhz = value; }
        }

        /// <summary>
        /// 是否复辟企业(老版本情况下没有该信息)
        /// -1:是
        /// 0：否
        /// </summary>
        public int SFFQ {
            get { return _sffq; }
            set { _sffq = value; }
        }

        /// <summary>
        /// 是否免税企业(老版本情况下没有该信息)
        /// -1:是
        /// 0：否
        /// </summary>
        public int SFMS {
            get { return _sfms; }
            set { _sfms = value; }
        }

        /// <summary>
        /// 企业对应的银行账号的账户类型,用于制作托收协议，
        /// 1、0：企业托收账户
        /// 2、1:金税专户
        /// 3、4:税金归集托收账户：指：已经配置了金税专户银行账号，同时也配置了企业托收账户的情况，将一对多的情况，分一个主账户出来，作为银行托收账户。20161113增加
        /// 4、2:特定性质账户
        /// 5、3:金税批量清算户
        /// 6、5:费款所属期为下期的企业的银行账户
        /// </summary>
        public string YHZCLX {
            // Returns the stored text as is. For the account-type codes 0–5 in the summary,
            // comparisons must use strings such as "4", not the int 4.
            get { return _yhzclx; }
            set { _yhzclx = value; }
        }

        /// <summary>
        /// 是否代开农产品企业（0：否，1：是）
        /// </summary>
        public int SFDKNCP {
            get { return _sfdkncp; }
            set { _sfdkncp = value; }
        }

        /// <summary>
        /// 是否转出路口，指转出地市电子化（0：否，1：是）未使用
        /// </summary>
        public int SFFZCH {
            get { return _sffzch; }
            set { _sffzch = value; }
        }

        /// <summary>
        /// 是否通过制造商代开农产品发票(只有“农户”适用，如果该标志为“是”则代开)（0：否，1：是）
        /// </summary>
        public int SFZZSFP {
            get { return _sfzzsfp; }
            set { _sfzzsfp = value; }
        }

        /// <summary>
        /// 是否二手车经营企业（0：否，1：是）
        /// 二手车业务，是否以自己的名义出具销售（含拍卖）发票。
        /// </summary>
        public int SFJDCFP {
            get { return _sfjdcfp; }
            set { _sfjdcfp = value; }
        }

        /// <summary>
        /// 是否境外联票企业类型（0：是，1：否,2:否）
        /// </summary>
        public int LSQYLX {
            get { return _lsqylx; }
            set { _lsqylx = value; }
        }

        /// <summary>
        /// No summary and no initializer, so this is null until a caller sets it. The text is
        /// stored without any format check.
        /// </summary>
        public string DHHM {
            get { return _dhhm; }
            set { _dhhm = value; }
        }

        /// <summary>
        /// 是否有开具原有服务的经营行为（0：否，1：是）
        /// 是否临时开票;区分 折扣销售与折让
        /// </summary>
        public int YYBR_SFJY_YSFW {
            get { return _yybr_sfjy_ysfw; }
            set { _yybr_sfjy_ysfw = value; }
        }

        /// <summary>
        /// 是否开具增值税专用发票
        /// -1:是
        /// 0：否
        /// </summary>
        public int ZZ_SFGZLD {
            get { return _zz_sfgzld; }
            set { _zz_sfgzld = value; }
        }

        /// <summary>
        /// 是否需要使用发票（0：否，-1：是）
        /// </summary>
        public int ZZ_SFXGZSY {
            get { return _zz_sfxgzsy; }
            set { _zz_sfxgzsy = value; }
        }

        /// <summary>
        /// 发票赋码种类————--发票赋码面印，属于核心发票属性
        /// 影响征收企业领取发票的过程
        /// 1:千元版
        /// 2:万元版
        /// 3:票样
        /// 4:万元/千元
        /// 10:只针对一些特殊的企业；
        /// 11：测定义赋码的营改增。
        /// 12：民航发展基金;
        /// 13：卷烟;
        /// 14：民航发展基金代开纸质专票【电子专票营改增为章擦汗建筑业预售时使用】
        /// 15:对个人，按万；对企业，按千
        /// 16：机动车
        /// 17：机动车二手车
        /// 18：货运发票
        /// 19：不动产销售
        /// 20:通用
        /// </summary>
        public int ZZ_XGMLX {
            // The setter accepts any int, including codes absent from the list such as 0 or 21. A
            // new instance returns 20.
            get { return _zz_xgmlx; }
            set { _zz_xgmlx = value; }
        }

        /// <summary>
        /// 是否已经设置了“不动产权属变更”的预设；
        /// 0：否,-1：是
        /// </summary>
        public int SFYGZ1 {
            get { return _sfygz1; }
            set { _sfygz1 = value; }
        }

        /// <summary>
        /// 是否已经设置了“权属证书”的预设；
        /// 0：否,-1：是
        /// </summary>
        public int SFYGZ2 {
            get { return _sfygz2; }
            set { _sfygz2 = value; }
        }

        /// <summary>
        /// 是否已经设置了“土地增值税纳税申报单”的预设；
        /// 0：否,-1：是
        /// </summary>
        public int SFYGZ3 {
            get { return _sfygz3; }
            set { _sfygz3 = value; }
        }

        /// <summary>
        /// 是否变更了预设信息，变为了非当前正确的信息:
        /// 0:否，1：是
        /// </summary>
        public int SFYGZ_KXXM1 {
            get { return _sfygz_kxxm1; }
            set { _sfygz_kxxm1 = value; }
        }

        /// <summary>
        /// 是否变更了预设信息，变为了非当前正确的信息:
        /// 0:否，1：是
        /// </summary>
        public int SFYGZ_KXXM2 {
            get { return _sfygz_kxxm2; }
            set { _sfygz_kxxm2 = value; }
        }

        /// <summary>
        /// 是否变更了预设信息，变为了非当前正确的信息:
        /// 0:否，1：是
        /// </summary>
        public int SFYGZ_KXXM3 {
            get { return _sfygz_kxxm3; }
            set { _sfygz_kxxm3 = value; }
        }

        /// <summary>
        /// 第三方报税模式:
        /// 0:电子税务局办税
        /// 1:申报客户端办税
        /// </summary>
        public int OD_SB_SBFS {
            get { return _od_sb_sbfs; }
            set { _od_sb_sbfs = value; }
        }

        /// <summary>
        /// 第三方报税模式：
        /// 0:强制不使用CA软件
        /// 1:强制使用CA软件
        /// </summary>
        public int OD_SB_SFCA {
            get { return _od_sb_sfca; }
            set { _od_sb_sfca = value; }
        }

        /// <summary>
        /// 第三方报税模式
        /// 使用清单类型(0: 新版本XML清单 1:老版本vbs清单)
        /// </summary>
        public int OD_SB_ONLINTYPE {
            get { return _od_sb_onlintype; }
            set { _od_sb_onlintype = value; }
        }

        /// <summary>
        /// 一键申报缴款方式
        /// 0:省库缴款；1:国库缴款:默认为1。
        /// </summary>
        public int OD_SB_JMFS {
            get { return _od_sb_jmfs; }
            set { _od_sb_jmfs = value; }
        }

        /// <summary>
        /// 是否允许提前申请该户，是否自动申报：
        /// 0:不允许，1:允许
        /// </summary>
        public int OD_SFTQSQSJ {
            get { return _od_sftqsqsj; }
            set { _od_sftqsqsj = value; }
        }

        /// <summary>
        /// 财务负责人信息
        /// </summary>
        public string OD_SB_KJZG {
            get { return _od_sb_kjzg; }
            set { _od_sb_kjzg = value; }
        }

        /// <summary>
        /// --------------------------API信息
        /// 代理人名称
        /// </summary>
        public string OD_SB_DLRMC {
            get { return _od_sb_dlrmc; }
            set { _od_sb_dlrmc = value; }
        }

        /// <summary>
        /// 代理人地址
        /// </summary>
        public string OD_SB_DLRDZ {
            get { return _od_sb_dlrdz; }
            set { _od_sb_dlrdz = value; }
        }

        /// <summary>
        /// --------------------------报税信息
        /// 带办人
        /// </summary>
        public string OD_SB_JBR {
            get { return _od_sb_jbr; }
            set { _od_sb_jbr = value; }
        }

        /// <summary>
        /// 申请人
        /// </summary>
        public string OD_SB_SQR {
            get { return _od_sb_sqr; }
            set { _od_sb_sqr = value; }
        }

        /// <summary>
        /// 授权委托人
        /// </summary>
        public string OD_SB_SMR {
            get { return _od_sb_smr; }
            set { _od_sb_smr = value; }
        }

        /// <summary>
        /// 代理机构单位负责人
        /// </summary>
        public string OD_SB_DWFZR {
            get { return _od_sb_dwfzr; }
            set { _od_sb_dwfzr = value; }
        }

        /// <summary>
        /// 代理机构财务负责人
        /// </summary>
        public string OD_SB_CKFZR {
            get { return _od_sb_ckfzr; }
            set { _od_sb_ckfzr = value; }
        }

        /// <summary>
        /// 代理机构负责人信息
        /// </summary>
        public string OD_SB_FH {
            get { return _od_sb_fh; }
            set { _od_sb_fh = value; }
        }

        /// <summary>
        /// 代理机构主办会计信息
        /// </summary>
        public string OD_SB_ZB {
            get { return _od_sb_zb; }
            set { _od_sb_zb = value; }
        }

        /// <summary>
        /// 代理申报执业证件号码
        /// </summary>
        public string OD_SB_DLSBZJJG {
            get { return _od_sb_dlsbzjjg; }
            set { _od_sb_dlsbzjjg = value; }
        }

        /// <summary>
        /// 经办人执业证件号码
        /// </summary>
        public string OD_SB_JBRZYZJ {
            get { return _od_sb_jbrzyzj; }
            set { _od_sb_jbrzyzj = value; }
        }

        /// <summary>
        /// 开户日期
        /// </summary>
        public DateTime? OD_SB_KHRQ {
            get { return _od_sb_khrq; }
            set { _od_sb_khrq = value; }
        }

        /// <summary>
        /// 开户人
        /// </summary>
        public string OD_SB_KHR {
            get { return _od_sb_khr; }
            set { _od_sb_khr = value; }
        }

        /// <summary>
        /// --------------------------【目前有些属性不清楚起始用途和含义】
        /// 备注
        /// </summary>
        public string OD_SB_BZ {
            get { return _od_sb_bz; }
            set { _od_sb_bz = value; }
        }

        // 纳税人锁定标志(-1锁定，否则不锁定), 2014-07-20
        public int CINTIAL {
            // The comment gives -1 as locked. A new instance returns 0 and is therefore unlocked
            // until a caller stores -1.
            get { return _cintial; }
            set { _cintial = value; }
        }

        // 纳税人代码
        public int QYDM {
            get { return _qydm; }
            set { _qydm = value; }
        }

        // 是否缺省费区(-1缺省状态，否则不是)
        public int CIsDefault {
            // Returns 0 on a new instance, which the comment counts as not default, because only
            // -1 marks the default state.
            get { return _cisdefault; }
            set { _cisdefault = value; }
        }

        public string OD_NSLX {
            get { return _od_nslx; }
            set { _od_nslx = value; }
        }

        /// <summary>
        /// Because the field starts at 0, HasValue is true on a fresh instance. It becomes false
        /// only after an explicit assignment of null.
        /// </summary>
        public int? OD_SB_SDSXWBZ {
            get { return _od_sb_sdsxwbz; }
            set { _od_sb_sdsxwbz = value; }
        }

        /// <summary>
        /// Fx登记信息
        /// </summary>
        public string FxDjxh {
            get { return _fxdjxh; }
            set { _fxdjxh = value; }
        }

        public string FxGdslxDm {
            get { return _fxgdslxdm; }
            set { _fxgdslxdm = value; }
        }

        public string FxgltjDm {
            get { return _fxgltjdm; }
            set { _fxgltjdm = value; }
        }

        public string FxSwdjlxDm {
            get { return _fxswdjlxdm; }
            set { _fxswdjlxdm = value; }
        }

        public string FxDjzclxDm {
            get { return _fxdjzclxdm; }
            set { _fxdjzclxdm = value; }
        }

        public string FxScjydz {
            get { return _fxscjydz; }
            set { _fxscjydz = value; }
        }

        public string FxNsrztDm {
            get { return _fxnsrztdm; }
            set { _fxnsrztdm = value; }
        }

        public string FxZcdzxzqhszDm {
            get { return _fxzcdzxzqhszdm; }
            set { _fxzcdzxzqhszdm = value; }
        }

        public string FxJdxzDm {
            get { return _fxjdxzdm; }
            set { _fxjdxzdm = value; }
        }

        public string FxDwlsgxDm {
            get { return _fxdwlsgxdm; }
            set { _fxdwlsgxdm = value; }
        }

        public string FxGdghlxDm {
            get { return _fxgdghlxdm; }
            set { _fxgdghlxdm = value; }
        }

        /// <summary>
        /// 所属主管税务局,在自动赋值时，必须带有6个0
        /// </summary>
        public string FxZgswjDm {
            // The summary asks for six zeros when the value is assigned automatically. The setter
            // neither adds nor checks them, so the stored text is exactly what the caller passed.
            get { return _fxzgswjdm; }
            set { _fxzgswjdm = value; }
        }

        /// <summary>
        /// 所属主管税务局名称
        /// </summary>
        public string FxZgswjMc {
            get { return _fxzgswjmc; }
            set { _fxzgswjmc = value; }
        }

        public string FxZgswskfjDm {
            get { return _fxzgswskfjdm; }
            set { _fxzgswskfjdm = value; }
        }

        public string FxSsglyDm {
            get { return _fxssglydm; }
            set { _fxssglydm = value; }
        }

        public string FxDkdjbz {
            get { return _fxdkdjbz; }
            set { _fxdkdjbz = value; }
        }

        public string FxWtdzbz {
            get { return _fxwtdzbz; }
            set { _fxwtdzbz = value; }
        }

        public string FxLrrDm {
            get { return _fxlrrdm; }
            set { _fxlrrdm = value; }
        }

        public string FxZzjgDm {
            get { return _fxzzjgdm; }
            set { _fxzzjgdm = value; }
        }

        public string FxFddbrhfzrhyzxm {
            get { return _fxfddbrhfzrhyzxm; }
            set { _fxfddbrhfzrhyzxm = value; }
        }

        public string FxFddbrhfzrhyzsfzjzlDm {
            get { return _fxfddbrhfzrhyzsfzjzldm; }
            set { _fxfddbrhfzrhyzsfzjzldm = value; }
        }

        public string FxFddbrhfzrhyzsfzjhm {
            get { return _fxfddbrhfzrhyzsfzjhm; }
            set { _fxfddbrhfzrhyzsfzjhm = value; }
        }

        public string FxSjgsdq {
            get { return _fxsjgsdq; }
            set { _fxsjgsdq = value; }
        }

        /// <summary>
        /// Null until set, and a DateTime? rather than the string type G3_djrq uses, so converting
        /// between the two needs explicit parsing or formatting.
        /// </summary>
        public DateTime? FxDjrq {
            get { return _fxdjrq; }
            set { _fxdjrq = value; }
        }

        public string FxZzsqylxDm {
            get { return _fxzzsqylxdm; }
            set { _fxzzsqylxdm = value; }
        }

        public string FxZcdyzbm {
            get { return _fxzcdyzbm; }
            set { _fxzcdyzbm = value; }
        }

        public string FxScjydlxdh {
            get { return _fxscjydlxdh; }
            set { _fxscjydlxdh = value; }
        }

        public string FxHsfsDm {
            get { return _fxhsfsdm; }
            set { _fxhsfsdm = value; }
        }

        /// <summary>
        /// Returns text. Use G3_cyrs when an int is needed, after converting explicitly.
        /// </summary>
        public string FxCyrs {
            get { return _fxcyrs; }
            set { _fxcyrs = value; }
        }

        public string FxZzjglxDm {
            get { return _fxzzjglxdm; }
            set { _fxzzjglxdm = value; }
        }

        /// <summary>
        /// Returns text. G3_zczb holds a decimal instead, so copying between them needs a
        /// culture-aware parse.
        /// </summary>
        public string FxZczb {
            get { return _fxzczb; }
            set { _fxzczb = value; }
        }

        public string FxSsdabh {
            get { return _fxssdabh; }
            set { _fxssdabh = value; }
        }

        /// <summary>
        /// Returns an int, whereas FxGdslxDm returns a string, so the two cannot be compared
        /// directly.
        /// </summary>
        public int G3_gdslxDm {
            get { return _g3_gdslxdm; }
            set { _g3_gdslxdm = value; }
        }

        /// <summary>
        /// Returns "1" on a new instance, because the field has a string initializer.
        /// </summary>
        public string G3_Zcdz {
            get { return _g3_zcdz; }
            set { _g3_zcdz = value; }
        }

        public string G3_fddbrsfzjlxDm {
            get { return _g3_fddbrsfzjlxdm; }
            set { _g3_fddbrsfzjlxdm = value; }
        }

        public string G3_kqccsztdjbz {
            get { return _g3_kqccsztdjbz; }
            set { _g3_kqccsztdjbz = value; }
        }

        public string G3_zgswjDm {
            get { return _g3_zgswjdm; }
            set { _g3_zgswjdm = value; }
        }

        public string G3_scjydz {
            get { return _g3_scjydz; }
            set { _g3_scjydz = value; }
        }

        public string G3_zcdzxzqhszDm {
            get { return _g3_zcdzxzqhszdm; }
            set { _g3_zcdzxzqhszdm = value; }
        }

        public string G3_jdxzDm {
            get { return _g3_jdxzdm; }
            set { _g3_jdxzdm = value; }
        }

        public int G3_gdghlxDm {
            get { return _g3_gdghlxdm; }
            set { _g3_gdghlxdm = value; }
        }

        public string G3_ssglyDm {
            get { return _g3_ssglydm; }
            set { _g3_ssglydm = value; }
        }

        public string G3_nsrztDm {
            get { return _g3_nsrztdm; }
            set { _g3_nsrztdm = value; }
        }

        public string G3_djxh {
            get { return _g3_djxh; }
            set { _g3_djxh = value; }
        }

        /// <summary>
        /// Returns the raw string that was stored, with no date validation or parsing.
        /// </summary>
        public string G3_djrq {
            get { return _g3_djrq; }
            set { _g3_djrq = value; }
        }

        public string G3_zzjgDm {
            get { return _g3_zzjgdm; }
            set { _g3_zzjgdm = value; }
        }

        public string G3_scjydzxzqhszDm {
            get { return _g3_scjydzxzqhszdm; }
            set { _g3_scjydzxzqhszdm = value; }
        }

        public string G3_djjgDm {
            get { return _g3_djjgdm; }
            set { _g3_djjgdm = value; }
        }

        public string G3_fddbrxm {
            get { return _g3_fddbrxm; }
            set { _g3_fddbrxm = value; }
        }

        public string G3_dwlsgxDm {
            get { return _g3_dwlsgxdm; }
            set { _g3_dwlsgxdm = value; }
        }

        public string G3_lrrDm {
            get { return _g3_lrrdm; }
            set { _g3_lrrdm = value; }
        }

        public string G3_swdjblbz {
            get { return _g3_swdjblbz; }
            set { _g3_swdjblbz = value; }
        }

        public string G3_kzztdjlxDm {
            get { return _g3_kzztdjlxdm; }
            set { _g3_kzztdjlxdm = value; }
        }

        public string G3_djzclxDm {
            get { return _g3_djzclxdm; }
            set { _g3_djzclxdm = value; }
        }

        public string G3_fddbrsfzjhm {
            get { return _g3_fddbrsfzjhm; }
            set { _g3_fddbrsfzjhm = value; }
        }

        public string G3_sjgsdq {
            get { return _g3_sjgsdq; }
            set { _g3_sjgsdq = value; }
        }

        public string G3_zgswskfjDm {
            get { return _g3_zgswskfjdm; }
            set { _g3_zgswskfjdm = value; }
        }

        public string G3_fjmqybz {
            get { return _g3_fjmqybz; }
            set { _g3_fjmqybz = value; }
        }

        public string G3_ssdabh {
            get { return _g3_ssdabh; }
            set { _g3_ssdabh = value; }
        }

        public string G3_lrrq {
            get { return _g3_lrrq; }
            set { _g3_lrrq = value; }
        }

        public int G3_hhrs {
            get { return _g3_hhrs; }
            set { _g3_hhrs = value; }
        }

        public int G3_ggrs {
            get { return _g3_ggrs; }
            set { _g3_ggrs = value; }
        }

        public decimal G3_gytzbl {
            get { return _g3_gytzbl; }
            set { _g3_gytzbl = value; }
        }

        public decimal G3_zczbbzyje {
            get { return _g3_zczbbzyje; }
            set { _g3_zczbbzyje = value; }
        }

        public string G3_jyfw {
            get { return _g3_jyfw; }
            set { _g3_jyfw = value; }
        }

        public decimal G3_zczbbzsje {
            get { return _g3_zczbbzsje; }
            set { _g3_zczbbzsje = value; }
        }

        public string G3_gjhdqszDm {
            get { return _g3_gjhdqszdm; }
            set { _g3_gjhdqszdm = value; }
        }

        public int G3_zfjglxDm {
            get { return _g3_zfjglxdm; }
            set { _g3_zfjglxdm = value; }
        }

        public string G3_cwfzrsfzjzlDm{
            get { return _g3_cwfzrsfzjzldm; }
            set { _g3_cwfzrsfzjzldm = value; }
        }

        public int G3_wjcyrs{
            get { return _g3_wjcyrs; }
            set { _g3_wjcyrs = value; }
        }

        public string G3_cwfzrxm{
            get { return _g3_cwfzrxm; }
            set { _g3_cwfzrxm = value; }
        }

        public string G3_bsrxm{
            get { return _g3_bsrxm; }
            set { _g3_bsrxm = value; }
        }

        public decimal G3_zczbbzeje {
            get { return _g3_zczbbzeje; }
            set { _g3_zczbbzeje = value; }
        }

        public decimal G3_tzzebzyje {
            get { return _g3_tzzebzyje; }
            set { _g3_tzzebzyje = value; }
        }

        public string G3_scjydyzbm {
            get { return _g3_scjydyzbm; }
            set { _g3_scjydyzbm = value; }
        }

        /// <summary>
        /// An int starting at 0. Negative values are accepted.
        /// </summary>
        public int G3_cyrs {
            get { return _g3_cyrs; }
            set { _g3_cyrs = value; }
        }

        public int G3_gdgrs {
            get { return _g3_gdgrs; }
            set { _g3_gdgrs = value; }
        }

        public string G3_cwfzrsfzjhm {
            get { return _g3_cwfzrsfzjhm; }
            set { _g3_cwfzrsfzjhm = value; }
        }

        public decimal G3_zrrtzbl {
            get { return _g3_zrrtzbl; }
            set { _g3_zrrtzbl = value; }
        }

        public string G3_ygznsrlxDm {
            get { return _g3_ygznsrlxdm; }
            set { _g3_ygznsrlxdm = value; }
        }

        public string G3_zcdyzbm {
            get { return _g3_zcdyzbm; }
            set { _g3_zcdyzbm = value; }
        }

        /// <summary>
        /// A decimal starting at 0. The setter accepts any decimal without rounding.
        /// </summary>
        public decimal G3_zczb {
            get { return _g3_zczb; }
            set { _g3_zczb = value; }
        }

        public decimal G3_tzze {
            get { return _g3_tzze; }
            set { _g3_tzze = value; }
        }

        public string G3_scjydlxdh {
            get { return _g3_scjydlxdh; }
            set { _g3_scjydlxdh = value; }
        }

        public decimal G3_wztzbl {
            get { return _g3_wztzbl; }
            set { _g3_wztzbl = value; }
        }

        public string G3_cwfzryddh {
            get { return _g3_cwfzryddh; }
            set { _g3_cwfzryddh = value; }
        }

        public decimal G3_tzzebzeje {
            get { return _g3_tzzebzeje; }
            set { _g3_tzzebzeje = value; }
        }

        public decimal G3_tzzebzsje {
            get { return _g3_tzzebzsje; }
            set { _g3_tzzebzsje = value; }
        }

        public string G3_kyslrq {
            get { return _g3_kyslrq; }
            set { _g3_kyslrq = value; }
        }

        public string G3_zzslx {
            get { return _g3_zzslx; }
            set { _g3_zzslx = value; }
        }

        public string G3_sdslx {
            get { return _g3_sdslx; }
            set { _g3_sdslx = value; }
        }

        /// <summary>
        /// Returns 1 on a new instance, as does G3_cwbblx, unlike the G3 int properties that start
        /// at 0.
        /// </summary>
        public int G3_xfslx {
            get { return _g3_xfslx; }
            set { _g3_xfslx = value; }
        }

        public int G3_cwbblx {
            get { return _g3_cwbblx; }
            set { _g3_cwbblx = value; }
        }

        public string G3_sdsndlx {
            get { return _g3_sdsndlx; }
            set { _g3_sdsndlx = value; }
        }

        /// <summary>
        /// 是否实行优化年度申报
        /// </summary>
        public int SFSDSNB {
            // Starts at 0, and the setter accepts any int.
            get { return _sfsdsnb; }
            set { _sfsdsnb = value; }
        }

        /// <summary>
        /// 跨区迁出状态及电子文件关联标志
        /// </summary>
        public string kqccsztdjbz {
            // Reads and writes _kqccsztdjbz only. G3_kqccsztdjbz keeps its own value, so the two
            // can disagree.
            get { return _kqccsztdjbz; }
            set { _kqccsztdjbz = value; }
        }

        /// <summary>
        /// 电商平台代码
        /// </summary>
        public string lpdtdm {
            // lpdtdm and lpdtmc are stored independently. Nothing keeps a code paired with its
            // name, and both start as null.
            get { return _lpdtdm; }
            set { _lpdtdm = value; }
        }

        /// <summary>
        /// 电商平台名称
        /// </summary>
        public string lpdtmc {
            get { return _lpdtmc; }
            set { _lpdtmc = value; }
        }

        /// <summary>
        /// 是否是公路货物运输企业
        /// -1:是
        /// 0：否
        /// </summary>
        public int SFGLYWWLB {
            // Starts at 0, which the summary gives as no. Only -1 is listed as yes.
            get { return _sfglywwlb; }
            set { _sfglywwlb = value; }
        }

        /// <summary>
        /// Separate from G3_cwfzrxm. Setting this leaves that property unchanged.
        /// </summary>
        public string cwfzrxm{
            get { return _cwfzrxm; }
            set { _cwfzrxm = value; }
        }

        /// <summary>
        /// Separate from G3_bsrxm. Each keeps its own value.
        /// </summary>
        public string bsrxm{
            get { return _bsrxm; }
            set { _bsrxm = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns NSRSBH alone, or an empty string when it is null, so it never returns null. For
        /// example, NSRSBH "X1" gives "X1" and a fresh instance gives "". NSRMC and every other
        /// field are left out, so two different records with the same NSRSBH print the same. Equals
        /// and GetHashCode are not overridden, so equality stays reference-based even when the
        /// ToString texts match.
        /// </summary>
        public override string ToString() {
            return this.NSRSBH ?? string.Empty;
        }

    }
}
