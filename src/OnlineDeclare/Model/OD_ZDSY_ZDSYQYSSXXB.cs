using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZDSY_ZDSYQYSSXXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZDSY_ZDSYQYSSXXB
	{
		public OD_ZDSY_ZDSYQYSSXXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bq1;
		private decimal? _bq2;
		private decimal? _lj1;
		private decimal? _lj2;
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
		/// BQ1
		/// </summary>
		public decimal? BQ1
		{
			set{ _bq1=value;}
			get{return _bq1;}
		}
		/// <summary>
		/// BQ2
		/// </summary>
		public decimal? BQ2
		{
			set{ _bq2=value;}
			get{return _bq2;}
		}
		/// <summary>
		/// LJ1
		/// </summary>
		public decimal? LJ1
		{
			set{ _lj1=value;}
			get{return _lj1;}
		}
		/// <summary>
		/// LJ2
		/// </summary>
		public decimal? LJ2
		{
			set{ _lj2=value;}
			get{return _lj2;}
		}
		#endregion Model

	}
}
