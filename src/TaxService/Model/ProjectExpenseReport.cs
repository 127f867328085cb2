/*
 * Carries one row of a project expense report as a mutable record with no logic: each property
 * only reads or writes its own private field. A row is placed by its int row and column numbers
 * and described by project text fields and five text/code pairs. It is filled with nullable
 * decimal amounts in numbered column groups, plus fifteen generic amount slots and fifteen generic
 * text slots. Nothing checks ranges, keeps pairs consistent or computes totals, so any such rule
 * belongs to whoever fills or reads the object.
 */
using System;
using System.Xml.Serialization;
namespace Pelbevio.eTax.TaxService.Model
{
	
	/// <summary>
	/// With [Serializable], runtime serializers that work on fields record private names such as
	/// _bxh rather than the property names. Renaming a field changes the serialized shape even when
	/// the public API stays the same.
	/// </summary>
	[Serializable]
	public class ProjectExpenseReport
	{
		
		/// <summary>
		/// The empty constructor leaves both int keys at 0 and every string and nullable amount at
		/// null. Serializers and object initializers build instances through this parameterless
		/// constructor.
		/// </summary>
		public ProjectExpenseReport()
		{}
		#region Model
		/// <summary>
		/// Because the row and column keys are plain ints, a row whose keys were never set reads 0,
		/// which cannot be told apart from an explicit 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The report year is kept as a string and accepted exactly as given; no parsing or format
		/// check happens here.
		/// </summary>
		private string _bsnd;
		private string _xh;
		private string _xmmc;
		private string _xmbh;
		/// <summary>
		/// Each text field and its _dm partner store a display text and its code separately. The
		/// setters are independent, so changing one never updates the other.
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
		/// Amounts are Nullable&lt;decimal&gt; so an empty cell stays null instead of becoming 0.
		/// Callers summing them must decide how to treat null, because the lifted + operator gives
		/// null when either side is null, for example 5 + null is null.
		/// </summary>
		private Nullable<decimal> _col1_1;
		private Nullable<decimal> _col1_2;
		private Nullable<decimal> _col1_3;
		private Nullable<decimal> _col2_1;
		private Nullable<decimal> _col2_2;
		private Nullable<decimal> _col2_3;
		private Nullable<decimal> _col2_4;
		private Nullable<decimal> _col2_5;
		private Nullable<decimal> _col2_6;
		private Nullable<decimal> _col2_7;
		private Nullable<decimal> _col2_8;
		private Nullable<decimal> _col3_1;
		private Nullable<decimal> _col3_2;
		private Nullable<decimal> _col4_1;
		private Nullable<decimal> _col4_2;
		private Nullable<decimal> _col4_3;
		private Nullable<decimal> _col5_1;
		private Nullable<decimal> _col5_2;
		private Nullable<decimal> _col5_3;
		private Nullable<decimal> _col5_4;
		private Nullable<decimal> _col6_1;
		private Nullable<decimal> _col6_2;
		private Nullable<decimal> _col6_3;
		private Nullable<decimal> _col6_4;
		private Nullable<decimal> _col6_5;
		private Nullable<decimal> _col6_6;
		private Nullable<decimal> _col6_7;
		private Nullable<decimal> _col6_8;
		private Nullable<decimal> _col6_9;
		private Nullable<decimal> _col6_10;
		private Nullable<decimal> _col6_11;
		private Nullable<decimal> _col6_12;
		private Nullable<decimal> _col6_13;
		private Nullable<decimal> _col6_14;
		private Nullable<decimal> _col6_15;
		private Nullable<decimal> _col6_16;
		private Nullable<decimal> _col6_17;
		private Nullable<decimal> _col6_18;
		private Nullable<decimal> _col6_19;
		private Nullable<decimal> _col6_20;
		private Nullable<decimal> _col6_21;
		private Nullable<decimal> _col7_0;
		private Nullable<decimal> _col7_1;
		private Nullable<decimal> _col8_0;
		private Nullable<decimal> _col8_1;
		private Nullable<decimal> _col9_0;
		private Nullable<decimal> _col9_1;
		/// <summary>
		/// The numbered amount slots _f1 to _f15 and the text slots _v1 to _v15 have no fixed
		/// meaning in this class. What each one holds depends only on the code that writes it.
		/// </summary>
		private Nullable<decimal> _f1;
		private Nullable<decimal> _f2;
		private Nullable<decimal> _f3;
		private Nullable<decimal> _f4;
		private Nullable<decimal> _f5;
		private Nullable<decimal> _f6;
		private Nullable<decimal> _f7;
		private Nullable<decimal> _f8;
		private Nullable<decimal> _f9;
		private Nullable<decimal> _f10;
		private Nullable<decimal> _f11;
		private Nullable<decimal> _f12;
		private Nullable<decimal> _f13;
		private Nullable<decimal> _f14;
		private Nullable<decimal> _f15;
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
		/// 表行号
		/// </summary>
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 栏次
		/// </summary>
		public int ColumnNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 申报年度
		/// </summary>
		public string ReportYear
		{
			set{ _bsnd=value;}
			get{return _bsnd;}
		}
		/// <summary>
		/// 序号
		/// </summary>
		public string SequenceNumber
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		/// <summary>
		/// 项目名称
		/// </summary>
		public string ProjectName
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// 项目编号
		/// </summary>
		public string ProjectCode
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
		}
		/// <summary>
		/// Category and CategoryCode are the first of five text/code pairs. A reader that checks
		/// only one side of a pair sees whatever was last set there, even if the other side was set
		/// to a different option.
		/// </summary>
		public string Category
		{
			set{ _yfxs=value;}
			get{return _yfxs;}
		}
		public string CategoryCode
		{
			set{ _yfxs_dm=value;}
			get{return _yfxs_dm;}
		}
		public string IndicatorKind
		{
			set{ _zbhfyhzc=value;}
			get{return _zbhfyhzc;}
		}
		public string IndicatorKindCode
		{
			set{ _zbhfyhzc_dm=value;}
			get{return _zbhfyhzc_dm;}
		}
		/// <summary>
		/// 项目实施状态
		/// </summary>
		public string ProjectStatus
		{
			set{ _xmsszt=value;}
			get{return _xmsszt;}
		}
		/// <summary>
		/// 项目实施状态代码
		/// </summary>
		public string ProjectStatusCode
		{
			set{ _xmsszt_dm=value;}
			get{return _xmsszt_dm;}
		}
		/// <summary>
		/// These flags are strings, not bools, so any value can be stored. Null, empty and
		/// unexpected text all pass through unchanged.
		/// </summary>
		public string EntrustedDevelopmentFlag
		{
			set{ _wtystsfczgl=value;}
			get{return _wtystsfczgl;}
		}
		public string EntrustedDevelopmentFlagCode
		{
			set{ _wtystsfczgl_dm=value;}
			get{return _wtystsfczgl_dm;}
		}
		public string OffshoreEntrustedFlag
		{
			set{ _sfwtjw=value;}
			get{return _sfwtjw;}
		}
		public string OffshoreEntrustedFlagCode
		{
			set{ _sfwtjw_dm=value;}
			get{return _sfwtjw_dm;}
		}
		/// <summary>
		/// The achievement name and certificate number are separate free-text fields; no link
		/// between them is enforced.
		/// </summary>
		public string AchievementName
		{
			set{ _yfcg=value;}
			get{return _yfcg;}
		}
		public string AchievementCertificateNo
		{
			set{ _yfcgzsh=value;}
			get{return _yfcgzsh;}
		}
		/// <summary>
		/// Groups 1 to 6 are numbered from _1, while groups 7 to 9 start at _0 and hold two slots
		/// each. Code that loops over suffixes must use the right starting value for each group.
		/// </summary>
		public Nullable<decimal> COL1_1
		{
			set{ _col1_1=value;}
			get{return _col1_1;}
		}
		public Nullable<decimal> COL1_2
		{
			set{ _col1_2=value;}
			get{return _col1_2;}
		}
		public Nullable<decimal> COL1_3
		{
			set{ _col1_3=value;}
			get{return _col1_3;}
		}
		public Nullable<decimal> COL2_1
		{
			set{ _col2_1=value;}
			get{return _col2_1;}
		}
		public Nullable<decimal> COL2_2
		{
			set{ _col2_2=value;}
			get{return _col2_2;}
		}
		public Nullable<decimal> COL2_3
		{
			set{ _col2_3=value;}
			get{return _col2_3;}
		}
		public Nullable<decimal> COL2_4
		{
			set{ _col2_4=value;}
			get{return _col2_4;}
		}
		public Nullable<decimal> COL2_5
		{
			set{ _col2_5=value;}
			get{return _col2_5;}
		}
		public Nullable<decimal> COL2_6
		{
			set{ _col2_6=value;}
			get{return _col2_6;}
		}
		public Nullable<decimal> COL2_7
		{
			set{ _col2_7=value;}
			get{return _col2_7;}
		}
		public Nullable<decimal> COL2_8
		{
			set{ _col2_8=value;}
			get{return _col2_8;}
		}
		public Nullable<decimal> COL3_1
		{
			set{ _col3_1=value;}
			get{return _col3_1;}
		}
		public Nullable<decimal> COL3_2
		{
			set{ _col3_2=value;}
			get{return _col3_2;}
		}
		public Nullable<decimal> COL4_1
		{
			set{ _col4_1=value;}
			get{return _col4_1;}
		}
		public Nullable<decimal> COL4_2
		{
			set{ _col4_2=value;}
			get{return _col4_2;}
		}
		public Nullable<decimal> COL4_3
		{
			set{ _col4_3=value;}
			get{return _col4_3;}
		}
		public Nullable<decimal> COL5_1
		{
			set{ _col5_1=value;}
			get{return _col5_1;}
		}
		public Nullable<decimal> COL5_2
		{
			set{ _col5_2=value;}
			get{return _col5_2;}
		}
		public Nullable<decimal> COL5_3
		{
			set{ _col5_3=value;}
			get{return _col5_3;}
		}
		public Nullable<decimal> COL5_4
		{
			set{ _col5_4=value;}
			get{return _col5_4;}
		}
		/// <summary>
		/// Group 6 is the widest, with 21 slots from COL6_1 to COL6_21. Each slot is its own field,
		/// so adding one means a new field and property and, for field-based serialization, a new
		/// member name.
		/// </summary>
		public Nullable<decimal> COL6_1
		{
			set{ _col6_1=value;}
			get{return _col6_1;}
		}
		public Nullable<decimal> COL6_2
		{
			set{ _col6_2=value;}
			get{return _col6_2;}
		}
		public Nullable<decimal> COL6_3
		{
			set{ _col6_3=value;}
			get{return _col6_3;}
		}
		public Nullable<decimal> COL6_4
		{
			set{ _col6_4=value;}
			get{return _col6_4;}
		}
		public Nullable<decimal> COL6_5
		{
			set{ _col6_5=value;}
			get{return _col6_5;}
		}
		public Nullable<decimal> COL6_6
		{
			set{ _col6_6=value;}
			get{return _col6_6;}
		}
		public Nullable<decimal> COL6_7
		{
			set{ _col6_7=value;}
			get{return _col6_7;}
		}
		public Nullable<decimal> COL6_8
		{
			set{ _col6_8=value;}
			get{return _col6_8;}
		}
		public Nullable<decimal> COL6_9
		{
			set{ _col6_9=value;}
			get{return _col6_9;}
		}
		public Nullable<decimal> COL6_10
		{
			set{ _col6_10=value;}
			get{return _col6_10;}
		}
		public Nullable<decimal> COL6_11
		{
			set{ _col6_11=value;}
			get{return _col6_11;}
		}
		public Nullable<decimal> COL6_12
		{
			set{ _col6_12=value;}
			get{return _col6_12;}
		}
		public Nullable<decimal> COL6_13
		{
			set{ _col6_13=value;}
			get{return _col6_13;}
		}
		public Nullable<decimal> COL6_14
		{
			set{ _col6_14=value;}
			get{return _col6_14;}
		}
		public Nullable<decimal> COL6_15
		{
			set{ _col6_15=value;}
			get{return _col6_15;}
		}
		public Nullable<decimal> COL6_16
		{
			set{ _col6_16=value;}
			get{return _col6_16;}
		}
		public Nullable<decimal> COL6_17
		{
			set{ _col6_17=value;}
			get{return _col6_17;}
		}
		public Nullable<decimal> COL6_18
		{
			set{ _col6_18=value;}
			get{return _col6_18;}
		}
		public Nullable<decimal> COL6_19
		{
			set{ _col6_19=value;}
			get{return _col6_19;}
		}
		public Nullable<decimal> COL6_20
		{
			set{ _col6_20=value;}
			get{return _col6_20;}
		}
		public Nullable<decimal> COL6_21
		{
			set{ _col6_21=value;}
			get{return _col6_21;}
		}
		public Nullable<decimal> COL7_0
		{
			set{ _col7_0=value;}
			get{return _col7_0;}
		}
		public Nullable<decimal> COL7_1
		{
			set{ _col7_1=value;}
			get{return _col7_1;}
		}
		public Nullable<decimal> COL8_0
		{
			set{ _col8_0=value;}
			get{return _col8_0;}
		}
		public Nullable<decimal> COL8_1
		{
			set{ _col8_1=value;}
			get{return _col8_1;}
		}
		/// <summary>
		/// COL9_0 and COL9_1 close the grouped columns. Nothing in the class relates them to the
		/// FieldAmount slots that follow.
		/// </summary>
		public Nullable<decimal> COL9_0
		{
			set{ _col9_0=value;}
			get{return _col9_0;}
		}
		public Nullable<decimal> COL9_1
		{
			set{ _col9_1=value;}
			get{return _col9_1;}
		}
		/// <summary>
		/// FieldAmount1 is backed by _f1, and the numbering matches one to one through
		/// FieldAmount15 and _f15. A mismatched pair would quietly read or write the wrong slot.
		/// </summary>
		public Nullable<decimal> FieldAmount1
		{
			set{ _f1=value;}
			get{return _f1;}
		}
		public Nullable<decimal> FieldAmount2
		{
			set{ _f2=value;}
			get{return _f2;}
		}
		public Nullable<decimal> FieldAmount3
		{
			set{ _f3=value;}
			get{return _f3;}
		}
		public Nullable<decimal> FieldAmount4
		{
			set{ _f4=value;}
			get{return _f4;}
		}
		public Nullable<decimal> FieldAmount5
		{
			set{ _f5=value;}
			get{return _f5;}
		}
		public Nullable<decimal> FieldAmount6
		{
			set{ _f6=value;}
			get{return _f6;}
		}
		public Nullable<decimal> FieldAmount7
		{
			set{ _f7=value;}
			get{return _f7;}
		}
		public Nullable<decimal> FieldAmount8
		{
			set{ _f8=value;}
			get{return _f8;}
		}
		public Nullable<decimal> FieldAmount9
		{
			set{ _f9=value;}
			get{return _f9;}
		}
		public Nullable<decimal> FieldAmount10
		{
			set{ _f10=value;}
			get{return _f10;}
		}
		public Nullable<decimal> FieldAmount11
		{
			set{ _f11=value;}
			get{return _f11;}
		}
		public Nullable<decimal> FieldAmount12
		{
			set{ _f12=value;}
			get{return _f12;}
		}
		public Nullable<decimal> FieldAmount13
		{
			set{ _f13=value;}
			get{return _f13;}
		}
		public Nullable<decimal> FieldAmount14
		{
			set{ _f14=value;}
			get{return _f14;}
		}
		public Nullable<decimal> FieldAmount15
		{
			set{ _f15=value;}
			get{return _f15;}
		}
		/// <summary>
		/// The TextValue slots mirror the FieldAmount numbering but are strings, so this class
		/// never treats a value stored here as an amount.
		/// </summary>
		public string TextValue1
		{
			set{ _v1=value;}
			get{return _v1;}
		}
		public string TextValue2
		{
			set{ _v2=value;}
			get{return _v2;}
		}
		public string TextValue3
		{
			set{ _v3=value;}
			get{return _v3;}
		}
		public string TextValue4
		{
			set{ _v4=value;}
			get{return _v4;}
		}
		public string TextValue5
		{
			set{ _v5=value;}
			get{return _v5;}
		}
		public string TextValue6
		{
			set{ _v6=value;}
			get{return _v6;}
		}
		public string TextValue7
		{
			set{ _v7=value;}
			get{return _v7;}
		}
		public string TextValue8
		{
			set{ _v8=value;}
			get{return _v8;}
		}
		public string TextValue9
		{
			set{ _v9=value;}
			get{return _v9;}
		}
		public string TextValue10
		{
			set{ _v10=value;}
			get{return _v10;}
		}
		public string TextValue11
		{
			set{ _v11=value;}
			get{return _v11;}
		}
		public string TextValue12
		{
			set{ _v12=value;}
			get{return _v12;}
		}
		public string TextValue13
		{
			set{ _v13=value;}
			get{return _v13;}
		}
		public string TextValue14
		{
			set{ _v14=value;}
			get{return _v14;}
		}
		public string TextValue15
		{
			set{ _v15=value;}
			get{return _v15;}
		}
		#endregion Model

	}
	
}
