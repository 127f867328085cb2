using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_JRQYKJ_ZCGL_Sjjshbxf:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_JRQYKJ_ZCGL_Sjjshbxf
	{
		public TS_CW_JRQYKJ_ZCGL_Sjjshbxf()
		{}
		#region Model
		private decimal _bnyijs;
		private decimal _bnyingjs;
		private int _bxh;
		private int _lc;
		private decimal _ncwjs;
		private decimal _nmwjs;
		private string _xm;
		/// <summary>
		/// BNYIJS
		/// </summary>
		public decimal BNYIJS
		{
			set{ _bnyijs=value;}
			get{return _bnyijs;}
		}
		/// <summary>
		/// BNYINGJS
		/// </summary>
		public decimal BNYINGJS
		{
			set{ _bnyingjs=value;}
			get{return _bnyingjs;}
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
		/// NCWJS
		/// </summary>
		public decimal NCWJS
		{
			set{ _ncwjs=value;}
			get{return _ncwjs;}
		}
		/// <summary>
		/// NMWJS
		/// </summary>
		public decimal NMWJS
		{
			set{ _nmwjs=value;}
			get{return _nmwjs;}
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
