/*
 * Carries one row of a wide report as a mutable, serializable record. It holds two int positions,
 * sixteen descriptive strings and forty-seven nullable decimal COL columns in nine numbered
 * groups, plus fifteen nullable figures and fifteen spare text slots. Each property is a bare
 * getter and setter over its own field, so the class computes no totals, checks no column against
 * another and accepts any value, including null. A new instance holds 0 for RowNumber and
 * LineNumber and null for every other member. Readers must therefore handle null on any string or
 * decimal they did not set themselves.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// For formatters that honor [Serializable], such as BinaryFormatter, the stored shape is made
	/// of the private field names rather than the property names. Renaming or removing a field
	/// therefore breaks reading data written before the change.
	/// </summary>
	[Serializable]
	public class DebtSummaryReport
	{
		/// <summary>
		/// Sets nothing itself, and no field has an initializer, so the language defaults apply to
		/// every new instance.
		/// </summary>
		public DebtSummaryReport() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		/// <summary>
		/// ReportYear is stored as a string, so a year is kept as text, unparsed and unchecked.
		/// </summary>
		private string _bsnd;
		/// <summary>
		/// SequenceNo is a string too, so sorting rows by it is textual: "10" comes before "9"
		/// unless callers parse it first.
		/// </summary>
		private string _xh;
		private string _xmmc;
		private string _xmbh;
		/// <summary>
		/// From here the descriptive strings come in five name and code pairs: Category,
		/// Capitalization, ProjectStatus, EntrustedManagementFlag and EntrustedOverseasFlag, each
		/// with a Code twin. The two halves are separate fields, so setting one never updates the
		/// other, and callers must keep each pair in step.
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
		/// PrepaidPurchase and PrepaidPurchaseVoucher are plain strings with no Code twin.
		/// </summary>
		private string _yfcg;
		private string _yfcgzsh;
		/// <summary>
		/// The COL fields are grouped by their first number. Group 1 has 3 columns, group 2 has 8,
		/// group 3 has 2, group 4 has 3, group 5 has 4 and group 6 has 21, each numbered from 1.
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
		/// Groups 7, 8 and 9 instead number from 0 and have two columns each, so COL7_0 and COL7_1
		/// exist but COL7_2 does not. Code that builds these names from an index must start at 0
		/// here but at 1 for groups 1 to 6.
		/// </summary>
		private decimal? _col7_0;
		private decimal? _col7_1;
		private decimal? _col8_0;
		private decimal? _col8_1;
		private decimal? _col9_0;
		private decimal? _col9_1;
		/// <summary>
		/// _f1 to _f15 back Figure1 to Figure15 and _v1 to _v15 back Text1 to Text15; this class
		/// gives them no fixed meaning.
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


		#endregion Private Members
		#region Public Properties
		/// <summary>
		/// RowNumber and LineNumber have no range check, so zero, negative and duplicate values are
		/// all stored as given.
		/// </summary>
		public int RowNumber
		{
		  get{return _bxh;}	set{_bxh = value;}
        }
		public int LineNumber
		{
		  get{return _lc;}	set{_lc = value;}
        }
		public string ReportYear
		{
		  get{return _bsnd;}	set{_bsnd = value;}
        }
		public string SequenceNo
		{
		  get{return _xh;}	set{_xh = value;}
        }
		public string ItemName
		{
		  get{return _xmmc;}	set{_xmmc = value;}
        }
		public string ItemCode
		{
		  get{return _xmbh;}	set{_xmbh = value;}
        }
		public string Category
		{
		  get{return _yfxs;}	set{_yfxs = value;}
        }
		public string CategoryCode
		{
		  get{return _yfxs_dm;}	set{_yfxs_dm = value;}
        }
		public string Capitalization
		{
		  get{return _zbhfyhzc;}	set{_zbhfyhzc = value;}
        }
		public string CapitalizationCode
		{
		  get{return _zbhfyhzc_dm;}	set{_zbhfyhzc_dm = value;}
        }
		public string ProjectStatus
		{
		  get{return _xmsszt;}	set{_xmsszt = value;}
        }
		public string ProjectStatusCode
		{
		  get{return _xmsszt_dm;}	set{_xmsszt_dm = value;}
        }
		public string EntrustedManagementFlag
		{
		  get{return _wtystsfczgl;}	set{_wtystsfczgl = value;}
        }
		public string EntrustedManagementFlagCode
		{
		  get{return _wtystsfczgl_dm;}	set{_wtystsfczgl_dm = value;}
        }
		public string EntrustedOverseasFlag
		{
		  get{return _sfwtjw;}	set{_sfwtjw = value;}
        }
		public string EntrustedOverseasFlagCode
		{
		  get{return _sfwtjw_dm;}	set{_sfwtjw_dm = value;}
        }
		public string PrepaidPurchase
		{
		  get{return _yfcg;}	set{_yfcg = value;}
        }
		public string PrepaidPurchaseVoucher
		{
		  get{return _yfcgzsh;}	set{_yfcgzsh = value;}
        }
		/// <summary>
		/// Each COL property carries the upper-cased name of its field and simply forwards to it.
		/// Adding a column needs both a new field and a new property, because nothing in the class
		/// maps them by name.
		/// </summary>
		public decimal? COL1_1
		{
		  get{return _col1_1;}	set{_col1_1 = value;}
        }
		public decimal? COL1_2
		{
		  get{return _col1_2;}	set{_col1_2 = value;}
        }
		public decimal? COL1_3
		{
		  get{return _col1_3;}	set{_col1_3 = value;}
        }
		public decimal? COL2_1
		{
		  get{return _col2_1;}	set{_col2_1 = value;}
        }
		public decimal? COL2_2
		{
		  get{return _col2_2;}	set{_col2_2 = value;}
        }
		public decimal? COL2_3
		{
		  get{return _col2_3;}	set{_col2_3 = value;}
        }
		public decimal? COL2_4
		{
		  get{return _col2_4;}	set{_col2_4 = value;}
        }
		public decimal? COL2_5
		{
		  get{return _col2_5;}	set{_col2_5 = value;}
        }
		public decimal? COL2_6
		{
		  get{return _col2_6;}	set{_col2_6 = value;}
        }
		public decimal? COL2_7
		{
		  get{return _col2_7;}	set{_col2_7 = value;}
        }
		public decimal? COL2_8
		{
		  get{return _col2_8;}	set{_col2_8 = value;}
        }
		public decimal? COL3_1
		{
		  get{return _col3_1;}	set{_col3_1 = value;}
        }
		public decimal? COL3_2
		{
		  get{return _col3_2;}	set{_col3_2 = value;}
        }
		public decimal? COL4_1
		{
		  get{return _col4_1;}	set{_col4_1 = value;}
        }
		public decimal? COL4_2
		{
		  get{return _col4_2;}	set{_col4_2 = value;}
        }
		public decimal? COL4_3
		{
		  get{return _col4_3;}	set{_col4_3 = value;}
        }
		public decimal? COL5_1
		{
		  get{return _col5_1;}	set{_col5_1 = value;}
        }
		public decimal? COL5_2
		{
		  get{return _col5_2;}	set{_col5_2 = value;}
        }
		public decimal? COL5_3
		{
		  get{return _col5_3;}	set{_col5_3 = value;}
        }
		public decimal? COL5_4
		{
		  get{return _col5_4;}	set{_col5_4 = value;}
        }
		public decimal? COL6_1
		{
		  get{return _col6_1;}	set{_col6_1 = value;}
        }
		public decimal? COL6_2
		{
		  get{return _col6_2;}	set{_col6_2 = value;}
        }
		public decimal? COL6_3
		{
		  get{return _col6_3;}	set{_col6_3 = value;}
        }
		public decimal? COL6_4
		{
		  get{return _col6_4;}	set{_col6_4 = value;}
        }
		public decimal? COL6_5
		{
		  get{return _col6_5;}	set{_col6_5 = value;}
        }
		public decimal? COL6_6
		{
		  get{return _col6_6;}	set{_col6_6 = value;}
        }
		public decimal? COL6_7
		{
		  get{return _col6_7;}	set{_col6_7 = value;}
        }
		public decimal? COL6_8
		{
		  get{return _col6_8;}	set{_col6_8 = value;}
        }
		public decimal? COL6_9
		{
		  get{return _col6_9;}	set{_col6_9 = value;}
        }
		public decimal? COL6_10
		{
		  get{return _col6_10;}	set{_col6_10 = value;}
        }
		public decimal? COL6_11
		{
		  get{return _col6_11;}	set{_col6_11 = value;}
        }
		public decimal? COL6_12
		{
		  get{return _col6_12;}	set{_col6_12 = value;}
        }
		public decimal? COL6_13
		{
		  get{return _col6_13;}	set{_col6_13 = value;}
        }
		public decimal? COL6_14
		{
		  get{return _col6_14;}	set{_col6_14 = value;}
        }
		public decimal? COL6_15
		{
		  get{return _col6_15;}	set{_col6_15 = value;}
        }
		public decimal? COL6_16
		{
		  get{return _col6_16;}	set{_col6_16 = value;}
        }
		public decimal? COL6_17
		{
		  get{return _col6_17;}	set{_col6_17 = value;}
        }
		public decimal? COL6_18
		{
		  get{return _col6_18;}	set{_col6_18 = value;}
        }
		public decimal? COL6_19
		{
		  get{return _col6_19;}	set{_col6_19 = value;}
        }
		public decimal? COL6_20
		{
		  get{return _col6_20;}	set{_col6_20 = value;}
        }
		public decimal? COL6_21
		{
		  get{return _col6_21;}	set{_col6_21 = value;}
        }
		/// <summary>
		/// COL7_0 to COL9_1 keep the 0-based suffixes of their fields.
		/// </summary>
		public decimal? COL7_0
		{
		  get{return _col7_0;}	set{_col7_0 = value;}
        }
		public decimal? COL7_1
		{
		  get{return _col7_1;}	set{_col7_1 = value;}
        }
		public decimal? COL8_0
		{
		  get{return _col8_0;}	set{_col8_0 = value;}
        }
		public decimal? COL8_1
		{
		  get{return _col8_1;}	set{_col8_1 = value;}
        }
		public decimal? COL9_0
		{
		  get{return _col9_0;}	set{_col9_0 = value;}
        }
		public decimal? COL9_1
		{
		  get{return _col9_1;}	set{_col9_1 = value;}
        }
		/// <summary>
		/// Figures are nullable decimals, so arithmetic on an unset one yields null through lifted
		/// operators. With Figure1 unset, Figure1 + 5 is null, not 5, unless the caller applies ??
		/// 0 first.
		/// </summary>
		public decimal? Figure1
		{
		  get{return _f1;}	set{_f1 = value;}
        }
		public decimal? Figure2
		{
		  get{return _f2;}	set{_f2 = value;}
        }
		public decimal? Figure3
		{
		  get{return _f3;}	set{_f3 = value;}
        }
		public decimal? Figure4
		{
		  get{return _f4;}	set{_f4 = value;}
        }
		public decimal? Figure5
		{
		  get{return _f5;}	set{_f5 = value;}
        }
		public decimal? Figure6
		{
		  get{return _f6;}	set{_f6 = value;}
        }
		public decimal? Figure7
		{
		  get{return _f7;}	set{_f7 = value;}
        }
		public decimal? Figure8
		{
		  get{return _f8;}	set{_f8 = value;}
        }
		public decimal? Figure9
		{
		  get{return _f9;}	set{_f9 = value;}
        }
		public decimal? Figure10
		{
		  get{return _f10;}	set{_f10 = value;}
        }
		public decimal? Figure11
		{
		  get{return _f11;}	set{_f11 = value;}
        }
		public decimal? Figure12
		{
		  get{return _f12;}	set{_f12 = value;}
        }
		public decimal? Figure13
		{
		  get{return _f13;}	set{_f13 = value;}
        }
		public decimal? Figure14
		{
		  get{return _f14;}	set{_f14 = value;}
        }
		public decimal? Figure15
		{
		  get{return _f15;}	set{_f15 = value;}
        }
		/// <summary>
		/// Text properties return null until assigned; nothing here turns null into an empty
		/// string.
		/// </summary>
		public string Text1
		{
		  get{return _v1;}	set{_v1 = value;}
        }
		public string Text2
		{
		  get{return _v2;}	set{_v2 = value;}
        }
		public string Text3
		{
		  get{return _v3;}	set{_v3 = value;}
        }
		public string Text4
		{
		  get{return _v4;}	set{_v4 = value;}
        }
		public string Text5
		{
		  get{return _v5;}	set{_v5 = value;}
        }
		public string Text6
		{
		  get{return _v6;}	set{_v6 = value;}
        }
		public string Text7
		{
		  get{return _v7;}	set{_v7 = value;}
        }
		public string Text8
		{
		  get{return _v8;}	set{_v8 = value;}
        }
		public string Text9
		{
		  get{return _v9;}	set{_v9 = value;}
        }
		public string Text10
		{
		  get{return _v10;}	set{_v10 = value;}
        }
		public string Text11
		{
		  get{return _v11;}	set{_v11 = value;}
        }
		public string Text12
		{
		  get{return _v12;}	set{_v12 = value;}
        }
		public string Text13
		{
		  get{return _v13;}	set{_v13 = value;}
        }
		public string Text14
		{
		  get{return _v14;}	set{_v14 = value;}
        }
		public string Text15
		{
		  get{return _v15;}	set{_v15 = value;}
        }


		#endregion Public Properties
	}
}
