using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G103000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G103000
	{
		public OD_GL_G103000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bl;
		private string _glfmc;
		private string _gljynr;
		private decimal _jyje;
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
		/// BL
		/// </summary>
		public decimal BL
		{
			set{ _bl=value;}
			get{return _bl;}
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
		#endregion Model

	}
}
