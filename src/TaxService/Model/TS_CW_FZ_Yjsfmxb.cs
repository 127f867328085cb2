using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_FZ_Yjsfmxb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_FZ_Yjsfmxb
	{
		public TS_CW_FZ_Yjsfmxb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _nczmye;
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
		/// NCZMYE
		/// </summary>
		public decimal NCZMYE
		{
			set{ _nczmye=value;}
			get{return _nczmye;}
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
