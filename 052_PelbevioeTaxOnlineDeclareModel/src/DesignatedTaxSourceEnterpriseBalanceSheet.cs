using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类DesignatedTaxSourceEnterpriseBalanceSheet 。
	/// </summary>
	[Serializable]
	public class DesignatedTaxSourceEnterpriseBalanceSheet
	{
		/// <summary>
		/// One row of the designated tax-source balance sheet; all four amounts are nullable.
		/// </summary>
		public DesignatedTaxSourceEnterpriseBalanceSheet()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Null means the cell was left empty, distinct from zero.
		/// </summary>
		private decimal? _yyc;
		private decimal? _sntq;
		private decimal? _qnyc;
		private decimal? _qnsj;
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal? OperatingSurplus
		{
			set{ _yyc=value;}
			get{return _yyc;}
		}
		public decimal? ProvisionForYear
		{
			set{ _sntq=value;}
			get{return _sntq;}
		}
		public decimal? PriorYearSurplus
		{
			set{ _qnyc=value;}
			get{return _qnyc;}
		}
		public decimal? PriorYearAdjustment
		{
			set{ _qnsj=value;}
			get{return _qnsj;}
		}
		#endregion Model

	}
}
