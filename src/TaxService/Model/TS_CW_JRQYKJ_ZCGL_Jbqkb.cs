using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_JRQYKJ_ZCGL_Jbqkb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_JRQYKJ_ZCGL_Jbqkb
	{
		public TS_CW_JRQYKJ_ZCGL_Jbqkb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _se;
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
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// SE
		/// </summary>
		public decimal SE
		{
			set{ _se=value;}
			get{return _se;}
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
