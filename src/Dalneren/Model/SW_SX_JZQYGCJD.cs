/*
 * Holds fourteen string values for one record behind get/set properties with no logic, so each is
 * null until assigned and no value is checked or derived. It has no [Serializable] attribute, so
 * formatters that require it reject instances.
 */
namespace Pelbevio.eTax.Dalneren.Model
{
	/// <summary>
	/// 建筑企业工程进度
	/// </summary>
	public  class  SW_SX_JZQYGCJD
	{
		private string _bxh;
		private string _xmdm;
		private string _xmmc;
		private string _nsrsbh;
		private string _nsrmc;
		private string _sq;
		private string _lc;
		/// <summary>
		/// dywgjd and ljwgjd are separate strings, and neither is computed from the other. Code
		/// that updates one must set the other itself.
		/// </summary>
		private string _dywgjd;
		private string _ljwgjd;
		private string _dsdm;
		private string _qxdm;
		private string _lrrq;
		private string _xgrq;
		private string _djxh;
		public string bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public string xmdm
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		public string xmmc
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		public string nsrsbh
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string nsrmc
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		public string sq
		{
			set{ _sq=value;}
			get{return _sq;}
		}
		public string dywgjd
		{
			set{ _dywgjd=value;}
			get{return _dywgjd;}
		}
		public string ljwgjd
		{
			set{ _ljwgjd=value;}
			get{return _ljwgjd;}
		}
		public string dsdm
		{
			set{ _dsdm=value;}
			get{return _dsdm;}
		}
		public string qxdm
		{
			set{ _qxdm=value;}
			get{return _qxdm;}
		}
		public string lrrq
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		public string lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string xgrq
		{
			set{ _xgrq=value;}
			get{return _xgrq;}
		}
		public string djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
	}
}
