using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A106000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A106000
	{
		public OD_SDSAN2019_A106000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _dndmbdkse8;
		private decimal? _dnjnsde2;
		private decimal? _dnkjzyhndmbdkse11;
		private decimal? _dnkse7;
		private decimal? _flzcdkse3;
		private decimal? _hj;
		private decimal? _kmbnx10n5;
		private decimal? _kmbnx5n4;
		private string _mbksqylx6;
		private string _mbksqylxdm;
		private string _nd1;
		private DateTime? _nd2;
		private decimal? _syjnsdmb9;
		private decimal? _syjwsdmb10;
		private string _xm;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// DNDMBDKSE8
		/// </summary>
		public decimal? DNDMBDKSE8
		{
			set{ _dndmbdkse8=value;}
			get{return _dndmbdkse8;}
		}
		/// <summary>
		/// DNJNSDE2
		/// </summary>
		public decimal? DNJNSDE2
		{
			set{ _dnjnsde2=value;}
			get{return _dnjnsde2;}
		}
		/// <summary>
		/// DNKJZYHNDMBDKSE11
		/// </summary>
		public decimal? DNKJZYHNDMBDKSE11
		{
			set{ _dnkjzyhndmbdkse11=value;}
			get{return _dnkjzyhndmbdkse11;}
		}
		/// <summary>
		/// DNKSE7
		/// </summary>
		public decimal? DNKSE7
		{
			set{ _dnkse7=value;}
			get{return _dnkse7;}
		}
		/// <summary>
		/// FLZCDKSE3
		/// </summary>
		public decimal? FLZCDKSE3
		{
			set{ _flzcdkse3=value;}
			get{return _flzcdkse3;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal? HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// KMBNX10N5
		/// </summary>
		public decimal? KMBNX10N5
		{
			set{ _kmbnx10n5=value;}
			get{return _kmbnx10n5;}
		}
		/// <summary>
		/// KMBNX5N4
		/// </summary>
		public decimal? KMBNX5N4
		{
			set{ _kmbnx5n4=value;}
			get{return _kmbnx5n4;}
		}
		/// <summary>
		/// MBKSQYLX6
		/// </summary>
		public string MBKSQYLX6
		{
			set{ _mbksqylx6=value;}
			get{return _mbksqylx6;}
		}
		/// <summary>
		/// MBKSQYLXDM
		/// </summary>
		public string MBKSQYLXDM
		{
			set{ _mbksqylxdm=value;}
			get{return _mbksqylxdm;}
		}
		/// <summary>
		/// ND1
		/// </summary>
		public string ND1
		{
			set{ _nd1=value;}
			get{return _nd1;}
		}
		/// <summary>
		/// ND2
		/// </summary>
		public DateTime? ND2
		{
			set{ _nd2=value;}
			get{return _nd2;}
		}
		/// <summary>
		/// SYJNSDMB9
		/// </summary>
		public decimal? SYJNSDMB9
		{
			set{ _syjnsdmb9=value;}
			get{return _syjnsdmb9;}
		}
		/// <summary>
		/// SYJWSDMB10
		/// </summary>
		public decimal? SYJWSDMB10
		{
			set{ _syjwsdmb10=value;}
			get{return _syjwsdmb10;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model

	}
}
