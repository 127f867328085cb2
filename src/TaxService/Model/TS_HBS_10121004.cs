/*
 * Declares serializable data-holder classes for tax and accounting report rows. None of them has
 * logic beyond storing and returning values, so a getter returns exactly what its setter last
 * stored, with no validation, rounding or cross-field calculation. Each public property has its
 * own private backing field, and several public names differ from their field names (RowSequence
 * over _bxh, LineNumber over _lc). Most row classes pair an int row sequence and line number with
 * nullable decimals, so null marks an absent figure that is distinct from zero; the one class with
 * non-nullable decimals starts every amount at zero instead. No type references another, and
 * properties can be set in any order after the parameterless constructor.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    // 转入实体表
    [Serializable]
     public class TS_HBS_10121004_zs
    {
        /// <summary>
        /// The fields _sybh through _sqz have no initializer, so their properties return null on a
        /// new instance until something assigns them; any code reading them has to allow for null.
        /// </summary>
        private string _sybh;
        private string _pfkmc;
        private string _pfkbh;
        private string _sqq;
        private string _sqz;
        /// <summary>
        /// _bzzzj and _bzzyj start as empty strings rather than null, so on a freshly constructed
        /// object these two read back as "" while the five fields above read null. Deserializers
        /// that skip constructors and field initializers take these values from their input instead
        /// of from the defaults here.
        /// </summary>
        private string _bzzzj = "";
        private string _bzzyj = "";

        /// <summary>
        /// This empty constructor does the same as the compiler-supplied default and sets nothing,
        /// so the field initializers above are the only defaults. Serializers such as XmlSerializer
        /// depend on a public parameterless constructor, so keep one if other constructors are
        /// added.
        /// </summary>
        public TS_HBS_10121004_zs()
        {
        }

        /// <summary>
        /// Each property here is a plain pass-through with no trimming, validation or null
        /// replacement, so any assigned value, including null or an empty string, comes back
        /// unchanged.
        /// </summary>
        public string sybh
        {
            get { return _sybh; }
            set { _sybh = value; }
        }
        public string pfkmc
        {
            get { return _pfkmc; }
            set { _pfkmc = value; }
        }

        public string pfkbh
        {
            get { return _pfkbh; }
            set { _pfkbh = value; }
        }

        public string sqq
        {
            get { return _sqq; }
            set { _sqq = value; }
        }

        public string sqz
        {
            get { return _sqz; }
            set { _sqz = value; }
        }
        /// <summary>
        /// Assigning null replaces the empty-string default, so a non-null value is only certain
        /// while nobody has set this property to null.
        /// </summary>
        public string bzzzj
        {
            get { return _bzzzj; }
            set { _bzzzj = value; }
        }

        public string bzzyj
        {
            get { return _bzzyj; }
            set { _bzzyj = value; }
        }
    }

    // 接收委托转出客户端实体
    [Serializable]
    public class TS_HBS_10121023_JSWT
    {
        /// <summary>
        /// All thirteen fields of this class are uninitialized strings, so every property reads
        /// null on a new instance. Fields ending in Dm are held as strings, so their leading zeros
        /// survive a round trip.
        /// </summary>
        private string _jshwtuuid;
        private string _hbsjcxxuuid;
        private string _gtfwclflxDm;
        private string _tyshxydm;
        private string _dwmc;
        private string _zspmDm;
        private string _zszmDm;
        private string _gtfwclfssDm;
        private string _zzhfxsm;
        private string _lxdh;
        private string _yxbz;
        private string _sbbz;
        private string _czfs;

        /// <summary>
        /// The empty constructor leaves every field null; nothing is filled in until the caller
        /// sets properties.
        /// </summary>
        public TS_HBS_10121023_JSWT()
        {
        }

        /// <summary>
        /// jshwtuuid and hbsjcxxuuid are stored as plain strings; the class neither checks their
        /// format nor requires either one to be present.
        /// </summary>
        public string jshwtuuid
        {
            get { return _jshwtuuid; }
            set { _jshwtuuid = value; }
        }
        public string hbsjcxxuuid
        {
            get { return _hbsjcxxuuid; }
            set { _hbsjcxxuuid = value; }
        }

        public string gtfwclflxDm
        {
            get { return _gtfwclflxDm; }
            set { _gtfwclflxDm = value; }
        }

        public string tyshxydm
        {
            get { return _tyshxydm; }
            set { _tyshxydm = value; }
        }

        public string dwmc
        {
            get { return _dwmc; }
            set { _dwmc = value; }
        }
        public string zspmDm
        {
            get { return _zspmDm; }
            set { _zspmDm = value; }
        }

        public string zszmDm
        {
            get { return _zszmDm; }
            set { _zszmDm = value; }
        }

        public string gtfwclfssDm
        {
            get { return _gtfwclfssDm; }
            set { _gtfwclfssDm = value; }
        }

        public string zzhfxsm
        {
            get { return _zzhfxsm; }
            set { _zzhfxsm = value; }
        }

        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }

        /// <summary>
        /// yxbz, sbbz and czfs accept any string, because this class enforces no set of allowed
        /// values. Checks on their contents have to be made by the code that reads them.
        /// </summary>
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }

        public string sbbz
        {
            get { return _sbbz; }
            set { _sbbz = value; }
        }

        public string czfs
        {
            get { return _czfs; }
            set { _czfs = value; }
        }
    }

    #region 新准则会计报表转入服务端实体集合

    // 新准则会计报表转入服务端实体
    [Serializable]
    public class FormG103000Row
    {
        /// <summary>
        /// _bxh and _lc are non-nullable ints, so an unset RowSequence or LineNumber reads 0 and
        /// cannot be told apart from an explicitly assigned zero.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _glfmc;
        private string _gljynr;
        /// <summary>
        /// _jyje and _bl are nullable. Null means the value was not supplied, while 0 is a real
        /// value. For example, adding rows with 5, null and 3 gives 8 only if the caller treats
        /// null as zero; with lifted decimal addition the sum becomes null.
        /// </summary>
        private decimal? _jyje;
        private decimal? _bl;

        public FormG103000Row()
        {
        }

        /// <summary>
        /// RowSequence and LineNumber expose _bxh and _lc under different names. Field-based
        /// serialization records the underscore names and property-based serialization records
        /// these, so renaming either side changes a different serialized form.
        /// </summary>
        public int RowSequence
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public string ItemName
        {
            get { return _glfmc; }
            set { _glfmc = value; }
        }

        public string ItemContent
        {
            get { return _gljynr; }
            set { _gljynr = value; }
        }

        /// <summary>
        /// TransactionAmount is kept exactly as assigned. The class applies no rounding or sign
        /// check, so negative values and any number of decimal places pass through.
        /// </summary>
        public decimal? TransactionAmount
        {
            get { return _jyje; }
            set { _jyje = value; }
        }

        /// <summary>
        /// Ratio is stored as given. Nothing scales it or checks its range, so 0.5 and 50 are both
        /// accepted as they are.
        /// </summary>
        public decimal? Ratio
        {
            get { return _bl; }
            set { _bl = value; }
        }
    }

    // 新准则会计报表转入服务端实体
    [Serializable]
    public class FormG102000Row
    {
        /// <summary>
        /// FormG102000Row has the same fields and property names as FormG103000Row, but the two are
        /// separate types with no shared base. A change to one is not carried over to the other,
        /// and an instance of one cannot be used where the other is expected.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _glfmc;
        private string _gljynr;
        /// <summary>
        /// As in FormG103000Row, these two nullable decimals separate a missing amount or ratio
        /// from a zero one.
        /// </summary>
        private decimal? _jyje;
        private decimal? _bl;

        public FormG102000Row()
        {
        }

        public int RowSequence
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public string ItemName
        {
            get { return _glfmc; }
            set { _glfmc = value; }
        }

        public string ItemContent
        {
            get { return _gljynr; }
            set { _gljynr = value; }
        }

        public decimal? TransactionAmount
        {
            get { return _jyje; }
            set { _jyje = value; }
        }

        public decimal? Ratio
        {
            get { return _bl; }
            set { _bl = value; }
        }
    }

    // 新准则会计报表转入服务端实体
    [Serializable]
    public class FormG100000Row
    {
        /// <summary>
        /// _bndzbtqzl400 is an int? rather than a decimal like the amounts in the sibling classes,
        /// so only whole numbers fit. A value with a fractional part has to be converted before it
        /// is assigned, and null means the value is unset.
        /// </summary>
        private int _bxh;
        private int _lc;
        private int? _bndzbtqzl400;

        public FormG100000Row()
        {
        }

        public int RowSequence
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        /// <summary>
        /// CurrentYearBalance returns the int? field unchanged. Callers that combine it with
        /// decimal amounts from other rows must convert it and handle null themselves.
        /// </summary>
        public int? CurrentYearBalance
        {
            get { return _bndzbtqzl400; }
            set { _bndzbtqzl400 = value; }
        }
    }

    // 新准则会计报表转入服务端实体
    [Serializable]
    public class TS_CW_YBQY_Syzqybdb
    {
        /// <summary>
        /// Unlike the other row classes, this one keeps the short names as its public property
        /// names (BXH, LC). Serialized output based on properties therefore uses these names rather
        /// than RowSequence or LineNumber.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Every amount here is a non-nullable decimal with an explicit 0 initializer, so a missing
        /// value and a true zero look the same. The = 0 matches the runtime default, so removing it
        /// would not change behavior.
        /// </summary>
        private decimal _bn1 = 0;
        private decimal _bn2 = 0;
        private decimal _bn3 = 0;
        private decimal _bn4 = 0;
        private decimal _bn5 = 0;
        private decimal _bn6 = 0;
        private decimal _sn1 = 0;
        private decimal _sn2 = 0;
        private decimal _sn3 = 0;
        private decimal _sn4 = 0;
        private decimal _sn5 = 0;
        private decimal _sn6 = 0;
        private decimal _bnqtzhsy = 0;
        private decimal _snqtzhsy = 0;
        private decimal _qtqygjyxg1 = 0;
        private decimal _qtqygjyxz1 = 0;
        private decimal _qtqygjqt1 = 0;
        private decimal _qtqygjyxg2 = 0;
        private decimal _qtqygjyxz2 = 0;
        private decimal _qtqygjqt2 = 0;

        /// <summary>
        /// The empty constructor relies on the initializers above, so a new instance has all twenty
        /// amounts at 0 and BXH and LC at 0.
        /// </summary>
        public TS_CW_YBQY_Syzqybdb()
        {
        }

        public int BXH
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LC
        {
            get { return _lc; }
            set { _lc = value; }
        }

        /// <summary>
        /// BN1 to BN6 and SN1 to SN6 form two parallel sets of six values. The class does not link
        /// BN1 to SN1 or any other pair, so any comparison or total across them is computed by
        /// callers.
        /// </summary>
        public decimal BN1
        {
            get { return _bn1; }
            set { _bn1 = value; }
        }

        public decimal BN2
        {
            get { return _bn2; }
            set { _bn2 = value; }
        }

        public decimal BN3
        {
            get { return _bn3; }
            set { _bn3 = value; }
        }

        public decimal BN4
        {
            get { return _bn4; }
            set { _bn4 = value; }
        }

        public decimal BN5
        {
            get { return _bn5; }
            set { _bn5 = value; }
        }

        public decimal BN6
        {
            get { return _bn6; }
            set { _bn6 = value; }
        }

        public decimal SN1
        {
            get { return _sn1; }
            set { _sn1 = value; }
        }

        public decimal SN2
        {
            get { return _sn2; }
            set { _sn2 = value; }
        }

        public decimal SN3
        {
            get { return _sn3; }
            set { _sn3 = value; }
        }

        public decimal SN4
        {
            get { return _sn4; }
            set { _sn4 = value; }
        }

        public decimal SN5
        {
            get { return _sn5; }
            set { _sn5 = value; }
        }

        public decimal SN6
        {
            get { return _sn6; }
            set { _sn6 = value; }
        }

        /// <summary>
        /// BnQtzhsy and SnQtzhsy are a separate pair outside the two numbered sets. They are not
        /// summed from the numbered values or checked against them.
        /// </summary>
        public decimal BnQtzhsy
        {
            get { return _bnqtzhsy; }
            set { _bnqtzhsy = value; }
        }

        public decimal SnQtzhsy
        {
            get { return _snqtzhsy; }
            set { _snqtzhsy = value; }
        }

        /// <summary>
        /// The qtqygj properties come in two triples, one with suffix 1 and one with suffix 2 (yxg,
        /// yxz, qt), and they keep lowercase public names unlike the rest of this class. Serialized
        /// names based on properties keep that mixed casing, and nothing adds the triples together.
        /// </summary>
        public decimal qtqygjyxg1
        {
            get { return _qtqygjyxg1; }
            set { _qtqygjyxg1 = value; }
        }

        public decimal qtqygjyxz1
        {
            get { return _qtqygjyxz1; }
            set { _qtqygjyxz1 = value; }
        }

        public decimal qtqygjqt1
        {
            get { return _qtqygjqt1; }
            set { _qtqygjqt1 = value; }
        }

        public decimal qtqygjyxg2
        {
            get { return _qtqygjyxg2; }
            set { _qtqygjyxg2 = value; }
        }

        public decimal qtqygjyxz2
        {
            get { return _qtqygjyxz2; }
            set { _qtqygjyxz2 = value; }
        }

        public decimal qtqygjqt2
        {
            get { return _qtqygjqt2; }
            set { _qtqygjqt2 = value; }
        }

    }

    // 新准则会计报表转入服务端实体
    [Serializable]
    public class TaxPayableDetailTable
    {
        /// <summary>
        /// _qmzmye and _nczmye back PeriodEndBalance and YearStartBalance as independent nullable
        /// decimals. The class does not derive the change between them; for example, an end of 120
        /// and a start of 100 give a movement of 20 only when the caller computes it, and either
        /// side may be null.
        /// </summary>
        private int _bxh;
        private int _lc;
        private decimal? _qmzmye;
        private decimal? _nczmye;

        public TaxPayableDetailTable()
        {
        }

        public int RowSequence
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        /// <summary>
        /// PeriodEndBalance and YearStartBalance stay independent; setting one never adjusts the
        /// other.
        /// </summary>
        public decimal? PeriodEndBalance
        {
            get { return _qmzmye; }
            set { _qmzmye = value; }
        }

        public decimal? YearStartBalance
        {
            get { return _nczmye; }
            set { _nczmye = value; }
        }
    }

    #endregion

    #region 非会计报表转入服务端实体集合

    // 非会计报表转入服务端实体
    [Serializable]
    public class ProjectFundingTable
    {
        /// <summary>
        /// All 95 backing fields lack initializers. On a new instance the 31 strings and 62
        /// nullable decimals are null, and the two ints are 0.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _bsnd;
        private string _xh;
        private string _xmmc;
        private string _xmbh;
        /// <summary>
        /// Each descriptive field from _yfxs to _sfwtjw has a _dm partner held in separate storage.
        /// Setting one never updates the other, so whoever fills the row must keep each text and
        /// code pair consistent.
        /// </summary>
        private string _yfxs;
        private string _yfxs_dm;
        private string _zbhfyhzc;
        private string _zbhfyhzc_dm;
        private string _xmsszt;
        private string _xmsszt_dm;
        private string _wtystsfczgl;
        private string _wtystsfczgl_dm;
        private string _sfwtjw;
        private string _sfwtjw_dm;
        /// <summary>
        /// _yfcg and _yfcgzsh have no _dm partner, so each one stands alone.
        /// </summary>
        private string _yfcg; 
        private string _yfcgzsh;
        /// <summary>
        /// The COL fields are numbered by group and position. Groups 1 to 6 start at _1, and groups
        /// 7 to 9 start at _0. The counts per group are 3, 8, 2, 3, 4, 21, 2, 2 and 2, which makes
        /// 47 in total.
        /// </summary>
        private decimal? _col1_1;
        private decimal? _col1_2;
        private decimal? _col1_3;
        private decimal? _col2_1;
        private decimal? _col2_2;
        private decimal? _col2_3;
        private decimal? _col2_4;
        private decimal? _col2_5;
        private decimal? _col2_6;
        private decimal? _col2_7;
        private decimal? _col2_8;
        private decimal? _col3_1;
        private decimal? _col3_2;
        private decimal? _col4_1;
        private decimal? _col4_2;
        private decimal? _col4_3;
        private decimal? _col5_1;
        private decimal? _col5_2;
        private decimal? _col5_3;
        private decimal? _col5_4;
        private decimal? _col6_1;
        private decimal? _col6_2;
        private decimal? _col6_3;
        private decimal? _col6_4;
        private decimal? _col6_5;
        private decimal? _col6_6;
        private decimal? _col6_7;
        private decimal? _col6_8;
        private decimal? _col6_9;
        private decimal? _col6_10;
        private decimal? _col6_11;
        private decimal? _col6_12;
        private decimal? _col6_13;
        private decimal? _col6_14;
        private decimal? _col6_15;
        private decimal? _col6_16;
        private decimal? _col6_17;
        private decimal? _col6_18;
        private decimal? _col6_19;
        private decimal? _col6_20;
        private decimal? _col6_21;
        private decimal? _col7_0;
        private decimal? _col7_1;
        private decimal? _col8_0;
        private decimal? _col8_1;
        private decimal? _col9_0;
        private decimal? _col9_1;
        /// <summary>
        /// _f1 to _f15 and _v1 to _v15 are generic numeric and text slots exposed as Figure1 to
        /// Figure15 and Text1 to Text15. The class gives them no fixed meaning, so their use
        /// depends on the code that fills and reads them.
        /// </summary>
        private decimal? _f1;
        private decimal? _f2;
        private decimal? _f3;
        private decimal? _f4;
        private decimal? _f5;
        private decimal? _f6;
        private decimal? _f7;
        private decimal? _f8;
        private decimal? _f9;
        private decimal? _f10;
        private decimal? _f11;
        private decimal? _f12;
        private decimal? _f13;
        private decimal? _f14;
        private decimal? _f15;
        private string _v1;
        private string _v2;
        private string _v3;
        private string _v4;
        private string _v5;
        private string _v6;
        private string _v7;
        private string _v8;
        private string _v9;
        private string _v10;
        private string _v11;
        private string _v12;
        private string _v13;
        private string _v14;
        private string _v15;

        public ProjectFundingTable()
        {
        }

        public int RowSequence
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        /// <summary>
        /// ReportYear and Sequence are strings, so they keep their exact text and compare as text.
        /// Under ordinal comparison "10" sorts before "9", so numeric ordering requires parsing
        /// first.
        /// </summary>
        public string ReportYear
        {
            get { return _bsnd; }
            set { _bsnd = value; }
        }

        public string Sequence
        {
            get { return _xh; }
            set { _xh = value; }
        }

        public string ProjectName
        {
            get { return _xmmc; }
            set { _xmmc = value; }
        }

        public string ProjectCode
        {
            get { return _xmbh; }
            set { _xmbh = value; }
        }

        /// <summary>
        /// DisbursementMethod and DisbursementMethodCode are separate properties over separate
        /// fields. Changing the text does not change the code, and a row can hold a code that no
        /// longer matches its text.
        /// </summary>
        public string DisbursementMethod
        {
            get { return _yfxs; }
            set { _yfxs = value; }
        }

        public string DisbursementMethodCode
        {
            get { return _yfxs_dm; }
            set { _yfxs_dm = value; }
        }

        public string CapitalizationType
        {
            get { return _zbhfyhzc; }
            set { _zbhfyhzc = value; }
        }

        public string CapitalizationTypeCode
        {
            get { return _zbhfyhzc_dm; }
            set { _zbhfyhzc_dm = value; }
        }

        public string ProjectStatus
        {
            get { return _xmsszt; }
            set { _xmsszt = value; }
        }

        public string ProjectStatusCode
        {
            get { return _xmsszt_dm; }
            set { _xmsszt_dm = value; }
        }

        public string EntrustedSupervisionFlag
        {
            get { return _wtystsfczgl; }
            set { _wtystsfczgl = value; }
        }

        public string EntrustedSupervisionCode
        {
            get { return _wtystsfczgl_dm; }
            set { _wtystsfczgl_dm = value; }
        }

        public string EntrustedAgencyFlag
        {
            get { return _sfwtjw; }
            set { _sfwtjw = value; }
        }

        public string EntrustedAgencyCode
        {
            get { return _sfwtjw_dm; }
            set { _sfwtjw_dm = value; }
        }

        /// <summary>
        /// PrepaidProcurement and PrepaidProcurementCertNo are free text with no paired code and no
        /// check that one is set when the other is.
        /// </summary>
        public string PrepaidProcurement
        {
            get { return _yfcg; }
            set { _yfcg = value; }
        }

        public string PrepaidProcurementCertNo
        {
            get { return _yfcgzsh; }
            set { _yfcgzsh = value; }
        }

        /// <summary>
        /// The COL properties reuse their field names in upper case without the leading underscore.
        /// Field-based and property-based serialized names therefore differ only in case and that
        /// underscore, so a rename has to be made on both sides to keep them matching.
        /// </summary>
        public decimal? COL1_1
        {
            get { return _col1_1; }
            set { _col1_1 = value; }
        }

        public decimal? COL1_2
        {
            get { return _col1_2; }
            set { _col1_2 = value; }
        }

        public decimal? COL1_3
        {
            get { return _col1_3; }
            set { _col1_3 = value; }
        }

        public decimal? COL2_1
        {
            get { return _col2_1; }
            set { _col2_1 = value; }
        }

        public decimal? COL2_2
        {
            get { return _col2_2; }
            set { _col2_2 = value; }
        }

        public decimal? COL2_3
        {
            get { return _col2_3; }
            set { _col2_3 = value; }
        }

        public decimal? COL2_4
        {
            get { return _col2_4; }
            set { _col2_4 = value; }
        }

        public decimal? COL2_5
        {
            get { return _col2_5; }
            set { _col2_5 = value; }
        }

        public decimal? COL2_6
        {
            get { return _col2_6; }
            set { _col2_6 = value; }
        }

        public decimal? COL2_7
        {
            get { return _col2_7; }
            set { _col2_7 = value; }
        }

        public decimal? COL2_8
        {
            get { return _col2_8; }
            set { _col2_8 = value; }
        }

        public decimal? COL3_1
        {
            get { return _col3_1; }
            set { _col3_1 = value; }
        }

        public decimal? COL3_2
        {
            get { return _col3_2; }
            set { _col3_2 = value; }
        }

        public decimal? COL4_1
        {
            get { return _col4_1; }
            set { _col4_1 = value; }
        }

        public decimal? COL4_2
        {
            get { return _col4_2; }
            set { _col4_2 = value; }
        }

        public decimal? COL4_3
        {
            get { return _col4_3; }
            set { _col4_3 = value; }
        }

        public decimal? COL5_1
        {
            get { return _col5_1; }
            set { _col5_1 = value; }
        }

        public decimal? COL5_2
        {
            get { return _col5_2; }
            set { _col5_2 = value; }
        }

        public decimal? COL5_3
        {
            get { return _col5_3; }
            set { _col5_3 = value; }
        }

        public decimal? COL5_4
        {
            get { return _col5_4; }
            set { _col5_4 = value; }
        }


        /// <summary>
        /// Group 6 is the largest group, running from COL6_1 to COL6_21 with no gaps; adding or
        /// removing a member shifts any code that walks the group by index.
        /// </summary>
        public decimal? COL6_1
        {
            get { return _col6_1; }
            set { _col6_1 = value; }
        }

        public decimal? COL6_2
        {
            get { return _col6_2; }
            set { _col6_2 = value; }
        }

        public decimal? COL6_3
        {
            get { return _col6_3; }
            set { _col6_3 = value; }
        }

        public decimal? COL6_4
        {
            get { return _col6_4; }
            set { _col6_4 = value; }
        }

        public decimal? COL6_5
        {
            get { return _col6_5; }
            set { _col6_5 = value; }
        }

        public decimal? COL6_6
        {
            get { return _col6_6; }
            set { _col6_6 = value; }
        }

        public decimal? COL6_7
        {
            get { return _col6_7; }
            set { _col6_7 = value; }
        }

        public decimal? COL6_8
        {
            get { return _col6_8; }
            set { _col6_8 = value; }
        }

        public decimal? COL6_9
        {
            get { return _col6_9; }
            set { _col6_9 = value; }
        }

        public decimal? COL6_10
        {
            get { return _col6_10; }
            set { _col6_10 = value; }
        }

        public decimal? COL6_11
        {
            get { return _col6_11; }
            set { _col6_11 = value; }
        }

        public decimal? COL6_12
        {
            get { return _col6_12; }
            set { _col6_12 = value; }
        }

        public decimal? COL6_13
        {
            get { return _col6_13; }
            set { _col6_13 = value; }
        }

        public decimal? COL6_14
        {
            get { return _col6_14; }
            set { _col6_14 = value; }
        }

        public decimal? COL6_15
        {
            get { return _col6_15; }
            set { _col6_15 = value; }
        }

        public decimal? COL6_16
        {
            get { return _col6_16; }
            set { _col6_16 = value; }
        }

        public decimal? COL6_17
        {
            get { return _col6_17; }
            set { _col6_17 = value; }
        }

        public decimal? COL6_18
        {
            get { return _col6_18; }
            set { _col6_18 = value; }
        }

        public decimal? COL6_19
        {
            get { return _col6_19; }
            set { _col6_19 = value; }
        }

        public decimal? COL6_20
        {
            get { return _col6_20; }
            set { _col6_20 = value; }
        }

        public decimal? COL6_21
        {
            get { return _col6_21; }
            set { _col6_21 = value; }
        }

        /// <summary>
        /// Groups 7, 8 and 9 are numbered from 0, so COL7_0 is the first member of its group, while
        /// COL1_1 is the first member of group 1. Code that builds these names from a loop must
        /// start at a different index for these groups.
        /// </summary>
        public decimal? COL7_0
        {
            get { return _col7_0; }
            set { _col7_0 = value; }
        }

        public decimal? COL7_1
        {
            get { return _col7_1; }
            set { _col7_1 = value; }
        }

        public decimal? COL8_0
        {
            get { return _col8_0; }
            set { _col8_0 = value; }
        }

        public decimal? COL8_1
        {
            get { return _col8_1; }
            set { _col8_1 = value; }
        }

        public decimal? COL9_0
        {
            get { return _col9_0; }
            set { _col9_0 = value; }
        }

        public decimal? COL9_1
        {
            get { return _col9_1; }
            set { _col9_1 = value; }
        }

        /// <summary>
        /// Figure1 to Figure15 return their nullable fields as they are, so an unused slot reads
        /// null rather than 0.
        /// </summary>
        public decimal? Figure1
        {
            get { return _f1; }
            set { _f1 = value; }
        }

        public decimal? Figure2
        {
            get { return _f2; }
            set { _f2 = value; }
        }

        public decimal? Figure3
        {
            get { return _f3; }
            set { _f3 = value; }
        }

        public decimal? Figure4
        {
            get { return _f4; }
            set { _f4 = value; }
        }

        public decimal? Figure5
        {
            get { return _f5; }
            set { _f5 = value; }
        }

        public decimal? Figure6
        {
            get { return _f6; }
            set { _f6 = value; }
        }

        public decimal? Figure7
        {
            get { return _f7; }
            set { _f7 = value; }
        }

        public decimal? Figure8
        {
            get { return _f8; }
            set { _f8 = value; }
        }

        public decimal? Figure9
        {
            get { return _f9; }
            set { _f9 = value; }
        }

        public decimal? Figure10
        {
            get { return _f10; }
            set { _f10 = value; }
        }

        public decimal? Figure11
        {
            get { return _f11; }
            set { _f11 = value; }
        }

        public decimal? Figure12
        {
            get { return _f12; }
            set { _f12 = value; }
        }

        public decimal? Figure13
        {
            get { return _f13; }
            set { _f13 = value; }
        }

        public decimal? Figure14
        {
            get { return _f14; }
            set { _f14 = value; }
        }

        public decimal? Figure15
        {
            get { return _f15; }
            set { _f15 = value; }
        }

        /// <summary>
        /// Text1 to Text15 return their fields unchanged, so an unused slot reads null, which is
        /// different from an assigned empty string.
        /// </summary>
        public string Text1
        {
            get { return _v1; }
            set { _v1 = value; }
        }

        public string Text2
        {
            get { return _v2; }
            set { _v2 = value; }
        }

        public string Text3
        {
            get { return _v3; }
            set { _v3 = value; }
        }

        public string Text4
        {
            get { return _v4; }
            set { _v4 = value; }
        }

        public string Text5
        {
            get { return _v5; }
            set { _v5 = value; }
        }

        public string Text6
        {
            get { return _v6; }
            set { _v6 = value; }
        }

        public string Text7
        {
            get { return _v7; }
            set { _v7 = value; }
        }

        public string Text8
        {
            get { return _v8; }
            set { _v8 = value; }
        }

        public string Text9
        {
            get { return _v9; }
            set { _v9 = value; }
        }

        public string Text10
        {
            get { return _v10; }
            set { _v10 = value; }
        }

        public string Text11
        {
            get { return _v11; }
            set { _v11 = value; }
        }

        public string Text12
        {
            get { return _v12; }
            set { _v12 = value; }
        }

        public string Text13
        {
            get { return _v13; }
            set { _v13 = value; }
        }

        public string Text14
        {
            get { return _v14; }
            set { _v14 = value; }
        }

        public string Text15
        {
            get { return _v15; }
            set { _v15 = value; }
        }
    }

    // 非会计报表转入服务端实体
    [Serializable]
    public class IncomeExpenditureTable
    {
        /// <summary>
        /// _xm backs ItemName here, while in the form row classes ItemName is backed by _glfmc. The
        /// same public name maps to different private fields in different classes, so field-based
        /// and property-based serialized forms do not line up across them.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _xm;
        private decimal? _bys;
        private decimal? _bnlj;

        public IncomeExpenditureTable()
        {
        }

        /// <summary>
        /// RowSequence and LineNumber default to 0, the same as in the other row classes.
        /// </summary>
        public int RowSequence
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public string ItemName
        {
            get { return _xm; }
            set { _xm = value; }
        }

        /// <summary>
        /// CurrentMonthAmount and YearToDateAmount are stored separately, and the class never adds
        /// a month into the running total. With 30 for the month and 100 to date, both are kept
        /// exactly as assigned, and no check ties one value to the other.
        /// </summary>
        public decimal? CurrentMonthAmount
        {
            get { return _bys; }
            set { _bys = value; }
        }

        public decimal? YearToDateAmount
        {
            get { return _bnlj; }
            set { _bnlj = value; }
        }
    }


    #endregion
}
