using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105020:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105020
	{
		public OD_SD_A_N_105020()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _htje;
		private decimal _nstjje;
		private decimal _ssjebn;
		private decimal _ssjelj;
		private decimal _zzjebn;
		private decimal _zzjelj;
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
		/// HTJE
		/// </summary>
		public decimal HTJE
		{
			set{ _htje=value;}
			get{return _htje;}
		}
		/// <summary>
		/// NSTJJE
		/// </summary>
		public decimal NSTJJE
		{
			set{ _nstjje=value;}
			get{return _nstjje;}
		}
		/// <summary>
		/// SSJEBN
		/// </summary>
		public decimal SSJEBN
		{
			set{ _ssjebn=value;}
			get{return _ssjebn;}
		}
		/// <summary>
		/// SSJELJ
		/// </summary>
		public decimal SSJELJ
		{
			set{ _ssjelj=value;}
			get{return _ssjelj;}
		}
		/// <summary>
		/// ZZJEBN
		/// </summary>
		public decimal ZZJEBN
		{
			set{ _zzjebn=value;}
			get{return _zzjebn;}
		}
		/// <summary>
		/// ZZJELJ
		/// </summary>
		public decimal ZZJELJ
		{
			set{ _zzjelj=value;}
			get{return _zzjelj;}
		}
		#endregion Model

	}
}
