using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_XGM_ZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_XGM_ZB
	{
		public OD_ZZ_XGM_ZB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqxsbdcdxse;
		private decimal? _bqysfw;
		private decimal? _bqyshw;
		private decimal? _ljysfw;
		private decimal? _ljyshw;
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
		/// BQXSBDCDXSE
		/// </summary>
		public decimal Bqxsbdcdxse
		{
			set{ _bqxsbdcdxse=value;}
			get{return _bqxsbdcdxse;}
		}
		/// <summary>
		/// BQYSFW
		/// </summary>
		public decimal? BQYSFW
		{
			set{ _bqysfw=value;}
			get{return _bqysfw;}
		}
		/// <summary>
		/// BQYSHW
		/// </summary>
		public decimal? BQYSHW
		{
			set{ _bqyshw=value;}
			get{return _bqyshw;}
		}
		/// <summary>
		/// LJYSFW
		/// </summary>
		public decimal? LJYSFW
		{
			set{ _ljysfw=value;}
			get{return _ljysfw;}
		}
		/// <summary>
		/// LJYSHW
		/// </summary>
		public decimal? LJYSHW
		{
			set{ _ljyshw=value;}
			get{return _ljyshw;}
		}
		#endregion Model

	}
}
