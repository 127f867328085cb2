using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_GDXX_FZZHZB_ZB:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_GDXX_FZZHZB_ZB
	{
		public TS_CW_GDXX_FZZHZB_ZB()
		{}
		#region Model
		private string _bsnd;
		private int _bxh;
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
		private decimal? _col6_2;
		private decimal? _col6_20;
		private decimal? _col6_21;
		private decimal? _col6_3;
		private decimal? _col6_4;
		private decimal? _col6_5;
		private decimal? _col6_6;
		private decimal? _col6_7;
		private decimal? _col6_8;
		private decimal? _col6_9;
		private decimal? _col7_0;
		private decimal? _col7_1;
		private decimal? _col8_0;
		private decimal? _col8_1;
		private decimal? _col9_0;
		private decimal? _col9_1;
		private int _lc;
		private string _xh;
		private string _xmmc;
		/// <summary>
		/// BSND
		/// </summary>
		public string BSND
		{
			set{ _bsnd=value;}
			get{return _bsnd;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// COL1_1
		/// </summary>
		public decimal? COL1_1
		{
			set{ _col1_1=value;}
			get{return _col1_1;}
		}
		/// <summary>
		/// COL1_2
		/// </summary>
		public decimal? COL1_2
		{
			set{ _col1_2=value;}
			get{return _col1_2;}
		}
		/// <summary>
		/// COL1_3
		/// </summary>
		public decimal? COL1_3
		{
			set{ _col1_3=value;}
			get{return _col1_3;}
		}
		/// <summary>
		/// COL2_1
		/// </summary>
		public decimal? COL2_1
		{
			set{ _col2_1=value;}
			get{return _col2_1;}
		}
		/// <summary>
		/// COL2_2
		/// </summary>
		public decimal? COL2_2
		{
			set{ _col2_2=value;}
			get{return _col2_2;}
		}
		/// <summary>
		/// COL2_3
		/// </summary>
		public decimal? COL2_3
		{
			set{ _col2_3=value;}
			get{return _col2_3;}
		}
		/// <summary>
		/// COL2_4
		/// </summary>
		public decimal? COL2_4
		{
			set{ _col2_4=value;}
			get{return _col2_4;}
		}
		/// <summary>
		/// COL2_5
		/// </summary>
		public decimal? COL2_5
		{
			set{ _col2_5=value;}
			get{return _col2_5;}
		}
		/// <summary>
		/// COL2_6
		/// </summary>
		public decimal? COL2_6
		{
			set{ _col2_6=value;}
			get{return _col2_6;}
		}
		/// <summary>
		/// COL2_7
		/// </summary>
		public decimal? COL2_7
		{
			set{ _col2_7=value;}
			get{return _col2_7;}
		}
		/// <summary>
		/// COL2_8
		/// </summary>
		public decimal? COL2_8
		{
			set{ _col2_8=value;}
			get{return _col2_8;}
		}
		/// <summary>
		/// COL3_1
		/// </summary>
		public decimal? COL3_1
		{
			set{ _col3_1=value;}
			get{return _col3_1;}
		}
		/// <summary>
		/// COL3_2
		/// </summary>
		public decimal? COL3_2
		{
			set{ _col3_2=value;}
			get{return _col3_2;}
		}
		/// <summary>
		/// COL4_1
		/// </summary>
		public decimal? COL4_1
		{
			set{ _col4_1=value;}
			get{return _col4_1;}
		}
		/// <summary>
		/// COL4_2
		/// </summary>
		public decimal? COL4_2
		{
			set{ _col4_2=value;}
			get{return _col4_2;}
		}
		/// <summary>
		/// COL4_3
		/// </summary>
		public decimal? COL4_3
		{
			set{ _col4_3=value;}
			get{return _col4_3;}
		}
		/// <summary>
		/// COL5_1
		/// </summary>
		public decimal? COL5_1
		{
			set{ _col5_1=value;}
			get{return _col5_1;}
		}
		/// <summary>
		/// COL5_2
		/// </summary>
		public decimal? COL5_2
		{
			set{ _col5_2=value;}
			get{return _col5_2;}
		}
		/// <summary>
		/// COL5_3
		/// </summary>
		public decimal? COL5_3
		{
			set{ _col5_3=value;}
			get{return _col5_3;}
		}
		/// <summary>
		/// COL5_4
		/// </summary>
		public decimal? COL5_4
		{
			set{ _col5_4=value;}
			get{return _col5_4;}
		}
		/// <summary>
		/// COL6_1
		/// </summary>
		public decimal? COL6_1
		{
			set{ _col6_1=value;}
			get{return _col6_1;}
		}
		/// <summary>
		/// COL6_10
		/// </summary>
		public decimal? COL6_10
		{
			set{ _col6_10=value;}
			get{return _col6_10;}
		}
		/// <summary>
		/// COL6_11
		/// </summary>
		public decimal? COL6_11
		{
			set{ _col6_11=value;}
			get{return _col6_11;}
		}
		/// <summary>
		/// COL6_12
		/// </summary>
		public decimal? COL6_12
		{
			set{ _col6_12=value;}
			get{return _col6_12;}
		}
		/// <summary>
		/// COL6_13
		/// </summary>
		public decimal? COL6_13
		{
			set{ _col6_13=value;}
			get{return _col6_13;}
		}
		/// <summary>
		/// COL6_14
		/// </summary>
		public decimal? COL6_14
		{
			set{ _col6_14=value;}
			get{return _col6_14;}
		}
		/// <summary>
		/// COL6_15
		/// </summary>
		public decimal? COL6_15
		{
			set{ _col6_15=value;}
			get{return _col6_15;}
		}
		/// <summary>
		/// COL6_16
		/// </summary>
		public decimal? COL6_16
		{
			set{ _col6_16=value;}
			get{return _col6_16;}
		}
		/// <summary>
		/// COL6_17
		/// </summary>
		public decimal? COL6_17
		{
			set{ _col6_17=value;}
			get{return _col6_17;}
		}
		/// <summary>
		/// COL6_18
		/// </summary>
		public decimal? COL6_18
		{
			set{ _col6_18=value;}
			get{return _col6_18;}
		}
		/// <summary>
		/// COL6_19
		/// </summary>
		public decimal? COL6_19
		{
			set{ _col6_19=value;}
			get{return _col6_19;}
		}
		/// <summary>
		/// COL6_2
		/// </summary>
		public decimal? COL6_2
		{
			set{ _col6_2=value;}
			get{return _col6_2;}
		}
		/// <summary>
		/// COL6_20
		/// </summary>
		public decimal? COL6_20
		{
			set{ _col6_20=value;}
			get{return _col6_20;}
		}
		/// <summary>
		/// COL6_21
		/// </summary>
		public decimal? COL6_21
		{
			set{ _col6_21=value;}
			get{return _col6_21;}
		}
		/// <summary>
		/// COL6_3
		/// </summary>
		public decimal? COL6_3
		{
			set{ _col6_3=value;}
			get{return _col6_3;}
		}
		/// <summary>
		/// COL6_4
		/// </summary>
		public decimal? COL6_4
		{
			set{ _col6_4=value;}
			get{return _col6_4;}
		}
		/// <summary>
		/// COL6_5
		/// </summary>
		public decimal? COL6_5
		{
			set{ _col6_5=value;}
			get{return _col6_5;}
		}
		/// <summary>
		/// COL6_6
		/// </summary>
		public decimal? COL6_6
		{
			set{ _col6_6=value;}
			get{return _col6_6;}
		}
		/// <summary>
		/// COL6_7
		/// </summary>
		public decimal? COL6_7
		{
			set{ _col6_7=value;}
			get{return _col6_7;}
		}
		/// <summary>
		/// COL6_8
		/// </summary>
		public decimal? COL6_8
		{
			set{ _col6_8=value;}
			get{return _col6_8;}
		}
		/// <summary>
		/// COL6_9
		/// </summary>
		public decimal? COL6_9
		{
			set{ _col6_9=value;}
			get{return _col6_9;}
		}
		/// <summary>
		/// COL7_0
		/// </summary>
		public decimal? COL7_0
		{
			set{ _col7_0=value;}
			get{return _col7_0;}
		}
		/// <summary>
		/// COL7_1
		/// </summary>
		public decimal? COL7_1
		{
			set{ _col7_1=value;}
			get{return _col7_1;}
		}
		/// <summary>
		/// COL8_0
		/// </summary>
		public decimal? COL8_0
		{
			set{ _col8_0=value;}
			get{return _col8_0;}
		}
		/// <summary>
		/// COL8_1
		/// </summary>
		public decimal? COL8_1
		{
			set{ _col8_1=value;}
			get{return _col8_1;}
		}
		/// <summary>
		/// COL9_0
		/// </summary>
		public decimal? COL9_0
		{
			set{ _col9_0=value;}
			get{return _col9_0;}
		}
		/// <summary>
		/// COL9_1
		/// </summary>
		public decimal? COL9_1
		{
			set{ _col9_1=value;}
			get{return _col9_1;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		#endregion Model
	}
}
