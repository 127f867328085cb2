using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_FZ_Chpl:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_FZ_Chpl
	{
		public TS_CW_FZ_Chpl()
		{}
		#region Model
		private int _bxh;
		private decimal _ce;
		private int _lc;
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
		/// CE
		/// </summary>
		public decimal CE
		{
			set{ _ce=value;}
			get{return _ce;}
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
		/// QMSJ
		/// </summary>
		public decimal QMSJ
		{
			set{ _qmsj=value;}
			get{return _qmsj;}
		}
		/// <summary>
		/// QMZMYE
		/// </summary>
		public decimal QMZMYE
		{
			set{ _qmzmye=value;}
			get{return _qmzmye;}
		}
		#endregion Model
	}
}
