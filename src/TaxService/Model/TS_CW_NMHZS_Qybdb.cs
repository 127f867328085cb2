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
		private decimal _gj;
		private decimal _hj;
		private int _lc;
		private decimal _wfpyy;
		private decimal _yygj;
		private decimal _zbgj;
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
		public decimal GJ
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
		public decimal WFPYY
		{
			set{ _wfpyy=value;}
			get{return _wfpyy;}
		}
		/// <summary>
		/// YYGJ
		/// </summary>
		public decimal YYGJ
		{
			set{ _yygj=value;}
			get{return _yygj;}
		}
		/// <summary>
		/// ZBGJ
		/// </summary>
		public decimal ZBGJ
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
