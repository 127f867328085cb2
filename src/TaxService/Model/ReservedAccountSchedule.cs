/*
 * Holds one row of a wide reporting schedule: its position, fiscal year, sequence number and
 * project identity, and several descriptive attributes, each stored twice as display text and as a
 * code. After these come a large block of nullable numeric columns, then generic numeric and text
 * slots. Every member is a private field behind a public property. The class does no validation,
 * calculation or cross-checking, so any totals, and any agreement between a text and its code,
 * must be kept by the code that fills it.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// No constructor is declared, so the compiler's default leaves ints at 0 and every string and
	/// decimal? at null; a freshly created row has every amount unset rather than zero.
	/// </summary>
	[Serializable]
	public class ReservedAccountSchedule
	{		
		#region Model
		/// <summary>
		/// RowNumber and LineNumber are the only non-nullable fields here, so they always have a
		/// value and read 0 when never assigned.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// FiscalYear and SequenceNo are strings, so any numeric comparison must parse them first;
		/// compared as text, "10" orders before "9".
		/// </summary>
		private string _bsnd;
		private string _xh;
		private string _xmmc;
		private string _xmbh;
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
		/// PrepaidPurchase and PrepaidPurchaseDeduction are text fields with no code partner,
		/// unlike the four text and code pairs above.
		/// </summary>
		private string _yfcg;
		private string _yfcgzsh;
		/// <summary>
		/// Numeric columns are grouped by the first number in their name: group 1 has 3 members,
		/// group 2 has 8, group 3 has 2, group 4 has 3, group 5 has 4 and group 6 has 21, each
		/// numbered from 1.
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
		/// Groups 7, 8 and 9 each have two members numbered 0 and 1, not from 1 like the earlier
		/// groups, so code that walks column indexes must start these at 0.
		/// </summary>
		private decimal? _col7_0;
		private decimal? _col7_1;
		private decimal? _col8_0;
		private decimal? _col8_1;
		private decimal? _col9_0;
		private decimal? _col9_1;
		/// <summary>
		/// Fifteen generic numeric slots with no fixed meaning in this class; like the columns,
		/// they are nullable and start null.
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
		/// Fifteen generic text slots, matching the numeric slots in count; each starts null.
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
		#endregion
        #region Property
        /// <summary>
        /// Each property below only reads or writes its backing field, with no checks, so null,
        /// negative or out-of-range values are accepted as given.
        /// </summary>
        public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string FiscalYear
		{
			set{ _bsnd=value;}
			get{return _bsnd;}
		}
		public string SequenceNo
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		/// <summary>
		/// ProjectName and ProjectCode are independent strings; nothing here keeps ProjectCode
		/// unique across rows or tied to the name.
		/// </summary>
		public string ProjectName
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string ProjectCode
		{
			set{ _xmbh=value;}
			get{return _xmbh;}
		}
		public string PrepaidRatio
		{
			set{ _yfxs=value;}
			get{return _yfxs;}
		}
		/// <summary>
		/// Each property ending in Code holds the coded form of the text property just before it.
		/// Both setters store independently, so changing PrepaidRatio leaves PrepaidRatioCode as it
		/// was and the pair can disagree.
		/// </summary>
		public string PrepaidRatioCode
		{
			set{ _yfxs_dm=value;}
			get{return _yfxs_dm;}
		}
		public string ProvisionAssetType
		{
			set{ _zbhfyhzc=value;}
			get{return _zbhfyhzc;}
		}
		public string ProvisionAssetTypeCode
		{
			set{ _zbhfyhzc_dm=value;}
			get{return _zbhfyhzc_dm;}
		}
		public string ProjectBelonging
		{
			set{ _xmsszt=value;}
			get{return _xmsszt;}
		}
		public string ProjectBelongingCode
		{
			set{ _xmsszt_dm=value;}
			get{return _xmsszt_dm;}
		}
		public string EntrustedFlag
		{
			set{ _wtystsfczgl=value;}
			get{return _wtystsfczgl;}
		}
		public string EntrustedFlagCode
		{
			set{ _wtystsfczgl_dm=value;}
			get{return _wtystsfczgl_dm;}
		}
		public string EntrustedAbroadFlag
		{
			set{ _sfwtjw=value;}
			get{return _sfwtjw;}
		}
		public string EntrustedAbroadFlagCode
		{
			set{ _sfwtjw_dm=value;}
			get{return _sfwtjw_dm;}
		}
		public string PrepaidPurchase
		{
			set{ _yfcg=value;}
			get{return _yfcg;}
		}
		public string PrepaidPurchaseDeduction
		{
			set{ _yfcgzsh=value;}
			get{return _yfcgzsh;}
		}
		/// <summary>
		/// The COL properties expose the grouped numeric columns one-to-one, named in upper case
		/// after their fields. No totals across a group are computed here: setting COL1_1 to 10 and
		/// COL1_2 to 5 leaves COL1_3 null.
		/// </summary>
		public decimal? COL1_1
		{
			set{ _col1_1=value;}
			get{return _col1_1;}
		}
		public decimal? COL1_2
		{
			set{ _col1_2=value;}
			get{return _col1_2;}
		}
		public decimal? COL1_3
		{
			set{ _col1_3=value;}
			get{return _col1_3;}
		}
		public decimal? COL2_1
		{
			set{ _col2_1=value;}
			get{return _col2_1;}
		}
		public decimal? COL2_2
		{
			set{ _col2_2=value;}
			get{return _col2_2;}
		}
		public decimal? COL2_3
		{
			set{ _col2_3=value;}
			get{return _col2_3;}
		}
		public decimal? COL2_4
		{
			set{ _col2_4=value;}
			get{return _col2_4;}
		}
		public decimal? COL2_5
		{
			set{ _col2_5=value;}
			get{return _col2_5;}
		}
		public decimal? COL2_6
		{
			set{ _col2_6=value;}
			get{return _col2_6;}
		}
		public decimal? COL2_7
		{
			set{ _col2_7=value;}
			get{return _col2_7;}
		}
		public decimal? COL2_8
		{
			set{ _col2_8=value;}
			get{return _col2_8;}
		}
		public decimal? COL3_1
		{
			set{ _col3_1=value;}
			get{return _col3_1;}
		}
		public decimal? COL3_2
		{
			set{ _col3_2=value;}
			get{return _col3_2;}
		}
		public decimal? COL4_1
		{
			set{ _col4_1=value;}
			get{return _col4_1;}
		}
		public decimal? COL4_2
		{
			set{ _col4_2=value;}
			get{return _col4_2;}
		}
		public decimal? COL4_3
		{
			set{ _col4_3=value;}
			get{return _col4_3;}
		}
		public decimal? COL5_1
		{
			set{ _col5_1=value;}
			get{return _col5_1;}
		}
		public decimal? COL5_2
		{
			set{ _col5_2=value;}
			get{return _col5_2;}
		}
		public decimal? COL5_3
		{
			set{ _col5_3=value;}
			get{return _col5_3;}
		}
		public decimal? COL5_4
		{
			set{ _col5_4=value;}
			get{return _col5_4;}
		}
		/// <summary>
		/// COL6_1 through COL6_21 form the largest group, 21 properties; a caller filling the row
		/// must set each one it needs, because unset ones stay null.
		/// </summary>
		public decimal? COL6_1
		{
			set{ _col6_1=value;}
			get{return _col6_1;}
		}
		public decimal? COL6_2
		{
			set{ _col6_2=value;}
			get{return _col6_2;}
		}
		public decimal? COL6_3
		{
			set{ _col6_3=value;}
			get{return _col6_3;}
		}
		public decimal? COL6_4
		{
			set{ _col6_4=value;}
			get{return _col6_4;}
		}
		public decimal? COL6_5
		{
			set{ _col6_5=value;}
			get{return _col6_5;}
		}
		public decimal? COL6_6
		{
			set{ _col6_6=value;}
			get{return _col6_6;}
		}
		public decimal? COL6_7
		{
			set{ _col6_7=value;}
			get{return _col6_7;}
		}
		public decimal? COL6_8
		{
			set{ _col6_8=value;}
			get{return _col6_8;}
		}
		public decimal? COL6_9
		{
			set{ _col6_9=value;}
			get{return _col6_9;}
		}
		public decimal? COL6_10
		{
			set{ _col6_10=value;}
			get{return _col6_10;}
		}
		public decimal? COL6_11
		{
			set{ _col6_11=value;}
			get{return _col6_11;}
		}
		public decimal? COL6_12
		{
			set{ _col6_12=value;}
			get{return _col6_12;}
		}
		public decimal? COL6_13
		{
			set{ _col6_13=value;}
			get{return _col6_13;}
		}
		public decimal? COL6_14
		{
			set{ _col6_14=value;}
			get{return _col6_14;}
		}
		public decimal? COL6_15
		{
			set{ _col6_15=value;}
			get{return _col6_15;}
		}
		public decimal? COL6_16
		{
			set{ _col6_16=value;}
			get{return _col6_16;}
		}
		public decimal? COL6_17
		{
			set{ _col6_17=value;}
			get{return _col6_17;}
		}
		public decimal? COL6_18
		{
			set{ _col6_18=value;}
			get{return _col6_18;}
		}
		public decimal? COL6_19
		{
			set{ _col6_19=value;}
			get{return _col6_19;}
		}
		public decimal? COL6_20
		{
			set{ _col6_20=value;}
			get{return _col6_20;}
		}
		public decimal? COL6_21
		{
			set{ _col6_21=value;}
			get{return _col6_21;}
		}
		/// <summary>
		/// The 0-indexed columns of groups 7 to 9 begin here; COL7_0 is a separate property from
		/// COL7_1, not an alias.
		/// </summary>
		public decimal? COL7_0
		{
			set{ _col7_0=value;}
			get{return _col7_0;}
		}
		public decimal? COL7_1
		{
			set{ _col7_1=value;}
			get{return _col7_1;}
		}
		public decimal? COL8_0
		{
			set{ _col8_0=value;}
			get{return _col8_0;}
		}
		public decimal? COL8_1
		{
			set{ _col8_1=value;}
			get{return _col8_1;}
		}
		public decimal? COL9_0
		{
			set{ _col9_0=value;}
			get{return _col9_0;}
		}
		public decimal? COL9_1
		{
			set{ _col9_1=value;}
			get{return _col9_1;}
		}
		/// <summary>
		/// Figure1 to Figure15 expose the generic numeric slots; this class gives them no meaning
		/// beyond their number.
		/// </summary>
		public decimal? Figure1
		{
			set{ _f1=value;}
			get{return _f1;}
		}
		public decimal? Figure2
		{
			set{ _f2=value;}
			get{return _f2;}
		}
		public decimal? Figure3
		{
			set{ _f3=value;}
			get{return _f3;}
		}
		public decimal? Figure4
		{
			set{ _f4=value;}
			get{return _f4;}
		}
		public decimal? Figure5
		{
			set{ _f5=value;}
			get{return _f5;}
		}
		public decimal? Figure6
		{
			set{ _f6=value;}
			get{return _f6;}
		}
		public decimal? Figure7
		{
			set{ _f7=value;}
			get{return _f7;}
		}
		public decimal? Figure8
		{
			set{ _f8=value;}
			get{return _f8;}
		}
		public decimal? Figure9
		{
			set{ _f9=value;}
			get{return _f9;}
		}
		public decimal? Figure10
		{
			set{ _f10=value;}
			get{return _f10;}
		}
		public decimal? Figure11
		{
			set{ _f11=value;}
			get{return _f11;}
		}
		public decimal? Figure12
		{
			set{ _f12=value;}
			get{return _f12;}
		}
		public decimal? Figure13
		{
			set{ _f13=value;}
			get{return _f13;}
		}
		public decimal? Figure14
		{
			set{ _f14=value;}
			get{return _f14;}
		}
		public decimal? Figure15
		{
			set{ _f15=value;}
			get{return _f15;}
		}
		/// <summary>
		/// Text1 to Text15 expose the generic text slots; a slot never assigned returns null, not
		/// an empty string.
		/// </summary>
		public string Text1
		{
			set{ _v1=value;}
			get{return _v1;}
		}
		public string Text2
		{
			set{ _v2=value;}
			get{return _v2;}
		}
		public string Text3
		{
			set{ _v3=value;}
			get{return _v3;}
		}
		public string Text4
		{
			set{ _v4=value;}
			get{return _v4;}
		}
		public string Text5
		{
			set{ _v5=value;}
			get{return _v5;}
		}
		public string Text6
		{
			set{ _v6=value;}
			get{return _v6;}
		}
		public string Text7
		{
			set{ _v7=value;}
			get{return _v7;}
		}
		public string Text8
		{
			set{ _v8=value;}
			get{return _v8;}
		}
		public string Text9
		{
			set{ _v9=value;}
			get{return _v9;}
		}
		public string Text10
		{
			set{ _v10=value;}
			get{return _v10;}
		}
		public string Text11
		{
			set{ _v11=value;}
			get{return _v11;}
		}
		public string Text12
		{
			set{ _v12=value;}
			get{return _v12;}
		}
		public string Text13
		{
			set{ _v13=value;}
			get{return _v13;}
		}
		public string Text14
		{
			set{ _v14=value;}
			get{return _v14;}
		}
		public string Text15
		{
			set{ _v15=value;}
			get{return _v15;}
		}
		#endregion
	}
}
