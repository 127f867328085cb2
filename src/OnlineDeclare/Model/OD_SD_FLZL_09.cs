using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FLZL_09:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FLZL_09
	{
		public OD_SD_FLZL_09()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqkj;
		private decimal _bqss;
		private decimal _jsjc;
		private decimal _kj;
		private int _nstze;
		private decimal _ss;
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
		/// BQKJ
		/// </summary>
		public decimal BQKJ
		{
			set{ _bqkj=value;}
			get{return _bqkj;}
		}
		/// <summary>
		/// BQSS
		/// </summary>
		public decimal BQSS
		{
			set{ _bqss=value;}
			get{return _bqss;}
		}
		/// <summary>
		/// JSJC
		/// </summary>
		public decimal JSJC
		{
			set{ _jsjc=value;}
			get{return _jsjc;}
		}
		/// <summary>
		/// KJ
		/// </summary>
		public decimal KJ
		{
			set{ _kj=value;}
			get{return _kj;}
		}
		/// <summary>
		/// NSTZE
		/// </summary>
		public int NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
		}
		/// <summary>
		/// SS
		/// </summary>
		public decimal SS
		{
			set{ _ss=value;}
			get{return _ss;}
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
