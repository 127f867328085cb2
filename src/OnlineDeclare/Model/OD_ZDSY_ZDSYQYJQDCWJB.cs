/*
 * Carries one record, two int keys and four nullable decimal amounts, as a serializable property
 * bag that neither validates nor derives anything.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类DesignatedTaxSourceEnterpriseBalanceSheet 。
	/// </summary>
	[Serializable]
	public class OD_ZDSY_ZDSYQYJQDCWJB
	{
		public OD_ZDSY_ZDSYQYJQDCWJB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The four amounts start as null, so a value never filled in stays distinct from an
		/// entered 0.
		/// </summary>
		private decimal? _yyc;
		private decimal? _sntq;
		private decimal? _qnyc;
		private decimal? _qnsj;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal? YYC
		{
			set{ _yyc=value;}
			get{return _yyc;}
		}
		public decimal? SNTQ
		{
			set{ _sntq=value;}
			get{return _sntq;}
		}
		public decimal? QNYC
		{
			set{ _qnyc=value;}
			get{return _qnyc;}
		}
		public decimal? QNSJ
		{
			set{ _qnsj=value;}
			get{return _qnsj;}
		}
		#endregion Model

	}
}
