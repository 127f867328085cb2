using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105120:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105120
	{
		public OD_SD_A_N_105120()
		{}
		#region Model
		private int _bxh;
		private decimal _nstzje;
		private decimal _ssje;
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
		/// NSTZJE
		/// </summary>
		public decimal NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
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
