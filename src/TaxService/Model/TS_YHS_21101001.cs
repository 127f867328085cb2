using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YHS_21101001:实体类
	/// </summary>
	[Serializable]
	public class TS_YHS_21101001
	{
		public TS_YHS_21101001()
		{}
		#region Model
		private decimal _bqjmse;
		private decimal _bqybse;
		private decimal _bqyjse;
		private decimal _bqynse;
		private int _bxh;
		private decimal _hdbl;
		private decimal _hdyj;
		private string _jmxzdm;
		private decimal _jsje;
		private int _lc;
		private decimal _sl;
		private decimal _xgm_jm;
		private string _xgm_jmxzdm;
		private string _xmdm;
		private string _xmmc;
		/// <summary>
		/// bqjmse
		/// </summary>
		public decimal bqjmse
		{
			set{ _bqjmse=value;}
			get{return _bqjmse;}
		}
		/// <summary>
		/// bqybse
		/// </summary>
		public decimal bqybse
		{
			set{ _bqybse=value;}
			get{return _bqybse;}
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
		/// hdbl
		/// </summary>
		public decimal hdbl
		{
			set{ _hdbl=value;}
			get{return _hdbl;}
		}
		/// <summary>
		/// hdyj
		/// </summary>
		public decimal hdyj
		{
			set{ _hdyj=value;}
			get{return _hdyj;}
		}
		/// <summary>
		/// jmxzdm
		/// </summary>
		public string jmxzdm
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// jsje
		/// </summary>
		public decimal jsje
		{
			set{ _jsje=value;}
			get{return _jsje;}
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
		#endregion Model
	}
}
