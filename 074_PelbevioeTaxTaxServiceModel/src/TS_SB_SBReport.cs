using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_SBReport:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_SBReport
	{
		public TS_SB_SBReport()
		{}
		#region Model
		private bool _ismust;
		private bool _issaved;
		private decimal _ts_bb_bxx;
		/// <summary>
		/// IsMust
		/// </summary>
		public bool IsMust
		{
			set{ _ismust=value;}
			get{return _ismust;}
		}
		/// <summary>
		/// IsSaved
		/// </summary>
		public bool IsSaved
		{
			set{ _issaved=value;}
			get{return _issaved;}
		}
		/// <summary>
		/// TS_BB_BXX
		/// </summary>
		public decimal TS_BB_BXX
		{
			set{ _ts_bb_bxx=value;}
			get{return _ts_bb_bxx;}
		}
		#endregion Model
	}
}
