using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SY_Srzcbnb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_SY_Srzcbnb
	{
		public TS_CW_SY_Srzcbnb()
		{}
		#region Model
		private decimal _bns;
		private int _bxh;
		private int _lc;
		private decimal _snljs;
		/// <summary>
		/// BNS
		/// </summary>
		public decimal BNS
		{
			set{ _bns=value;}
			get{return _bns;}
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
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// SNLJS
		/// </summary>
		public decimal SNLJS
		{
			set{ _snljs=value;}
			get{return _snljs;}
		}
		#endregion Model
	}
}
