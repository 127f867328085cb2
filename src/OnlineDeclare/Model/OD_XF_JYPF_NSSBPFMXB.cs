using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_JYPF_NSSBPFMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_JYPF_NSSBPFMXB
	{
		public OD_XF_JYPF_NSSBPFMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private string _jylbdm;
		private string _jylbmc;
		private string _jylxdm;
		private string _jylxmc;
		private string _jyphgg;
		private string _sptm;
		private string _xh;
		private decimal? _xse;
		private decimal? _xsjg;
		private decimal? _xssl;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// JYLBDM
		/// </summary>
		public string JYLBDM
		{
			set{ _jylbdm=value;}
			get{return _jylbdm;}
		}
		/// <summary>
		/// JYLBMC
		/// </summary>
		public string JYLBMC
		{
			set{ _jylbmc=value;}
			get{return _jylbmc;}
		}
		/// <summary>
		/// JYLXDM
		/// </summary>
		public string JYLXDM
		{
			set{ _jylxdm=value;}
			get{return _jylxdm;}
		}
		/// <summary>
		/// JYLXMC
		/// </summary>
		public string JYLXMC
		{
			set{ _jylxmc=value;}
			get{return _jylxmc;}
		}
		/// <summary>
		/// JYPHGG
		/// </summary>
		public string JYPHGG
		{
			set{ _jyphgg=value;}
			get{return _jyphgg;}
		}
		/// <summary>
		/// SPTM
		/// </summary>
		public string SPTM
		{
			set{ _sptm=value;}
			get{return _sptm;}
		}
		/// <summary>
		/// XH
		/// </summary>
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		/// <summary>
		/// XSE
		/// </summary>
		public decimal? XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// XSJG
		/// </summary>
		public decimal? XSJG
		{
			set{ _xsjg=value;}
			get{return _xsjg;}
		}
		/// <summary>
		/// XSSL
		/// </summary>
		public decimal? XSSL
		{
			set{ _xssl=value;}
			get{return _xssl;}
		}
		#endregion Model

	}
}
