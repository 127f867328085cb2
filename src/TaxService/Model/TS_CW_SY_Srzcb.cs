using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SY_Srzcb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_SY_Srzcb
	{
		public TS_CW_SY_Srzcb()
		{}
		#region Model
		private decimal _bnljs;
		private decimal _bqs;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// BNLJS
		/// </summary>
		public decimal BNLJS
		{
			set{ _bnljs=value;}
			get{return _bnljs;}
		}
		/// <summary>
		/// BQS
		/// </summary>
		public decimal BQS
		{
			set{ _bqs=value;}
			get{return _bqs;}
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
		#endregion Model
	}
}
