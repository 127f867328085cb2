using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G109000_1:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G109000_1
	{
		public TS_GL_G109000_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _pjqytzje;
		private decimal _sszbje;
		private decimal _syzqyje;
		private decimal _zbgjje;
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
		/// PJQYTZJE
		/// </summary>
		public decimal PJQYTZJE
		{
			set{ _pjqytzje=value;}
			get{return _pjqytzje;}
		}
		/// <summary>
		/// SSZBJE
		/// </summary>
		public decimal SSZBJE
		{
			set{ _sszbje=value;}
			get{return _sszbje;}
		}
		/// <summary>
		/// SYZQYJE
		/// </summary>
		public decimal SYZQYJE
		{
			set{ _syzqyje=value;}
			get{return _syzqyje;}
		}
		/// <summary>
		/// ZBGJJE
		/// </summary>
		public decimal ZBGJJE
		{
			set{ _zbgjje=value;}
			get{return _zbgjje;}
		}
		#endregion Model
	}
}
