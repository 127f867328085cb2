/*
 * Declares twelve plain, mutable row classes for tax and financial report tables, each pairing
 * private backing fields with public get/set properties and holding no logic, validation or
 * computed values. Callers create an instance with the public parameterless constructor and then
 * assign properties one by one, so anything left unset keeps its type default: 0 for int, null for
 * strings, nullable numbers and dates, except CValue in TS_SD_A_N_FM0000, which starts as "0".
 * Most of the classes carry an int BXH/bxh and LC/lc pair, which their own comments describe as
 * report row and column. The classes do not reference each other, share no state and need no call
 * order beyond setting a property before reading it. Every class is marked [Serializable], so
 * runtime serializers that honor that attribute write the private fields, which makes field names
 * and types part of any stored form.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    ///成品销售情况和自转入成品及分配情况
    /// </summary>
    [Serializable]
    public class TS_CW_KJZD_CPJG_Cpzjfpmxb
    {
        /// <summary>
        /// The empty constructor leaves every field at its default, so a new row has BXH and LC at
        /// 0 and every amount and label null. Code that creates rows through reflection and then
        /// fills properties depends on this public parameterless constructor.
        /// </summary>
        public TS_CW_KJZD_CPJG_Cpzjfpmxb() { }

        #region Model

        /// <summary>
        /// _bxh is a plain int rather than int?, so an unset row number reads as 0 and cannot be
        /// told apart from an explicit 0; callers that need to spot a missing row number must track
        /// that themselves.
        /// </summary>
        private int _bxh;
        /// <summary>
        /// 报表行号
        /// </summary>
        public int BXH
        {
            // The setter stores any int with no range check, so negative or out-of-table row
            // numbers are accepted and come back unchanged from the getter.
            set { _bxh = value; }
            get { return _bxh; }
        }

        /// <summary>
        /// _lc follows the same rule as _bxh: a non-nullable int, 0 until assigned, with no bound
        /// checked here, so a row at column 0 and a row whose column was never set look the same.
        /// </summary>
        private int _lc;
        /// <summary>
        /// 列次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }

        /// <summary>
        /// _xm stays null until assigned, so code that formats or compares the label must expect
        /// null rather than an empty string.
        /// </summary>
        private string _xm;
        /// <summary>
        /// 项目
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }

        /// <summary>
        /// Amounts in this class are Decimal?, so a blank cell (null) stays distinct from a real 0.
        /// With C# lifted operators, adding a null amount gives null: CPXSE 100m plus an unset
        /// CPFJ_BL yields null, not 100m, so a total that should treat blanks as zero needs ?? 0m
        /// on each term.
        /// </summary>
        private Decimal? _cpxse;
        /// <summary>
        /// 产品销售额
        /// </summary>
        public Decimal? CPXSE
        {
            set { _cpxse = value; }
            get { return _cpxse; }
        }

        /// <summary>
        /// CPFJ_BL, CPFJ_JJ, CPFJ_TJJJ and CPFJ_XJ share one prefix and one doc comment but are
        /// four independent fields; setting one never touches the others.
        /// </summary>
        private Decimal? _cpfj_bl;
        /// <summary>
        /// 产品负荷
        /// </summary>
        public Decimal? CPFJ_BL
        {
            set { _cpfj_bl = value; }
            get { return _cpfj_bl; }
        }

        private Decimal? _cpfj_jj;
        /// <summary>
        /// 产品负荷
        /// </summary>
        public Decimal? CPFJ_JJ
        {
            set { _cpfj_jj = value; }
            get { return _cpfj_jj; }
        }

        private Decimal? _cpfj_tjjj;
        /// <summary>
        /// 产品负荷
        /// </summary>
        public Decimal? CPFJ_TJJJ
        {
            set { _cpfj_tjjj = value; }
            get { return _cpfj_tjjj; }
        }

        /// <summary>
        /// CPFJ_XJ is stored as given and is not computed from the other CPFJ_ members here, so
        /// changing CPFJ_BL, CPFJ_JJ or CPFJ_TJJJ leaves it as it was until a caller assigns it
        /// again.
        /// </summary>
        private Decimal? _cpfj_xj;
        /// <summary>
        /// 产品负荷
        /// </summary>
        public Decimal? CPFJ_XJ
        {
            set { _cpfj_xj = value; }
            get { return _cpfj_xj; }
        }

        /// <summary>
        /// ZJJE is a separate nullable amount with no link to CPXSE or the CPFJ_ group in this
        /// class.
        /// </summary>
        private Decimal? _zjje;
        /// <summary>
        /// 转加金额
        /// </summary>
        public Decimal? ZJJE
        {
            set { _zjje = value; }
            get { return _zjje; }
        }

        /// <summary>
        /// The four CPGY_ members form another group of independent nullable amounts that share a
        /// prefix and doc comment; none is derived from the others.
        /// </summary>
        private Decimal? _cpgy_bl;
        /// <summary>
        /// 产品共有
        /// </summary>
        public Decimal? CPGY_BL
        {
            set { _cpgy_bl = value; }
            get { return _cpgy_bl; }
        }

        private Decimal? _cpgy_jtjj;
        /// <summary>
        /// 产品共有
        /// </summary>
        public Decimal? CPGY_JTJJ
        {
            set { _cpgy_jtjj = value; }
            get { return _cpgy_jtjj; }
        }

        private Decimal? _cpgy_qjjj;
        /// <summary>
        /// 产品共有
        /// </summary>
        public Decimal? CPGY_QJJJ
        {
            set { _cpgy_qjjj = value; }
            get { return _cpgy_qjjj; }
        }

        private Decimal? _cpgy_sjsj;
        /// <summary>
        /// 产品共有
        /// </summary>
        public Decimal? CPGY_SJSJ
        {
            set { _cpgy_sjsj = value; }
            get { return _cpgy_sjsj; }
        }

        /// <summary>
        /// The CPYWF_ group works the same way: FXJG, SJXSJG, SJYX and XJ are each stored
        /// separately and default to null.
        /// </summary>
        private Decimal? _cpywf_fxjg;
        /// <summary>
        /// 产品业务费
        /// </summary>
        public Decimal? CPYWF_FXJG
        {
            set { _cpywf_fxjg = value; }
            get { return _cpywf_fxjg; }
        }

        private Decimal? _cpywf_sjxsjg;
        /// <summary>
        /// 产品业务费
        /// </summary>
        public Decimal? CPYWF_SJXSJG
        {
            set { _cpywf_sjxsjg = value; }
            get { return _cpywf_sjxsjg; }
        }

        private Decimal? _cpywf_sjyx;
        /// <summary>
        /// 产品业务费
        /// </summary>
        public Decimal? CPYWF_SJYX
        {
            set { _cpywf_sjyx = value; }
            get { return _cpywf_sjyx; }
        }

        /// <summary>
        /// CPYWF_XJ is not recalculated when CPYWF_FXJG, CPYWF_SJXSJG or CPYWF_SJYX change; it
        /// holds only what was last assigned, or null if nothing was.
        /// </summary>
        private Decimal? _cpywf_xj;
        /// <summary>
        /// 产品业务费
        /// </summary>
        public Decimal? CPYWF_XJ
        {
            set { _cpywf_xj = value; }
            get { return _cpywf_xj; }
        }

        /// <summary>
        /// CPDXF is the last amount column of the row and, like the others, starts as null and
        /// accepts any decimal, including negatives.
        /// </summary>
        private Decimal? _cpdxf;
        /// <summary>
        /// 产品代销费
        /// </summary>
        public Decimal? CPDXF
        {
            set { _cpdxf = value; }
            get { return _cpdxf; }
        }


        #endregion
    }

    /// <summary>
    ///成本、费用情况
    /// </summary>
    [Serializable]
    public class TS_CW_GDXX_Czbzsrzcb
    {
        /// <summary>
        /// A row of this class holds only a position (BXH, LC), a text label and two amounts; the
        /// constructor sets none of them.
        /// </summary>
        public TS_CW_GDXX_Czbzsrzcb() { }

        #region Model

        /// <summary>
        /// As in the class above, _bxh and _lc are non-nullable ints, so an unset position reads as
        /// row 0, column 0.
        /// </summary>
        private int _bxh;
        /// <summary>
        /// 报表行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }

        private int _lc;
        /// <summary>
        /// 列次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }

        private string _xm;
        /// <summary>
        /// 项目
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }

        /// <summary>
        /// BNS and SNS are two independent nullable amounts for the same row; nothing here compares
        /// them or derives a difference. A caller computing a change gets 20 from BNS 120 and SNS
        /// 100, but null from BNS 120 and an unset SNS unless it substitutes 0 for null.
        /// </summary>
        private Decimal? _bns;
        /// <summary>
        /// 本年数
        /// </summary>
        public Decimal? BNS
        {
            set { _bns = value; }
            get { return _bns; }
        }

        private Decimal? _sns;
        /// <summary>
        /// 上年数
        /// </summary>
        public Decimal? SNS
        {
            set { _sns = value; }
            get { return _sns; }
        }


        #endregion
    }

    /// <summary>
    /// 增值税报表数据表
    /// </summary>
    [Serializable]
    public class TS_SB_CXMX
    {
        /// <summary>
        /// Unlike most classes in this namespace, this row has no BXH or LC; its fields carry
        /// identifiers, codes, periods and amounts, all null until assigned.
        /// </summary>
        public TS_SB_CXMX() { }
        #region Model

        /// <summary>
        /// Sbuuid is a plain string; this class neither generates nor checks a UUID, so it stays
        /// null until a caller assigns one and any text is accepted.
        /// </summary>
        private string _sbuuid;
        /// <summary>
        /// 申报UUID
        /// </summary>
        public string Sbuuid
        {
            set { _sbuuid = value; }
            get { return _sbuuid; }
        }

        /// <summary>
        /// Pzxh and Pzmxxh are strings, not numbers, so sorting by them is ordinal text order: "10"
        /// sorts before "9" unless the values share a fixed width.
        /// </summary>
        private string _pzxh;
        /// <summary>
        /// 凭证序号
        /// </summary>
        public string Pzxh
        {
            set { _pzxh = value; }
            get { return _pzxh; }
        }

        private string _pzmxxh;
        /// <summary>
        /// 凭证明细序号
        /// </summary>
        public string Pzmxxh
        {
            set { _pzmxxh = value; }
            get { return _pzmxxh; }
        }

        /// <summary>
        /// The code members ZsxmDm, ZspmDm and YzpzzlDm are stored as raw strings with no lookup or
        /// check against any code list in this class.
        /// </summary>
        private string _zsxmDm;
        /// <summary>
        /// 征税项目代码
        /// </summary>
        public string ZsxmDm
        {
            set { _zsxmDm = value; }
            get { return _zsxmDm; }
        }

        private string _zspmDm;
        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string ZspmDm
        {
            set { _zspmDm = value; }
            get { return _zspmDm; }
        }

        private string _yzpzzlDm;
        /// <summary>
        /// 原征收品种代码
        /// </summary>
        public string YzpzzlDm
        {
            set { _yzpzzlDm = value; }
            get { return _yzpzzlDm; }
        }

        /// <summary>
        /// Periods and dates in this class are strings rather than DateTime, so no parsing happens
        /// here; comparing Skssqq with Skssqz as strings gives a correct order only when both use
        /// the same fixed-width layout.
        /// </summary>
        private string _sbqx;
        /// <summary>
        /// 税费所属期限
        /// </summary>
        public string Sbqx
        {
            set { _sbqx = value; }
            get { return _sbqx; }
        }

        private string _nssbrq;
        /// <summary>
        /// 纳税申报日期
        /// </summary>
        public string Nssbrq
        {
            set { _nssbrq = value; }
            get { return _nssbrq; }
        }

        private string _skssqq;
        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string Skssqq
        {
            set { _skssqq = value; }
            get { return _skssqq; }
        }

        private string _skssqz;
        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string Skssqz
        {
            set { _skssqz = value; }
            get { return _skssqz; }
        }

        /// <summary>
        /// Amounts here use decimal? so an unfilled figure stays null rather than 0; Ysx, Jsyj, Sl1
        /// and the tax amounts below are each set independently.
        /// </summary>
        private decimal? _ysx;
        /// <summary>
        /// 应税销
        /// </summary>
        public decimal? Ysx
        {
            set { _ysx = value; }
            get { return _ysx; }
        }

        private decimal? _jsyj;
        /// <summary>
        /// 计税依据
        /// </summary>
        public decimal? Jsyj
        {
            set { _jsyj = value; }
            get { return _jsyj; }
        }

        /// <summary>
        /// Sl1 is stored as a plain decimal? with no scale implied by this class, so whether a
        /// value is a fraction or a percentage depends on whoever fills it.
        /// </summary>
        private decimal? _sl1;
        /// <summary>
        /// 税率1
        /// </summary>
        public decimal? Sl1
        {
            set { _sl1 = value; }
            get { return _sl1; }
        }

        /// <summary>
        /// Ynse is not computed from Jsyj and Sl1 here; for example Jsyj 1000 and Sl1 set leave
        /// Ynse null until a caller assigns it.
        /// </summary>
        private decimal? _ynse;
        /// <summary>
        /// 应纳税
        /// </summary>
        public decimal? Ynse
        {
            set { _ynse = value; }
            get { return _ynse; }
        }

        private decimal? _yjse;
        /// <summary>
        /// 已缴税额
        /// </summary>
        public decimal? Yjse
        {
            set { _yjse = value; }
            get { return _yjse; }
        }

        private decimal? _jmse;
        /// <summary>
        /// 减免税
        /// </summary>
        public decimal? Jmse
        {
            set { _jmse = value; }
            get { return _jmse; }
        }

        /// <summary>
        /// Ybtse is held as its own value and is not derived from Ynse, Yjse or Jmse in this class,
        /// so it can fall out of step with them if only some are updated.
        /// </summary>
        private decimal? _ybtse;
        /// <summary>
        /// 应补退
        /// </summary>
        public decimal? Ybtse
        {
            set { _ybtse = value; }
            get { return _ybtse; }
        }

        /// <summary>
        /// SbfsDm, ZsfsDm and ZsdlfsDm are raw code strings, passed through unchanged by their
        /// setters and getters.
        /// </summary>
        private string _sbfsDm;
        /// <summary>
        /// 申报方式代码
        /// </summary>
        public string SbfsDm
        {
            set { _sbfsDm = value; }
            get { return _sbfsDm; }
        }

        private string _zsfsDm;
        /// <summary>
        /// 征收方式代码
        /// </summary>
        public string ZsfsDm
        {
            set { _zsfsDm = value; }
            get { return _zsfsDm; }
        }

        private string _zsdlfsDm;
        /// <summary>
        /// 征收代理方式代
        /// </summary>
        public string ZsdlfsDm
        {
            set { _zsdlfsDm = value; }
            get { return _zsdlfsDm; }
        }

        /// <summary>
        /// Zfbz1 is a string, not a bool, so any test against it depends on the exact text stored;
        /// null, an empty string and any other text are all accepted.
        /// </summary>
        private string _zfbz1;
        /// <summary>
        /// 作废标志位1
        /// </summary>
        public string Zfbz1
        {
            set { _zfbz1 = value; }
            get { return _zfbz1; }
        }

        #endregion
    }

    /// <summary>
    /// 一般项目纳税申报表附列资料
    /// </summary>
    [Serializable]
    public class TS_YYS_20302005
    {
        /// <summary>
        /// This row uses lowercase property names; code that binds columns to properties by name
        /// must match them exactly, and the constructor leaves every member at its default.
        /// </summary>
        public TS_YYS_20302005() { }
        #region Model
        /// <summary>
        /// All backing fields are declared together ahead of the properties; each property reads
        /// and writes only the field with the same name plus a leading underscore.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _yf;
        private decimal? _wtyw;
        private decimal? _dlfx;
        private decimal? _dlbd;
        private decimal? _dlsj;
        private decimal? _qtdl;
        private decimal? _zxyw;
        private decimal? _clw;
        private decimal? _ydf;
        private decimal? _gbf;
        private decimal? _qtyw;
        private decimal? _xj;
        /// <summary>
        /// 序号
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// lc has no doc comment; like bxh it is a non-nullable int that reads 0 until assigned.
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 一般项目
        /// </summary>
        public string yf
        {
            // yf is the row's label string and stays null until set.
            set { _yf = value; }
            get { return _yf; }
        }
        /// <summary>
        /// 委托业务
        /// </summary>
        public decimal? wtyw
        {
            // The amount columns from wtyw through qtyw are independent decimal? values; assigning
            // one never changes another.
            set { _wtyw = value; }
            get { return _wtyw; }
        }
        /// <summary>
        /// 代理服务
        /// </summary>
        public decimal? dlfx
        {
            set { _dlfx = value; }
            get { return _dlfx; }
        }
        /// <summary>
        /// 代理报关
        /// </summary>
        public decimal? dlbd
        {
            set { _dlbd = value; }
            get { return _dlbd; }
        }
        /// <summary>
        /// 代理缮证
        /// </summary>
        public decimal? dlsj
        {
            set { _dlsj = value; }
            get { return _dlsj; }
        }
        /// <summary>
        /// 其他代理
        /// </summary>
        public decimal? qtdl
        {
            set { _qtdl = value; }
            get { return _qtdl; }
        }
        /// <summary>
        /// 专线运为
        /// </summary>
        public decimal? zxyw
        {
            set { _zxyw = value; }
            get { return _zxyw; }
        }
        /// <summary>
        /// 仓储为
        /// </summary>
        public decimal? clw
        {
            set { _clw = value; }
            get { return _clw; }
        }
        /// <summary>
        /// 运到付
        /// </summary>
        public decimal? ydf
        {
            set { _ydf = value; }
            get { return _ydf; }
        }
        /// <summary>
        /// 港币费
        /// </summary>
        public decimal? gbf
        {
            set { _gbf = value; }
            get { return _gbf; }
        }
        /// <summary>
        /// 其它业务
        /// </summary>
        public decimal? qtyw
        {
            set { _qtyw = value; }
            get { return _qtyw; }
        }
        /// <summary>
        /// 小计
        /// </summary>
        public decimal? xj
        {
            // xj is stored, not summed: setting wtyw through qtyw does not update it, so with wtyw
            // 10 and qtyw 5 and nothing else assigned, xj is still null rather than 15.
            set { _xj = value; }
            get { return _xj; }
        }
        #endregion Model
    }

    /// <summary>
    /// 一般项目纳税申报表附列资料
    /// </summary>
    [Serializable]
    public class TS_YYS_20301004
    {
        /// <summary>
        /// Each row pairs a position (bxh, lc) with three text fields and one amount; the
        /// constructor sets none of them.
        /// </summary>
        public TS_YYS_20301004() { }
        #region Model
        /// <summary>
        /// Fields are grouped at the top; each property below forwards straight to its
        /// underscore-prefixed field with no checks.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _lb;
        private string _xm;
        private string _jcxm;
        private decimal? _je;
        /// <summary>
        /// 序号
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// lc has no doc comment and behaves like bxh: a plain int, 0 by default, with no bound
        /// enforced.
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 类别
        /// </summary>
        public string lb
        {
            // lb and xm are free strings; nothing here restricts them to known categories or
            // items.
            set { _lb = value; }
            get { return _lb; }
        }
        /// <summary>
        /// 项目
        /// </summary>
        public string xm
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// jcxm has no doc comment; it is a string passed through unchanged and null until
        /// assigned.
        /// </summary>
        public string jcxm
        {
            set { _jcxm = value; }
            get { return _jcxm; }
        }
        /// <summary>
        /// 扣除金额
        /// </summary>
        public decimal? je
        {
            // je is decimal?, so a row with no deduction amount reads null rather than 0, and
            // totals over je need ?? 0m to treat such rows as zero.
            set { _je = value; }
            get { return _je; }
        }
        #endregion Model
    }

    /// <summary>
    /// 申报底表
    /// </summary>
    [Serializable]
    public class TS_SD_A_N_FM0000
    {
        /// <summary>
        /// Field initializers run before this constructor body, so a new row already has CValue set
        /// to "0" while every other string member, including the three spare BY fields, is null and
        /// the three dates are null.
        /// </summary>
        public TS_SD_A_N_FM0000() { }
        #region Model
        private int _bxh;
        /// <summary>
        /// BXH and LC are plain ints here as well, so a new row reads row 0, column 0 until both
        /// are assigned.
        /// </summary>
        private int _lc;
        /// <summary>
        /// 字段名 (列主键)
        /// </summary>
        private string _cvalue = "0";

        /// <summary>
        /// 法定代表人
        /// </summary>
        private string _fddbr;
        /// <summary>
        /// 会计主管
        /// </summary>
        private string _kjzg;
        /// <summary>
        /// 经办人
        /// </summary>
        private string _jbr;
        /// <summary>
        /// 受理人
        /// </summary>
        private string _slr;
        /// <summary>
        /// 经办人证件号
        /// </summary>
        private string _jbrzyzjhm;
        /// <summary>
        /// 填报日期
        /// </summary>
        private DateTime? _tbrq = null;
        /// <summary>
        /// 代理申报日期
        /// </summary>
        private DateTime? _dlsbrq = null;
        /// <summary>
        /// 受理日期
        /// </summary>
        private DateTime? _slrq = null;
        /// <summary>
        /// 备用字段1
        /// </summary>
        private string _by1;
        /// <summary>
        /// 备用字段2
        /// </summary>
        private string _by2;
        /// <summary>
        /// 备用字段3
        /// </summary>
        private string _by3;

        /// <summary>
        /// 报表行ID
        /// </summary>
        public int BXH { set { _bxh = value; } get { return _bxh; } }
        /// <summary>
        /// 报表列ID
        /// </summary>
        public int LC { set { _lc = value; } get { return _lc; } }
        /// <summary>
        /// 字段名 (列主键)
        /// </summary>
        public string CValue { set { _cvalue = value; } get { return _cvalue; } }
        /// <summary>
        /// 法定代表人
        /// </summary>
        public string FDDBR { set { _fddbr = value; } get { return _fddbr; } }
        /// <summary>
        /// 会计主管
        /// </summary>
        public string KJZG { set { _kjzg = value; } get { return _kjzg; } }
        /// <summary>
        /// 经办人
        /// </summary>
        public string JBR { set { _jbr = value; } get { return _jbr; } }
        /// <summary>
        /// 受理人
        /// </summary>
        public string SLR { set { _slr = value; } get { return _slr; } }
        /// <summary>
        /// 经办人证件号
        /// </summary>
        public string JBRZYZJHM { set { _jbrzyzjhm = value; } get { return _jbrzyzjhm; } }
        /// <summary>
        /// 填报日期
        /// </summary>
        public DateTime? TBRQ { set { _tbrq = value; } get { return _tbrq; } }
        /// <summary>
        /// 代理申报日期
        /// </summary>
        public DateTime? DLSBRQ { set { _dlsbrq = value; } get { return _dlsbrq; } }
        /// <summary>
        /// 受理日期
        /// </summary>
        public DateTime? SLRQ { set { _slrq = value; } get { return _slrq; } }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string BY1 { set { _by1 = value; } get { return _by1; } }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string BY2 { set { _by2 = value; } get { return _by2; } }
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string BY3 { set { _by3 = value; } get { return _by3; } }
        #endregion Model
    }

    /// <summary>
    ///合并A107020 25列
    /// </summary>
    [Serializable]
    public class TS_SDSAN2017_A107020_7
    {
        /// <summary>
        /// Rows of this class carry a position, three text descriptions, eight nullable amounts and
        /// eight spare strings; the constructor assigns none of them.
        /// </summary>
        public TS_SDSAN2017_A107020_7() { }

        #region Model

        private int _bxh;
        /// <summary>
        /// 报表行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }

        private int _lc;
        /// <summary>
        /// 列次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }

        /// <summary>
        /// XMMC, YHSXMC and YHFS are free text with no check against any list, and each is null
        /// until assigned.
        /// </summary>
        private string _xmmc;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string XMMC
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }

        private string _yhsxmc;
        /// <summary>
        /// 优惠事项名称
        /// </summary>
        public string YHSXMC
        {
            set { _yhsxmc = value; }
            get { return _yhsxmc; }
        }

        private string _yhfs;
        /// <summary>
        /// 优惠方式
        /// </summary>
        public string YHFS
        {
            set { _yhfs = value; }
            get { return _yhfs; }
        }

        /// <summary>
        /// The amounts from XMSR through JMSDE are decimal? values kept independently; no member
        /// here is derived from another, so JMSDE does not change when XMSR or XMCB do.
        /// </summary>
        private Decimal? _xmsr;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? XMSR
        {
            set { _xmsr = value; }
            get { return _xmsr; }
        }

        private Decimal? _xmcb;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? XMCB
        {
            set { _xmcb = value; }
            get { return _xmcb; }
        }

        private Decimal? _xgsf;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? XGSF
        {
            set { _xgsf = value; }
            get { return _xgsf; }
        }

        private Decimal? _yftqjfy;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? YFTQJFY
        {
            set { _yftqjfy = value; }
            get { return _yftqjfy; }
        }

        private Decimal? _nstze;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? NSTZE
        {
            set { _nstze = value; }
            get { return _nstze; }
        }

        private Decimal? _xmsdmsxm;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? XMSDMSXM
        {
            set { _xmsdmsxm = value; }
            get { return _xmsdmsxm; }
        }

        private Decimal? _xmsdjbxm;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? XMSDJBXM
        {
            set { _xmsdjbxm = value; }
            get { return _xmsdjbxm; }
        }

        /// <summary>
        /// JMSDE is the last amount in the row and follows the same rule as the rest: any decimal,
        /// including negatives, is stored as given.
        /// </summary>
        private Decimal? _jmsde;
        /// <summary>
        /// 金额
        /// </summary>
        public Decimal? JMSDE
        {
            set { _jmsde = value; }
            get { return _jmsde; }
        }

        /// <summary>
        /// BY1 to BY8 are spare string slots; nothing in this class gives them a meaning, type or
        /// format.
        /// </summary>
        private string _by1;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }

        private string _by2;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }

        private string _by3;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }

        private string _by4;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }

        private string _by5;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY5
        {
            set { _by5 = value; }
            get { return _by5; }
        }

        private string _by6;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY6
        {
            set { _by6 = value; }
            get { return _by6; }
        }

        private string _by7;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY7
        {
            set { _by7 = value; }
            get { return _by7; }
        }

        private string _by8;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY8
        {
            set { _by8 = value; }
            get { return _by8; }
        }


        #endregion
    }

    /// <summary>
    ///A类主表（不含分支机构行业代码征收率）
    /// </summary>
    [Serializable]
    public class TS_SDSAN2017_A000000_2
    {
        /// <summary>
        /// The row combines a position, a set of int? and string members with numeric suffixes, two
        /// nullable dates and twelve spare strings; the constructor leaves all of them at their
        /// defaults.
        /// </summary>
        public TS_SDSAN2017_A000000_2() { }

        #region Model

        private int _bxh;
        /// <summary>
        /// 报表行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }

        private int _lc;
        /// <summary>
        /// 列次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }

        /// <summary>
        /// TSXSWCLSX201, FHBTZDYNSSX202 and JSDYNSSX203 are int?, so null means unset and any int
        /// is accepted; no check limits them to particular values.
        /// </summary>
        private int? _tsxswclsx201;
        /// <summary>
        /// 金额
        /// </summary>
        public int? TSXSWCLSX201
        {
            set { _tsxswclsx201 = value; }
            get { return _tsxswclsx201; }
        }

        private int? _fhbtzdynssx202;
        /// <summary>
        /// 金额
        /// </summary>
        public int? FHBTZDYNSSX202
        {
            set { _fhbtzdynssx202 = value; }
            get { return _fhbtzdynssx202; }
        }

        private int? _jsdynssx203;
        /// <summary>
        /// 金额
        /// </summary>
        public int? JSDYNSSX203
        {
            set { _jsdynssx203 = value; }
            get { return _jsdynssx203; }
        }

        /// <summary>
        /// Members with 1 before the 204 suffix are int? and those with 2 are strings; FSQYCZSX1204
        /// and FSQYCZSX2204 form one such pair, and the same split repeats in the CZJYLX_ and
        /// CZYWDSFLX_ groups below.
        /// </summary>
        private int? _fsqyczsx1204;
        /// <summary>
        /// 金额
        /// </summary>
        public int? FSQYCZSX1204
        {
            set { _fsqyczsx1204 = value; }
            get { return _fsqyczsx1204; }
        }

        private string _fsqyczsx2204;
        /// <summary>
        /// 金额
        /// </summary>
        public string FSQYCZSX2204
        {
            set { _fsqyczsx2204 = value; }
            get { return _fsqyczsx2204; }
        }

        /// <summary>
        /// CZKSSJ204_1 and CZWCSJ204_2 are independent DateTime? values; nothing here requires one
        /// to precede the other or both to be set.
        /// </summary>
        private DateTime? _czkssj204_1;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? CZKSSJ204_1
        {
            set { _czkssj204_1 = value; }
            get { return _czkssj204_1; }
        }

        private DateTime? _czwcsj204_2;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? CZWCSJ204_2
        {
            set { _czwcsj204_2 = value; }
            get { return _czwcsj204_2; }
        }

        /// <summary>
        /// The CZJYLX_ members ending 2204_3 hold strings; they are not synchronised with the int?
        /// members ending 1204_3 that carry the same middle part.
        /// </summary>
        private string _czjylx_flxsgb2204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZJYLX_FLXSGB2204_3
        {
            set { _czjylx_flxsgb2204_3 = value; }
            get { return _czjylx_flxsgb2204_3; }
        }

        private string _czjylx_zwcz2204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZJYLX_ZWCZ2204_3
        {
            set { _czjylx_zwcz2204_3 = value; }
            get { return _czjylx_zwcz2204_3; }
        }

        private string _czjylx_gqsg2204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZJYLX_GQSG2204_3
        {
            set { _czjylx_gqsg2204_3 = value; }
            get { return _czjylx_gqsg2204_3; }
        }

        private string _czjylx_zcsg2204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZJYLX_ZCSG2204_3
        {
            set { _czjylx_zcsg2204_3 = value; }
            get { return _czjylx_zcsg2204_3; }
        }

        private string _czjylx_hb2204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZJYLX_HB2204_3
        {
            set { _czjylx_hb2204_3 = value; }
            get { return _czjylx_hb2204_3; }
        }

        private string _czjylx_fl2204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZJYLX_FL2204_3
        {
            set { _czjylx_fl2204_3 = value; }
            get { return _czjylx_fl2204_3; }
        }

        /// <summary>
        /// The int? members of the CZJYLX_ group accept any int or null; setting one leaves its
        /// string counterpart untouched.
        /// </summary>
        private int? _czjylx_flxsgb1204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZJYLX_FLXSGB1204_3
        {
            set { _czjylx_flxsgb1204_3 = value; }
            get { return _czjylx_flxsgb1204_3; }
        }

        private int? _czjylx_zwcz1204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZJYLX_ZWCZ1204_3
        {
            set { _czjylx_zwcz1204_3 = value; }
            get { return _czjylx_zwcz1204_3; }
        }

        private int? _czjylx_gqsg1204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZJYLX_GQSG1204_3
        {
            set { _czjylx_gqsg1204_3 = value; }
            get { return _czjylx_gqsg1204_3; }
        }

        private int? _czjylx_zcsg1204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZJYLX_ZCSG1204_3
        {
            set { _czjylx_zcsg1204_3 = value; }
            get { return _czjylx_zcsg1204_3; }
        }

        private int? _czjylx_hb1204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZJYLX_HB1204_3
        {
            set { _czjylx_hb1204_3 = value; }
            get { return _czjylx_hb1204_3; }
        }

        private int? _czjylx_fl1204_3;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZJYLX_FL1204_3
        {
            set { _czjylx_fl1204_3 = value; }
            get { return _czjylx_fl1204_3; }
        }

        /// <summary>
        /// The CZYWDSFLX_ group repeats the same split, with int? members ending 1204_4 and string
        /// members ending 2204_4.
        /// </summary>
        private int? _czywdsflx_flxsgb1204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZYWDSFLX_FLXSGB1204_4
        {
            set { _czywdsflx_flxsgb1204_4 = value; }
            get { return _czywdsflx_flxsgb1204_4; }
        }

        private int? _czywdsflx_zwcz1204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZYWDSFLX_ZWCZ1204_4
        {
            set { _czywdsflx_zwcz1204_4 = value; }
            get { return _czywdsflx_zwcz1204_4; }
        }

        private int? _czywdsflx_gqsg1204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZYWDSFLX_GQSG1204_4
        {
            set { _czywdsflx_gqsg1204_4 = value; }
            get { return _czywdsflx_gqsg1204_4; }
        }

        private int? _czywdsflx_zcsg1204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZYWDSFLX_ZCSG1204_4
        {
            set { _czywdsflx_zcsg1204_4 = value; }
            get { return _czywdsflx_zcsg1204_4; }
        }

        private int? _czywdsflx_hb1204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZYWDSFLX_HB1204_4
        {
            set { _czywdsflx_hb1204_4 = value; }
            get { return _czywdsflx_hb1204_4; }
        }

        private int? _czywdsflx_fl1204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public int? CZYWDSFLX_FL1204_4
        {
            set { _czywdsflx_fl1204_4 = value; }
            get { return _czywdsflx_fl1204_4; }
        }

        private string _czywdsflx_flxsgb2204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZYWDSFLX_FLXSGB2204_4
        {
            set { _czywdsflx_flxsgb2204_4 = value; }
            get { return _czywdsflx_flxsgb2204_4; }
        }

        /// <summary>
        /// The string counterpart of CZYWDSFLX_ZWCZ1204_4 is spelled CZYWDSFLX_ZWC2204_4, so any
        /// code pairing members by name must use that exact spelling.
        /// </summary>
        private string _czywdsflx_zwc2204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZYWDSFLX_ZWC2204_4
        {
            set { _czywdsflx_zwc2204_4 = value; }
            get { return _czywdsflx_zwc2204_4; }
        }

        private string _czywdsflx_gqsg2204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZYWDSFLX_GQSG2204_4
        {
            set { _czywdsflx_gqsg2204_4 = value; }
            get { return _czywdsflx_gqsg2204_4; }
        }

        private string _czywdsflx_zcsg2204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZYWDSFLX_ZCSG2204_4
        {
            set { _czywdsflx_zcsg2204_4 = value; }
            get { return _czywdsflx_zcsg2204_4; }
        }

        private string _czywdsflx_hb2204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZYWDSFLX_HB2204_4
        {
            set { _czywdsflx_hb2204_4 = value; }
            get { return _czywdsflx_hb2204_4; }
        }

        private string _czywdsflx_fl2204_4;
        /// <summary>
        /// 金额
        /// </summary>
        public string CZYWDSFLX_FL2204_4
        {
            set { _czywdsflx_fl2204_4 = value; }
            get { return _czywdsflx_fl2204_4; }
        }

        /// <summary>
        /// BY1 to BY12 are spare strings with no meaning assigned in this class; they default to
        /// null.
        /// </summary>
        private string _by1;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }

        private string _by2;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }

        private string _by3;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }

        private string _by4;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }

        private string _by5;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY5
        {
            set { _by5 = value; }
            get { return _by5; }
        }

        private string _by6;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY6
        {
            set { _by6 = value; }
            get { return _by6; }
        }

        private string _by7;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY7
        {
            set { _by7 = value; }
            get { return _by7; }
        }

        private string _by8;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY8
        {
            set { _by8 = value; }
            get { return _by8; }
        }

        private string _by9;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY9
        {
            set { _by9 = value; }
            get { return _by9; }
        }

        private string _by10;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY10
        {
            set { _by10 = value; }
            get { return _by10; }
        }

        private string _by11;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY11
        {
            set { _by11 = value; }
            get { return _by11; }
        }

        private string _by12;
        /// <summary>
        /// 备用字段
        /// </summary>
        public string BY12
        {
            set { _by12 = value; }
            get { return _by12; }
        }


        #endregion
    }

    /// <summary>
    /// 代码名称字典
    /// </summary>
    [Serializable]
    public class TS_BB_DM_QSQSZYFS
    {
        /// <summary>
        /// Holds one code and name pair, both strings that stay null until set.
        /// </summary>
        public TS_BB_DM_QSQSZYFS() { }
        #region Model
        /// <summary>
        /// Nothing here enforces a unique DM or a non-null MC, so a lookup built from a list of
        /// these rows must decide how duplicate codes and missing names are handled.
        /// </summary>
        private string _dm;
        private string _mc;
        /// <summary>
        /// 代码
        /// </summary>
        public string DM
        {
            set { _dm = value; }
            get { return _dm; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string MC
        {
            set { _mc = value; }
            get { return _mc; }
        }
        #endregion Model
    }

    /// <summary>
    /// 计算机软件产品即征即退
    /// </summary>
    [Serializable]
    public class TS_SD_FLZL_01JR
    {
        /// <summary>
        /// A minimal row holding a position and one amount, with no doc comments on its members.
        /// </summary>
        public TS_SD_FLZL_01JR() { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// System.Nullable&lt;decimal&gt; is the same type as decimal?, so JE behaves like the
        /// other nullable amounts: null when unset, distinct from 0.
        /// </summary>
        private System.Nullable<decimal> _je;
        /// <summary>
        /// BXH and LC are plain ints here as well, defaulting to 0 with no range check.
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public System.Nullable<decimal> JE
        {
            set { _je = value; }
            get { return _je; }
        }
        #endregion Model
    }

    /// <summary>
    /// 增值税一般纳税人申报附表二
    /// </summary>
    [Serializable]
    public class TS_SD_A_YJFb2Hydm
    {
        /// <summary>
        /// This row has no BXH or LC; it is keyed by the Code string and carries three string
        /// values plus names, all null until assigned.
        /// </summary>
        public TS_SD_A_YJFb2Hydm() { }

        #region Model
        private string _code;
        /// <summary>
        /// 行业代码
        /// </summary>
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        /// <summary>
        /// C1, C2 and C3 hold numbers as strings, so 3 is stored as "3" and must be parsed before
        /// arithmetic; null or non-numeric text passes through the setter unchanged.
        /// </summary>
        private string _c1;
        /// <summary>
        /// 数值
        /// </summary>
        public string C1
        {
            set { _c1 = value; }
            get { return _c1; }
        }
        private string _c2;
        /// <summary>
        /// 数值
        /// </summary>
        public string C2
        {
            set { _c2 = value; }
            get { return _c2; }
        }
        private string _c3;
        /// <summary>
        /// 数值
        /// </summary>
        public string C3
        {
            set { _c3 = value; }
            get { return _c3; }
        }
        private string _mc;
        /// <summary>
        /// 国标行业
        /// </summary>
        public string MC
        {
            set { _mc = value; }
            get { return _mc; }
        }
        /// <summary>
        /// LYDM and LYMC use an m_ prefix and list get before set, which changes nothing in
        /// behavior; they forward to their fields like the other members.
        /// </summary>
        private string m_lydm;
        public string LYDM
        {
            get { return m_lydm; }
            set { this.m_lydm = value; }
        }
        private string m_lymc;
        public string LYMC
        {
            get { return m_lymc; }
            set { this.m_lymc = value; }
        }
        #endregion Model
    }

    /// <summary>
    /// 发送受托信息基本信息表
    /// </summary>
    [Serializable]
    public class TS_FSSR_JBXX
    {
        /// <summary>
        /// All members of this row are strings, including the period bounds and date, and the
        /// constructor leaves each of them null.
        /// </summary>
        public TS_FSSR_JBXX() { }

        #region Model

        /// <summary>
        /// djxh is a string, not a number, so leading zeros are kept and comparisons are text
        /// comparisons.
        /// </summary>
        private string _djxh;
        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }

        /// <summary>
        /// sksqq and sksqz are strings rather than DateTime; no parsing or ordering check happens
        /// here, and either may be null.
        /// </summary>
        private string _sksqq;
        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string sksqq
        {
            get { return _sksqq; }
            set { _sksqq = value; }
        }

        private string _sksqz;
        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string sksqz
        {
            get { return _sksqz; }
            set { _sksqz = value; }
        }



        /// <summary>
        /// sbsxDm is a raw code string with no list of allowed values checked by this class.
        /// </summary>
        private string _sbsxDm;
        /// <summary>
        /// 申报事项代码（申报状态）
        /// </summary>
        public string sbsxDm
        {
            get { return _sbsxDm; }
            set { _sbsxDm = value; }
        }

        /// <summary>
        /// pzxh and sbuuid are identifiers stored as given; nothing here generates them or checks
        /// their format.
        /// </summary>
        private string _pzxh;
        /// <summary>
        /// 凭证序号
        /// </summary>
        public string pzxh
        {
            get { return _pzxh; }
            set { _pzxh = value; }
        }

        private string _sbuuid;
        /// <summary>
        /// 申报UUID
        /// </summary>
        public string sbuuid
        {
            get { return _sbuuid; }
            set { _sbuuid = value; }
        }

        /// <summary>
        /// hyDm, jdxzDm and zgswksDm are raw code strings passed through unchanged.
        /// </summary>
        private string _hyDm;
        /// <summary>
        /// 行业代码
        /// </summary>
        public string hyDm
        {
            get { return _hyDm; }
            set { _hyDm = value; }
        }

        private string _jdxzDm;
        /// <summary>
        /// 街道乡镇代码
        /// </summary>
        public string jdxzDm
        {
            get { return _jdxzDm; }
            set { _jdxzDm = value; }
        }

        private string _zgswksDm;
        /// <summary>
        /// 主管税务所（科、分局）代码
        /// </summary>
        public string zgswksDm
        {
            get { return _zgswksDm; }
            set { _zgswksDm = value; }
        }

        /// <summary>
        /// sbrq is a plain string like the other dates in this row, so its format is whatever the
        /// caller writes.
        /// </summary>
        private string _sbrq;
        /// <summary>
        /// 申报日期
        /// </summary>
        public string sbrq
        {
            get { return _sbrq; }
            set { _sbrq = value; }
        }

        #endregion Model
    }
}
