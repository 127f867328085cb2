using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZD_CPJG_Fjjjbdmxb:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_KJZD_CPJG_Fjjjbdmxb
	{
		public TS_CW_KJZD_CPJG_Fjjjbdmxb()
		{}
		#region Model
		private int _bxh;
		private decimal _ctx;
		private decimal _hj;
		private decimal _jcx;
		private decimal _jkx;
		private decimal _jnx;
		private int _lc;
		private decimal _ltx;
		private decimal _spx;
		private decimal _szx;
		private string _xm;
		private decimal _ybtj;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CTX
		/// </summary>
		public decimal CTX
		{
			set{ _ctx=value;}
			get{return _ctx;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// JCX
		/// </summary>
		public decimal JCX
		{
			set{ _jcx=value;}
			get{return _jcx;}
		}
		/// <summary>
		/// JKX
		/// </summary>
		public decimal JKX
		{
			set{ _jkx=value;}
			get{return _jkx;}
		}
		/// <summary>
		/// JNX
		/// </summary>
		public decimal JNX
		{
			set{ _jnx=value;}
			get{return _jnx;}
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
		/// LTX
		/// </summary>
		public decimal LTX
		{
			set{ _ltx=value;}
			get{return _ltx;}
		}
		/// <summary>
		/// SPX
		/// </summary>
		public decimal SPX
		{
			set{ _spx=value;}
			get{return _spx;}
		}
		/// <summary>
		/// SZX
		/// </summary>
		public decimal SZX
		{
			set{ _szx=value;}
			get{return _szx;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// YBTJ
		/// </summary>
		public decimal YBTJ
		{
			set{ _ybtj=value;}
			get{return _ybtj;}
		}
		#endregion Model
	}
}
