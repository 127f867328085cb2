/*
 * Holds one record as a plain serializable data carrier. It has two int fields, sixteen string
 * fields, sixty-two nullable decimal fields (numbered COL groups and F1 to F15) and fifteen string
 * fields V1 to V15, each exposed through a public get/set property that reads or writes its
 * private field directly. No property validates, trims, converts or computes anything, so whatever
 * a caller assigns, including null or an empty string, comes back unchanged. There is no static or
 * shared state and no required call order: an instance is created with the parameterless
 * constructor and then filled property by property in any sequence. Unset strings and numeric
 * columns read as null, and the two int fields read as 0.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// The attribute lets runtime formatters such as BinaryFormatter serialize instances. They
    /// write every instance field under its private name, so renaming, removing or retyping one of
    /// the underscore fields changes the serialized form and can stop previously stored data from
    /// loading. Every field type here (int, string, Nullable&lt;decimal&gt;) is itself
    /// serializable, which the attribute needs.
    /// </summary>
    [Serializable()]
    public class TS_CW_GDXX_FZZHZB_FB
    {
        /// <summary>
        /// The two int fields default to 0 and cannot be null, so a record whose BXH or LC was
        /// never assigned looks the same as one explicitly set to 0. Callers that must tell these
        /// apart have to track that themselves.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// String fields start as null, not as the empty string. Reading a property that was never
        /// set returns null, and calling a string method on that result throws
        /// NullReferenceException.
        /// </summary>
        private string _bsnd;
        private string _xh;
        private string _xmmc;
        private string _xmbh;
        private string _yfxs;
        /// <summary>
        /// Several names come in pairs, one plain and one with a _DM suffix: YFXS and YFXS_DM,
        /// ZBHFYHZC and ZBHFYHZC_DM, XMSSZT and XMSSZT_DM, WTYSTSFCZGL and WTYSTSFCZGL_DM, SFWTJW
        /// and SFWTJW_DM. The class stores each member independently and never keeps a pair in
        /// step, so code that changes one member must set the other itself.
        /// </summary>
        private string _yfxs_dm;
        private string _zbhfyhzc;
        private string _zbhfyhzc_dm;
        private string _xmsszt;
        private string _xmsszt_dm;
        private string _wtystsfczgl;
        private string _wtystsfczgl_dm;
        private string _sfwtjw;
        private string _sfwtjw_dm;
        private string _yfcg;
        private string _yfcgzsh;
        /// <summary>
        /// The numeric columns use Nullable&lt;decimal&gt; so that "no value" (null) stays distinct
        /// from zero. Decimal keeps base-10 values exactly: 0.1m + 0.2m is exactly 0.3m, unlike the
        /// same sum in double.
        /// </summary>
        private System.Nullable<decimal> _col1_1;
        private System.Nullable<decimal> _col1_2;
        private System.Nullable<decimal> _col1_3;
        private System.Nullable<decimal> _col2_1;
        private System.Nullable<decimal> _col2_2;
        private System.Nullable<decimal> _col2_3;
        private System.Nullable<decimal> _col2_4;
        private System.Nullable<decimal> _col2_5;
        private System.Nullable<decimal> _col2_6;
        private System.Nullable<decimal> _col2_7;
        private System.Nullable<decimal> _col2_8;
        private System.Nullable<decimal> _col3_1;
        private System.Nullable<decimal> _col3_2;
        private System.Nullable<decimal> _col4_1;
        private System.Nullable<decimal> _col4_2;
        private System.Nullable<decimal> _col4_3;
        private System.Nullable<decimal> _col5_1;
        private System.Nullable<decimal> _col5_2;
        private System.Nullable<decimal> _col5_3;
        private System.Nullable<decimal> _col5_4;
        /// <summary>
        /// The sixth group is the largest, COL6_1 through COL6_21, with no gaps in its numbering.
        /// </summary>
        private System.Nullable<decimal> _col6_1;
        private System.Nullable<decimal> _col6_2;
        private System.Nullable<decimal> _col6_3;
        private System.Nullable<decimal> _col6_4;
        private System.Nullable<decimal> _col6_5;
        private System.Nullable<decimal> _col6_6;
        private System.Nullable<decimal> _col6_7;
        private System.Nullable<decimal> _col6_8;
        private System.Nullable<decimal> _col6_9;
        private System.Nullable<decimal> _col6_10;
        private System.Nullable<decimal> _col6_11;
        private System.Nullable<decimal> _col6_12;
        private System.Nullable<decimal> _col6_13;
        private System.Nullable<decimal> _col6_14;
        private System.Nullable<decimal> _col6_15;
        private System.Nullable<decimal> _col6_16;
        private System.Nullable<decimal> _col6_17;
        private System.Nullable<decimal> _col6_18;
        private System.Nullable<decimal> _col6_19;
        private System.Nullable<decimal> _col6_20;
        private System.Nullable<decimal> _col6_21;
        /// <summary>
        /// Groups 7, 8 and 9 are numbered _0 and _1, while groups 1 to 6 start at _1. Any code that
        /// builds these property names from a group and an index, for example through reflection,
        /// has to use the exact names.
        /// </summary>
        private System.Nullable<decimal> _col7_0;
        private System.Nullable<decimal> _col7_1;
        private System.Nullable<decimal> _col8_0;
        private System.Nullable<decimal> _col8_1;
        private System.Nullable<decimal> _col9_0;
        private System.Nullable<decimal> _col9_1;
        /// <summary>
        /// F1 to F15 are fifteen more nullable decimals. The class gives them no relation to each
        /// other or to the COL fields.
        /// </summary>
        private System.Nullable<decimal> _f1;
        private System.Nullable<decimal> _f2;
        private System.Nullable<decimal> _f3;
        private System.Nullable<decimal> _f4;
        private System.Nullable<decimal> _f5;
        private System.Nullable<decimal> _f6;
        private System.Nullable<decimal> _f7;
        private System.Nullable<decimal> _f8;
        private System.Nullable<decimal> _f9;
        private System.Nullable<decimal> _f10;
        private System.Nullable<decimal> _f11;
        private System.Nullable<decimal> _f12;
        private System.Nullable<decimal> _f13;
        private System.Nullable<decimal> _f14;
        private System.Nullable<decimal> _f15;
        /// <summary>
        /// V1 to V15 are plain strings with the same null default as the other string fields;
        /// nothing checks their length or content.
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
        /// The public parameterless constructor sets nothing, so every field keeps its type
        /// default. XmlSerializer and many reflection-based mappers need such a constructor to
        /// create an instance before assigning properties. Removing it, or adding only constructors
        /// with parameters, would break that way of building objects.
        /// </summary>
        public TS_CW_GDXX_FZZHZB_FB()
        {
        }
        /// <summary>
        /// Each property passes straight through to its private field with no validation, so any
        /// int is accepted here, including negative values.
        /// </summary>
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
        /// BSND and XH are held as strings, so comparing or sorting them is textual. Under ordinal
        /// comparison "10" orders before "9", and " 9" with a leading space differs from "9".
        /// </summary>
        public string BSND
        {
            get { return _bsnd; }
            set { _bsnd = value; }
        }
        
        public string XH
        {
            get { return _xh; }
            set { _xh = value; }
        }

        public string XMMC
        {
            get { return _xmmc; }
            set { _xmmc = value; }
        }

        public string XMBH
        {
            get { return _xmbh; }
            set { _xmbh = value; }
        }

        public string YFXS
        {
            get { return _yfxs; }
            set { _yfxs = value; }
        }

        /// <summary>
        /// The setter stores exactly the reference it is given. An empty string and null are both
        /// kept as they are and remain different values.
        /// </summary>
        public string YFXS_DM
        {
            get { return _yfxs_dm; }
            set { _yfxs_dm = value; }
        }

        public string ZBHFYHZC
        {
            get { return _zbhfyhzc; }
            set { _zbhfyhzc = value; }
        }

        public string ZBHFYHZC_DM
        {
            get { return _zbhfyhzc_dm; }
            set { _zbhfyhzc_dm = value; }
        }

        public string XMSSZT
        {
            get { return _xmsszt; }
            set { _xmsszt = value; }
        }

        public string XMSSZT_DM
        {
            get { return _xmsszt_dm; }
            set { _xmsszt_dm = value; }
        }

        public string WTYSTSFCZGL
        {
            get { return _wtystsfczgl; }
            set { _wtystsfczgl = value; }
        }

        public string WTYSTSFCZGL_DM
        {
            get { return _wtystsfczgl_dm; }
            set { _wtystsfczgl_dm = value; }
        }

        public string SFWTJW
        {
            get { return _sfwtjw; }
            set { _sfwtjw = value; }
        }

        public string SFWTJW_DM
        {
            get { return _sfwtjw_dm; }
            set { _sfwtjw_dm = value; }
        }

        public string YFCG
        {
            get { return _yfcg; }
            set { _yfcg = value; }
        }

        public string YFCGZSH
        {
            get { return _yfcgzsh; }
            set { _yfcgzsh = value; }
        }

        /// <summary>
        /// Lifted operators on these nullables propagate null. With COL1_1 = 5m and COL1_2 unset,
        /// COL1_1 + COL1_2 is null, not 5m. Code that sums columns must use GetValueOrDefault() or
        /// ?? 0m where missing values should count as zero.
        /// </summary>
        public System.Nullable<decimal> COL1_1
        {
            get { return _col1_1; }
            set { _col1_1 = value; }
        }
        
        public System.Nullable<decimal> COL1_2
        {
            get { return _col1_2; }
            set { _col1_2 = value; }
        }
        
        public System.Nullable<decimal> COL1_3
        {
            get { return _col1_3; }
            set { _col1_3 = value; }
        }
        
        public System.Nullable<decimal> COL2_1
        {
            get { return _col2_1; }
            set { _col2_1 = value; }
        }
        
        public System.Nullable<decimal> COL2_2
        {
            get { return _col2_2; }
            set { _col2_2 = value; }
        }
        
        public System.Nullable<decimal> COL2_3
        {
            get { return _col2_3; }
            set { _col2_3 = value; }
        }
        
        public System.Nullable<decimal> COL2_4
        {
            get { return _col2_4; }
            set { _col2_4 = value; }
        }
        
        public System.Nullable<decimal> COL2_5
        {
            get { return _col2_5; }
            set { _col2_5 = value; }
        }
        
        public System.Nullable<decimal> COL2_6
        {
            get { return _col2_6; }
            set { _col2_6 = value; }
        }
        
        public System.Nullable<decimal> COL2_7
        {
            get { return _col2_7; }
            set { _col2_7 = value; }
        }
        
        public System.Nullable<decimal> COL2_8
        {
            get { return _col2_8; }
            set { _col2_8 = value; }
        }
        
        public System.Nullable<decimal> COL3_1
        {
            get { return _col3_1; }
            set { _col3_1 = value; }
        }
        
        public System.Nullable<decimal> COL3_2
        {
            get { return _col3_2; }
            set { _col3_2 = value; }
        }
        
        public System.Nullable<decimal> COL4_1
        {
            get { return _col4_1; }
            set { _col4_1 = value; }
        }
        
        public System.Nullable<decimal> COL4_2
        {
            get { return _col4_2; }
            set { _col4_2 = value; }
        }
        
        public System.Nullable<decimal> COL4_3
        {
            get { return _col4_3; }
            set { _col4_3 = value; }
        }
        
        public System.Nullable<decimal> COL5_1
        {
            get { return _col5_1; }
            set { _col5_1 = value; }
        }
        
        public System.Nullable<decimal> COL5_2
        {
            get { return _col5_2; }
            set { _col5_2 = value; }
        }
        
        public System.Nullable<decimal> COL5_3
        {
            get { return _col5_3; }
            set { _col5_3 = value; }
        }
        
        public System.Nullable<decimal> COL5_4
        {
            get { return _col5_4; }
            set { _col5_4 = value; }
        }
        
        /// <summary>
        /// A comparison on nullables is false when either side is null. With COL6_1 null, both
        /// COL6_1 &gt; 0m and COL6_1 &lt;= 0m are false, so a check written as !(COL6_1 &gt; 0m)
        /// treats null as not positive.
        /// </summary>
        public System.Nullable<decimal> COL6_1
        {
            get { return _col6_1; }
            set { _col6_1 = value; }
        }
        
        public System.Nullable<decimal> COL6_2
        {
            get { return _col6_2; }
            set { _col6_2 = value; }
        }
        
        public System.Nullable<decimal> COL6_3
        {
            get { return _col6_3; }
            set { _col6_3 = value; }
        }
        
        public System.Nullable<decimal> COL6_4
        {
            get { return _col6_4; }
            set { _col6_4 = value; }
        }
        
        public System.Nullable<decimal> COL6_5
        {
            get { return _col6_5; }
            set { _col6_5 = value; }
        }
        
        public System.Nullable<decimal> COL6_6
        {
            get { return _col6_6; }
            set { _col6_6 = value; }
        }
        
        public System.Nullable<decimal> COL6_7
        {
            get { return _col6_7; }
            set { _col6_7 = value; }
        }
        
        public System.Nullable<decimal> COL6_8
        {
            get { return _col6_8; }
            set { _col6_8 = value; }
        }
        
        public System.Nullable<decimal> COL6_9
        {
            get { return _col6_9; }
            set { _col6_9 = value; }
        }
        
        public System.Nullable<decimal> COL6_10
        {
            get { return _col6_10; }
            set { _col6_10 = value; }
        }
        
        public System.Nullable<decimal> COL6_11
        {
            get { return _col6_11; }
            set { _col6_11 = value; }
        }
        
        public System.Nullable<decimal> COL6_12
        {
            get { return _col6_12; }
            set { _col6_12 = value; }
        }
        
        public System.Nullable<decimal> COL6_13
        {
            get { return _col6_13; }
            set { _col6_13 = value; }
        }
        
        public System.Nullable<decimal> COL6_14
        {
            get { return _col6_14; }
            set { _col6_14 = value; }
        }
        
        public System.Nullable<decimal> COL6_15
        {
            get { return _col6_15; }
            set { _col6_15 = value; }
        }
        
        public System.Nullable<decimal> COL6_16
        {
            get { return _col6_16; }
            set { _col6_16 = value; }
        }
        
        public System.Nullable<decimal> COL6_17
        {
            get { return _col6_17; }
            set { _col6_17 = value; }
        }
        
        public System.Nullable<decimal> COL6_18
        {
            get { return _col6_18; }
            set { _col6_18 = value; }
        }
        
        public System.Nullable<decimal> COL6_19
        {
            get { return _col6_19; }
            set { _col6_19 = value; }
        }
        
        public System.Nullable<decimal> COL6_20
        {
            get { return _col6_20; }
            set { _col6_20 = value; }
        }
        
        public System.Nullable<decimal> COL6_21
        {
            get { return _col6_21; }
            set { _col6_21 = value; }
        }
        
        /// <summary>
        /// Reading .Value on an unset column throws InvalidOperationException, so check HasValue
        /// first. On a new instance COL7_0.HasValue is false, and it becomes true after COL7_0 =
        /// 0m.
        /// </summary>
        public System.Nullable<decimal> COL7_0
        {
            get { return _col7_0; }
            set { _col7_0 = value; }
        }
        
        public System.Nullable<decimal> COL7_1
        {
            get { return _col7_1; }
            set { _col7_1 = value; }
        }
        
        public System.Nullable<decimal> COL8_0
        {
            get { return _col8_0; }
            set { _col8_0 = value; }
        }
        
        public System.Nullable<decimal> COL8_1
        {
            get { return _col8_1; }
            set { _col8_1 = value; }
        }
        
        public System.Nullable<decimal> COL9_0
        {
            get { return _col9_0; }
            set { _col9_0 = value; }
        }
        
        public System.Nullable<decimal> COL9_1
        {
            get { return _col9_1; }
            set { _col9_1 = value; }
        }
        
        /// <summary>
        /// A plain decimal converts implicitly, so F1 = 3.5m stores a value, and assigning null
        /// clears it again.
        /// </summary>
        public System.Nullable<decimal> F1
        {
            get { return _f1; }
            set { _f1 = value; }
        }
        
        public System.Nullable<decimal> F2
        {
            get { return _f2; }
            set { _f2 = value; }
        }
        
        public System.Nullable<decimal> F3
        {
            get { return _f3; }
            set { _f3 = value; }
        }
        
        public System.Nullable<decimal> F4
        {
            get { return _f4; }
            set { _f4 = value; }
        }
        
        public System.Nullable<decimal> F5
        {
            get { return _f5; }
            set { _f5 = value; }
        }
        
        public System.Nullable<decimal> F6
        {
            get { return _f6; }
            set { _f6 = value; }
        }
        
        public System.Nullable<decimal> F7
        {
            get { return _f7; }
            set { _f7 = value; }
        }
        
        public System.Nullable<decimal> F8
        {
            get { return _f8; }
            set { _f8 = value; }
        }
        
        public System.Nullable<decimal> F9
        {
            get { return _f9; }
            set { _f9 = value; }
        }
        
        public System.Nullable<decimal> F10
        {
            get { return _f10; }
            set { _f10 = value; }
        }
        
        public System.Nullable<decimal> F11
        {
            get { return _f11; }
            set { _f11 = value; }
        }
        
        public System.Nullable<decimal> F12
        {
            get { return _f12; }
            set { _f12 = value; }
        }
        
        public System.Nullable<decimal> F13
        {
            get { return _f13; }
            set { _f13 = value; }
        }
        
        public System.Nullable<decimal> F14
        {
            get { return _f14; }
            set { _f14 = value; }
        }
        
        public System.Nullable<decimal> F15
        {
            get { return _f15; }
            set { _f15 = value; }
        }
        
        /// <summary>
        /// The class does not override Equals or GetHashCode. Two instances with identical values
        /// in every property are therefore unequal under Equals and act as different keys in a
        /// Dictionary or HashSet unless a custom comparer is supplied.
        /// </summary>
        public string V1
        {
            get { return _v1; }
            set { _v1 = value; }
        }
        
        public string V2
        {
            get { return _v2; }
            set { _v2 = value; }
        }
        
        public string V3
        {
            get { return _v3; }
            set { _v3 = value; }
        }
        
        public string V4
        {
            get { return _v4; }
            set { _v4 = value; }
        }
        
        public string V5
        {
            get { return _v5; }
            set { _v5 = value; }
        }
        
        public string V6
        {
            get { return _v6; }
            set { _v6 = value; }
        }
        
        public string V7
        {
            get { return _v7; }
            set { _v7 = value; }
        }
        
        public string V8
        {
            get { return _v8; }
            set { _v8 = value; }
        }
        
        public string V9
        {
            get { return _v9; }
            set { _v9 = value; }
        }
        
        public string V10
        {
            get { return _v10; }
            set { _v10 = value; }
        }
        
        public string V11
        {
            get { return _v11; }
            set { _v11 = value; }
        }
        
        public string V12
        {
            get { return _v12; }
            set { _v12 = value; }
        }
        
        public string V13
        {
            get { return _v13; }
            set { _v13 = value; }
        }
        
        public string V14
        {
            get { return _v14; }
            set { _v14 = value; }
        }
        
        /// <summary>
        /// No property raises change notifications, and no setter touches any other field.
        /// Assigning V15, like any other property, affects only that one value.
        /// </summary>
        public string V15
        {
            get { return _v15; }
            set { _v15 = value; }
        }
    }
}
