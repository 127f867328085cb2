using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G108000:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G108000
	{
		public TS_GL_G108000()
		{}
		#region Model
		private decimal _bl;
		private int _bxh;
		private string _glfmc;
		private string _gljynr;
		private decimal _jyje;
		private int _lc;
		/// <summary>
		/// BL
		/// </summary>
		public decimal BL
		{
			set{ _bl=value;}
			get{return _bl;}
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
		/// GLFMC
		/// </summary>
		public string GLFMC
		{
			set{ _glfmc=value;}
			get{return _glfmc;}
		}
		/// <summary>
		/// GLJYNR
		/// </summary>
		public string GLJYNR
		{
			set{ _gljynr=value;}
			get{return _gljynr;}
		}
		/// <summary>
		/// JYJE
		/// </summary>
		public decimal JYJE
		{
			set{ _jyje=value;}
			get{return _jyje;}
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
