using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_TDSYS_21201001:实体类
	/// </summary>
	[Serializable]
	public class TS_TDSYS_21201001
	{
		public TS_TDSYS_21201001()
		{}
		#region Model
		private int _bxh;
		private decimal? _dwse;
		private decimal? _jmse;
		private int _lc;
		private string _sqq;
		private string _sqz;
		private string _tddj;
		private decimal? _tdmj;
		private string _xmdm;
		private string _xmmc;
		private decimal? _ybse;
		private decimal? _yjse;
		private decimal? _ynse;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// dwse
		/// </summary>
		public decimal? dwse
		{
			set{ _dwse=value;}
			get{return _dwse;}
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
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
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
		/// tddj
		/// </summary>
		public string tddj
		{
			set{ _tddj=value;}
			get{return _tddj;}
		}
		/// <summary>
		/// tdmj
		/// </summary>
		public decimal? tdmj
		{
			set{ _tdmj=value;}
			get{return _tdmj;}
		}
		/// <summary>
		/// xmdm
		/// </summary>
		public string xmdm
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		/// <summary>
		/// xmmc
		/// </summary>
		public string xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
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
		#endregion Model
	}
}
