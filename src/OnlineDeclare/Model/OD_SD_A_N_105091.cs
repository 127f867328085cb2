using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105091:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105091
	{
		/// <summary>
		/// Income adjustment row whose amounts start at zero instead of null, so an unset amount is
		/// indistinguishable from an entered zero.
		/// </summary>
		public OD_SD_A_N_105091()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		private string _xmmc;
		private decimal _zzje= (decimal)0;
		private decimal _czsr= (decimal)0;
		private decimal _pcsr= (decimal)0;
		private decimal _jsjc= (decimal)0;
		private decimal _ssje= (decimal)0;
		private decimal _nstzje= (decimal)0;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal ZZJE
		{
			set{ _zzje=value;}
			get{return _zzje;}
		}
		public decimal CZSR
		{
			set{ _czsr=value;}
			get{return _czsr;}
		}
		public decimal PCSR
		{
			set{ _pcsr=value;}
			get{return _pcsr;}
		}
		public decimal JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		public decimal SSJE
		{
			set{ _ssje=value;}
			get{return _ssje;}
		}
		public decimal NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
		}
		/// <summary>
		/// XMMC is declared after the amounts but maps to the _xmmc field near the top;
		/// property order differs from field order.
		/// </summary>
		public string XMMC
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}

		#endregion Model

	}
}
