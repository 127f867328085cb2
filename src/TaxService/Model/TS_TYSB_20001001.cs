using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TYSB_20001001:实体类
	/// </summary>
	[Serializable]
	public class TS_TYSB_20001001
	{
		public TS_TYSB_20001001()
		{}
		#region Model
		private int _bxh;
		private decimal? _jcx;
		private decimal? _jmse;
		private decimal? _jsyj;
		private int _lc;
		private decimal? _sl;
		private string _sqq;
		private string _sqz;
		private decimal? _ssccs;
		private decimal? _ybse;
		private decimal? _yjse;
		private decimal? _ynse;
		private decimal? _ysx;
		private string _zspm;
		private string _zsxm;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// jcx
		/// </summary>
		public decimal? jcx
		{
			set{ _jcx=value;}
			get{return _jcx;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal? jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// jsyj
		/// </summary>
		public decimal? jsyj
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
		public decimal? sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// sqq
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// sqz
		/// </summary>
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// ssccs
		/// </summary>
		public decimal? ssccs
		{
			set{ _ssccs=value;}
			get{return _ssccs;}
		}
		/// <summary>
		/// ybse
		/// </summary>
		public decimal? ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
		}
		/// <summary>
		/// yjse
		/// </summary>
		public decimal? yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// ynse
		/// </summary>
		public decimal? ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// ysx
		/// </summary>
		public decimal? ysx
		{
			set{ _ysx=value;}
			get{return _ysx;}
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
		/// zsxm
		/// </summary>
		public string zsxm
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		#endregion Model
	}
}
