using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 三方协议信息
	/// </summary>
	[Serializable]
	public class FP_Agreement
	{
		public FP_Agreement()
		{}
		#region Model
		private string _djxh;
		private string _jkzh;
		private string _jkzhmc;
		private string _khyhhh;
		private string _lrrdm;
		private string _nsrsbh;
		private string _pkbz;
		private string _sfxydjuuid;
		private string _sfxyh;
		private string _sfxyyztgrq;
		private string _sfxyyzxx;
		private string _sfxyztdm;
		private string _sjgsdq;
		private string _skssswjgdm;
		private string _xgrdm;
		private string _xgrq;
		private string _xzqhszdm;
		private string _yhhbdm;
		private string _yhyywddm;
		/// <summary>
		/// Djxh
		/// </summary>
		public string Djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// Jkzh
		/// </summary>
		public string Jkzh
		{
			set{ _jkzh=value;}
			get{return _jkzh;}
		}
		/// <summary>
		/// Jkzhmc
		/// </summary>
		public string Jkzhmc
		{
			set{ _jkzhmc=value;}
			get{return _jkzhmc;}
		}
		/// <summary>
		/// Khyhhh
		/// </summary>
		public string Khyhhh
		{
			set{ _khyhhh=value;}
			get{return _khyhhh;}
		}
		/// <summary>
		/// Lrrdm
		/// </summary>
		public string Lrrdm
		{
			set{ _lrrdm=value;}
			get{return _lrrdm;}
		}
		/// <summary>
		/// Nsrsbh
		/// </summary>
		public string Nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// Pkbz
		/// </summary>
		public string Pkbz
		{
			set{ _pkbz=value;}
			get{return _pkbz;}
		}
		/// <summary>
		/// Sfxydjuuid
		/// </summary>
		public string Sfxydjuuid
		{
			set{ _sfxydjuuid=value;}
			get{return _sfxydjuuid;}
		}
		/// <summary>
		/// Sfxyh
		/// </summary>
		public string Sfxyh
		{
			set{ _sfxyh=value;}
			get{return _sfxyh;}
		}
		/// <summary>
		/// SfxyyztgRq
		/// </summary>
		public string SfxyyztgRq
		{
			set{ _sfxyyztgrq=value;}
			get{return _sfxyyztgrq;}
		}
		/// <summary>
		/// Sfxyyzxx
		/// </summary>
		public string Sfxyyzxx
		{
			set{ _sfxyyzxx=value;}
			get{return _sfxyyzxx;}
		}
		/// <summary>
		/// SfxyztDm
		/// </summary>
		public string SfxyztDm
		{
			set{ _sfxyztdm=value;}
			get{return _sfxyztdm;}
		}
		/// <summary>
		/// Sjgsdq
		/// </summary>
		public string Sjgsdq
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		/// <summary>
		/// SkssswjgDm
		/// </summary>
		public string SkssswjgDm
		{
			set{ _skssswjgdm=value;}
			get{return _skssswjgdm;}
		}
		/// <summary>
		/// XgrDm
		/// </summary>
		public string XgrDm
		{
			set{ _xgrdm=value;}
			get{return _xgrdm;}
		}
		/// <summary>
		/// Xgrq
		/// </summary>
		public string Xgrq
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		/// <summary>
		/// XzqhszDm
		/// </summary>
		public string XzqhszDm
		{
			set{ _xzqhszdm=value;}
			get{return _xzqhszdm;}
		}
		/// <summary>
		/// YhhbDm
		/// </summary>
		public string YhhbDm
		{
			set{ _yhhbdm=value;}
			get{return _yhhbdm;}
		}
		/// <summary>
		/// YhyywdDm
		/// </summary>
		public string YhyywdDm
		{
			set{ _yhyywddm=value;}
			get{return _yhyywddm;}
		}
		#endregion Model

	}
}
