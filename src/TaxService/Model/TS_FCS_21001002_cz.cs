using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21001002_cz:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21001002_cz
	{
		public TS_FCS_21001002_cz()
		{}
		#region Model
		private decimal _ybse;
		private int _bxh;
		private string _fcbh;
		private decimal _jmse;
		private decimal _jmse_ls;
		private int _lc;
		private decimal _sbsr;
		private decimal _sl;
		private decimal _xgm_jm;
		private string _xgm_jmxzdm;
		private decimal _yjse;
		private decimal _ynse;
		private decimal _ynse_ls;
		/// <summary>
		/// ybse
		/// </summary>
		public decimal ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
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
		/// fcbh
		/// </summary>
		public string fcbh
		{
			set{ _fcbh=value;}
			get{return _fcbh;}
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
		/// jmse_ls
		/// </summary>
		public decimal jmse_ls
		{
			set{ _jmse_ls=value;}
			get{return _jmse_ls;}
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
		/// xgm_jm
		/// </summary>
		public decimal xgm_jm
		{
			set{ _xgm_jm=value;}
			get{return _xgm_jm;}
		}
		/// <summary>
		/// xgm_jmxzdm
		/// </summary>
		public string xgm_jmxzdm
		{
			set{ _xgm_jmxzdm=value;}
			get{return _xgm_jmxzdm;}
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
		/// ynse_ls
		/// </summary>
		public decimal ynse_ls
		{
			set{ _ynse_ls=value;}
			get{return _ynse_ls;}
		}
		#endregion Model
	}
}
