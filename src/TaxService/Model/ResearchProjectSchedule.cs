/*
 * Carries one row of a research project detail schedule as a mutable, serializable record with no
 * behaviour of its own. Identification uses two integers and a set of strings, several of which
 * pair a display text with a separate code field. The figures sit in 47 nullable decimal columns
 * named by group and index, followed by 15 spare nullable amounts and 15 spare strings. Every
 * property is a direct get/set over its own private field, so validation, consistency between
 * fields and any arithmetic all happen in the code that fills or reads the row.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{

/// <summary>
///操作表名(55) : 研发项目明细表
/// </summary>  
[Serializable]
public class ResearchProjectSchedule
{
    #region Model

    /// <summary>
    /// The two integer keys have no initialiser, so a fresh instance reports 0 for both, and
    /// callers cannot tell an unset key from a deliberate zero.
    /// </summary>
    private int _bxh;
    private int _lc;
    /// <summary>
    /// Year and sequence are held as text, so nothing checks that they are numeric.
    /// </summary>
    private string _bsnd;
    private string _xh;
    private string _xmmc;
    private string _xmbh;
    /// <summary>
    /// Each _dm field holds a code beside the text field of the same stem; the two are set
    /// independently, and nothing here keeps a code matched to its text.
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
    private string _yfcg;
    private string _yfcgzsh;
    /// <summary>
    /// Column fields are grouped by the number after col and indexed after the underscore: groups 1
    /// to 6 index from 1 with 3, 8, 2, 3, 4 and 21 members, and groups 7 to 9 index 0 and 1, which
    /// makes 47 in total. Because they are nullable, an unfilled cell stays null instead of
    /// becoming 0.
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
    /// The fifteen spare amounts here and the fifteen spare strings below carry no label, so their
    /// meaning is decided by whatever code fills them.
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

	/// <summary>
	/// 属性(3): 报告编号
	/// </summary>
	public int RowNumber
	{
		// The setter stores any int it is given, including zero or a negative value, with no range
		// check.
		set{_bxh=value;}		
		get{return _bxh;}		
	}
		
	/// <summary>
	/// 属性(4): 列次
	/// </summary>
	public int LineNumber
	{
		set{_lc=value;}		
		get{return _lc;}		
	}
		
	/// <summary>
	/// 属性(5): 年度
	/// </summary>
	public string ReportYear
	{
		// The year is stored exactly as given; null, an empty string or non-numeric text is kept
		// as is.
		set{_bsnd=value;}		
		get{return _bsnd;}		
	}
		
	/// <summary>
	/// 属性(6): 序号
	/// </summary>
	public string SequenceNo
	{
		// Because the sequence is text, ordering it as strings puts "10" before "2" unless the
		// caller parses it to a number first.
		set{_xh=value;}		
		get{return _xh;}		
	}
		
	/// <summary>
	/// 属性(7): 项目名称
	/// </summary>
	public string ProjectName
	{
		set{_xmmc=value;}		
		get{return _xmmc;}		
	}
		
	/// <summary>
	/// 属性(8): 项目编号
	/// </summary>
	public string ProjectCode
	{
		set{_xmbh=value;}		
		get{return _xmbh;}		
	}
		
	/// <summary>
	/// 属性(9): 研发形式
	/// </summary>
	public string DevelopmentMode
	{
		set{_yfxs=value;}		
		get{return _yfxs;}		
	}

	    /// <summary>
        /// 属性(9): 研发形式代码
        /// </summary>
        public string DevelopmentModeCode
        {
            // Shares attribute number 9 with DevelopmentMode, so the numbering counts a text and
            // its code as one item; setting this code leaves DevelopmentMode unchanged, and the
            // reverse is also true.
            set { _yfxs_dm = value; }
            get { return _yfxs_dm; }
        }
		
	/// <summary>
	/// 属性(10): 资本化或费用化支出
	/// </summary>
	public string CapitalizedCostType
	{
		set{_zbhfyhzc=value;}		
		get{return _zbhfyhzc;}		
	}

	    /// <summary>
        /// 属性(10): 资本化或费用化支出代码
        /// </summary>
        public string CapitalizedCostTypeCode
        {
            // Stored apart from CapitalizedCostType, so a code that disagrees with its text is
            // kept as written.
            set { _zbhfyhzc_dm = value; }
            get { return _zbhfyhzc_dm; }
        }
		
	/// <summary>
	/// 属性(11): 项目实施状态
	/// </summary>
	public string ProjectStatus
	{
		set{_xmsszt=value;}		
		get{return _xmsszt;}		
	}

	    /// <summary>
        /// 属性(11): 项目实施状态代码
        /// </summary>
        public string ProjectStatusCode
        {
            // Pairs with ProjectStatus under attribute number 11 and has no link to it beyond
            // sharing that number.
            set { _xmsszt_dm = value; }
            get { return _xmsszt_dm; }
        }
		
	/// <summary>
	/// 属性(12): 委托方与受托方是否存在关联关系
	/// </summary>
	public string EntrustedResearchFlag
	{
		set{_wtystsfczgl=value;}		
		get{return _wtystsfczgl;}		
	}

	    /// <summary>
        /// 属性(12): 委托方与受托方是否存在关联关系代码
        /// </summary>
        public string EntrustedResearchFlagCode
        {
            // Like the other code fields, this one is assigned on its own; either the text or the
            // code may be null while the other is set.
            set { _wtystsfczgl_dm = value; }
            get { return _wtystsfczgl_dm; }
        }
		
	/// <summary>
	/// 属性(13): 是否委托境外
	/// </summary>
	public string IsEntrustedOverseas
	{
		set{_sfwtjw=value;}		
		get{return _sfwtjw;}		
	}

	    /// <summary>
        /// 属性(13): 是否委托境外代码
        /// </summary>
        public string IsEntrustedOverseasCode
        {
            // Last of the five text and code pairs, which share attribute numbers 9 to 13.
            set { _sfwtjw_dm = value; }
            get { return _sfwtjw_dm; }
        }
		
	/// <summary>
	/// 属性(14): 研发成果
	/// </summary>
	public string ResearchAchievement
	{
		set{_yfcg=value;}		
		get{return _yfcg;}		
	}
		
	/// <summary>
	/// 属性(15): 研发成果证书号
	/// </summary>
	public string AchievementCertificateNo
	{
		// The certificate number is stored independently of ResearchAchievement and has no code
		// partner.
		set{_yfcgzsh=value;}		
		get{return _yfcgzsh;}		
	}
		
	/// <summary>
	/// 属性(16): 1
	/// </summary>
	public decimal? COL1_1
	{
		// Column attribute numbers start at 16 here and rise by one per column up to 62 at COL9_1,
		// matching the 47 columns; the text after the number in each summary is only the index
		// within the group.
		set{_col1_1=value;}		
		get{return _col1_1;}		
	}
		
	/// <summary>
	/// 属性(17): 2
	/// </summary>
	public decimal? COL1_2
	{
		set{_col1_2=value;}		
		get{return _col1_2;}		
	}
		
	/// <summary>
	/// 属性(18): 3
	/// </summary>
	public decimal? COL1_3
	{
		set{_col1_3=value;}		
		get{return _col1_3;}		
	}
		
	/// <summary>
	/// 属性(19): 1
	/// </summary>
	public decimal? COL2_1
	{
		// Group 2 restarts its index at 1 while the attribute number carries on at 19.
		set{_col2_1=value;}		
		get{return _col2_1;}		
	}
		
	/// <summary>
	/// 属性(20): 2
	/// </summary>
	public decimal? COL2_2
	{
		set{_col2_2=value;}		
		get{return _col2_2;}		
	}
		
	/// <summary>
	/// 属性(21): 3
	/// </summary>
	public decimal? COL2_3
	{
		// Sums over a group must deal with nulls: in C#, adding 5 and a null decimal? gives null,
		// not 5, so a missing cell counts as zero only if the caller applies ?? 0 or
		// GetValueOrDefault().
		set{_col2_3=value;}		
		get{return _col2_3;}		
	}
		
	/// <summary>
	/// 属性(22): 4
	/// </summary>
	public decimal? COL2_4
	{
		set{_col2_4=value;}		
		get{return _col2_4;}		
	}
		
	/// <summary>
	/// 属性(23): 5
	/// </summary>
	public decimal? COL2_5
	{
		set{_col2_5=value;}		
		get{return _col2_5;}		
	}
		
	/// <summary>
	/// 属性(24): 6
	/// </summary>
	public decimal? COL2_6
	{
		set{_col2_6=value;}		
		get{return _col2_6;}		
	}
		
	/// <summary>
	/// 属性(25): 7
	/// </summary>
	public decimal? COL2_7
	{
		set{_col2_7=value;}		
		get{return _col2_7;}		
	}
		
	/// <summary>
	/// 属性(26): 8
	/// </summary>
	public decimal? COL2_8
	{
		set{_col2_8=value;}		
		get{return _col2_8;}		
	}
		
	/// <summary>
	/// 属性(27): 1
	/// </summary>
	public decimal? COL3_1
	{
		// Group 3 has just two columns, at attribute numbers 27 and 28.
		set{_col3_1=value;}		
		get{return _col3_1;}		
	}
		
	/// <summary>
	/// 属性(28): 2
	/// </summary>
	public decimal? COL3_2
	{
		set{_col3_2=value;}		
		get{return _col3_2;}		
	}
		
	/// <summary>
	/// 属性(29): 1
	/// </summary>
	public decimal? COL4_1
	{
		// Group 4 has three columns, at attribute numbers 29 to 31.
		set{_col4_1=value;}		
		get{return _col4_1;}		
	}
		
	/// <summary>
	/// 属性(30): 2
	/// </summary>
	public decimal? COL4_2
	{
		set{_col4_2=value;}		
		get{return _col4_2;}		
	}
		
	/// <summary>
	/// 属性(31): 3
	/// </summary>
	public decimal? COL4_3
	{
		set{_col4_3=value;}		
		get{return _col4_3;}		
	}
		
	/// <summary>
	/// 属性(32): 1
	/// </summary>
	public decimal? COL5_1
	{
		// Group 5 has four columns, at attribute numbers 32 to 35.
		set{_col5_1=value;}		
		get{return _col5_1;}		
	}
		
	/// <summary>
	/// 属性(33): 2
	/// </summary>
	public decimal? COL5_2
	{
		set{_col5_2=value;}		
		get{return _col5_2;}		
	}
		
	/// <summary>
	/// 属性(34): 3
	/// </summary>
	public decimal? COL5_3
	{
		set{_col5_3=value;}		
		get{return _col5_3;}		
	}
		
	/// <summary>
	/// 属性(35): 4
	/// </summary>
	public decimal? COL5_4
	{
		set{_col5_4=value;}		
		get{return _col5_4;}		
	}
		
	/// <summary>
	/// 属性(36): 1
	/// </summary>
	public decimal? COL6_1
	{
		// Group 6 is the largest, with 21 columns from COL6_1 to COL6_21 at attribute numbers 36
		// to 56.
		set{_col6_1=value;}		
		get{return _col6_1;}		
	}
		
	/// <summary>
	/// 属性(37): 2
	/// </summary>
	public decimal? COL6_2
	{
		set{_col6_2=value;}		
		get{return _col6_2;}		
	}
		
	/// <summary>
	/// 属性(38): 3
	/// </summary>
	public decimal? COL6_3
	{
		set{_col6_3=value;}		
		get{return _col6_3;}		
	}
		
	/// <summary>
	/// 属性(39): 4
	/// </summary>
	public decimal? COL6_4
	{
		set{_col6_4=value;}		
		get{return _col6_4;}		
	}
		
	/// <summary>
	/// 属性(40): 5
	/// </summary>
	public decimal? COL6_5
	{
		set{_col6_5=value;}		
		get{return _col6_5;}		
	}
		
	/// <summary>
	/// 属性(41): 6
	/// </summary>
	public decimal? COL6_6
	{
		set{_col6_6=value;}		
		get{return _col6_6;}		
	}
		
	/// <summary>
	/// 属性(42): 7
	/// </summary>
	public decimal? COL6_7
	{
		set{_col6_7=value;}		
		get{return _col6_7;}		
	}
		
	/// <summary>
	/// 属性(43): 8
	/// </summary>
	public decimal? COL6_8
	{
		set{_col6_8=value;}		
		get{return _col6_8;}		
	}
		
	/// <summary>
	/// 属性(44): 9
	/// </summary>
	public decimal? COL6_9
	{
		set{_col6_9=value;}		
		get{return _col6_9;}		
	}
		
	/// <summary>
	/// 属性(45): 10
	/// </summary>
	public decimal? COL6_10
	{
		set{_col6_10=value;}		
		get{return _col6_10;}		
	}
		
	/// <summary>
	/// 属性(46): 11
	/// </summary>
	public decimal? COL6_11
	{
		set{_col6_11=value;}		
		get{return _col6_11;}		
	}
		
	/// <summary>
	/// 属性(47): 12
	/// </summary>
	public decimal? COL6_12
	{
		set{_col6_12=value;}		
		get{return _col6_12;}		
	}
		
	/// <summary>
	/// 属性(48): 13
	/// </summary>
	public decimal? COL6_13
	{
		set{_col6_13=value;}		
		get{return _col6_13;}		
	}
		
	/// <summary>
	/// 属性(49): 14
	/// </summary>
	public decimal? COL6_14
	{
		set{_col6_14=value;}		
		get{return _col6_14;}		
	}
		
	/// <summary>
	/// 属性(50): 15
	/// </summary>
	public decimal? COL6_15
	{
		set{_col6_15=value;}		
		get{return _col6_15;}		
	}
		
	/// <summary>
	/// 属性(51): 16
	/// </summary>
	public decimal? COL6_16
	{
		set{_col6_16=value;}		
		get{return _col6_16;}		
	}
		
	/// <summary>
	/// 属性(52): 17
	/// </summary>
	public decimal? COL6_17
	{
		set{_col6_17=value;}		
		get{return _col6_17;}		
	}
		
	/// <summary>
	/// 属性(53): 18
	/// </summary>
	public decimal? COL6_18
	{
		set{_col6_18=value;}		
		get{return _col6_18;}		
	}
		
	/// <summary>
	/// 属性(54): 19
	/// </summary>
	public decimal? COL6_19
	{
		set{_col6_19=value;}		
		get{return _col6_19;}		
	}
		
	/// <summary>
	/// 属性(55): 20
	/// </summary>
	public decimal? COL6_20
	{
		set{_col6_20=value;}		
		get{return _col6_20;}		
	}
		
	/// <summary>
	/// 属性(56): 21
	/// </summary>
	public decimal? COL6_21
	{
		// COL6_21 closes group 6; the groups that follow change their indexing scheme.
		set{_col6_21=value;}		
		get{return _col6_21;}		
	}
		
	/// <summary>
	/// 属性(57): 0
	/// </summary>
	public decimal? COL7_0
	{
		// Groups 7, 8 and 9 index from 0 instead of 1, so the first member is COL7_0; a loop that
		// builds names starting from index 1 would skip these cells.
		set{_col7_0=value;}		
		get{return _col7_0;}		
	}
		
	/// <summary>
	/// 属性(58): 1
	/// </summary>
	public decimal? COL7_1
	{
		set{_col7_1=value;}		
		get{return _col7_1;}		
	}
		
	/// <summary>
	/// 属性(59): 0
	/// </summary>
	public decimal? COL8_0
	{
		// Group 8 follows the same 0 and 1 indexing as group 7, at attribute numbers 59 and 60.
		set{_col8_0=value;}		
		get{return _col8_0;}		
	}
		
	/// <summary>
	/// 属性(60): 1
	/// </summary>
	public decimal? COL8_1
	{
		set{_col8_1=value;}		
		get{return _col8_1;}		
	}
		
	/// <summary>
	/// 属性(61): 0
	/// </summary>
	public decimal? COL9_0
	{
		// Group 9 uses the same 0 and 1 indexing, at attribute numbers 61 and 62.
		set{_col9_0=value;}		
		get{return _col9_0;}		
	}
		
	/// <summary>
	/// 属性(62): 1
	/// </summary>
	public decimal? COL9_1
	{
		// COL9_1 is the last numbered column; none of the members after it carries an attribute
		// number.
		set{_col9_1=value;}		
		get{return _col9_1;}		
	}
		
	/// <summary>
	/// The spare amounts have no summary or attribute number; like the columns they are nullable,
	/// so an unused slot reads as null.
	/// </summary>
	public decimal? ExtraAmount1
	{
		set{_f1=value;}		
		get{return _f1;}		
	}
		
	public decimal? ExtraAmount2
	{
		set{_f2=value;}		
		get{return _f2;}		
	}
		
	public decimal? ExtraAmount3
	{
		set{_f3=value;}		
		get{return _f3;}		
	}
		
	public decimal? ExtraAmount4
	{
		set{_f4=value;}		
		get{return _f4;}		
	}
		
	public decimal? ExtraAmount5
	{
		set{_f5=value;}		
		get{return _f5;}		
	}
		
	public decimal? ExtraAmount6
	{
		set{_f6=value;}		
		get{return _f6;}		
	}
		
	public decimal? ExtraAmount7
	{
		set{_f7=value;}		
		get{return _f7;}		
	}
		
	public decimal? ExtraAmount8
	{
		set{_f8=value;}		
		get{return _f8;}		
	}
		
	/// <summary>
	/// The spare slots are numbered 1 to 15 with no gaps, so each has a fixed name that code can
	/// address directly.
	/// </summary>
	public decimal? ExtraAmount9
	{
		set{_f9=value;}		
		get{return _f9;}		
	}
		
	public decimal? ExtraAmount10
	{
		set{_f10=value;}		
		get{return _f10;}		
	}
		
	public decimal? ExtraAmount11
	{
		set{_f11=value;}		
		get{return _f11;}		
	}
		
	public decimal? ExtraAmount12
	{
		set{_f12=value;}		
		get{return _f12;}		
	}
		
	public decimal? ExtraAmount13
	{
		set{_f13=value;}		
		get{return _f13;}		
	}
		
	public decimal? ExtraAmount14
	{
		set{_f14=value;}		
		get{return _f14;}		
	}
		
	/// <summary>
	/// Last of the fifteen spare amounts; there is no sixteenth slot.
	/// </summary>
	public decimal? ExtraAmount15
	{
		set{_f15=value;}		
		get{return _f15;}		
	}
		
	/// <summary>
	/// The spare strings mirror the spare amounts one for one, from ExtraText1 to ExtraText15, and
	/// start as null.
	/// </summary>
	public string ExtraText1
	{
		set{_v1=value;}		
		get{return _v1;}		
	}
		
	public string ExtraText2
	{
		set{_v2=value;}		
		get{return _v2;}		
	}
		
	public string ExtraText3
	{
		set{_v3=value;}		
		get{return _v3;}		
	}
		
	public string ExtraText4
	{
		set{_v4=value;}		
		get{return _v4;}		
	}
		
	public string ExtraText5
	{
		set{_v5=value;}		
		get{return _v5;}		
	}
		
	public string ExtraText6
	{
		set{_v6=value;}		
		get{return _v6;}		
	}
		
	public string ExtraText7
	{
		set{_v7=value;}		
		get{return _v7;}		
	}
		
	public string ExtraText8
	{
		set{_v8=value;}		
		get{return _v8;}		
	}
		
	public string ExtraText9
	{
		set{_v9=value;}		
		get{return _v9;}		
	}
		
	public string ExtraText10
	{
		set{_v10=value;}		
		get{return _v10;}		
	}
		
	public string ExtraText11
	{
		set{_v11=value;}		
		get{return _v11;}		
	}
		
	public string ExtraText12
	{
		set{_v12=value;}		
		get{return _v12;}		
	}
		
	public string ExtraText13
	{
		set{_v13=value;}		
		get{return _v13;}		
	}
		
	public string ExtraText14
	{
		set{_v14=value;}		
		get{return _v14;}		
	}
		
	/// <summary>
	/// Final member of the class; like every other property, it stores and returns its field
	/// unchanged.
	/// </summary>
	public string ExtraText15
	{
		set{_v15=value;}		
		get{return _v15;}		
	}
	
	#endregion


}
}
