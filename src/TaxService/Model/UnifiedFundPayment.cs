using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// UnifiedFundPayment:实体类
	/// </summary>
	[Serializable]
	public class UnifiedFundPayment
	{
		public UnifiedFundPayment()
		{}
		#region Model
		private string _zsxmdm;
		private string _zspmdm;
		private string _sfkssqq;
		private string _sfkssqz;
		private string _ysx;
		private string _yssdl;
		private string _sskcs;
		private string _jsfyj;
		private string _sflhdwse;
		private string _bqynsfe;
		private string _bqjmsfe;
		private string _bqyjsfe;
		private string _bqybtsfe;
		private string _jcx;
		/// <summary>
		/// zsxmDm
		/// </summary>
		public string zsxmDm
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		/// <summary>
		/// zspmDm
		/// </summary>
		public string zspmDm
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// sfkssqq
		/// </summary>
		public string sfkssqq
		{
			set{ _sfkssqq=value;}
			get{return _sfkssqq;}
		}
		/// <summary>
		/// sfkssqz
		/// </summary>
		public string sfkssqz
		{
			set{ _sfkssqz=value;}
			get{return _sfkssqz;}
		}
		/// <summary>
		/// ysx
		/// </summary>
		public string ysx
		{
			set{ _ysx=value;}
			get{return _ysx;}
		}
		/// <summary>
		/// yssdl
		/// </summary>
		public string yssdl
		{
			set{ _yssdl=value;}
			get{return _yssdl;}
		}
		/// <summary>
		/// sskcs
		/// </summary>
		public string sskcs
		{
			set{ _sskcs=value;}
			get{return _sskcs;}
		}
		/// <summary>
		/// jsfyj
		/// </summary>
		public string jsfyj
		{
			set{ _jsfyj=value;}
			get{return _jsfyj;}
		}
		/// <summary>
		/// sflhdwse
		/// </summary>
		public string sflhdwse
		{
			set{ _sflhdwse=value;}
			get{return _sflhdwse;}
		}
		/// <summary>
		/// bqynsfe
		/// </summary>
		public string bqynsfe
		{
			set{ _bqynsfe=value;}
			get{return _bqynsfe;}
		}
		/// <summary>
		/// bqjmsfe
		/// </summary>
		public string bqjmsfe
		{
			set{ _bqjmsfe=value;}
			get{return _bqjmsfe;}
		}
		/// <summary>
		/// bqyjsfe
		/// </summary>
		public string bqyjsfe
		{
			set{ _bqyjsfe=value;}
			get{return _bqyjsfe;}
		}
		/// <summary>
		/// bqybtsfe
		/// </summary>
		public string bqybtsfe
		{
			set{ _bqybtsfe=value;}
			get{return _bqybtsfe;}
		}
		/// <summary>
		/// jcx
		/// </summary>
		public string jcx
		{
			set{ _jcx=value;}
			get{return _jcx;}
		}
		#endregion Model
	}
}
