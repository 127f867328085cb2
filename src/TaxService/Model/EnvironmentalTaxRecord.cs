/*
 * Stores one monitoring or levy line of an environmental tax return: month, source, outlet and
 * levy identifiers as strings, and measured values, limits, factors and amounts as non-nullable
 * decimals. The class only holds data; no amount is computed from the factors, so any relation
 * between TaxableBasis, the factors and PrimaryAmount or SecondaryAmount must be kept by the code
 * that fills the row. Properties are declared in a different order from their fields, but each
 * reads and writes its own field.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class EnvironmentalTaxRecord
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Month is a string, so its format is whatever the caller supplies; no parsing or range
		/// check happens here.
		/// </summary>
		private string _yf;
		private string _sybh;
		private string _pfkmc;
		private string _zysd;
		private string _zspm;
		private string _zspm_mc;
		private string _cbbz15;
		private string _lcyscb;
		private string _bz1;
		private string _bz2;
		/// <summary>
		/// Validity bounds are strings rather than dates, so they compare as text if sorted, and a
		/// from value later than the to value is accepted.
		/// </summary>
		private string _syyxqq;
		private string _syyxqz;
		/// <summary>
		/// Numeric fields start at 0; an unmeasured value therefore reads as 0, not null, and
		/// cannot be told from a measured zero.
		/// </summary>
		private decimal _jcfbs=0;
		private decimal _bzxz=0;
		private decimal _cbfbs=0;
		/// <summary>
		/// ExceedanceFactor and SupplementFactor are stored separately and never combined here.
		/// </summary>
		private decimal _cbtsxs=0;
		private decimal _bjcbxs=0;
		private decimal _jsyj=0;
		/// <summary>
		/// PrimaryAmount and SecondaryAmount have no defined relation in this class; each holds
		/// what it is given.
		/// </summary>
		private decimal _je1=0;
		private decimal _je2=0;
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
		/// Month
		/// </summary>
		public string Month
		{
			get{return _yf;}
			set{_yf=value;}
		}

		/// <summary>
		/// TaxSourceCode
		/// </summary>
		public string TaxSourceCode
		{
			get{return _sybh;}
			set{_sybh=value;}
		}

		/// <summary>
		/// DischargeOutletName
		/// </summary>
		public string DischargeOutletName
		{
			get{return _pfkmc;}
			set{_pfkmc=value;}
		}

		/// <summary>
		/// PollutionSource
		/// </summary>
		public string PollutionSource
		{
			get{return _zysd;}
			set{_zysd=value;}
		}

		/// <summary>
		/// MonitoringBaseAmount
		/// </summary>
		public decimal MonitoringBaseAmount
		{
			get{return _jcfbs;}
			set{_jcfbs=value;}
		}

		/// <summary>
		/// StandardLimit
		/// </summary>
		public decimal StandardLimit
		{
			get{return _bzxz;}
			set{_bzxz=value;}
		}

		/// <summary>
		/// ExceedanceCount
		/// </summary>
		public decimal ExceedanceCount
		{
			get{return _cbfbs;}
			set{_cbfbs=value;}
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
		/// LevyItemName
		/// </summary>
		public string LevyItemName
		{
			get{return _zspm_mc;}
			set{_zspm_mc=value;}
		}

		/// <summary>
		/// ProcessingNote
		/// </summary>
		public string ProcessingNote
		{
			get{return _cbbz15;}
			set{_cbbz15=value;}
		}

		/// <summary>
		/// ExceedanceFactor
		/// </summary>
		public decimal ExceedanceFactor
		{
			get{return _cbtsxs;}
			set{_cbtsxs=value;}
		}

		/// <summary>
		/// ProcessingUnitCode
		/// </summary>
		public string ProcessingUnitCode
		{
			get{return _lcyscb;}
			set{_lcyscb=value;}
		}

		/// <summary>
		/// SupplementFactor
		/// </summary>
		public decimal SupplementFactor
		{
			get{return _bjcbxs;}
			set{_bjcbxs=value;}
		}

		/// <summary>
		/// TaxableBasis
		/// </summary>
		public decimal TaxableBasis
		{
			get{return _jsyj;}
			set{_jsyj=value;}
		}

		/// <summary>
		/// PrimaryAmount
		/// </summary>
		public decimal PrimaryAmount
		{
			get{return _je1;}
			set{_je1=value;}
		}

		/// <summary>
		/// SecondaryAmount
		/// </summary>
		public decimal SecondaryAmount
		{
			get{return _je2;}
			set{_je2=value;}
		}

		/// <summary>
		/// Remark1
		/// </summary>
		public string Remark1
		{
			get{return _bz1;}
			set{_bz1=value;}
		}

		/// <summary>
		/// Remark2
		/// </summary>
		public string Remark2
		{
			get{return _bz2;}
			set{_bz2=value;}
		}

		/// <summary>
		/// UsageValidFrom
		/// </summary>
		public string UsageValidFrom
		{
			get{return _syyxqq;}
			set{_syyxqq=value;}
		}

		/// <summary>
		/// UsageValidTo
		/// </summary>
		public string UsageValidTo
		{
			get{return _syyxqz;}
			set{_syyxqz=value;}
		}
		#endregion
	}
}
