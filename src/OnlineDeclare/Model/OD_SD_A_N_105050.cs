using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_105050:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_105050
	{
		public OD_SD_A_N_105050()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ljjzkce;
		private decimal _nstzje;
		private decimal _ssgdzkl;
		private decimal _ssje;
		private decimal _yqndkce;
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
		/// LJJZKCE
		/// </summary>
		public decimal LJJZKCE
		{
			set{ _ljjzkce=value;}
			get{return _ljjzkce;}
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
		/// SSGDZKL
		/// </summary>
		public decimal SSGDZKL
		{
			set{ _ssgdzkl=value;}
			get{return _ssgdzkl;}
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
		/// YQNDKCE
		/// </summary>
		public decimal YQNDKCE
		{
			set{ _yqndkce=value;}
			get{return _yqndkce;}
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
