/*
 * Holds one flat serializable row of values: two integers, sixteen named strings, forty-seven
 * numbered COL decimals, fifteen decimals F1 to F15 and fifteen strings V1 to V15. Every property
 * simply reads or writes its private field, so the class does no validation, conversion or
 * totalling. Any sums or agreement between fields must be kept by the code that fills it. Its
 * first two properties share their names and int type with the other two model classes.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// Serializers that honour this attribute, such as BinaryFormatter, write the private fields by
	/// name, so renaming a backing field such as _col6_3 changes the stored form and older data no
	/// longer maps onto it.
	/// </summary>
	[Serializable]
	public class TaxReportDetail
	{
		/// <summary>
		/// A new instance starts with 0 here because int cannot be null, so a row whose BXH was
		/// never set cannot be told apart from one set to 0.
		/// </summary>
		private int _bxh;
		public int BXH
		{
			get { return _bxh; }
			set { _bxh = value; }
		}
		
		/// <summary>
		/// Same rule as BXH: LC defaults to 0, and the setter accepts any int, negative values
		/// included.
		/// </summary>
		private int _lc;
		public int LC
		{
			get { return _lc; }
			set { _lc = value; }
		}
		
		/// <summary>
		/// BSND is kept as a string, so nothing enforces a format; null, empty text and any
		/// characters are stored as given.
		/// </summary>
		private string _bsnd;
		public string BSND
		{
			get { return _bsnd; }
			set { _bsnd = value; }
		}
		
		/// <summary>
		/// XH is text while BXH is an int, so any ordering on XH compares characters: under ordinal
		/// comparison "10" sorts before "9".
		/// </summary>
		private string _xh;
		public string XH
		{
			get { return _xh; }
			set { _xh = value; }
		}
		
		/// <summary>
		/// XMMC and XMBH are independent strings; setting one does not fill or check the other.
		/// </summary>
		private string _xmmc;
		public string XMMC
		{
			get { return _xmmc; }
			set { _xmmc = value; }
		}
		
		private string _xmbh;
		public string XMBH
		{
			get { return _xmbh; }
			set { _xmbh = value; }
		}
		
		/// <summary>
		/// YFXS is followed by YFXS_DM, and the same text/_DM pairing repeats for ZBHFYHZC, XMSSZT,
		/// WTYSTSFCZGL and SFWTJW. Nothing here keeps a pair in step, so changing one half leaves
		/// the other as it was.
		/// </summary>
		private string _yfxs;
		public string YFXS
		{
			get { return _yfxs; }
			set { _yfxs = value; }
		}
		
		private string _yfxs_dm;
		public string YFXS_DM
		{
			get { return _yfxs_dm; }
			set { _yfxs_dm = value; }
		}
		
		private string _zbhfyhzc;
		public string ZBHFYHZC
		{
			get { return _zbhfyhzc; }
			set { _zbhfyhzc = value; }
		}
		
		private string _zbhfyhzc_dm;
		public string ZBHFYHZC_DM
		{
			get { return _zbhfyhzc_dm; }
			set { _zbhfyhzc_dm = value; }
		}
		
		private string _xmsszt;
		public string XMSSZT
		{
			get { return _xmsszt; }
			set { _xmsszt = value; }
		}
		
		private string _xmsszt_dm;
		public string XMSSZT_DM
		{
			get { return _xmsszt_dm; }
			set { _xmsszt_dm = value; }
		}
		
		private string _wtystsfczgl;
		public string WTYSTSFCZGL
		{
			get { return _wtystsfczgl; }
			set { _wtystsfczgl = value; }
		}
		
		private string _wtystsfczgl_dm;
		public string WTYSTSFCZGL_DM
		{
			get { return _wtystsfczgl_dm; }
			set { _wtystsfczgl_dm = value; }
		}
		
		/// <summary>
		/// SFWTJW and SFWTJW_DM end the paired block; as with the others, either half may be null
		/// while the other holds text.
		/// </summary>
		private string _sfwtjw;
		public string SFWTJW
		{
			get { return _sfwtjw; }
			set { _sfwtjw = value; }
		}
		
		private string _sfwtjw_dm;
		public string SFWTJW_DM
		{
			get { return _sfwtjw_dm; }
			set { _sfwtjw_dm = value; }
		}
		
		/// <summary>
		/// YFCG and YFCGZSH have no _DM partner, unlike the five pairs above them.
		/// </summary>
		private string _yfcg;
		public string YFCG
		{
			get { return _yfcg; }
			set { _yfcg = value; }
		}
		
		private string _yfcgzsh;
		public string YFCGZSH
		{
			get { return _yfcgzsh; }
			set { _yfcgzsh = value; }
		}
		
		/// <summary>
		/// The COL decimals are nullable, so an empty cell stays null instead of 0. Lifted
		/// arithmetic carries that through: COL1_1 = 5 plus COL1_2 = null gives null, not 5.
		/// </summary>
		private Nullable<decimal> _col1_1;
		public Nullable<decimal> COL1_1
		{
			get { return _col1_1; }
			set { _col1_1 = value; }
		}
		
		private Nullable<decimal> _col1_2;
		public Nullable<decimal> COL1_2
		{
			get { return _col1_2; }
			set { _col1_2 = value; }
		}
		
		private Nullable<decimal> _col1_3;
		public Nullable<decimal> COL1_3
		{
			get { return _col1_3; }
			set { _col1_3 = value; }
		}
		
		/// <summary>
		/// The COL2 group runs from COL2_1 to COL2_8, eight independent values. The class computes
		/// no total across a group, so any sum must be worked out and stored by callers.
		/// </summary>
		private Nullable<decimal> _col2_1;
		public Nullable<decimal> COL2_1
		{
			get { return _col2_1; }
			set { _col2_1 = value; }
		}
		
		private Nullable<decimal> _col2_2;
		public Nullable<decimal> COL2_2
		{
			get { return _col2_2; }
			set { _col2_2 = value; }
		}
		
		private Nullable<decimal> _col2_3;
		public Nullable<decimal> COL2_3
		{
			get { return _col2_3; }
			set { _col2_3 = value; }
		}
		
		private Nullable<decimal> _col2_4;
		public Nullable<decimal> COL2_4
		{
			get { return _col2_4; }
			set { _col2_4 = value; }
		}
		
		private Nullable<decimal> _col2_5;
		public Nullable<decimal> COL2_5
		{
			get { return _col2_5; }
			set { _col2_5 = value; }
		}
		
		private Nullable<decimal> _col2_6;
		public Nullable<decimal> COL2_6
		{
			get { return _col2_6; }
			set { _col2_6 = value; }
		}
		
		private Nullable<decimal> _col2_7;
		public Nullable<decimal> COL2_7
		{
			get { return _col2_7; }
			set { _col2_7 = value; }
		}
		
		private Nullable<decimal> _col2_8;
		public Nullable<decimal> COL2_8
		{
			get { return _col2_8; }
			set { _col2_8 = value; }
		}
		
		/// <summary>
		/// COL3 has only two members, COL3_1 and COL3_2. The groups differ in size, so code walking
		/// them by index needs each group's own upper bound.
		/// </summary>
		private Nullable<decimal> _col3_1;
		public Nullable<decimal> COL3_1
		{
			get { return _col3_1; }
			set { _col3_1 = value; }
		}
		
		private Nullable<decimal> _col3_2;
		public Nullable<decimal> COL3_2
		{
			get { return _col3_2; }
			set { _col3_2 = value; }
		}
		
		/// <summary>
		/// COL4_1 to COL4_3 follow the same pattern: each is set and read as given, with negative
		/// and fractional amounts both accepted.
		/// </summary>
		private Nullable<decimal> _col4_1;
		public Nullable<decimal> COL4_1
		{
			get { return _col4_1; }
			set { _col4_1 = value; }
		}
		
		private Nullable<decimal> _col4_2;
		public Nullable<decimal> COL4_2
		{
			get { return _col4_2; }
			set { _col4_2 = value; }
		}
		
		private Nullable<decimal> _col4_3;
		public Nullable<decimal> COL4_3
		{
			get { return _col4_3; }
			set { _col4_3 = value; }
		}
		
		/// <summary>
		/// COL5 holds four values, COL5_1 to COL5_4, each defaulting to null on a new instance.
		/// </summary>
		private Nullable<decimal> _col5_1;
		public Nullable<decimal> COL5_1
		{
			get { return _col5_1; }
			set { _col5_1 = value; }
		}
		
		private Nullable<decimal> _col5_2;
		public Nullable<decimal> COL5_2
		{
			get { return _col5_2; }
			set { _col5_2 = value; }
		}
		
		private Nullable<decimal> _col5_3;
		public Nullable<decimal> COL5_3
		{
			get { return _col5_3; }
			set { _col5_3 = value; }
		}
		
		private Nullable<decimal> _col5_4;
		public Nullable<decimal> COL5_4
		{
			get { return _col5_4; }
			set { _col5_4 = value; }
		}
		
		/// <summary>
		/// COL6 is the largest group, with twenty-one values from COL6_1 to COL6_21; of the
		/// forty-seven COL values, twenty-one sit here.
		/// </summary>
		private Nullable<decimal> _col6_1;
		public Nullable<decimal> COL6_1
		{
			get { return _col6_1; }
			set { _col6_1 = value; }
		}
		
		private Nullable<decimal> _col6_2;
		public Nullable<decimal> COL6_2
		{
			get { return _col6_2; }
			set { _col6_2 = value; }
		}
		
		private Nullable<decimal> _col6_3;
		public Nullable<decimal> COL6_3
		{
			get { return _col6_3; }
			set { _col6_3 = value; }
		}
		
		private Nullable<decimal> _col6_4;
		public Nullable<decimal> COL6_4
		{
			get { return _col6_4; }
			set { _col6_4 = value; }
		}
		
		private Nullable<decimal> _col6_5;
		public Nullable<decimal> COL6_5
		{
			get { return _col6_5; }
			set { _col6_5 = value; }
		}
		
		private Nullable<decimal> _col6_6;
		public Nullable<decimal> COL6_6
		{
			get { return _col6_6; }
			set { _col6_6 = value; }
		}
		
		private Nullable<decimal> _col6_7;
		public Nullable<decimal> COL6_7
		{
			get { return _col6_7; }
			set { _col6_7 = value; }
		}
		
		private Nullable<decimal> _col6_8;
		public Nullable<decimal> COL6_8
		{
			get { return _col6_8; }
			set { _col6_8 = value; }
		}
		
		private Nullable<decimal> _col6_9;
		public Nullable<decimal> COL6_9
		{
			get { return _col6_9; }
			set { _col6_9 = value; }
		}
		
		/// <summary>
		/// Double-digit suffixes continue through COL6_21. A plain-text search for COL6_1 also hits
		/// COL6_10 to COL6_19, so match whole names when editing.
		/// </summary>
		private Nullable<decimal> _col6_10;
		public Nullable<decimal> COL6_10
		{
			get { return _col6_10; }
			set { _col6_10 = value; }
		}
		
		private Nullable<decimal> _col6_11;
		public Nullable<decimal> COL6_11
		{
			get { return _col6_11; }
			set { _col6_11 = value; }
		}
		
		private Nullable<decimal> _col6_12;
		public Nullable<decimal> COL6_12
		{
			get { return _col6_12; }
			set { _col6_12 = value; }
		}
		
		private Nullable<decimal> _col6_13;
		public Nullable<decimal> COL6_13
		{
			get { return _col6_13; }
			set { _col6_13 = value; }
		}
		
		private Nullable<decimal> _col6_14;
		public Nullable<decimal> COL6_14
		{
			get { return _col6_14; }
			set { _col6_14 = value; }
		}
		
		private Nullable<decimal> _col6_15;
		public Nullable<decimal> COL6_15
		{
			get { return _col6_15; }
			set { _col6_15 = value; }
		}
		
		private Nullable<decimal> _col6_16;
		public Nullable<decimal> COL6_16
		{
			get { return _col6_16; }
			set { _col6_16 = value; }
		}
		
		private Nullable<decimal> _col6_17;
		public Nullable<decimal> COL6_17
		{
			get { return _col6_17; }
			set { _col6_17 = value; }
		}
		
		private Nullable<decimal> _col6_18;
		public Nullable<decimal> COL6_18
		{
			get { return _col6_18; }
			set { _col6_18 = value; }
		}
		
		private Nullable<decimal> _col6_19;
		public Nullable<decimal> COL6_19
		{
			get { return _col6_19; }
			set { _col6_19 = value; }
		}
		
		private Nullable<decimal> _col6_20;
		public Nullable<decimal> COL6_20
		{
			get { return _col6_20; }
			set { _col6_20 = value; }
		}
		
		private Nullable<decimal> _col6_21;
		public Nullable<decimal> COL6_21
		{
			get { return _col6_21; }
			set { _col6_21 = value; }
		}
		
		/// <summary>
		/// COL7, COL8 and COL9 each start at index 0 rather than 1, giving COL7_0 and COL7_1; an
		/// index loop starting from 1 would skip the _0 member.
		/// </summary>
		private Nullable<decimal> _col7_0;
		public Nullable<decimal> COL7_0
		{
			get { return _col7_0; }
			set { _col7_0 = value; }
		}
		
		private Nullable<decimal> _col7_1;
		public Nullable<decimal> COL7_1
		{
			get { return _col7_1; }
			set { _col7_1 = value; }
		}
		
		private Nullable<decimal> _col8_0;
		public Nullable<decimal> COL8_0
		{
			get { return _col8_0; }
			set { _col8_0 = value; }
		}
		
		private Nullable<decimal> _col8_1;
		public Nullable<decimal> COL8_1
		{
			get { return _col8_1; }
			set { _col8_1 = value; }
		}
		
		/// <summary>
		/// COL9_0 and COL9_1 are the last COL pair; after them the class switches to the F and V
		/// series.
		/// </summary>
		private Nullable<decimal> _col9_0;
		public Nullable<decimal> COL9_0
		{
			get { return _col9_0; }
			set { _col9_0 = value; }
		}
		
		private Nullable<decimal> _col9_1;
		public Nullable<decimal> COL9_1
		{
			get { return _col9_1; }
			set { _col9_1 = value; }
		}
		
		/// <summary>
		/// F1 to F15 are fifteen further nullable decimals numbered from 1 with no gaps. A value of
		/// 0m here is a stored zero, distinct from null.
		/// </summary>
		private Nullable<decimal> _f1;
		public Nullable<decimal> F1
		{
			get { return _f1; }
			set { _f1 = value; }
		}
		
		private Nullable<decimal> _f2;
		public Nullable<decimal> F2
		{
			get { return _f2; }
			set { _f2 = value; }
		}
		
		private Nullable<decimal> _f3;
		public Nullable<decimal> F3
		{
			get { return _f3; }
			set { _f3 = value; }
		}
		
		private Nullable<decimal> _f4;
		public Nullable<decimal> F4
		{
			get { return _f4; }
			set { _f4 = value; }
		}
		
		private Nullable<decimal> _f5;
		public Nullable<decimal> F5
		{
			get { return _f5; }
			set { _f5 = value; }
		}
		
		private Nullable<decimal> _f6;
		public Nullable<decimal> F6
		{
			get { return _f6; }
			set { _f6 = value; }
		}
		
		private Nullable<decimal> _f7;
		public Nullable<decimal> F7
		{
			get { return _f7; }
			set { _f7 = value; }
		}
		
		private Nullable<decimal> _f8;
		public Nullable<decimal> F8
		{
			get { return _f8; }
			set { _f8 = value; }
		}
		
		private Nullable<decimal> _f9;
		public Nullable<decimal> F9
		{
			get { return _f9; }
			set { _f9 = value; }
		}
		
		/// <summary>
		/// From F10 on the suffix has two digits, so an ordinal text sort of these names puts F10
		/// to F15 between F1 and F2.
		/// </summary>
		private Nullable<decimal> _f10;
		public Nullable<decimal> F10
		{
			get { return _f10; }
			set { _f10 = value; }
		}
		
		private Nullable<decimal> _f11;
		public Nullable<decimal> F11
		{
			get { return _f11; }
			set { _f11 = value; }
		}
		
		private Nullable<decimal> _f12;
		public Nullable<decimal> F12
		{
			get { return _f12; }
			set { _f12 = value; }
		}
		
		private Nullable<decimal> _f13;
		public Nullable<decimal> F13
		{
			get { return _f13; }
			set { _f13 = value; }
		}
		
		private Nullable<decimal> _f14;
		public Nullable<decimal> F14
		{
			get { return _f14; }
			set { _f14 = value; }
		}
		
		private Nullable<decimal> _f15;
		public Nullable<decimal> F15
		{
			get { return _f15; }
			set { _f15 = value; }
		}
		
		/// <summary>
		/// V1 to V15 match the F series in count but hold strings, so they start as null and accept
		/// any text, including empty.
		/// </summary>
		private string _v1;
		public string V1
		{
			get { return _v1; }
			set { _v1 = value; }
		}
		
		private string _v2;
		public string V2
		{
			get { return _v2; }
			set { _v2 = value; }
		}
		
		private string _v3;
		public string V3
		{
			get { return _v3; }
			set { _v3 = value; }
		}
		
		private string _v4;
		public string V4
		{
			get { return _v4; }
			set { _v4 = value; }
		}
		
		private string _v5;
		public string V5
		{
			get { return _v5; }
			set { _v5 = value; }
		}
		
		private string _v6;
		public string V6
		{
			get { return _v6; }
			set { _v6 = value; }
		}
		
		private string _v7;
		public string V7
		{
			get { return _v7; }
			set { _v7 = value; }
		}
		
		private string _v8;
		public string V8
		{
			get { return _v8; }
			set { _v8 = value; }
		}
		
		private string _v9;
		public string V9
		{
			get { return _v9; }
			set { _v9 = value; }
		}
		
		private string _v10;
		public string V10
		{
			get { return _v10; }
			set { _v10 = value; }
		}
		
		private string _v11;
		public string V11
		{
			get { return _v11; }
			set { _v11 = value; }
		}
		
		private string _v12;
		public string V12
		{
			get { return _v12; }
			set { _v12 = value; }
		}
		
		private string _v13;
		public string V13
		{
			get { return _v13; }
			set { _v13 = value; }
		}
		
		private string _v14;
		public string V14
		{
			get { return _v14; }
			set { _v14 = value; }
		}
		
		/// <summary>
		/// V15 is the last member. There is no constructor, so every field keeps its default, 0 for
		/// the ints and null for the rest, until a setter is called.
		/// </summary>
		private string _v15;
		public string V15
		{
			get { return _v15; }
			set { _v15 = value; }
		}
		
		
	}
}
