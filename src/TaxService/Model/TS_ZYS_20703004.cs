using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_ZYS_20703004:实体类
	/// </summary>
	[Serializable]
	public class TS_ZYS_20703004
	{
		public TS_ZYS_20703004()
		{}
		#region Model
		private decimal _bqjmse;
		private int _bxh;
		private string _jmxm;
		private decimal _jmxse;
		private decimal _jmxsl;
		private string _jmxzdm;
		private string _jsdw;
		private decimal _jzbl;
		private int _lc;
		private decimal _sl;
		private string _zspm;
		private string _zszm;
		/// <summary>
		/// bqjmse
		/// </summary>
		public decimal bqjmse
		{
			set{ _bqjmse=value;}
			get{return _bqjmse;}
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
		/// jmxm
		/// </summary>
		public string jmxm
		{
			set{ _jmxm=value;}
			get{return _jmxm;}
		}
		/// <summary>
		/// jmxse
		/// </summary>
		public decimal jmxse
		{
			set{ _jmxse=value;}
			get{return _jmxse;}
		}
		/// <summary>
		/// jmxsl
		/// </summary>
		public decimal jmxsl
		{
			set{ _jmxsl=value;}
			get{return _jmxsl;}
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
		/// jsdw
		/// </summary>
		public string jsdw
		{
			set{ _jsdw=value;}
			get{return _jsdw;}
		}
		/// <summary>
		/// jzbl
		/// </summary>
		public decimal jzbl
		{
			set{ _jzbl=value;}
			get{return _jzbl;}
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
