using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A105090:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A105090
	{
		public OD_SDSAN2017_A105090()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _nstzje;
		private decimal _pcsr;
		private string _xmmc;
		private decimal _zcczsr;
		private decimal _zcjsjc;
		private decimal _zcssdssje;
		private decimal _zcssdzzje;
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
		/// NSTZJE
		/// </summary>
		public decimal NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
		}
		/// <summary>
		/// PCSR
		/// </summary>
		public decimal PCSR
		{
			set{ _pcsr=value;}
			get{return _pcsr;}
		}
		/// <summary>
		/// XMMC
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// ZCCZSR
		/// </summary>
		public decimal ZCCZSR
		{
			set{ _zcczsr=value;}
			get{return _zcczsr;}
		}
		/// <summary>
		/// ZCJSJC
		/// </summary>
		public decimal ZCJSJC
		{
			set{ _zcjsjc=value;}
			get{return _zcjsjc;}
		}
		/// <summary>
		/// ZCSSDSSJE
		/// </summary>
		public decimal ZCSSDSSJE
		{
			set{ _zcssdssje=value;}
			get{return _zcssdssje;}
		}
		/// <summary>
		/// ZCSSDZZJE
		/// </summary>
		public decimal ZCSSDZZJE
		{
			set{ _zcssdzzje=value;}
			get{return _zcssdzzje;}
		}
		#endregion Model

	}
}
