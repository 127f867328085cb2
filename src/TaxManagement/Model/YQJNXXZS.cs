/*
 * Holds plain data records for tax-administration forms and filings. Every property is a string
 * with a private backing field and a getter and setter that do nothing else, so dates, amounts,
 * flags and codes are all kept as raw text, with no parsing, defaults or validation. None of the
 * classes has behaviour beyond accessors and empty constructors, and no class references another
 * except SX_YQSBMain, which gathers SX_YQSBMX rows in a list. All classes except SX_YQSBMain carry
 * [Serializable], so runtime formatters copy their private fields by name, and those field names
 * act as part of the stored shape.
 */
using System;
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Groups six string values with no constructor logic. Every member starts as null, so a
    /// freshly created instance has nothing set until a caller assigns values, and readers must
    /// allow for null in any field they did not fill themselves.
    /// </summary>
    [Serializable]
    public class TS_WCJYSQ_LW
    {
        private string _yslw;

        public string yslw
        {
            get { return _yslw; }
            set { _yslw = value; }
        }
        private string _lwdd;

        public string lwdd
        {
            get { return _lwdd; }
            set { _lwdd = value; }
        }
        /// <summary>
        /// _yxqq and _yxqz are stored independently and never compared here. A start later than the
        /// end, or a value in any text format, is accepted as given, so any ordering or format rule
        /// must be enforced by whichever code fills the object.
        /// </summary>
        private string _yxqq;

        public string yxqq
        {
            get { return _yxqq; }
            set { _yxqq = value; }
        }
        private string _yxqz;

        public string yxqz
        {
            get { return _yxqz; }
            set { _yxqz = value; }
        }
        /// <summary>
        /// Although the comments elsewhere treat similar fields as money, this value is text. For
        /// example, "1,000.00" and "1000" are both stored exactly as typed, so callers that sum or
        /// compare amounts must do their own conversion and handle text that does not parse.
        /// </summary>
        private string _htje;

        public string htje
        {
            get { return _htje; }
            set { _htje = value; }
        }
        private string _lc;

        public string lc
        {
            get { return _lc; }
            set { _lc = value; }
        }
    }

    /// <summary>
    /// Carries one record keyed by several identifier strings (lwuuid, wcjyzmuuid, djxh, lcslid),
    /// together with the bookkeeping fields that also appear on SW_SX_DWZFBA_HTXX_CX. The class
    /// does not link these identifiers to one another, and nothing here checks that they are
    /// present or unique.
    /// </summary>
    [Serializable]
    public class ServiceItemInfo
    {
        /// <summary>
        /// Empty explicit parameterless constructor. Serializers that build the object before
        /// setting its properties need a public constructor with no arguments, and keeping it
        /// written out keeps it available if another constructor is added.
        /// </summary>
        public ServiceItemInfo()
        {
        }
        /// <summary>
        /// The only field in this class without a summary. Like the others it starts as null and is
        /// a plain pass-through, so it has no generated default value.
        /// </summary>
        private string _lwuuid;
        public string lwuuid
        {
            get { return _lwuuid; }
            set { _lwuuid = value; }
        }
        /// <summary>
        /// 外出经营证明uuid
        /// </summary>
        private string _wcjyzmuuid;
        /// <summary>
        /// Identifier kept as text. Any GUID formatting or case is whatever the caller supplied, so
        /// code that matches records on this value should compare strings consistently.
        /// </summary>
        public string wcjyzmuuid
        {
            get { return _wcjyzmuuid; }
            set { _wcjyzmuuid = value; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 流程实例id
        /// </summary>
        private string _lcslid;
        public string lcslid
        {
            get { return _lcslid; }
            set { _lcslid = value; }
        }
        /// <summary>
        /// 外出经营联系人名称
        /// </summary>
        private string _wcjylwmc;
        public string wcjylwmc
        {
            get { return _wcjylwmc; }
            set { _wcjylwmc = value; }
        }
        /// <summary>
        /// 外出经营联系人地点
        /// </summary>
        private string _wcjylwdd;
        public string wcjylwdd
        {
            get { return _wcjylwdd; }
            set { _wcjylwdd = value; }
        }
        /// <summary>
        /// 外出经营联系人有效期起
        /// </summary>
        private string _wcjylwyxqxq;
        /// <summary>
        /// _wcjylwyxqxq and _wcjylwyxqxz form a start/end pair that this class stores separately.
        /// They are never checked against each other or against a date format.
        /// </summary>
        public string wcjylwyxqxq
        {
            get { return _wcjylwyxqxq; }
            set { _wcjylwyxqxq = value; }
        }
        /// <summary>
        /// 外出经营联系人有效期止
        /// </summary>
        private string _wcjylwyxqxz;
        public string wcjylwyxqxz
        {
            get { return _wcjylwyxqxz; }
            set { _wcjylwyxqxz = value; }
        }
        /// <summary>
        /// 外出经营联系人电话
        /// </summary>
        private string _wcjylwdhtje;
        public string wcjylwdhtje
        {
            get { return _wcjylwdhtje; }
            set { _wcjylwdhtje = value; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        private string _yxbz;
        /// <summary>
        /// The flag is a string, not a bool. Any value passes, including null and empty, and the
        /// meaning of each value is decided entirely by calling code.
        /// </summary>
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        private string _lrrdm;
        /// <summary>
        /// The fields from here to the end of the class use the same names as the audit fields on
        /// SW_SX_DWZFBA_HTXX_CX, except for case: lrrdm and xgrdm here, lrrDm and xgrDm there.
        /// Case-sensitive mapping between the two types has to account for this.
        /// </summary>
        public string lrrdm
        {
            get { return _lrrdm; }
            set { _lrrdm = value; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        private string _lrrq;
        /// <summary>
        /// Entry and modification dates are strings. Nothing here fills them in automatically on
        /// creation or change, so they hold only what a caller assigns.
        /// </summary>
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        private string _xgrdm;
        public string xgrdm
        {
            get { return _xgrdm; }
            set { _xgrdm = value; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        private string _xgrq;
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        /// <summary>
        /// 数据归属地区
        /// </summary>
        private string _sjgsdq;
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
    }

    /// <summary>
    /// Container for one header and its detail rows. Unlike the other classes in this file it has
    /// no [Serializable] attribute, so formatters that require that attribute will reject it, or
    /// any object graph that contains it.
    /// </summary>
    public class SX_YQSBMain
    {
        /// <summary>
        /// The only backing field in this file with an initial value. A new instance returns
        /// string.Empty here instead of null, while Sqrmc1 still returns null until it is set.
        /// </summary>
        private string _sqyqsbdly = string.Empty;
        public string Sqyqsbdly
        {
            get { return _sqyqsbdly; }
            set { _sqyqsbdly = value; }
        }
        /// <summary>
        /// Has no initializer, so it defaults to null. This differs from _sqyqsbdly just above, so
        /// readers cannot treat the two header values alike when checking for "not set".
        /// </summary>
        private string _sqrmc1;
        public string Sqrmc1
        {
            get { return _sqrmc1; }
            set { _sqrmc1 = value; }
        }
        /// <summary>
        /// Public field, not a property, created as an empty list so callers can Add rows without a
        /// null check. Any code can replace it, including with null, and the container never copies
        /// or inspects the rows it holds, so it shares each row object with whoever added it.
        /// </summary>
        public List<SX_YQSBMX> lst = new List<SX_YQSBMX>();
    }

    /// <summary>
    /// A detail row of four string fields. All start as null, and the class enforces no relation
    /// between zsxm and zsxm_mc; each is set independently.
    /// </summary>
    [Serializable]
    public class SW_SX_KJSKDJ_MX
    {
        public SW_SX_KJSKDJ_MX()
        {
        }
        ///<summary> 环节 </summary> 
        private string _lc;
        public string lc
        {
            get { return _lc; }
            set { _lc = value; }
        }
        ///<summary> 内容 </summary> 
        private string _nr;
        public string nr
        {
            get { return _nr; }
            set { _nr = value; }
        }
        ///<summary> 征收项目 </summary> 
        private string _zsxm;
        public string zsxm
        {
            get { return _zsxm; }
            set { _zsxm = value; }
        }
        ///<summary> 征收项目明细 </summary> 
        private string _zsxm_mc;
        /// <summary>
        /// Stored apart from zsxm, so the two can disagree. Nothing here derives one from the other
        /// or keeps them in step when either changes.
        /// </summary>
        public string zsxm_mc
        {
            get { return _zsxm_mc; }
            set { _zsxm_mc = value; }
        }
    }
    /// <summary>
    /// 代开发票
    /// </summary>
    [Serializable]
    public class SW_SX_KJHZFP
    {
        /// <summary>
        /// Empty public parameterless constructor for SW_SX_KJHZFP, a flat record of seller and
        /// buyer strings plus several groups of status and invoice-number fields. The class imposes
        /// no relation among its fields, and every one starts as null.
        /// </summary>
        public SW_SX_KJHZFP()
        {
        }
        /// <summary>
        /// 销方纳税人识别号
        /// </summary>
        private string _nsrsbh;
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 销方纳税人名称
        /// </summary>
        private string _nsrmc;
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// 购方纳税人识别号
        /// </summary>
        private string _nsrsbh1;
        /// <summary>
        /// The "1" suffix marks the second party of a pair with nsrsbh and nsrmc above. The two
        /// pairs are separate strings with no shared logic, so swapping the assignments would go
        /// undetected here.
        /// </summary>
        public string nsrsbh1
        {
            get { return _nsrsbh1; }
            set { _nsrsbh1 = value; }
        }
        /// <summary>
        /// 购方纳税人名称
        /// </summary>
        private string _nsrmc1;
        public string nsrmc1
        {
            get { return _nsrmc1; }
            set { _nsrmc1 = value; }
        }
        /// <summary>
        /// 单位已代开
        /// </summary>
        private string _gf_dk;
        /// <summary>
        /// The gf_ fields from here through gf_wdk_hm are independent strings. Setting one of them
        /// does not clear or change the others, so any mutual-exclusion rule between them belongs
        /// to calling code.
        /// </summary>
        public string gf_dk
        {
            get { return _gf_dk; }
            set { _gf_dk = value; }
        }
        /// <summary>
        /// 个人已代开
        /// </summary>
        private string _gf_ydk;
        public string gf_ydk
        {
            get { return _gf_ydk; }
            set { _gf_ydk = value; }
        }
        /// <summary>
        /// 个人未代开
        /// </summary>
        private string _gf_wdk;
        public string gf_wdk
        {
            get { return _gf_wdk; }
            set { _gf_wdk = value; }
        }
        /// <summary>
        /// 个人未代开
        /// </summary>
        private string _gf_wdk_1;
        /// <summary>
        /// _gf_wdk_1 through _gf_wdk_4 share the summary text of _gf_wdk above, so only the field
        /// names tell them apart. Bind them by name when mapping to forms or storage.
        /// </summary>
        public string gf_wdk_1
        {
            get { return _gf_wdk_1; }
            set { _gf_wdk_1 = value; }
        }
        /// <summary>
        /// 个人未代开
        /// </summary>
        private string _gf_wdk_2;
        public string gf_wdk_2
        {
            get { return _gf_wdk_2; }
            set { _gf_wdk_2 = value; }
        }
        /// <summary>
        /// 个人未代开
        /// </summary>
        private string _gf_wdk_3;
        public string gf_wdk_3
        {
            get { return _gf_wdk_3; }
            set { _gf_wdk_3 = value; }
        }
        /// <summary>
        /// 个人未代开
        /// </summary>
        private string _gf_wdk_4;
        public string gf_wdk_4
        {
            get { return _gf_wdk_4; }
            set { _gf_wdk_4 = value; }
        }
        /// <summary>
        /// 个人未代开发票代码
        /// </summary>
        private string _gf_wdk_fpdm;
        /// <summary>
        /// The invoice code and number are kept as text. Leading zeros are therefore preserved,
        /// which would be lost if these values were ever converted to numbers.
        /// </summary>
        public string gf_wdk_fpdm
        {
            get { return _gf_wdk_fpdm; }
            set { _gf_wdk_fpdm = value; }
        }
        /// <summary>
        /// 个人未代开发票号码
        /// </summary>
        private string _gf_wdk_hm;
        public string gf_wdk_hm
        {
            get { return _gf_wdk_hm; }
            set { _gf_wdk_hm = value; }
        }
        /// <summary>
        /// 销售方
        /// </summary>
        private string _xsf;
        public string xsf
        {
            get { return _xsf; }
            set { _xsf = value; }
        }
        /// <summary>
        /// 销售形式
        /// </summary>
        private string _xsf_1;
        /// <summary>
        /// _xsf_1 and _xsf_2 carry the same summary text. Like the gf_wdk_ series, only the name
        /// separates them, and neither value is tied to _xsf.
        /// </summary>
        public string xsf_1
        {
            get { return _xsf_1; }
            set { _xsf_1 = value; }
        }
        /// <summary>
        /// 销售形式
        /// </summary>
        private string _xsf_2;
        public string xsf_2
        {
            get { return _xsf_2; }
            set { _xsf_2 = value; }
        }
        /// <summary>
        /// 销售方发票代码
        /// </summary>
        private string _xsf_fpdm;
        /// <summary>
        /// The seller's invoice code and number mirror _gf_wdk_fpdm and _gf_wdk_hm, but they are
        /// separate fields. Nothing here copies values between the two pairs.
        /// </summary>
        public string xsf_fpdm
        {
            get { return _xsf_fpdm; }
            set { _xsf_fpdm = value; }
        }
        /// <summary>
        /// 销售方发票号码
        /// </summary>
        private string _xsf_hm;
        public string xsf_hm
        {
            get { return _xsf_hm; }
            set { _xsf_hm = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        private string _bh;
        /// <summary>
        /// Last field of the record. It is a plain string that starts as null, with no generation
        /// or uniqueness check.
        /// </summary>
        public string bh
        {
            get { return _bh; }
            set { _bh = value; }
        }
    }
    /// <summary>
    /// 境外机构基本信息/项目基本信息
    /// </summary>
    [Serializable]
    public class SW_SX_DWZFBA_HTXX_CX
    {
        /// <summary>
        /// Empty public parameterless constructor for SW_SX_DWZFBA_HTXX_CX, which stores one record
        /// with a uuid key, code/name pairs, a contract period and amounts, plus the same
        /// bookkeeping fields used by ServiceItemInfo.
        /// </summary>
        public SW_SX_DWZFBA_HTXX_CX()
        {
        }
        /// <summary>
        /// uuid
        /// </summary>
        private string _uuid;
        /// <summary>
        /// The record key is set by the caller. The class never generates a value, so new instances
        /// start with uuid as null.
        /// </summary>
        public string uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        /// <summary>
        /// 备案编号
        /// </summary>
        private string _bh;
        public string bh
        {
            get { return _bh; }
            set { _bh = value; }
        }
        /// <summary>
        /// 境外收款方名
        /// </summary>
        private string _jwskfmc;
        public string jwskfmc
        {
            get { return _jwskfmc; }
            set { _jwskfmc = value; }
        }
        /// <summary>
        /// 境外收款方地址
        /// </summary>
        private string _jwskfdz;
        public string jwskfdz
        {
            get { return _jwskfdz; }
            set { _jwskfdz = value; }
        }
        /// <summary>
        /// 境外收款方所送国（地区）代码
        /// </summary>
        private string _jwskfssgjhdqszDm;
        /// <summary>
        /// The Dm/Mc suffix pairs a code with its display text. The two are stored separately, and
        /// nothing looks one up from the other, so they stay consistent only if callers set both
        /// together.
        /// </summary>
        public string jwskfssgjhdqszDm
        {
            get { return _jwskfssgjhdqszDm; }
            set { _jwskfssgjhdqszDm = value; }
        }
        /// <summary>
        /// 境外收款方所送国（地区）描述
        /// </summary>
        private string _jwskfssgjhdqszMc;
        public string jwskfssgjhdqszMc
        {
            get { return _jwskfssgjhdqszMc; }
            set { _jwskfssgjhdqszMc = value; }
        }
        /// <summary>
        /// 对外发包合同项目名称
        /// </summary>
        private string _hthxymc;
        public string hthxymc
        {
            get { return _hthxymc; }
            set { _hthxymc = value; }
        }
        /// <summary>
        /// 对外发包合同执行期限起
        /// </summary>
        private string _htzxqxq;
        /// <summary>
        /// The contract period start and end are strings with no ordering or format check. As with
        /// the other date pairs in this file, validation is left to the code that fills the record.
        /// </summary>
        public string htzxqxq
        {
            get { return _htzxqxq; }
            set { _htzxqxq = value; }
        }
        /// <summary>
        /// 对外发包合同执行期限止
        /// </summary>
        private string _htzxqxz;
        public string htzxqxz
        {
            get { return _htzxqxz; }
            set { _htzxqxz = value; }
        }
        /// <summary>
        /// 合同项目金额
        /// </summary>
        private string _htxyhzfzbzDm;
        /// <summary>
        /// This field and the next three share one summary text, but the suffixes differ: Dm/Mc
        /// form a code/name pair, while the last two are separate values. Use the field names, not
        /// the summary, to decide what each holds.
        /// </summary>
        public string htxyhzfzbzDm
        {
            get { return _htxyhzfzbzDm; }
            set { _htxyhzfzbzDm = value; }
        }
        /// <summary>
        /// 合同项目金额
        /// </summary>
        private string _htxyhzfzbzMc;
        public string htxyhzfzbzMc
        {
            get { return _htxyhzfzbzMc; }
            set { _htxyhzfzbzMc = value; }
        }
        /// <summary>
        /// 合同项目金额
        /// </summary>
        private string _htxyhzfpzzje;
        public string htxyhzfpzzje
        {
            get { return _htxyhzfpzzje; }
            set { _htxyhzfpzzje = value; }
        }
        /// <summary>
        /// 合同项目金额
        /// </summary>
        private string _htxyhzfpzzfbz;
        public string htxyhzfpzzfbz
        {
            get { return _htxyhzfpzzfbz; }
            set { _htxyhzfpzzfbz = value; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        private string _lrrq;
        /// <summary>
        /// The bookkeeping fields from here to _djxh match those on ServiceItemInfo except for case
        /// (lrrDm, xgrDm). They are not stamped automatically on create or update.
        /// </summary>
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        /// <summary>
        /// 录入人代码
        /// </summary>
        private string _lrrDm;
        public string lrrDm
        {
            get { return _lrrDm; }
            set { _lrrDm = value; }
        }
        /// <summary>
        /// 修改日期
        /// </summary>
        private string _xgrq;
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        private string _xgrDm;
        public string xgrDm
        {
            get { return _xgrDm; }
            set { _xgrDm = value; }
        }
        /// <summary>
        /// 数据归属地区
        /// </summary>
        private string _sjgsdq;
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        private string _djxh;
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// 备用字段
        /// </summary>
        private string _blbz3;
        /// <summary>
        /// Spare string slot with no logic attached. Its content is whatever callers choose to
        /// store.
        /// </summary>
        public string blbz3
        {
            get { return _blbz3; }
            set { _blbz3 = value; }
        }
        /// <summary>
        /// 境外收款方英文名
        /// </summary>
        private string _jwskfywmc;
        /// <summary>
        /// Kept apart from jwskfmc, so a record can carry either name or both without any
        /// consistency check.
        /// </summary>
        public string jwskfywmc
        {
            get { return _jwskfywmc; }
            set { _jwskfywmc = value; }
        }
        /// <summary>
        /// 合同号码
        /// </summary>
        private string _hthm;
        public string hthm
        {
            get { return _hthm; }
            set { _hthm = value; }
        }
    }

    /// <summary>
    /// 外管总局分票申请
    /// </summary>
    [Serializable]
    public class SW_SX_DSZZSFPSQ
    {
        /// <summary>
        /// Empty constructor for SW_SX_DSZZSFPSQ, a flat line of seven strings. Quantities, rates
        /// and money values are all text, so no arithmetic happens in this type.
        /// </summary>
        public SW_SX_DSZZSFPSQ()
        {
        }
        /// <summary>
        /// 发票代码
        /// </summary>
        private string _fpdm;
        public string fpdm
        {
            get { return _fpdm; }
            set { _fpdm = value; }
        }
        /// <summary>
        /// 发票号码
        /// </summary>
        private string _fphm;
        public string fphm
        {
            get { return _fphm; }
            set { _fphm = value; }
        }
        /// <summary>
        /// 货物名称
        /// </summary>
        private string _hwmc;
        public string hwmc
        {
            get { return _hwmc; }
            set { _hwmc = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string _dj;
        public string dj
        {
            get { return _dj; }
            set { _dj = value; }
        }
        /// <summary>
        /// 税率
        /// </summary>
        private string _sl;
        /// <summary>
        /// The rate, amount and tax values are stored independently. Se is not computed from je and
        /// sl here; for example, je "100" with sl "0.13" still leaves se null until it is set
        /// explicitly.
        /// </summary>
        public string sl
        {
            get { return _sl; }
            set { _sl = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        private string _je;
        public string je
        {
            get { return _je; }
            set { _je = value; }
        }
        /// <summary>
        /// 税额
        /// </summary>
        private string _se;
        public string se
        {
            get { return _se; }
            set { _se = value; }
        }
    }

    /// <summary>
    /// 所得税会计账簿备案信息
    /// </summary>
    [Serializable]
    public class AccountingSystemBasicInfo
    {
        /// <summary>
        /// Empty constructor for AccountingSystemBasicInfo. Most settings in this record are split
        /// into _mc, _dm and _bz string triples, and all of them start as null.
        /// </summary>
        public AccountingSystemBasicInfo()
        {
        }
        /// <summary>
        /// 所属期起
        /// </summary>
        private string _sqq;
        public string sqq
        {
            get { return _sqq; }
            set { _sqq = value; }
        }
        /// <summary>
        /// 所属期止
        /// </summary>
        private string _sqz;
        public string sqz
        {
            get { return _sqz; }
            set { _sqz = value; }
        }
        /// <summary>
        /// 具体的会计核算形式及_mc
        /// </summary>
        private string _kjzd_mc;
        /// <summary>
        /// Start of the first _mc/_dm/_bz triple. The three parts are independent strings, and no
        /// lookup keeps the name matching the code, so callers must set them together.
        /// </summary>
        public string kjzd_mc
        {
            get { return _kjzd_mc; }
            set { _kjzd_mc = value; }
        }
        /// <summary>
        /// 具体的会计核算形式及_dm
        /// </summary>
        private string _kjzd_dm;
        public string kjzd_dm
        {
            get { return _kjzd_dm; }
            set { _kjzd_dm = value; }
        }
        /// <summary>
        /// 具体的会计核算形式及_bz
        /// </summary>
        private string _kjzd_bz;
        public string kjzd_bz
        {
            get { return _kjzd_bz; }
            set { _kjzd_bz = value; }
        }
        /// <summary>
        /// 财务核算_mcs软件名称
        /// </summary>
        private string _cwzd_mc;
        /// <summary>
        /// A second triple with the same shape. As with kjzd, changing cwzd_dm does not update
        /// cwzd_mc or cwzd_bz.
        /// </summary>
        public string cwzd_mc
        {
            get { return _cwzd_mc; }
            set { _cwzd_mc = value; }
        }
        /// <summary>
        /// 财务核算_dms软件代码
        /// </summary>
        private string _cwzd_dm;
        public string cwzd_dm
        {
            get { return _cwzd_dm; }
            set { _cwzd_dm = value; }
        }
        /// <summary>
        /// 财务核算_bz
        /// </summary>
        private string _cwzd_bz;
        public string cwzd_bz
        {
            get { return _cwzd_bz; }
            set { _cwzd_bz = value; }
        }
        /// <summary>
        /// 电子税票形式mc
        /// </summary>
        private string _dzyhptxff_mc;
        public string dzyhptxff_mc
        {
            get { return _dzyhptxff_mc; }
            set { _dzyhptxff_mc = value; }
        }
        /// <summary>
        /// 电子税票形式dm
        /// </summary>
        private string _dzyhptxff_dm;
        public string dzyhptxff_dm
        {
            get { return _dzyhptxff_dm; }
            set { _dzyhptxff_dm = value; }
        }
        /// <summary>
        /// 电子税票形式_bz
        /// </summary>
        private string _dzyhptxff_bz;
        public string dzyhptxff_bz
        {
            get { return _dzyhptxff_bz; }
            set { _dzyhptxff_bz = value; }
        }
        /// <summary>
        /// 总机构分配比例类型mc
        /// </summary>
        private string _zjff_dl_mc;
        /// <summary>
        /// The zjff_dl_ and zjff_xl_ triples are independent of each other. Nothing here enforces
        /// that a chosen xl value belongs to the chosen dl value.
        /// </summary>
        public string zjff_dl_mc
        {
            get { return _zjff_dl_mc; }
            set { _zjff_dl_mc = value; }
        }
        /// <summary>
        /// 总机构分配比例类型dm
        /// </summary>
        private string _zjff_dl_dm;
        public string zjff_dl_dm
        {
            get { return _zjff_dl_dm; }
            set { _zjff_dl_dm = value; }
        }
        /// <summary>
        /// 总机构分配比例类型bz
        /// </summary>
        private string _zjff_dl_bz;
        public string zjff_dl_bz
        {
            get { return _zjff_dl_bz; }
            set { _zjff_dl_bz = value; }
        }
        /// <summary>
        /// 总机构分配比例细类mc
        /// </summary>
        private string _zjff_xl_mc;
        public string zjff_xl_mc
        {
            get { return _zjff_xl_mc; }
            set { _zjff_xl_mc = value; }
        }
        /// <summary>
        /// 总机构分配比例细类dm
        /// </summary>
        private string _zjff_xl_dm;
        public string zjff_xl_dm
        {
            get { return _zjff_xl_dm; }
            set { _zjff_xl_dm = value; }
        }
        /// <summary>
        /// 总机构分配比例_bz
        /// </summary>
        private string _zjff_xl_bz;
        public string zjff_xl_bz
        {
            get { return _zjff_xl_bz; }
            set { _zjff_xl_bz = value; }
        }
        /// <summary>
        /// 成本核算方法mc
        /// </summary>
        private string _cbhsf_mc;
        public string cbhsf_mc
        {
            get { return _cbhsf_mc; }
            set { _cbhsf_mc = value; }
        }
        /// <summary>
        /// 成本核算方法_dm
        /// </summary>
        private string _cbhsf_dm;
        public string cbhsf_dm
        {
            get { return _cbhsf_dm; }
            set { _cbhsf_dm = value; }
        }
        /// <summary>
        /// 成本核算方法_bz
        /// </summary>
        private string _cbhsf_bz;
        public string cbhsf_bz
        {
            get { return _cbhsf_bz; }
            set { _cbhsf_bz = value; }
        }
        /// <summary>
        /// 会计差异文件的备案形式mc
        /// </summary>
        private string _cwbbbsxl_mc;
        /// <summary>
        /// This setting has only _mc and _dm, with no _bz field, unlike the triples above. Code
        /// that loops over the triple pattern must handle the missing part.
        /// </summary>
        public string cwbbbsxl_mc
        {
            get { return _cwbbbsxl_mc; }
            set { _cwbbbsxl_mc = value; }
        }
        /// <summary>
        /// 会计差异文件的备案形式dm
        /// </summary>
        private string _cwbbbsxl_dm;
        public string cwbbbsxl_dm
        {
            get { return _cwbbbsxl_dm; }
            set { _cwbbbsxl_dm = value; }
        }
        /// <summary>
        /// 会计核算软件名称
        /// </summary>
        private string _kjhsrj_mc;
        public string kjhsrj_mc
        {
            get { return _kjhsrj_mc; }
            set { _kjhsrj_mc = value; }
        }
        /// <summary>
        /// 会计核算软件版本号
        /// </summary>
        private string _kjhsrj_bbh;
        public string kjhsrj_bbh
        {
            get { return _kjhsrj_bbh; }
            set { _kjhsrj_bbh = value; }
        }
        /// <summary>
        /// 会计核算软件启用时间
        /// </summary>
        private string _kjhsrj_qysj;
        /// <summary>
        /// Stored as text like every other date here, so the format is whatever the caller
        /// supplies.
        /// </summary>
        public string kjhsrj_qysj
        {
            get { return _kjhsrj_qysj; }
            set { _kjhsrj_qysj = value; }
        }
        /// <summary>
        /// 会计核算软件启用时间数据来源mc
        /// </summary>
        private string _kjhsrj_sjklx_mc;
        public string kjhsrj_sjklx_mc
        {
            get { return _kjhsrj_sjklx_mc; }
            set { _kjhsrj_sjklx_mc = value; }
        }
        /// <summary>
        /// 会计核算软件启用时间数据来源dm
        /// </summary>
        private string _kjhsrj_sjklx_dm;
        public string kjhsrj_sjklx_dm
        {
            get { return _kjhsrj_sjklx_dm; }
            set { _kjhsrj_sjklx_dm = value; }
        }
        /// <summary>
        /// 会计核算软件启用时间数据来源bz
        /// </summary>
        private string _kjhsrj_bz;
        /// <summary>
        /// This _bz field sits after the kjhsrj_sjklx_ pair but is named kjhsrj_bz rather than
        /// kjhsrj_sjklx_bz. Name-based mapping has to use the exact name shown.
        /// </summary>
        public string kjhsrj_bz
        {
            get { return _kjhsrj_bz; }
            set { _kjhsrj_bz = value; }
        }
        /// <summary>
        /// 跨国经营形式缺省/子公司/常设机构mc
        /// </summary>
        private string _kcyq_kqqyzczhff_mc;
        /// <summary>
        /// The kcyq_ settings come in _mc/_dm pairs only, with no _bz part. Each pair is set
        /// independently, and the class ties no pair to another.
        /// </summary>
        public string kcyq_kqqyzczhff_mc
        {
            get { return _kcyq_kqqyzczhff_mc; }
            set { _kcyq_kqqyzczhff_mc = value; }
        }
        /// <summary>
        /// 跨国经营形式缺省/子公司/常设机构dm
        /// </summary>
        private string _kcyq_kqqyzczhff_dm;
        public string kcyq_kqqyzczhff_dm
        {
            get { return _kcyq_kqqyzczhff_dm; }
            set { _kcyq_kqqyzczhff_dm = value; }
        }
        /// <summary>
        /// dm (选择“是”时，跨国经营分配机构形式汇总缴税) mc
        /// </summary>
        private string _kcyq_ktzctxff_mc;
        public string kcyq_ktzctxff_mc
        {
            get { return _kcyq_ktzctxff_mc; }
            set { _kcyq_ktzctxff_mc = value; }
        }
        /// <summary>
        /// dm
        /// </summary>
        private string _kcyq_ktzctxff_dm;
        /// <summary>
        /// Its summary holds only the suffix text, so the pairing with kcyq_ktzctxff_mc comes from
        /// the shared name stem, not from any code.
        /// </summary>
        public string kcyq_ktzctxff_dm
        {
            get { return _kcyq_ktzctxff_dm; }
            set { _kcyq_ktzctxff_dm = value; }
        }
        /// <summary>
        /// 境外所得是否需要单独计算境外税收抵免mc
        /// </summary>
        private string _kcyq_kfzczjff_mc;
        public string kcyq_kfzczjff_mc
        {
            get { return _kcyq_kfzczjff_mc; }
            set { _kcyq_kfzczjff_mc = value; }
        }
        /// <summary>
        /// 境外所得是否需要单独计算境外税收抵免dm
        /// </summary>
        private string _kcyq_kfzczjff_dm;
        public string kcyq_kfzczjff_dm
        {
            get { return _kcyq_kfzczjff_dm; }
            set { _kcyq_kfzczjff_dm = value; }
        }
        /// <summary>
        /// 经办人
        /// </summary>
        private string _jbr;
        /// <summary>
        /// Plain text fields for the two signers of the record; the class does not require either
        /// one.
        /// </summary>
        public string jbr
        {
            get { return _jbr; }
            set { _jbr = value; }
        }
        /// <summary>
        /// 负责人
        /// </summary>
        private string _fzr;
        public string fzr
        {
            get { return _fzr; }
            set { _fzr = value; }
        }
        /// <summary>
        /// 变更日期
        /// </summary>
        private string _bgrq;
        /// <summary>
        /// The last field of AccountingSystemBasicInfo. It is a string like the others and is not
        /// set when other fields change.
        /// </summary>
        public string bgrq
        {
            get { return _bgrq; }
            set { _bgrq = value; }
        }
    }

    /// <summary>
    /// YQJNSK is a flat record of applicant details and tax line values, all strings. It has no
    /// collection, so it holds exactly one line's worth of tax values.
    /// </summary>
    [Serializable]
    public class YQJNSK
    {
        /// <summary>
        /// Empty public parameterless constructor. No field gets a default, so every property reads
        /// as null until it is assigned.
        /// </summary>
        public YQJNSK()
        {
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        private string _nsrsbh;
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 纳税人名称
        /// </summary>
        private string _nsrmc;
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// 申请事项
        /// </summary>
        private string _sqsx;
        public string sqsx
        {
            get { return _sqsx; }
            set { _sqsx = value; }
        }
        /// <summary>
        /// 申请人类型
        /// </summary>
        private string _sqrlx;
        public string sqrlx
        {
            get { return _sqrlx; }
            set { _sqrlx = value; }
        }
        /// <summary>
        /// 行政效力
        /// </summary>
        private string _hzsx;
        public string hzsx
        {
            get { return _hzsx; }
            set { _hzsx = value; }
        }
        /// <summary>
        /// 申请表编号
        /// </summary>
        private string _sqdbh;
        public string sqdbh
        {
            get { return _sqdbh; }
            set { _sqdbh = value; }
        }
        /// <summary>
        /// 法定代表人姓名
        /// </summary>
        private string _fddbrxm;
        public string fddbrxm
        {
            get { return _fddbrxm; }
            set { _fddbrxm = value; }
        }
        /// <summary>
        /// 法定代表人移动电话
        /// </summary>
        private string _fddbryddh;
        public string fddbryddh
        {
            get { return _fddbryddh; }
            set { _fddbryddh = value; }
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        private string _yzbm;
        public string yzbm
        {
            get { return _yzbm; }
            set { _yzbm = value; }
        }
        /// <summary>
        /// 生产经营地址
        /// </summary>
        private string _scjydz;
        public string scjydz
        {
            get { return _scjydz; }
            set { _scjydz = value; }
        }
        /// <summary>
        /// 代理人姓名
        /// </summary>
        private string _dlrxm;
        public string dlrxm
        {
            get { return _dlrxm; }
            set { _dlrxm = value; }
        }
        /// <summary>
        /// 代理人电话
        /// </summary>
        private string _dlrdh;
        public string dlrdh
        {
            get { return _dlrdh; }
            set { _dlrdh = value; }
        }
        /// <summary>
        /// 代理人身份证件类型
        /// </summary>
        private string _dlrsfzjlx;
        public string dlrsfzjlx
        {
            get { return _dlrsfzjlx; }
            set { _dlrsfzjlx = value; }
        }
        /// <summary>
        /// 代理人身份证件号码
        /// </summary>
        private string _dlrsfzjhm;
        public string dlrsfzjhm
        {
            get { return _dlrsfzjhm; }
            set { _dlrsfzjhm = value; }
        }
        /// <summary>
        /// 代理人职业资格
        /// </summary>
        private string _dlrzz;
        public string dlrzz
        {
            get { return _dlrzz; }
            set { _dlrzz = value; }
        }
        /// <summary>
        /// 税务登记代码
        /// </summary>
        private string _slr;
        /// <summary>
        /// The field name and its summary differ in what they suggest, so treat the stored value as
        /// whatever the caller puts under slr.
        /// </summary>
        public string slr
        {
            get { return _slr; }
            set { _slr = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        private string _xh;
        public string xh
        {
            get { return _xh; }
            set { _xh = value; }
        }
        /// <summary>
        /// 税款属性DM
        /// </summary>
        private string _sksx_dm;
        /// <summary>
        /// _sksx_dm, _zsxm_dm and _zspm_dm are codes kept as text. Leading zeros are preserved, and
        /// nothing here checks that the codes exist or fit together.
        /// </summary>
        public string sksx_dm
        {
            get { return _sksx_dm; }
            set { _sksx_dm = value; }
        }
        /// <summary>
        /// 征收项目DM
        /// </summary>
        private string _zsxm_dm;
        public string zsxm_dm
        {
            get { return _zsxm_dm; }
            set { _zsxm_dm = value; }
        }
        /// <summary>
        /// 征收品目DM
        /// </summary>
        private string _zspm_dm;
        public string zspm_dm
        {
            get { return _zspm_dm; }
            set { _zspm_dm = value; }
        }
        /// <summary>
        /// 税款属性起
        /// </summary>
        private string _skssqq;
        /// <summary>
        /// The _skssqq/_skssqz pair is stored without comparison, like the other date ranges in
        /// this file.
        /// </summary>
        public string skssqq
        {
            get { return _skssqq; }
            set { _skssqq = value; }
        }
        /// <summary>
        /// 税款属性止
        /// </summary>
        private string _skssqz;
        public string skssqz
        {
            get { return _skssqz; }
            set { _skssqz = value; }
        }
        /// <summary>
        /// 缴款期限
        /// </summary>
        private string _jkqx;
        /// <summary>
        /// _jkqx and _yjkqx are separate strings. Nothing here checks that the extended deadline
        /// falls after the original one.
        /// </summary>
        public string jkqx
        {
            get { return _jkqx; }
            set { _jkqx = value; }
        }
        /// <summary>
        /// 延长缴款期限
        /// </summary>
        private string _yjkqx;
        public string yjkqx
        {
            get { return _yjkqx; }
            set { _yjkqx = value; }
        }
        /// <summary>
        /// 已累计缴纳的该项目税额
        /// </summary>
        private string _ynse;
        /// <summary>
        /// The tax amounts are strings. _yqjnse is not checked against _ynse or any other amount,
        /// so a deferred amount larger than the others is accepted as given.
        /// </summary>
        public string ynse
        {
            get { return _ynse; }
            set { _ynse = value; }
        }
        /// <summary>
        /// 本期延期缴纳税额
        /// </summary>
        private string _yqjnse;
        public string yqjnse
        {
            get { return _yqjnse; }
            set { _yqjnse = value; }
        }
        /// <summary>
        /// 延期缴纳期限
        /// </summary>
        private string _yqjnqx;
        public string yqjnqx
        {
            get { return _yqjnqx; }
            set { _yqjnqx = value; }
        }
        /// <summary>
        /// 当期已缴纳增值税
        /// </summary>
        private string _dqhbje;
        public string dqhbje
        {
            get { return _dqhbje; }
            set { _dqhbje = value; }
        }
        /// <summary>
        /// 当期应发证券、期货交易代理服务收入
        /// </summary>
        private string _dqyfzggzzfys;
        public string dqyfzggzzfys
        {
            get { return _dqyfzggzzfys; }
            set { _dqyfzggzzfys = value; }
        }
        /// <summary>
        /// 当期已申报的资产总额
        /// </summary>
        private string _dqshbxfzcys;
        public string dqshbxfzcys
        {
            get { return _dqshbxfzcys; }
            set { _dqshbxfzcys = value; }
        }
        /// <summary>
        /// 是否调查核实
        /// </summary>
        private string _sfdc;
        /// <summary>
        /// A yes/no answer held as a string, so any value passes and its meaning is decided
        /// entirely by the caller.
        /// </summary>
        public string sfdc
        {
            get { return _sfdc; }
            set { _sfdc = value; }
        }
        /// <summary>
        /// 申请理由
        /// </summary>
        private string _sqly;
        public string sqly
        {
            get { return _sqly; }
            set { _sqly = value; }
        }
        /// <summary>
        /// 申请人
        /// </summary>
        private string _sqr;
        public string sqr
        {
            get { return _sqr; }
            set { _sqr = value; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        private string _sqrq;
        public string sqrq
        {
            get { return _sqrq; }
            set { _sqrq = value; }
        }
        /// <summary>
        /// 系统uuid
        /// </summary>
        private string _zsuuid;
        /// <summary>
        /// The record key is supplied by callers and starts as null. The class neither generates it
        /// nor checks it for uniqueness.
        /// </summary>
        public string zsuuid
        {
            get { return _zsuuid; }
            set { _zsuuid = value; }
        }
    }
}
