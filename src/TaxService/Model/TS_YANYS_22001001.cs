using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YANYS_22001001:实体类
	/// </summary>
	[Serializable]
	public class TS_YANYS_22001001
	{
		public TS_YANYS_22001001()
		{}
		#region Model
		private decimal _yrkse;
		private int _bxh;
		private string _lb;
		private int _lc;
		private decimal _sgje;
		private decimal _sl;
		private decimal _yjse;
		private decimal _ynse;
		/// <summary>
		/// yrkse
		/// </summary>
		public decimal yrkse
		{
			set{ _yrkse=value;}
			get{return _yrkse;}
		}
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// lb
		/// </summary>
		public string lb
		{
			set{ _lb=value;}
			get{return _lb;}
		}
		/// <summary>
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// sgje
		/// </summary>
		public decimal sgje
		{
			set{ _sgje=value;}
			get{return _sgje;}
		}
		/// <summary>
		/// sl
		/// </summary>
		public decimal sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// yjse
		/// </summary>
		public decimal yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// ynse
		/// </summary>
		public decimal ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		#endregion Model
	}
}
