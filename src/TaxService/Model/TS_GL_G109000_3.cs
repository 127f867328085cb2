using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G109000_3:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G109000_3
	{
		public TS_GL_G109000_3()
		{}
		#region Model
		private int _bxh;
		private string _gdlx;
		private string _gdmc;
		private string _gj;
		private decimal _gxhlje;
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
		/// GDLX
		/// </summary>
		public string GDLX
		{
			set{ _gdlx=value;}
			get{return _gdlx;}
		}
		/// <summary>
		/// GDMC
		/// </summary>
		public string GDMC
		{
			set{ _gdmc=value;}
			get{return _gdmc;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// GXHLJE
		/// </summary>
		public decimal GXHLJE
		{
			set{ _gxhlje=value;}
			get{return _gxhlje;}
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
