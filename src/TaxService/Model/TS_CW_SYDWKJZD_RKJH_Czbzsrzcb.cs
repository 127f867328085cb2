using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SYDWKJZD_RKJH_Czbzsrzcb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_RKJH_Czbzsrzcb
	{
		public TS_CW_SYDWKJZD_RKJH_Czbzsrzcb()
		{}
		#region Model
		private decimal _bns;
		private int _bxh;
		private int _lc;
		private decimal _sns;
		private string _xm;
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
		/// SNS
		/// </summary>
		public decimal SNS
		{
			set{ _sns=value;}
			get{return _sns;}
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
