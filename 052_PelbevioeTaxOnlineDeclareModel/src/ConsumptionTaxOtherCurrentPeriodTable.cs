using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类ConsumptionTaxOtherCurrentPeriodTable 。
	/// </summary>
	[Serializable]
	public class ConsumptionTaxOtherCurrentPeriodTable
	{
		/// <summary>
		/// One row of the consumption tax current-period table for other goods; amounts are
		/// nullable and not computed.
		/// </summary>
		public ConsumptionTaxOtherCurrentPeriodTable()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _ysxfpmc;
		private string _ysxfpdm;
		private decimal? _sysl;
		private decimal? _stjgsl;
		private decimal? _tlcpxsjg;
		private decimal? _clcb;
		private decimal? _jgf;
		private decimal? _zcjsjg;
		private decimal? _bqdsdjsk;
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
		public string TaxableProductName
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		public string TaxableProductCode
		{
			set{ _ysxfpdm=value;}
			get{return _ysxfpdm;}
		}
		public decimal? SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		public decimal? ProducedQuantity
		{
			set{ _stjgsl=value;}
			get{return _stjgsl;}
		}
		public decimal? WholesaleSalesPrice
		{
			set{ _tlcpxsjg=value;}
			get{return _tlcpxsjg;}
		}
		public decimal? ProductionCost
		{
			set{ _clcb=value;}
			get{return _clcb;}
		}
		public decimal? ProcessingFee
		{
			set{ _jgf=value;}
			get{return _jgf;}
		}
		/// <summary>
		/// The calculated price is stored as given rather than derived from cost and processing
		/// fee.
		/// </summary>
		public decimal? SelfConstructionCalculatedPrice
		{
			set{ _zcjsjg=value;}
			get{return _zcjsjg;}
		}
		public decimal? CurrentPeriodConsumptionTax
		{
			set{ _bqdsdjsk=value;}
			get{return _bqdsdjsk;}
		}
		#endregion Model

	}
}
