/*
 * Holds one line of a cultivated land occupation tax entry: levy codes and a relief code as
 * strings beside area, rate and tax amounts as non-nullable decimals. Every property simply stores
 * or returns its field, so no amount is derived here; for example PayableTaxAmount is not computed
 * from TaxPayableAmount and ReliefAmount and must be set by the caller.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class CultivatedLandOccupationTax
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		private string _zspm;
		private string _zszm;
		/// <summary>
		/// Decimal fields start at 0, so an unset area or amount reads as 0 and cannot be told
		/// apart from an entered zero, unlike the nullable amounts used in the statement rows.
		/// </summary>
		private decimal _jsmj=0;
		private decimal _jmmj=0;
		/// <summary>
		/// TaxRate is stored as given; nothing here fixes its scale, so 0.05 and 5 are both
		/// accepted.
		/// </summary>
		private decimal _sl=0;
		private decimal _jzse=0;
		/// <summary>
		/// The relief code is a string with no link to ReliefAmount; setting one does not change
		/// the other.
		/// </summary>
		private string _jmxzdm;
		private decimal _jmse=0;
		private decimal _ynse=0;
		private decimal _msmj=0;
		private decimal _xgm_jm=0;
		private decimal _msse=0;
		private decimal _yjse=0;
		#endregion

		#region 对象成员



		/// <summary>
		/// SerialNumber
		/// </summary>
		public int SerialNumber
		{
			get{return _bxh;}
			set{_bxh=value;}
		}

		/// <summary>
		/// LineNumber
		/// </summary>
		public int LineNumber
		{
			get{return _lc;}
			set{_lc=value;}
		}

		/// <summary>
		/// LevyItemCode
		/// </summary>
		public string LevyItemCode
		{
			get{return _zspm;}
			set{_zspm=value;}
		}

		/// <summary>
		/// LevySubItemName
		/// </summary>
		public string LevySubItemName
		{
			get{return _zszm;}
			set{_zszm=value;}
		}

		/// <summary>
		/// ConstructionArea
		/// </summary>
		public decimal ConstructionArea
		{
			get{return _jsmj;}
			set{_jsmj=value;}
		}

		/// <summary>
		/// ReducedArea
		/// </summary>
		public decimal ReducedArea
		{
			get{return _jmmj;}
			set{_jmmj=value;}
		}

		/// <summary>
		/// TaxRate
		/// </summary>
		public decimal TaxRate
		{
			get{return _sl;}
			set{_sl=value;}
		}

		/// <summary>
		/// TaxPayableAmount
		/// </summary>
		public decimal TaxPayableAmount
		{
			get{return _jzse;}
			set{_jzse=value;}
		}

		/// <summary>
		/// TaxReliefCode
		/// </summary>
		public string TaxReliefCode
		{
			get{return _jmxzdm;}
			set{_jmxzdm=value;}
		}

		/// <summary>
		/// ReliefAmount
		/// </summary>
		public decimal ReliefAmount
		{
			get{return _jmse;}
			set{_jmse=value;}
		}

		/// <summary>
		/// PayableTaxAmount
		/// </summary>
		public decimal PayableTaxAmount
		{
			get{return _ynse;}
			set{_ynse=value;}
		}

		/// <summary>
		/// ExemptArea
		/// </summary>
		public decimal ExemptArea
		{
			get{return _msmj;}
			set{_msmj=value;}
		}

		/// <summary>
		/// SmallScaleRelief
		/// </summary>
		public decimal SmallScaleRelief
		{
			get{return _xgm_jm;}
			set{_xgm_jm=value;}
		}

		/// <summary>
		/// ExemptTaxAmount
		/// </summary>
		public decimal ExemptTaxAmount
		{
			get{return _msse;}
			set{_msse=value;}
		}

		/// <summary>
		/// CollectedTaxAmount
		/// </summary>
		public decimal CollectedTaxAmount
		{
			get{return _yjse;}
			set{_yjse=value;}
		}
		#endregion
	}
}
