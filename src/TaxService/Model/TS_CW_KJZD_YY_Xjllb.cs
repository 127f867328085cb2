using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZD_YY_Xjllb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_KJZD_YY_Xjllb
	{
		public TS_CW_KJZD_YY_Xjllb()
		{}
		#region Model
		private int _bxh;
		private decimal _je;
		private int _lc;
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
