using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G112000QD:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G112000QD
	{
		public OD_GL_G112000QD()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bjxh;
		private string _nsrsbh;
		private string _nsrsmc;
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
		/// BJXH
		/// </summary>
		public string BJXH
		{
			set{ _bjxh=value;}
			get{return _bjxh;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// NSRSMC
		/// </summary>
		public string NSRSMC
		{
			set{ _nsrsmc=value;}
			get{return _nsrsmc;}
		}
		#endregion Model

	}
}
