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
		private DateTime _cgqsrq407;
		private decimal _djzclx404;
		private decimal _gdlx402;
		private decimal _gdmc401;
		private decimal _gj403;
		private decimal _nsrsbhhsfzh406;
		private decimal _zjzl405;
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
		public DateTime CGQSRQ407
		{
			set{ _cgqsrq407=value;}
			get{return _cgqsrq407;}
		}
		/// <summary>
		/// DJZCLX404
		/// </summary>
		public decimal DJZCLX404
		{
			set{ _djzclx404=value;}
			get{return _djzclx404;}
		}
		/// <summary>
		/// GDLX402
		/// </summary>
		public decimal GDLX402
		{
			set{ _gdlx402=value;}
			get{return _gdlx402;}
		}
		/// <summary>
		/// GDMC401
		/// </summary>
		public decimal GDMC401
		{
			set{ _gdmc401=value;}
			get{return _gdmc401;}
		}
		/// <summary>
		/// GJ403
		/// </summary>
		public decimal GJ403
		{
			set{ _gj403=value;}
			get{return _gj403;}
		}
		/// <summary>
		/// NSRSBHHSFZH406
		/// </summary>
		public decimal NSRSBHHSFZH406
		{
			set{ _nsrsbhhsfzh406=value;}
			get{return _nsrsbhhsfzh406;}
		}
		/// <summary>
		/// ZJZL405
		/// </summary>
		public decimal ZJZL405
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
