using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_LW_Jwlwjy:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_LW_Jwlwjy
	{
		public OD_GL_LW_Jwlwjy()
		{}
		#region Model
		private int _bxh;
		private string _bz;
		private string _gjmc;
		private string _glfmc;
		private int _isgl;
		private decimal _jyje;
		private int _lwzl;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// GJMC
		/// </summary>
		public string GJMC
		{
			set{ _gjmc=value;}
			get{return _gjmc;}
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
		/// ISGL
		/// </summary>
		public int ISGL
		{
			set{ _isgl=value;}
			get{return _isgl;}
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
		/// LWZL
		/// </summary>
		public int LWZL
		{
			set{ _lwzl=value;}
			get{return _lwzl;}
		}
		#endregion Model

	}
}
