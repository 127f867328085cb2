using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G114020:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G114020
	{
		public OD_GL_G114020()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bx;
		private string _cg;
		private string _cygfhqtqygj;
		private string _cyhglwxzc;
		private string _cystzccld;
		private string _fyyqy;
		private string _ggjdcystmc;
		private string _gj;
		private string _jrfw;
		private string _jtnbrz;
		private string _qt;
		private string _sczz;
		private string _xfglftglw;
		private string _xsscyxhfx;
		private string _xzglhzcfw;
		private string _yf;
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
		/// BX
		/// </summary>
		public string BX
		{
			set{ _bx=value;}
			get{return _bx;}
		}
		/// <summary>
		/// CG
		/// </summary>
		public string CG
		{
			set{ _cg=value;}
			get{return _cg;}
		}
		/// <summary>
		/// CYGFHQTQYGJ
		/// </summary>
		public string CYGFHQTQYGJ
		{
			set{ _cygfhqtqygj=value;}
			get{return _cygfhqtqygj;}
		}
		/// <summary>
		/// CYHGLWXZC
		/// </summary>
		public string CYHGLWXZC
		{
			set{ _cyhglwxzc=value;}
			get{return _cyhglwxzc;}
		}
		/// <summary>
		/// CYSTZCCLD
		/// </summary>
		public string CYSTZCCLD
		{
			set{ _cystzccld=value;}
			get{return _cystzccld;}
		}
		/// <summary>
		/// FYYQY
		/// </summary>
		public string FYYQY
		{
			set{ _fyyqy=value;}
			get{return _fyyqy;}
		}
		/// <summary>
		/// GGJDCYSTMC
		/// </summary>
		public string GGJDCYSTMC
		{
			set{ _ggjdcystmc=value;}
			get{return _ggjdcystmc;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// JRFW
		/// </summary>
		public string JRFW
		{
			set{ _jrfw=value;}
			get{return _jrfw;}
		}
		/// <summary>
		/// JTNBRZ
		/// </summary>
		public string JTNBRZ
		{
			set{ _jtnbrz=value;}
			get{return _jtnbrz;}
		}
		/// <summary>
		/// QT
		/// </summary>
		public string QT
		{
			set{ _qt=value;}
			get{return _qt;}
		}
		/// <summary>
		/// SCZZ
		/// </summary>
		public string SCZZ
		{
			set{ _sczz=value;}
			get{return _sczz;}
		}
		/// <summary>
		/// XFGLFTGLW
		/// </summary>
		public string XFGLFTGLW
		{
			set{ _xfglftglw=value;}
			get{return _xfglftglw;}
		}
		/// <summary>
		/// XSSCYXHFX
		/// </summary>
		public string XSSCYXHFX
		{
			set{ _xsscyxhfx=value;}
			get{return _xsscyxhfx;}
		}
		/// <summary>
		/// XZGLHZCFW
		/// </summary>
		public string XZGLHZCFW
		{
			set{ _xzglhzcfw=value;}
			get{return _xzglhzcfw;}
		}
		/// <summary>
		/// YF
		/// </summary>
		public string YF
		{
			set{ _yf=value;}
			get{return _yf;}
		}
		#endregion Model

	}
}
