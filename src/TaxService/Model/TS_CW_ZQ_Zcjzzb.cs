using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_ZQ_Zcjzzb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_ZQ_Zcjzzb
	{
		public TS_CW_ZQ_Zcjzzb()
		{}
		#region Model
		private decimal _bnjt;
		private int _bxh;
		private decimal _cxzc;
		private decimal _hxhs;
		private decimal _jzhs;
		private int _lc;
		private decimal _nmye;
		private decimal _nqye;
		private decimal _qtbh;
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
		/// CXZC
		/// </summary>
		public decimal CXZC
		{
			set{ _cxzc=value;}
			get{return _cxzc;}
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
		/// NMYE
		/// </summary>
		public decimal NMYE
		{
			set{ _nmye=value;}
			get{return _nmye;}
		}
		/// <summary>
		/// NQYE
		/// </summary>
		public decimal NQYE
		{
			set{ _nqye=value;}
			get{return _nqye;}
		}
		/// <summary>
		/// QTBH
		/// </summary>
		public decimal QTBH
		{
			set{ _qtbh=value;}
			get{return _qtbh;}
		}
		#endregion Model
	}
}
