using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// A_N_QYCZSDSTSXSWCLTJB
	/// </summary>
	[Serializable]
	public class EnterpriseDisposalTaxStatement
	{
		/// <summary>
		/// Fields are only stored and returned; no property checks or converts its value.
		/// </summary>
		public EnterpriseDisposalTaxStatement()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Codes and their display names are held as separate strings, and nothing here keeps a
		/// code and its name matching.
		/// </summary>
		private string _bsdw;
		/// <summary>
		/// Tax year is kept as text, not a number or date, so no range is enforced.
		/// </summary>
		private string _nsnd;
		private string _czlxmc;
		private string _czlxdm;
		private string _czzdfqymc;
		private string _czzdfsshymc;
		private string _czzdfsshydm;
		private string _czzdfjjlxmc;
		private string _czzdfjjlxdm;
		/// <summary>
		/// The applicability flag is free text; its allowed values are not set by this class.
		/// </summary>
		private string _czsfsjssgs;
		/// <summary>
		/// All amounts are nullable decimals, so an empty form cell stays null and is kept apart
		/// from an entered 0.
		/// </summary>
		private decimal? _czjyje;
		private decimal? _czaybxswclynssde;
		private decimal? _czatsxswclynssde;
		private decimal? _czatsxswcdyqrdlynssde;
		/// <summary>
		/// The spare columns are carried through untouched.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string ReportingUnit
		{
			set{ _bsdw=value;}
			get{return _bsdw;}
		}
		public string TaxYear
		{
			set{ _nsnd=value;}
			get{return _nsnd;}
		}
		public string DisposalTypeName
		{
			set{ _czlxmc=value;}
			get{return _czlxmc;}
		}
		public string DisposalTypeCode
		{
			set{ _czlxdm=value;}
			get{return _czlxdm;}
		}
		public string TransferorName
		{
			set{ _czzdfqymc=value;}
			get{return _czzdfqymc;}
		}
		public string TransferorIndustryName
		{
			set{ _czzdfsshymc=value;}
			get{return _czzdfsshymc;}
		}
		public string TransferorIndustryCode
		{
			set{ _czzdfsshydm=value;}
			get{return _czzdfsshydm;}
		}
		public string TransferorEconomicTypeName
		{
			set{ _czzdfjjlxmc=value;}
			get{return _czzdfjjlxmc;}
		}
		public string TransferorEconomicTypeCode
		{
			set{ _czzdfjjlxdm=value;}
			get{return _czzdfjjlxdm;}
		}
		public string IsApplicableFlag
		{
			set{ _czsfsjssgs=value;}
			get{return _czsfsjssgs;}
		}
		public decimal? TransactionAmount
		{
			set{ _czjyje=value;}
			get{return _czjyje;}
		}
		public decimal? ReturnedLossTaxable
		{
			set{ _czaybxswclynssde=value;}
			get{return _czaybxswclynssde;}
		}
		public decimal? CarriedLossTaxable
		{
			set{ _czatsxswclynssde=value;}
			get{return _czatsxswclynssde;}
		}
		public decimal? ConfirmedLossTaxable
		{
			set{ _czatsxswcdyqrdlynssde=value;}
			get{return _czatsxswcdyqrdlynssde;}
		}
		public string Spare1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string Spare2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string Spare3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string Spare4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string Spare5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		#endregion Model

	}
}
