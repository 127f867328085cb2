using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// NonTaxPayment:实体类
	/// </summary>
	[Serializable]
	public class NonTaxPayment
	{
		public NonTaxPayment()
		{}
		#region Model
		private string _uuid;
		private string _pzxh;
		private string _sbuuid;
		private string _zsxmdm;
		private string _zspmdm;
		private string _sksqq;
		private string _sksqz;
		private string _yjfjs;
		private string _sskcs;
		private string _jfyj;
		private string _sfl;
		private string _zsbl;
		private string _bqynsfe;
		private string _jmsfe;
		private string _ssjmxzdm;
		private string _bqyjsfe;
		private string _bqybtsfe;
		private string _jcx;
		private string _lrrdm;
		private string _sjgsdq;
		/// <summary>
		/// uuid
		/// </summary>
		public string uuid
		{
			set{ _uuid=value;}
			get{return _uuid;}
		}
		/// <summary>
		/// pzxh
		/// </summary>
		public string pzxh
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}
		/// <summary>
		/// sbuuid
		/// </summary>
		public string sbuuid
		{
			set{ _sbuuid=value;}
			get{return _sbuuid;}
		}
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
		/// sksqq
		/// </summary>
		public string sksqq
		{
			set{ _sksqq=value;}
			get{return _sksqq;}
		}
		/// <summary>
		/// sksqz
		/// </summary>
		public string sksqz
		{
			set{ _sksqz=value;}
			get{return _sksqz;}
		}
		/// <summary>
		/// yjfjs
		/// </summary>
		public string yjfjs
		{
			set{ _yjfjs=value;}
			get{return _yjfjs;}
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
		/// jfyj
		/// </summary>
		public string jfyj
		{
			set{ _jfyj=value;}
			get{return _jfyj;}
		}
		/// <summary>
		/// sfl
		/// </summary>
		public string sfl
		{
			set{ _sfl=value;}
			get{return _sfl;}
		}
		/// <summary>
		/// zsbl
		/// </summary>
		public string zsbl
		{
			set{ _zsbl=value;}
			get{return _zsbl;}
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
		/// jmsfe
		/// </summary>
		public string jmsfe
		{
			set{ _jmsfe=value;}
			get{return _jmsfe;}
		}
		/// <summary>
		/// ssjmxzDm
		/// </summary>
		public string ssjmxzDm
		{
			set{ _ssjmxzdm=value;}
			get{return _ssjmxzdm;}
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
		/// <summary>
		/// lrrDm
		/// </summary>
		public string lrrDm
		{
			set{ _lrrdm=value;}
			get{return _lrrdm;}
		}
		/// <summary>
		/// sjgsdq
		/// </summary>
		public string sjgsdq
		{
			set{ _sjgsdq=value;}
			get{return _sjgsdq;}
		}
		#endregion Model
	}
}
