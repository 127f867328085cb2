using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21001001_cz:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21001001_cz
	{
		public TS_FCS_21001001_cz()
		{}
		#region Model
		private int _bxh;
		private decimal _jmse;
		private int _lc;
		private decimal _sbsr;
		private decimal _sl;
		private decimal _ybse;
		private decimal _yjse;
		private decimal _ynse;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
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
		/// sbsr
		/// </summary>
		public decimal sbsr
		{
			set{ _sbsr=value;}
			get{return _sbsr;}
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
		/// ybse
		/// </summary>
		public decimal ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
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
