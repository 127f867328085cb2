using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G107000_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G107000_1
	{
		public OD_GL_G107000_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnsjzyts;
		private string _glfmc;
		private string _gljynr;
		private decimal _jdje;
		private decimal _jngljyje;
		private decimal _jwgljyje;
		private decimal _ndpjgnzqtzje;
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
		/// BNSJZYTS
		/// </summary>
		public decimal BNSJZYTS
		{
			set{ _bnsjzyts=value;}
			get{return _bnsjzyts;}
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
