/*
 * Carries one row of a table as a flat bag of values: identifying text, five text-and-code
 * attribute pairs, two further strings, 47 nullable numbered amounts, and fifteen numeric and
 * fifteen text slots. Every public property reads and writes exactly one private field, yet the
 * public names are English while the fields keep short lower-case spellings, for example
 * AccrualMethod over _yfxs. No member validates, converts or computes anything and none depends on
 * another, so properties can be set in any order and the row holds exactly what the caller last
 * assigned.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class ProjectCostSheet
    {
        /// <summary>
        /// The explicit empty constructor keeps a public parameterless constructor, so code that
        /// creates the row first and then assigns properties one at a time can build it; every
        /// field starts at null, or 0 for the two int fields.
        /// </summary>
        public ProjectCostSheet()
        { }
        #region Model
        /// <summary>
        /// _bxh and _lc are plain int, surfaced as RowNumber and LineNumber, so an unset value
        /// reads 0 and cannot be told apart from an assigned 0.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// _bsnd, _xh, _xmmc and _xmbh are strings, so no numeric or length rule applies: leading
        /// zeros, blanks, null and non-digit text are all kept as given, and any sort on them
        /// compares characters rather than numeric value, placing "10" before "9".
        /// </summary>
        private string _bsnd;
        private string _xh;
        private string _xmmc;
        private string _xmbh;
        /// <summary>
        /// From here the attributes come in pairs: a text field followed by a _dm twin, such as
        /// _yfxs and _yfxs_dm behind AccrualMethod and AccrualMethodCode. The five pairs are _yfxs,
        /// _zbhfyhzc, _xmsszt, _wtystsfczgl and _sfwtjw. The halves are separate fields with
        /// separate setters, so assigning one never updates the other, and nothing here checks that
        /// a code matches its text.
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
        /// _yfcg and _yfcgzsh stand alone with no _dm twin; behind DeferredCost and
        /// DeferredCostVoucherNo they are typed string, not decimal, so their content is kept as
        /// text and never parsed.
        /// </summary>
        private string _yfcg;
        private string _yfcgzsh;
        /// <summary>
        /// The COL fields are 47 nullable decimals named by group and member: groups 1 to 6 count
        /// from _1 with 3, 8, 2, 3, 4 and 21 members, while groups 7, 8 and 9 count from _0 with
        /// two members each. Members of a group are unrelated fields here; no group total or
        /// cross-check exists, so totals have to be computed by the caller.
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
        /// <summary>
        /// Groups 7 to 9 start at _0, so code that builds names like COL7_1, COL7_2 from 1 upward
        /// would skip COL7_0 and reach a COL7_2 that does not exist.
        /// </summary>
        private decimal? _col7_0;
        private decimal? _col7_1;
        private decimal? _col8_0;
        private decimal? _col8_1;
        private decimal? _col9_0;
        private decimal? _col9_1;
        /// <summary>
        /// _f1 to _f15 are fifteen more nullable decimals, surfaced as Figure1 to Figure15; the
        /// class ties them to no group and to no other field.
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
        /// <summary>
        /// _v1 to _v15 are fifteen strings, surfaced as Note1 to Note15, and like every string here
        /// they accept null, empty or any length.
        /// </summary>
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
        /// <summary>
        /// Because property and field names differ, the stored name depends on the serializer: one
        /// that walks private fields, as formatters honouring [Serializable] do, writes _bxh, while
        /// one that walks public properties writes RowNumber.
        /// </summary>
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 单元行次
        /// </summary>
        public int LineNumber
        {
            // LineNumber is never compared with other rows, so duplicate, zero or negative values
            // are accepted.
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 报税年度
        /// </summary>
        public string FiscalYear
        {
            // FiscalYear is free text; nothing here checks its length or that it parses as a
            // number.
            set { _bsnd = value; }
            get { return _bsnd; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public string SequenceNumber
        {
            set { _xh = value; }
            get { return _xh; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectCode
        {
            set { _xmbh = value; }
            get { return _xmbh; }
        }
        /// <summary>
        /// 研发形式
        /// </summary>
        public string AccrualMethod
        {
            // Example of the pair rule: setting AccrualMethod to new text leaves AccrualMethodCode
            // holding whatever code was there before, so both have to be assigned together for the
            // pair to agree.
            set { _yfxs = value; }
            get { return _yfxs; }
        }
        /// <summary>
        /// 研发形式_DM
        /// </summary>
        public string AccrualMethodCode
        {
            set { _yfxs_dm = value; }
            get { return _yfxs_dm; }
        }
        /// <summary>
        /// CapitalizationBasis wraps _zbhfyhzc, and CapitalizationBasisCode below wraps
        /// _zbhfyhzc_dm; they are the second text-and-code pair.
        /// </summary>
        public string CapitalizationBasis
        {
            set { _zbhfyhzc = value; }
            get { return _zbhfyhzc; }
        }
        public string CapitalizationBasisCode
        {
            set { _zbhfyhzc_dm = value; }
            get { return _zbhfyhzc_dm; }
        }
        /// <summary>
        /// 项目实施状态
        /// </summary>
        public string ProjectTaxStatus
        {
            // ProjectTaxStatus and ProjectTaxStatusCode wrap _xmsszt and _xmsszt_dm, the third
            // pair; a search of the code for one spelling will not find the other.
            set { _xmsszt = value; }
            get { return _xmsszt; }
        }
        /// <summary>
        /// 项目实施状态_DM
        /// </summary>
        public string ProjectTaxStatusCode
        {
            set { _xmsszt_dm = value; }
            get { return _xmsszt_dm; }
        }
        /// <summary>
        /// EntrustedManagementFlag and IsEntrustedAbroad are strings, not bool, so no true/false
        /// rule applies: any text, empty or null is stored, and a caller testing them has to
        /// compare text.
        /// </summary>
        public string EntrustedManagementFlag
        {
            set { _wtystsfczgl = value; }
            get { return _wtystsfczgl; }
        }
        /// <summary>
        /// EntrustedManagementFlagCode wraps _wtystsfczgl_dm, the fourth pair's code half, and is
        /// set independently of EntrustedManagementFlag.
        /// </summary>
        public string EntrustedManagementFlagCode
        {
            set { _wtystsfczgl_dm = value; }
            get { return _wtystsfczgl_dm; }
        }
        /// <summary>
        /// 是否委托境外研发
        /// </summary>
        public string IsEntrustedAbroad
        {
            // IsEntrustedAbroad and IsEntrustedAbroadCode wrap _sfwtjw and _sfwtjw_dm, the fifth
            // and last pair.
            set { _sfwtjw = value; }
            get { return _sfwtjw; }
        }
        /// <summary>
        /// 是否委托境外研发_DM
        /// </summary>
        public string IsEntrustedAbroadCode
        {
            set { _sfwtjw_dm = value; }
            get { return _sfwtjw_dm; }
        }
        /// <summary>
        /// 研发成果
        /// </summary>
        public string DeferredCost
        {
            set { _yfcg = value; }
            get { return _yfcg; }
        }
        /// <summary>
        /// 研发成果证书
        /// </summary>
        public string DeferredCostVoucherNo
        {
            // DeferredCostVoucherNo is the last plain string before the amounts; it has no Code
            // twin.
            set { _yfcgzsh = value; }
            get { return _yfcgzsh; }
        }
        /// <summary>
        /// 1-1
        /// </summary>
        public decimal? COL1_1
        {
            // Each COLn_m property is a bare pass-through to _coln_m, so property and field differ
            // only in case and the leading underscore; unlike the renamed members above, both
            // serializer styles see nearly the same name.
            set { _col1_1 = value; }
            get { return _col1_1; }
        }
        /// <summary>
        /// 1-2
        /// </summary>
        public decimal? COL1_2
        {
            set { _col1_2 = value; }
            get { return _col1_2; }
        }
        /// <summary>
        /// 1-3
        /// </summary>
        public decimal? COL1_3
        {
            set { _col1_3 = value; }
            get { return _col1_3; }
        }
        /// <summary>
        /// 2-1
        /// </summary>
        public decimal? COL2_1
        {
            // COL2_1 opens group 2, whose eight members run to COL2_8.
            set { _col2_1 = value; }
            get { return _col2_1; }
        }
        /// <summary>
        /// 2-2
        /// </summary>
        public decimal? COL2_2
        {
            set { _col2_2 = value; }
            get { return _col2_2; }
        }
        /// <summary>
        /// 2-3
        /// </summary>
        public decimal? COL2_3
        {
            set { _col2_3 = value; }
            get { return _col2_3; }
        }
        /// <summary>
        /// 2-4
        /// </summary>
        public decimal? COL2_4
        {
            set { _col2_4 = value; }
            get { return _col2_4; }
        }
        /// <summary>
        /// 2-5
        /// </summary>
        public decimal? COL2_5
        {
            set { _col2_5 = value; }
            get { return _col2_5; }
        }
        /// <summary>
        /// 2-6
        /// </summary>
        public decimal? COL2_6
        {
            set { _col2_6 = value; }
            get { return _col2_6; }
        }
        /// <summary>
        /// 2-7
        /// </summary>
        public decimal? COL2_7
        {
            set { _col2_7 = value; }
            get { return _col2_7; }
        }
        /// <summary>
        /// 2-8
        /// </summary>
        public decimal? COL2_8
        {
            set { _col2_8 = value; }
            get { return _col2_8; }
        }
        /// <summary>
        /// 3-1
        /// </summary>
        public decimal? COL3_1
        {
            // COL3_1 and COL3_2 make up group 3, the smallest of groups 1 to 6.
            set { _col3_1 = value; }
            get { return _col3_1; }
        }
        /// <summary>
        /// 3-2
        /// </summary>
        public decimal? COL3_2
        {
            set { _col3_2 = value; }
            get { return _col3_2; }
        }
        /// <summary>
        /// 4-1
        /// </summary>
        public decimal? COL4_1
        {
            // Group 4 runs COL4_1 to COL4_3, and group 5 that follows runs COL5_1 to COL5_4.
            set { _col4_1 = value; }
            get { return _col4_1; }
        }
        /// <summary>
        /// 4-2
        /// </summary>
        public decimal? COL4_2
        {
            set { _col4_2 = value; }
            get { return _col4_2; }
        }
        /// <summary>
        /// 4-3
        /// </summary>
        public decimal? COL4_3
        {
            set { _col4_3 = value; }
            get { return _col4_3; }
        }
        /// <summary>
        /// 5-1
        /// </summary>
        public decimal? COL5_1
        {
            set { _col5_1 = value; }
            get { return _col5_1; }
        }
        /// <summary>
        /// 5-2
        /// </summary>
        public decimal? COL5_2
        {
            set { _col5_2 = value; }
            get { return _col5_2; }
        }
        /// <summary>
        /// 5-3
        /// </summary>
        public decimal? COL5_3
        {
            set { _col5_3 = value; }
            get { return _col5_3; }
        }
        /// <summary>
        /// 5-4
        /// </summary>
        public decimal? COL5_4
        {
            set { _col5_4 = value; }
            get { return _col5_4; }
        }
        /// <summary>
        /// 6-1
        /// </summary>
        public decimal? COL6_1
        {
            // COL6_1 opens the largest group, 21 members up to COL6_21; each reads null until set
            // and none is derived from another.
            set { _col6_1 = value; }
            get { return _col6_1; }
        }
        /// <summary>
        /// 6-2
        /// </summary>
        public decimal? COL6_2
        {
            set { _col6_2 = value; }
            get { return _col6_2; }
        }
        /// <summary>
        /// 6-3
        /// </summary>
        public decimal? COL6_3
        {
            set { _col6_3 = value; }
            get { return _col6_3; }
        }
        /// <summary>
        /// 6-4
        /// </summary>
        public decimal? COL6_4
        {
            set { _col6_4 = value; }
            get { return _col6_4; }
        }
        /// <summary>
        /// 6-5
        /// </summary>
        public decimal? COL6_5
        {
            set { _col6_5 = value; }
            get { return _col6_5; }
        }
        /// <summary>
        /// 6-6
        /// </summary>
        public decimal? COL6_6
        {
            set { _col6_6 = value; }
            get { return _col6_6; }
        }
        /// <summary>
        /// 6-7
        /// </summary>
        public decimal? COL6_7
        {
            set { _col6_7 = value; }
            get { return _col6_7; }
        }
        /// <summary>
        /// 6-8
        /// </summary>
        public decimal? COL6_8
        {
            set { _col6_8 = value; }
            get { return _col6_8; }
        }
        /// <summary>
        /// 6-9
        /// </summary>
        public decimal? COL6_9
        {
            set { _col6_9 = value; }
            get { return _col6_9; }
        }
        /// <summary>
        /// 6-10
        /// </summary>
        public decimal? COL6_10
        {
            set { _col6_10 = value; }
            get { return _col6_10; }
        }
        /// <summary>
        /// 6-11
        /// </summary>
        public decimal? COL6_11
        {
            set { _col6_11 = value; }
            get { return _col6_11; }
        }
        /// <summary>
        /// 6-12
        /// </summary>
        public decimal? COL6_12
        {
            set { _col6_12 = value; }
            get { return _col6_12; }
        }
        /// <summary>
        /// 6-13
        /// </summary>
        public decimal? COL6_13
        {
            set { _col6_13 = value; }
            get { return _col6_13; }
        }
        /// <summary>
        /// 6-14
        /// </summary>
        public decimal? COL6_14
        {
            set { _col6_14 = value; }
            get { return _col6_14; }
        }
        /// <summary>
        /// 6-15
        /// </summary>
        public decimal? COL6_15
        {
            set { _col6_15 = value; }
            get { return _col6_15; }
        }
        /// <summary>
        /// 6-16
        /// </summary>
        public decimal? COL6_16
        {
            set { _col6_16 = value; }
            get { return _col6_16; }
        }
        /// <summary>
        /// 6-17
        /// </summary>
        public decimal? COL6_17
        {
            set { _col6_17 = value; }
            get { return _col6_17; }
        }
        /// <summary>
        /// 6-18
        /// </summary>
        public decimal? COL6_18
        {
            set { _col6_18 = value; }
            get { return _col6_18; }
        }
        /// <summary>
        /// 6-19
        /// </summary>
        public decimal? COL6_19
        {
            set { _col6_19 = value; }
            get { return _col6_19; }
        }
        /// <summary>
        /// 6-20
        /// </summary>
        public decimal? COL6_20
        {
            set { _col6_20 = value; }
            get { return _col6_20; }
        }
        /// <summary>
        /// 6-21
        /// </summary>
        public decimal? COL6_21
        {
            set { _col6_21 = value; }
            get { return _col6_21; }
        }
        /// <summary>
        /// 7-0
        /// </summary>
        public decimal? COL7_0
        {
            // COL7_0 is the zero-numbered first member of group 7; COL8_0 and COL9_0 below follow
            // the same pattern, and each of these three groups ends at _1.
            set { _col7_0 = value; }
            get { return _col7_0; }
        }
        /// <summary>
        /// 7-1
        /// </summary>
        public decimal? COL7_1
        {
            set { _col7_1 = value; }
            get { return _col7_1; }
        }
        /// <summary>
        /// 8-0
        /// </summary>
        public decimal? COL8_0
        {
            // COL8_0 and COL8_1 form group 8, the same 0-and-1 pair shape as groups 7 and 9.
            set { _col8_0 = value; }
            get { return _col8_0; }
        }
        /// <summary>
        /// 8-1
        /// </summary>
        public decimal? COL8_1
        {
            set { _col8_1 = value; }
            get { return _col8_1; }
        }
        /// <summary>
        /// 9-0
        /// </summary>
        public decimal? COL9_0
        {
            // COL9_0 and COL9_1 close the numbered amounts; nothing follows them in the COL
            // series.
            set { _col9_0 = value; }
            get { return _col9_0; }
        }
        /// <summary>
        /// 9-1
        /// </summary>
        public decimal? COL9_1
        {
            set { _col9_1 = value; }
            get { return _col9_1; }
        }
        /// <summary>
        /// F1
        /// </summary>
        public decimal? Figure1
        {
            // Figure1 to Figure15 accept any decimal, including negatives, and null means never
            // assigned; no range applies.
            set { _f1 = value; }
            get { return _f1; }
        }
        /// <summary>
        /// F2
        /// </summary>
        public decimal? Figure2
        {
            set { _f2 = value; }
            get { return _f2; }
        }
        /// <summary>
        /// F3
        /// </summary>
        public decimal? Figure3
        {
            set { _f3 = value; }
            get { return _f3; }
        }
        /// <summary>
        /// F4
        /// </summary>
        public decimal? Figure4
        {
            set { _f4 = value; }
            get { return _f4; }
        }
        /// <summary>
        /// F5
        /// </summary>
        public decimal? Figure5
        {
            set { _f5 = value; }
            get { return _f5; }
        }
        /// <summary>
        /// F6
        /// </summary>
        public decimal? Figure6
        {
            set { _f6 = value; }
            get { return _f6; }
        }
        /// <summary>
        /// F7
        /// </summary>
        public decimal? Figure7
        {
            set { _f7 = value; }
            get { return _f7; }
        }
        /// <summary>
        /// F8
        /// </summary>
        public decimal? Figure8
        {
            set { _f8 = value; }
            get { return _f8; }
        }
        /// <summary>
        /// F9
        /// </summary>
        public decimal? Figure9
        {
            set { _f9 = value; }
            get { return _f9; }
        }
        /// <summary>
        /// F10
        /// </summary>
        public decimal? Figure10
        {
            set { _f10 = value; }
            get { return _f10; }
        }
        /// <summary>
        /// F11
        /// </summary>
        public decimal? Figure11
        {
            set { _f11 = value; }
            get { return _f11; }
        }
        /// <summary>
        /// F12
        /// </summary>
        public decimal? Figure12
        {
            set { _f12 = value; }
            get { return _f12; }
        }
        /// <summary>
        /// F13
        /// </summary>
        public decimal? Figure13
        {
            set { _f13 = value; }
            get { return _f13; }
        }
        /// <summary>
        /// F14
        /// </summary>
        public decimal? Figure14
        {
            set { _f14 = value; }
            get { return _f14; }
        }
        /// <summary>
        /// F15
        /// </summary>
        public decimal? Figure15
        {
            // Figure15 is the last numeric slot; adding another means declaring both a new field
            // and its property, as each existing slot does.
            set { _f15 = value; }
            get { return _f15; }
        }
        /// <summary>
        /// V1
        /// </summary>
        public string Note1
        {
            // Note1 to Note15 keep text as given, with no trimming or length limit, and an empty
            // string stays distinct from null.
            set { _v1 = value; }
            get { return _v1; }
        }
        /// <summary>
        /// V2
        /// </summary>
        public string Note2
        {
            set { _v2 = value; }
            get { return _v2; }
        }
        /// <summary>
        /// V3
        /// </summary>
        public string Note3
        {
            set { _v3 = value; }
            get { return _v3; }
        }
        /// <summary>
        /// V4
        /// </summary>
        public string Note4
        {
            set { _v4 = value; }
            get { return _v4; }
        }
        /// <summary>
        /// V5
        /// </summary>
        public string Note5
        {
            set { _v5 = value; }
            get { return _v5; }
        }
        /// <summary>
        /// V6
        /// </summary>
        public string Note6
        {
            set { _v6 = value; }
            get { return _v6; }
        }
        /// <summary>
        /// V7
        /// </summary>
        public string Note7
        {
            set { _v7 = value; }
            get { return _v7; }
        }
        /// <summary>
        /// V8
        /// </summary>
        public string Note8
        {
            set { _v8 = value; }
            get { return _v8; }
        }
        /// <summary>
        /// V9
        /// </summary>
        public string Note9
        {
            set { _v9 = value; }
            get { return _v9; }
        }
        /// <summary>
        /// V10
        /// </summary>
        public string Note10
        {
            set { _v10 = value; }
            get { return _v10; }
        }
        /// <summary>
        /// V11
        /// </summary>
        public string Note11
        {
            set { _v11 = value; }
            get { return _v11; }
        }
        /// <summary>
        /// V12
        /// </summary>
        public string Note12
        {
            set { _v12 = value; }
            get { return _v12; }
        }
        /// <summary>
        /// V13
        /// </summary>
        public string Note13
        {
            set { _v13 = value; }
            get { return _v13; }
        }
        /// <summary>
        /// V14
        /// </summary>
        public string Note14
        {
            set { _v14 = value; }
            get { return _v14; }
        }
        /// <summary>
        /// V15
        /// </summary>
        public string Note15
        {
            // Note15 is the last text slot and the last member of the row.
            set { _v15 = value; }
            get { return _v15; }
        }
        #endregion Model

    }
}
