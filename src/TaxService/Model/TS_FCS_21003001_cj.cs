using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_FCS_21003001_cj:实体类
	/// </summary>
	[Serializable]
	public class TS_FCS_21003001_cj
	{
		public TS_FCS_21003001_cj()
		{}
		#region Model
		private int _bxh;
		private string _fcbh;
		private decimal _fcyz;
		private decimal _jmse;
		private decimal _jmsfcyz;
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal _jsbl;
		private int _lc;
		private decimal _sl;
		private string _sqq;
		private string _sqz;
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
		/// fcyz
		/// </summary>
		public decimal fcyz
		{
			set{ _fcyz=value;}
			get{return _fcyz;}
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
		/// jmsfcyz
		/// </summary>
		public decimal jmsfcyz
		{
			set{ _jmsfcyz=value;}
			get{return _jmsfcyz;}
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
		/// jmxzmc
		/// </summary>
		public string jmxzmc
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// jsbl
		/// </summary>
		public decimal jsbl
		{
			set{ _jsbl=value;}
			get{return _jsbl;}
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
		#endregion Model
	}
}
