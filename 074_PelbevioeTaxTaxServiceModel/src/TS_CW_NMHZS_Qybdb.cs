using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_NMHZS_Qybdb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_NMHZS_Qybdb
	{
		public TS_CW_NMHZS_Qybdb()
		{}
		#region Model
		private int _bxh;
		private string _gj;
		private decimal _hj;
		private int _lc;
		private string _wfpyy;
		private string _yygj;
		private string _zbgj;
		private decimal _zxjj;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// WFPYY
		/// </summary>
		public string WFPYY
		{
			set{ _wfpyy=value;}
			get{return _wfpyy;}
		}
		/// <summary>
		/// YYGJ
		/// </summary>
		public string YYGJ
		{
			set{ _yygj=value;}
			get{return _yygj;}
		}
		/// <summary>
		/// ZBGJ
		/// </summary>
		public string ZBGJ
		{
			set{ _zbgj=value;}
			get{return _zbgj;}
		}
		/// <summary>
		/// ZXJJ
		/// </summary>
		public decimal ZXJJ
		{
			set{ _zxjj=value;}
			get{return _zxjj;}
		}
		#endregion Model
	}
}
