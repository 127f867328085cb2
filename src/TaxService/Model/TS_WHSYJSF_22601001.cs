using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_WHSYJSF_22601001:实体类
	/// </summary>
	[Serializable]
	public class TS_WHSYJSF_22601001
	{
		public TS_WHSYJSF_22601001()
		{}
		#region Model
		private int _bxh;
		private decimal _jmse;
		private decimal _jsyj;
		private int _lc;
		private decimal _sl;
		private decimal _ybse;
		private decimal _yjse;
		private decimal _ynse;
		private string _zspm;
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
		/// jsyj
		/// </summary>
		public decimal jsyj
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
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
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		#endregion Model
	}
}
