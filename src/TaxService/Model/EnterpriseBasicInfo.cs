/*
 * Describes a taxpayer enterprise for one form row: identity and address strings, capital and
 * investment amounts each paired with a currency string, fiscal year dates, counts and listing
 * details. Every property maps to one private field and passes values through untouched, so
 * pairing rules such as an amount with its currency or a start date before an end date are not
 * enforced here. Nullable types let an unanswered number or date stay null instead of defaulting
 * to 0 or DateTime.MinValue.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class EnterpriseBasicInfo
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		private string _nsrmc;
		private string _zcdzgj;
		private string _nsrsbh;
		private string _jydzgj;
		private string _jyfw;
		private string _sysdsxzdszmc;
		/// <summary>
		/// ActualTaxRate is decimal? and kept as set; its scale is not fixed by this class.
		/// </summary>
		private decimal? _sjsf;
		/// <summary>
		/// Currency and amount are separate fields; changing RegisteredCapitalCurrency does not
		/// convert RegisteredCapitalAmount.
		/// </summary>
		private string _zczbbz;
		private decimal? _zczbje;
		/// <summary>
		/// InvestmentCurrency and the amount exposed as TZZEJE are independent fields, so a caller
		/// must set both to keep them consistent.
		/// </summary>
		private string _tzzebz;
		private decimal? _tzzeje;
		private string _xssdsxzdszdssyh;
		private string _sshy;
		/// <summary>
		/// Both fiscal year dates are DateTime? with no ordering check, so an end date before the
		/// start date is stored without error.
		/// </summary>
		private System.DateTime? _szgnsndqsrq;
		private System.DateTime? _szgnsndjzrq;
		/// <summary>
		/// Count-style values are int? so null means unanswered; negative numbers are accepted
		/// since the setters do no range check.
		/// </summary>
		private int? _dlfr;
		private string _fddbrhfzr;
		private int? _dlhs;
		/// <summary>
		/// FinancialReportStandard is an int? code, not text; what each number stands for is not
		/// defined in this class.
		/// </summary>
		private int? _bzgbcwbb;
		private int? _ssgs;
		/// <summary>
		/// Stock code and exchange are free strings; neither is validated nor required to be set
		/// together.
		/// </summary>
		private string _ssgpdm;
		private string _ssjys;
		private string _jzbwb;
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
		/// TaxpayerName
		/// </summary>
		public string TaxpayerName
		{
			get{return _nsrmc;}
			set{_nsrmc=value;}
		}

		/// <summary>
		/// RegisteredAddress
		/// </summary>
		public string RegisteredAddress
		{
			get{return _zcdzgj;}
			set{_zcdzgj=value;}
		}

		/// <summary>
		/// TaxpayerId
		/// </summary>
		public string TaxpayerId
		{
			get{return _nsrsbh;}
			set{_nsrsbh=value;}
		}

		/// <summary>
		/// OperatingAddress
		/// </summary>
		public string OperatingAddress
		{
			get{return _jydzgj;}
			set{_jydzgj=value;}
		}

		/// <summary>
		/// BusinessScope
		/// </summary>
		public string BusinessScope
		{
			get{return _jyfw;}
			set{_jyfw=value;}
		}

		/// <summary>
		/// IncomeTaxPreferenceName
		/// </summary>
		public string IncomeTaxPreferenceName
		{
			get{return _sysdsxzdszmc;}
			set{_sysdsxzdszmc=value;}
		}

		/// <summary>
		/// ActualTaxRate
		/// </summary>
		public decimal? ActualTaxRate
		{
			get{return _sjsf;}
			set{_sjsf=value;}
		}

		/// <summary>
		/// RegisteredCapitalCurrency
		/// </summary>
		public string RegisteredCapitalCurrency
		{
			get{return _zczbbz;}
			set{_zczbbz=value;}
		}

		/// <summary>
		/// RegisteredCapitalAmount
		/// </summary>
		public decimal? RegisteredCapitalAmount
		{
			get{return _zczbje;}
			set{_zczbje=value;}
		}

		/// <summary>
		/// InvestmentCurrency
		/// </summary>
		public string InvestmentCurrency
		{
			get{return _tzzebz;}
			set{_tzzebz=value;}
		}

		/// <summary>
		/// TZZEJE
		/// </summary>
		public decimal? TZZEJE
		{
			get{return _tzzeje;}
			set{_tzzeje=value;}
		}

		/// <summary>
		/// PreferentialPolicyCode
		/// </summary>
		public string PreferentialPolicyCode
		{
			get{return _xssdsxzdszdssyh;}
			set{_xssdsxzdszdssyh=value;}
		}

		/// <summary>
		/// SSHY
		/// </summary>
		public string SSHY
		{
			get{return _sshy;}
			set{_sshy=value;}
		}

		/// <summary>
		/// FiscalYearStartDate
		/// </summary>
		public System.DateTime? FiscalYearStartDate
		{
			get{return _szgnsndqsrq;}
			set{_szgnsndqsrq=value;}
		}

		/// <summary>
		/// FiscalYearEndDate
		/// </summary>
		public System.DateTime? FiscalYearEndDate
		{
			get{return _szgnsndjzrq;}
			set{_szgnsndjzrq=value;}
		}

		/// <summary>
		/// LegalRepresentativeCount
		/// </summary>
		public int? LegalRepresentativeCount
		{
			get{return _dlfr;}
			set{_dlfr=value;}
		}

		/// <summary>
		/// LegalRepresentativeName
		/// </summary>
		public string LegalRepresentativeName
		{
			get{return _fddbrhfzr;}
			set{_fddbrhfzr=value;}
		}

		/// <summary>
		/// BranchCount
		/// </summary>
		public int? BranchCount
		{
			get{return _dlhs;}
			set{_dlhs=value;}
		}

		/// <summary>
		/// FinancialReportStandard
		/// </summary>
		public int? FinancialReportStandard
		{
			get{return _bzgbcwbb;}
			set{_bzgbcwbb=value;}
		}

		/// <summary>
		/// SubsidiaryCount
		/// </summary>
		public int? SubsidiaryCount
		{
			get{return _ssgs;}
			set{_ssgs=value;}
		}

		/// <summary>
		/// ListedStockCode
		/// </summary>
		public string ListedStockCode
		{
			get{return _ssgpdm;}
			set{_ssgpdm=value;}
		}

		/// <summary>
		/// ListingExchange
		/// </summary>
		public string ListingExchange
		{
			get{return _ssjys;}
			set{_ssjys=value;}
		}

		/// <summary>
		/// AccountingCurrency
		/// </summary>
		public string AccountingCurrency
		{
			get{return _jzbwb;}
			set{_jzbwb=value;}
		}
		#endregion
	}
}
