using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SYDWKJZD_CH_Zcfzb_yb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_CH_Zcfzb_yb
	{
		public TS_CW_SYDWKJZD_CH_Zcfzb_yb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ncs;
		private decimal _qms;
		private string _xm;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// NCS
		/// </summary>
		public decimal NCS
		{
			set{ _ncs=value;}
			get{return _ncs;}
		}
		/// <summary>
		/// QMS
		/// </summary>
		public decimal QMS
		{
			set{ _qms=value;}
			get{return _qms;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model
	}
}
