using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G107000_2:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G107000_2
	{
		public TS_GL_G107000_2()
		{}
		#region Model
		private decimal _bnsjzyts;
		private int _bxh;
		private string _glfmc;
		private string _gljynr;
		private decimal _jdje;
		private decimal _jngljyje;
		private decimal _jwgljyje;
		private int _lc;
		private decimal _ndpjgnzqtzje;
		/// <summary>
		/// BNSJZYTS
		/// </summary>
		public decimal BNSJZYTS
		{
			set{ _bnsjzyts=value;}
			get{return _bnsjzyts;}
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
		/// JDJE
		/// </summary>
		public decimal JDJE
		{
			set{ _jdje=value;}
			get{return _jdje;}
		}
		/// <summary>
		/// JNGLJYJE
		/// </summary>
		public decimal JNGLJYJE
		{
			set{ _jngljyje=value;}
			get{return _jngljyje;}
		}
		/// <summary>
		/// JWGLJYJE
		/// </summary>
		public decimal JWGLJYJE
		{
			set{ _jwgljyje=value;}
			get{return _jwgljyje;}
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
		/// NDPJGNZQTZJE
		/// </summary>
		public decimal NDPJGNZQTZJE
		{
			set{ _ndpjgnzqtzje=value;}
			get{return _ndpjgnzqtzje;}
		}
		#endregion Model
	}
}
