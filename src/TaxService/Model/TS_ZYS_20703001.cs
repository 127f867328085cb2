using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_ZYS_20703001:实体类
	/// </summary>
	[Serializable]
	public class TS_ZYS_20703001
	{
		public TS_ZYS_20703001()
		{}
		#region Model
		private decimal _bqybse;
		private decimal _bqjmse;
		private decimal _bqyjse;
		private decimal _bqynse;
		private int _bxh;
		private decimal _hsl;
		private string _jsdw;
		private decimal _jze;
		private int _lc;
		private decimal _sl;
		private decimal _xse;
		private decimal _xsl;
		private string _zspm;
		private string _zszm;
		/// <summary>
		/// bqybse
		/// </summary>
		public decimal bqybse
		{
			set{ _bqybse=value;}
			get{return _bqybse;}
		}
		/// <summary>
		/// bqjmse
		/// </summary>
		public decimal bqjmse
		{
			set{ _bqjmse=value;}
			get{return _bqjmse;}
		}
		/// <summary>
		/// bqyjse
		/// </summary>
		public decimal bqyjse
		{
			set{ _bqyjse=value;}
			get{return _bqyjse;}
		}
		/// <summary>
		/// bqynse
		/// </summary>
		public decimal bqynse
		{
			set{ _bqynse=value;}
			get{return _bqynse;}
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
		/// hsl
		/// </summary>
		public decimal hsl
		{
			set{ _hsl=value;}
			get{return _hsl;}
		}
		/// <summary>
		/// jsdw
		/// </summary>
		public string jsdw
		{
			set{ _jsdw=value;}
			get{return _jsdw;}
		}
		/// <summary>
		/// jze
		/// </summary>
		public decimal jze
		{
			set{ _jze=value;}
			get{return _jze;}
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
		/// xse
		/// </summary>
		public decimal xse
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// xsl
		/// </summary>
		public decimal xsl
		{
			set{ _xsl=value;}
			get{return _xsl;}
		}
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		#endregion Model
	}
}
