using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G100000_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G100000_1
	{
		public OD_GL_G100000_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _gljyhj;
		private decimal _jngljyje;
		private decimal _jwgljyje;
		private decimal _jyzje;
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
		#endregion Model

	}
}
