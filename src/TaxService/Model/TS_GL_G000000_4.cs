using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G000000_4:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G000000_4
	{
		public TS_GL_G000000_4()
		{}
		#region Model
		private decimal _cgbl408;
		private DateTime? _cgqsrq407;
		private string _djzclx404;
		private string _gdlx402;
		private string _gdmc401;
		private string _gj403;
		private string _nsrsbhhsfzh406;
		private string _zjzl405;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// CGBL408
		/// </summary>
		public decimal CGBL408
		{
			set{ _cgbl408=value;}
			get{return _cgbl408;}
		}
		/// <summary>
		/// CGQSRQ407
		/// </summary>
		public DateTime? CGQSRQ407
		{
			set{ _cgqsrq407=value;}
			get{return _cgqsrq407;}
		}
		/// <summary>
		/// DJZCLX404
		/// </summary>
		public string DJZCLX404
		{
			set{ _djzclx404=value;}
			get{return _djzclx404;}
		}
		/// <summary>
		/// GDLX402
		/// </summary>
		public string GDLX402
		{
			set{ _gdlx402=value;}
			get{return _gdlx402;}
		}
		/// <summary>
		/// GDMC401
		/// </summary>
		public string GDMC401
		{
			set{ _gdmc401=value;}
			get{return _gdmc401;}
		}
		/// <summary>
		/// GJ403
		/// </summary>
		public string GJ403
		{
			set{ _gj403=value;}
			get{return _gj403;}
		}
		/// <summary>
		/// NSRSBHHSFZH406
		/// </summary>
		public string NSRSBHHSFZH406
		{
			set{ _nsrsbhhsfzh406=value;}
			get{return _nsrsbhhsfzh406;}
		}
		/// <summary>
		/// ZJZL405
		/// </summary>
		public string ZJZL405
		{
			set{ _zjzl405=value;}
			get{return _zjzl405;}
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
