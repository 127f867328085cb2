using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_JRQYKJ_KGJT_Zcjzzb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_JRQYKJ_KGJT_Zcjzzb
	{
		public TS_CW_JRQYKJ_KGJT_Zcjzzb()
		{}
		#region Model
		private decimal _bnjt;
		private int _bxh;
		private decimal _cxmc;
		private decimal _hxhs;
		private decimal _jzhs;
		private int _lc;
		private decimal _ncye;
		private decimal _nmye;
		private decimal _qtbh;
		private string _xm;
		/// <summary>
		/// BNJT
		/// </summary>
		public decimal BNJT
		{
			set{ _bnjt=value;}
			get{return _bnjt;}
		}
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CXMC
		/// </summary>
		public decimal CXMC
		{
			set{ _cxmc=value;}
			get{return _cxmc;}
		}
		/// <summary>
		/// HXHS
		/// </summary>
		public decimal HXHS
		{
			set{ _hxhs=value;}
			get{return _hxhs;}
		}
		/// <summary>
		/// JZHS
		/// </summary>
		public decimal JZHS
		{
			set{ _jzhs=value;}
			get{return _jzhs;}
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
		/// NCYE
		/// </summary>
		public decimal NCYE
		{
			set{ _ncye=value;}
			get{return _ncye;}
		}
		/// <summary>
		/// NMYE
		/// </summary>
		public decimal NMYE
		{
			set{ _nmye=value;}
			get{return _nmye;}
		}
		/// <summary>
		/// QTBH
		/// </summary>
		public decimal QTBH
		{
			set{ _qtbh=value;}
			get{return _qtbh;}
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
