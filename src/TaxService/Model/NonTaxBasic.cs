using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// NonTaxBasic:实体类
	/// </summary>
	[Serializable]
	public class NonTaxBasic
	{
		public NonTaxBasic()
		{}
		#region Model
		private string _djxh;
		private string _pzxh;
		private string _sbuuid;
		private string _sksqq;
		private string _sksqz;
		private string _sbrq;
		private string _sbsxdm;
		private string _hydm;
		private string _jdxzdm;
		private string _zgswksdm;
		/// <summary>
		/// djxh
		/// </summary>
		public string djxh
		{
			set{ _djxh=value;}
			get{return _djxh;}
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
		/// sbrq
		/// </summary>
		public string sbrq
		{
			set{ _sbrq=value;}
			get{return _sbrq;}
		}
		/// <summary>
		/// sbsxDm
		/// </summary>
		public string sbsxDm
		{
			set{ _sbsxdm=value;}
			get{return _sbsxdm;}
		}
		/// <summary>
		/// hyDm
		/// </summary>
		public string hyDm
		{
			set{ _hydm=value;}
			get{return _hydm;}
		}
		/// <summary>
		/// jdxzDm
		/// </summary>
		public string jdxzDm
		{
			set{ _jdxzdm=value;}
			get{return _jdxzdm;}
		}
		/// <summary>
		/// zgswksDm
		/// </summary>
		public string zgswksDm
		{
			set{ _zgswksdm=value;}
			get{return _zgswksdm;}
		}
		#endregion Model
	}
}
