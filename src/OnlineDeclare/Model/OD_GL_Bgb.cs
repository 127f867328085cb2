using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_Bgb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_Bgb
	{
		public OD_GL_Bgb()
		{}
		#region Model
		private int _bxh;
		private string _fddbr;
		private string _nsrlxdh;
		private string _nsrmc;
		private string _nsrsbh;
		private DateTime _nsrsbrq;
		private string _sldh;
		private DateTime _slsbrq;
		private string _slswry;
		private string _swjgmc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// NSRLXDH
		/// </summary>
		public string NSRLXDH
		{
			set{ _nsrlxdh=value;}
			get{return _nsrlxdh;}
		}
		/// <summary>
		/// NSRMC
		/// </summary>
		public string NSRMC
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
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
		/// NSRSBRQ
		/// </summary>
		public DateTime NSRSBRQ
		{
			set{ _nsrsbrq=value;}
			get{return _nsrsbrq;}
		}
		/// <summary>
		/// SLDH
		/// </summary>
		public string SLDH
		{
			set{ _sldh=value;}
			get{return _sldh;}
		}
		/// <summary>
		/// SLSBRQ
		/// </summary>
		public DateTime SLSBRQ
		{
			set{ _slsbrq=value;}
			get{return _slsbrq;}
		}
		/// <summary>
		/// SLSWRY
		/// </summary>
		public string SLSWRY
		{
			set{ _slswry=value;}
			get{return _slswry;}
		}
		/// <summary>
		/// SWJGMC
		/// </summary>
		public string SWJGMC
		{
			set{ _swjgmc=value;}
			get{return _swjgmc;}
		}
		#endregion Model

	}
}
