using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G101000:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G101000
	{
		public TS_GL_G101000()
		{}
		#region Model
		private string _gj;
		private string _glflx;
		private string _glfmc;
		private string _glgxlx;
		private DateTime? _jzrq;
		private string _nsrsbhhsfzhm;
		private DateTime? _qsrq;
		private string _zjzl;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
		}
		/// <summary>
		/// GLFLX
		/// </summary>
		public string GLFLX
		{
			set{ _glflx=value;}
			get{return _glflx;}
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
		/// JZRQ
		/// </summary>
		public DateTime? JZRQ
		{
			set{ _jzrq=value;}
			get{return _jzrq;}
		}
		/// <summary>
		/// NSRSBHHSFZHM
		/// </summary>
		public string NSRSBHHSFZHM
		{
			set{ _nsrsbhhsfzhm=value;}
			get{return _nsrsbhhsfzhm;}
		}
		/// <summary>
		/// QSRQ
		/// </summary>
		public DateTime? QSRQ
		{
			set{ _qsrq=value;}
			get{return _qsrq;}
		}
		/// <summary>
		/// ZJZL
		/// </summary>
		public string ZJZL
		{
			set{ _zjzl=value;}
			get{return _zjzl;}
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
