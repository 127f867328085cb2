using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G000000_3:实体类
	/// </summary>
	[Serializable]
	public class TS_GL_G000000_3
	{
		public TS_GL_G000000_3()
		{}
		#region Model
		private string _gj303;
		private DateTime? _rzjzrq307;
		private DateTime? _rzqsrq306;
		private string _sfzjhm305;
		private string _sfzjmc304;
		private string _wrfmc308;
		private string _xm302;
		private string _zwmc301;
		private int _bxh;
		private int _lc;
		/// <summary>
		/// GJ303
		/// </summary>
		public string GJ303
		{
			set{ _gj303=value;}
			get{return _gj303;}
		}
		/// <summary>
		/// RZJZRQ307
		/// </summary>
		public DateTime? RZJZRQ307
		{
			set{ _rzjzrq307=value;}
			get{return _rzjzrq307;}
		}
		/// <summary>
		/// RZQSRQ306
		/// </summary>
		public DateTime? RZQSRQ306
		{
			set{ _rzqsrq306=value;}
			get{return _rzqsrq306;}
		}
		/// <summary>
		/// SFZJHM305
		/// </summary>
		public string SFZJHM305
		{
			set{ _sfzjhm305=value;}
			get{return _sfzjhm305;}
		}
		/// <summary>
		/// SFZJMC304
		/// </summary>
		public string SFZJMC304
		{
			set{ _sfzjmc304=value;}
			get{return _sfzjmc304;}
		}
		/// <summary>
		/// WRFMC308
		/// </summary>
		public string WRFMC308
		{
			set{ _wrfmc308=value;}
			get{return _wrfmc308;}
		}
		/// <summary>
		/// XM302
		/// </summary>
		public string XM302
		{
			set{ _xm302=value;}
			get{return _xm302;}
		}
		/// <summary>
		/// ZWMC301
		/// </summary>
		public string ZWMC301
		{
			set{ _zwmc301=value;}
			get{return _zwmc301;}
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
