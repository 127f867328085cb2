using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_XQY_Chpl:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_XQY_Chpl
	{
		public TS_CW_XQY_Chpl()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _qmce;
		private decimal _qmsj;
		private decimal _qmzmye;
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
		/// QmCe
		/// </summary>
		public decimal QmCe
		{
			set{ _qmce=value;}
			get{return _qmce;}
		}
		/// <summary>
		/// Qmsj
		/// </summary>
		public decimal Qmsj
		{
			set{ _qmsj=value;}
			get{return _qmsj;}
		}
		/// <summary>
		/// Qmzmye
		/// </summary>
		public decimal Qmzmye
		{
			set{ _qmzmye=value;}
			get{return _qmzmye;}
		}
		#endregion Model
	}
}
