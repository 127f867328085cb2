using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105000
	{
		public OD_SD_A_N_105000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ssje;
		private decimal _tjje;
		private decimal _tzje;
		private decimal _zzje;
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
		/// SSJE
		/// </summary>
		public decimal SSJE
		{
			set{ _ssje=value;}
			get{return _ssje;}
		}
		/// <summary>
		/// TJJE
		/// </summary>
		public decimal TJJE
		{
			set{ _tjje=value;}
			get{return _tjje;}
		}
		/// <summary>
		/// TZJE
		/// </summary>
		public decimal TZJE
		{
			set{ _tzje=value;}
			get{return _tzje;}
		}
		/// <summary>
		/// ZZJE
		/// </summary>
		public decimal ZZJE
		{
			set{ _zzje=value;}
			get{return _zzje;}
		}
		#endregion Model

	}
}
