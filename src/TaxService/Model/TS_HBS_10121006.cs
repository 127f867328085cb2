using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_HBS_10121006:实体类
	/// </summary>
	[Serializable]
	public class TS_HBS_10121006
	{
		public TS_HBS_10121006()
		{}
		#region Model
		private decimal _bqjmse;
		private decimal _bqybtse;
		private decimal _bqyjse;
		private decimal _bqynse;
		private int _bxh;
		private string _dw;
		private decimal _dwse;
		private decimal _je1;
		private string _jmdm;
		private decimal _jsyj;
		private int _lc;
		private decimal _tzzbz;
		private decimal _wrdlz;
		private string _yf;
		private string _zspm;
		private string _zspm_mc;
		private string _zszm;
		private string _zszm_mc;
		/// <summary>
		/// bqjmse
		/// </summary>
		public decimal bqjmse
		{
			set{ _bqjmse=value;}
			get{return _bqjmse;}
		}
		/// <summary>
		/// bqybtse
		/// </summary>
		public decimal bqybtse
		{
			set{ _bqybtse=value;}
			get{return _bqybtse;}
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
		/// dw
		/// </summary>
		public string dw
		{
			set{ _dw=value;}
			get{return _dw;}
		}
		/// <summary>
		/// dwse
		/// </summary>
		public decimal dwse
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		/// <summary>
		/// je1
		/// </summary>
		public decimal je1
		{
			set{ _je1=value;}
			get{return _je1;}
		}
		/// <summary>
		/// jmdm
		/// </summary>
		public string jmdm
		{
			set{ _jmdm=value;}
			get{return _jmdm;}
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
		/// tzzbz
		/// </summary>
		public decimal tzzbz
		{
			set{ _tzzbz=value;}
			get{return _tzzbz;}
		}
		/// <summary>
		/// wrdlz
		/// </summary>
		public decimal wrdlz
		{
			set{ _wrdlz=value;}
			get{return _wrdlz;}
		}
		/// <summary>
		/// yf
		/// </summary>
		public string yf
		{
			set{ _yf=value;}
			get{return _yf;}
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
		/// zspm_mc
		/// </summary>
		public string zspm_mc
		{
			set{ _zspm_mc=value;}
			get{return _zspm_mc;}
		}
		/// <summary>
		/// zszm
		/// </summary>
		public string zszm
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		/// <summary>
		/// zszm_mc
		/// </summary>
		public string zszm_mc
		{
			set{ _zszm_mc=value;}
			get{return _zszm_mc;}
		}
		#endregion Model
	}
}
