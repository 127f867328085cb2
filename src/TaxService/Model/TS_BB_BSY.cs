using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_BB_BSY:实体类
	/// </summary>
	[Serializable]
	public class TS_BB_BSY
	{
		public TS_BB_BSY()
		{}
		#region Model
		private int _bdh;
		private int _bxh;
		private string _djxh;
		private string _jzsj;
		private DateTime? _lrsj;
		private string _nsrsbh;
		private string _qssj;
		private int _sfgsjy;
		private string _sssq;
		private string _xmdm;
		/// <summary>
		/// BDH
		/// </summary>
		public int BDH
		{
			set{ _bdh=value;}
			get{return _bdh;}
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
		/// DJXH
		/// </summary>
		public string DJXH
		{
			set{ _djxh=value;}
			get{return _djxh;}
		}
		/// <summary>
		/// JZSJ
		/// </summary>
		public string JZSJ
		{
			set{ _jzsj=value;}
			get{return _jzsj;}
		}
		/// <summary>
		/// LRSJ
		/// </summary>
		public DateTime? LRSJ
		{
			set{ _lrsj=value;}
			get{return _lrsj;}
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
		/// QSSJ
		/// </summary>
		public string QSSJ
		{
			set{ _qssj=value;}
			get{return _qssj;}
		}
		/// <summary>
		/// SFGSJY
		/// </summary>
		public int SFGSJY
		{
			set{ _sfgsjy=value;}
			get{return _sfgsjy;}
		}
		/// <summary>
		/// SSSQ
		/// </summary>
		public string SSSQ
		{
			set{ _sssq=value;}
			get{return _sssq;}
		}
		/// <summary>
		/// XMDM
		/// </summary>
		public string XMDM
		{
			set{ _xmdm=value;}
			get{return _xmdm;}
		}
		#endregion Model
	}
}
