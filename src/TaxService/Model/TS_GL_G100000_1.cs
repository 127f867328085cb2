using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G100000_1:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G100000_1
	{
		public TS_GL_G100000_1()
		{}
		#region Model
		private decimal _gljyhj;
		private decimal _jngljyje;
		private decimal _jwgljyje;
		private decimal _jyzje;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// GLJYHJ
		/// </summary>
		public decimal GLJYHJ
		{
			set{ _gljyhj=value;}
			get{return _gljyhj;}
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
		/// JYZJE
		/// </summary>
		public decimal JYZJE
		{
			set{ _jyzje=value;}
			get{return _jyzje;}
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
