using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZZ_DB_Syzqy:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_KJZZ_DB_Syzqy
	{
		public TS_CW_KJZZ_DB_Syzqy()
		{}
		#region Model
		private int _bxh;
		private decimal _je;
		private int _lc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		#endregion Model
	}
}
