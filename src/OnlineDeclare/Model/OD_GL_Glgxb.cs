using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_Glgxb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_Glgxb
	{
		public OD_GL_Glgxb()
		{}
		#region Model
		private int _bxh;
		private string _dz;
		private string _fddbr;
		private string _gjmc;
		private string _glfmc;
		private string _glgxlx;
		private string _nsrsbh;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// DZ
		/// </summary>
		public string DZ
		{
			set{ _dz=value;}
			get{return _dz;}
		}
		/// <summary>
		/// FDDBR
		/// </summary>
		public string FDDBR
		{
			set{ _fddbr=value;}
			get{return _fddbr;}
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
		/// GLGXLX
		/// </summary>
		public string GLGXLX
		{
			set{ _glgxlx=value;}
			get{return _glgxlx;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		#endregion Model

	}
}
